/*
 * Tests the SQL CE data-access classes directly: users, models with their configurations,
 * registers with preset values, saved configurations, the monthly history files, and a compress
 * and uncompress round trip of the main database. Most bodies run inside Mensagens, which collects
 * the messages the code shows, so Assert.Empty on its result checks that no error was shown. The
 * tests depend on the database's contents; for example, Users expects the admin user to be the
 * only one left after its own user is deleted. The "Database" collection keeps these tests and the
 * historical chart tests from running in parallel with each other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.Objetos;
using Xunit;

namespace ConfiguradorLinha2000.Tests
{
    /// <summary>
    /// A collection with no fixture, used only so that xUnit does not run its test classes at the
    /// same time.
    /// </summary>
    [CollectionDefinition("Database")]
    public class DatabaseCollection { }

    [Collection("Database")]
    public class DatabaseTests
    {
        /// <summary>
        /// Runs acao and returns the texts of the messages shown while it ran.
        /// </summary>
        static List<string> Mensagens(Action acao) { return Ui.Mensagens(acao); }

        [Fact]
        public void Users()
        {
            var dal = new UserDAL();
            bool again = true;
            var msgs = Mensagens(() =>
            {
                // The stored password is an MD5 hash, so the login is checked with the hash; on
                // success ChecarUsuario fills in nivel.
                var admin = new User { login = "admin", pass = Cripto.GetMD5Hash("admin") };
                Assert.True(dal.ChecarUsuario(admin));
                Assert.Equal("Administrador", admin.nivel);
                // The plain password does not match the stored hash.
                Assert.False(dal.ChecarUsuario(new User { login = "admin", pass = "admin" }));

                var u = new User { nome = "Operador 1", login = "op", pass = Cripto.GetMD5Hash("1"), nivel = "Operador" };
                Assert.True(dal.InserirUsuario(u));
                // The second insert of the same login returns false and shows a message; the
                // result is kept and checked after Mensagens so the message can be checked too.
                again = dal.InserirUsuario(u);

                // The user is read back from the database before it is updated.
                u = dal.ObterColecaoDeUsuarios().Single(x => x.login == "op");
                u.nivel = "Administrador";
                Assert.True(dal.AtualizarUsuario(u));
                var login = new User { login = "op", pass = Cripto.GetMD5Hash("1") };
                Assert.True(dal.ChecarUsuario(login));
                Assert.Equal("Administrador", login.nivel);
                Assert.True(dal.ExcluirUsuario(u));
                // Deleting a user that is already gone returns false.
                Assert.False(dal.ExcluirUsuario(u));
                // Only the admin user remains.
                Assert.Single(dal.ObterColecaoDeUsuarios());
            });
            Assert.False(again);
            Assert.Contains("O login escolhido já se encontra cadastrado.", Assert.Single(msgs));
        }

        [Fact]
        public void ModelsAndTheirConfigurations()
        {
            Assert.Empty(Mensagens(() =>
            {
                var dal = new ModeloDal();
                var md = new Modelo { Model = "VR-T", Descricao = "teste", Registros = 2, Coils = 1, Entradas = 12, IgnorarRegistros = "3;4" };
                dal.InserirModelo(md);
                // The second insert of the same model throws a SqlCeException with the native
                // error pinned here.
                Assert.Equal(25016, Assert.Throws<SqlCeException>(() => dal.InserirModelo(md)).NativeError);
                md.Descricao = "outro";
                dal.AtualizarModelo(md);
                // The lookup by name finds "VR-T" when given "vr-t".
                Assert.Equal("outro", dal.ObterModelosPorNome("vr-t").Descricao);
                Assert.Equal("3;4", dal.ObterModelosCadastrados().Single(m => m.Model == "VR-T").IgnorarRegistros);
                // Updating from a model read back by register count keeps IgnorarRegistros as it
                // was.
                dal.AtualizarModelo(dal.ObterModelosPorQuantidadeDeRegistros(2).Single(m => m.Model == "VR-T"));
                Assert.Equal("3;4", dal.ObterModelosPorNome("VR-T").IgnorarRegistros);

                var cfg = new ConfiguracaoDal();
                cfg.InserirConfiguracao(new Configuracao { idModelo = "VR-T", Nome = "c", Data = DateTime.Now, idResponsavel = 1 });
                Assert.Single(cfg.ObterConfiguracoesPorModelo(md));
                // Deleting the model also leaves no configurations for it, as the check two lines
                // down shows.
                dal.ExcluirModelo(md);
                Assert.Null(dal.ObterModelosPorNome("VR-T"));
                Assert.Empty(cfg.ObterConfiguracoesPorModelo(md));
            }));
        }

        [Fact]
        public void RegistersAndPresetValues()
        {
            Assert.Empty(Mensagens(() =>
            {
                var md = new Modelo { Model = "VR-R" };
                var dal = new RegistroDal();
                dal.InserirRegistro(new Registro { idDoModelo = "VR-R", nome = "DP-1", endereco = 5, valor = 1, valoresPermitidos = 1 });
                dal.InserirRegistro(new Registro { idDoModelo = "VR-R", nome = "V.SOFT", endereco = 2 });
                var regs = dal.ObterRegistrosPorModelo(md);
                // Registers come back ordered by address: 5 was inserted first, yet they are read
                // as 2, 5.
                Assert.Equal(new[] { 2, 5 }, regs.Select(r => r.endereco));
                // DP-1 at address 5 is reported as the decimal-point register and V.SOFT at 2 as
                // the version register.
                Assert.Equal(new[] { 5 }, dal.ObterRegistrosPontoDecimalPorModelo(md));
                Assert.Equal(new[] { 2 }, dal.ObterRegistrosVersaoPorModelo(md));
                // After ordering, regs[1] is the register at address 5.
                regs[1].valor = 3;
                dal.AtualizarRegistro(regs[1]);
                Assert.Equal(3, dal.ObterRegistrosPorModelo(md)[1].valor);

                var pre = new ValoresPreDal();
                pre.InserirValor(new ValorPre { idRegistro = regs[1].id, Valor = "1", Nome = "Ligado" });
                Assert.Equal("Ligado", pre.ObterValorPreDifinidoPorRegistro(regs[1], 1));
                // A value with no preset name comes back as the number in text.
                Assert.Equal("7", pre.ObterValorPreDifinidoPorRegistro(regs[1], 7));
                pre.ExcluirValor(Assert.Single(pre.ObterValoresPorRegistro(regs[1])));
                Assert.Empty(pre.ObterValoresPorRegistro(regs[1]));

                dal.ExcluirRegistro(regs[0]);
                Assert.Single(dal.ObterRegistrosPorModelo(md));
                dal.ExcluirRegistrosPorModelo(md);
                Assert.Empty(dal.ObterRegistrosPorModelo(md));
            }));
        }

        [Fact]
        public void SavedConfigurations()
        {
            Assert.Empty(Mensagens(() =>
            {
                var dal = new SaveConfDal();
                var quando = new DateTime(2024, 3, 5, 14, 7, 9);
                // The object saves itself; its date and time come back unchanged.
                new SaveConf { nome = "s", modelo = "VR-T", registros = "1;2", coils = "0", Data = quando, idResponsavel = 1 }.Save();
                var sv = Assert.Single(dal.ObterConfiguracoes());
                Assert.Equal(quando, sv.Data);
                sv.Comentario = "nota";
                sv.Update();
                Assert.Equal("nota", Assert.Single(dal.ObterConfiguracoes()).Comentario);
                sv.Delete();
                Assert.Empty(dal.ObterConfiguracoes());
            }));
        }

        /// <summary>
        /// One channel dataset named n, one row a second from t0 with Load i * 1.5; with 3 points
        /// the loads are 0, 1.5 and 3.0.
        /// </summary>
        static DataSet Canal(string n, DateTime t0, int pontos)
        {
            var ds = new DataSet(n);
            var t = ds.Tables.Add();
            t.Columns.Add("Date", typeof(DateTime));
            t.Columns.Add("Load", typeof(double));
            for (int i = 0; i < pontos; i++)
                t.Rows.Add(t0.AddSeconds(i), i * 1.5);
            return ds;
        }

        [Fact]
        public void History()
        {
            Assert.Empty(Mensagens(() =>
            {
                var h = new HistorianDAL();
                // Midnight of the first of the current month: on the 17th, AddDays(1 - 17) goes
                // back 16 days.
                DateTime t0 = DateTime.Today.AddDays(1 - DateTime.Today.Day);
                // The month's history file lives under historian/year/month.sdf in the program's
                // database folder.
                Assert.True(File.Exists(Path.Combine(PastaDoPrograma.Db, "historian", t0.Year.ToString(), t0.Month + ".sdf")));
                h.SalvarDataSetParaHistorico(new List<DataSet> { Canal("1", t0, 3), Canal("12", t0, 1) }, 7);

                var salvo = h.ObterDadosDeAquisicaoSalva(7);
                // Twelve datasets come back although only channels 1 and 12 were saved; salvo[0]
                // is channel 1.
                Assert.Equal(12, salvo.Count);
                Assert.Equal(3, salvo[0].Tables[0].Rows.Count);
                // The third row of channel 1 is at t0 + 2 s with a load of 2 * 1.5 = 3.0.
                Assert.Equal(t0.AddSeconds(2), salvo[0].Tables[0].Rows[2]["Date"]);
                Assert.Equal(3.0, salvo[0].Tables[0].Rows[2]["Load"]);

                // With recover_max_points at 2 the period query returns 2 of channel 1's 3 rows;
                // the setting is set back right after the query.
                Properties.Settings.Default.recover_max_points = "2";
                var periodo = h.ObterDadosDeAquisicaoOnLinePorData(t0, t0.AddMinutes(1));
                Properties.Settings.Default.recover_max_points = "20000";
                // Only the channels with data in the period come back, named by channel.
                Assert.Equal(new[] { "1", "12" }, periodo.Select(d => d.DataSetName));
                Assert.Equal(2, periodo[0].Tables[0].Rows.Count);

                h.ExcluirRegistroDeAquisicao(7);
                // After the acquisition is deleted, datasets may still come back but none holds a
                // row.
                Assert.Empty(h.ObterDadosDeAquisicaoSalva(7).SelectMany(d => d.Tables[0].Rows.Cast<DataRow>()));
            }));
        }

        [Fact]
        public void PeriodOfAMonthWithoutFile()
        {
            Assert.Empty(Mensagens(() =>
            {
                // A period in a month with no history file throws instead of returning no data.
                var e = Assert.Throws<SqlCeException>(() => new HistorianDAL().ObterDadosDeAquisicaoOnLinePorData(new DateTime(1999, 1, 1), new DateTime(1999, 1, 2)));
                Assert.Contains("The database file cannot be found.", e.Message);
            }));
        }

        [Fact]
        public void BackupCompressedAndRestored()
        {
            // The main database is compressed to one temporary file and uncompressed to another,
            // which must match it byte for byte.
            string db = Path.Combine(PastaDoPrograma.Db, "VR2000.sdf"), pbk = Path.GetTempFileName(), volta = Path.GetTempFileName();
            Velsarix.ZIP.Compactador.CompressToFile(db, pbk);
            Velsarix.ZIP.Compactador.UnCompressToFile(pbk, volta);
            Assert.Equal(File.ReadAllBytes(db), File.ReadAllBytes(volta));
            File.Delete(pbk);
            File.Delete(volta);
        }

        // An on-line reading keeps its milliseconds.
        [Fact]
        public void HistoryKeepsMilliseconds()
        {
            Assert.Empty(Mensagens(() =>
            {
                var h = new HistorianDAL();
                // First of the month at 03:00:00.250.
                DateTime t = DateTime.Today.AddDays(1 - DateTime.Today.Day).AddHours(3).AddMilliseconds(250);
                h.SalvarDataSetOnlineParaHistorico(new List<DataSet> { Canal("5", t, 1) });
                var lido = h.ObterDadosDeAquisicaoOnLinePorData(t.AddSeconds(-1), t.AddSeconds(1)).Single(d => d.DataSetName == "5");
                // The date read back equals t exactly, milliseconds included.
                Assert.Equal(t, Assert.Single(lido.Tables[0].Rows.Cast<DataRow>())["Date"]);
            }));
        }
    }
}
