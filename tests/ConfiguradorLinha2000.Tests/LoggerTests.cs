using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.Forms;
using ConfiguradorLinha2000.Objetos;
using ConfiguradorLinha2000.Properties;
using Grafico;
using Xunit;

namespace ConfiguradorLinha2000.Tests
{
    // Issue 14: the data logger through the windows Principal opens, against the device with model LT-100 (4 inputs,
    // decimals DP-1..DP-3 at registers 20..22), in pt-BR as the program parses its dates.
    [Collection("device")]
    public class LoggerTests : IDisposable
    {
        const BindingFlags Todos = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        static readonly Modelo Lt = new Modelo { Model = "LT-100", Registros = 30, Entradas = 4 };
        static readonly DateTime Inicio = new DateTime(2024, 3, 13, 14, 0, 0);
        readonly AjustesGuardados antes = new AjustesGuardados("modo_com", "ip", "ender", "timeout_tcp", "modelo_atual");
        readonly CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
        readonly DeviceFixture device;
        readonly Principal p = new Principal();

        public LoggerTests(DeviceFixture device)
        {
            this.device = device;
            CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            DeviceFixture.PelaRede();
            Settings.Default.modelo_atual = "LT-100";
            new ModeloDal().InserirModelo(Lt);
            for (int i = 1; i <= 3; i++)
                new RegistroDal().InserirRegistro(new Registro { idDoModelo = "LT-100", nome = "DP-" + i, endereco = 19 + i });
            device.Grava(5, 20, 1, 0, 2);
            SplashForm.frm = p;
            Assert.Empty(Ui.Mensagens(p.Show));
        }

        public void Dispose()
        {
            // Closing stops the 5 s state timer of "Setar Aquisição", which Dispose would leave running.
            Ui.Mensagens(() => { foreach (Form f in p.MdiChildren) f.Close(); });
            C<System.Windows.Forms.Timer>(p, "atualizadorJanelas").Stop();
            p.Dispose();
            SplashForm.frm = null;
            Principal._gr = null;
            new RegistroDal().ExcluirRegistrosPorModelo(Lt);
            new ModeloDal().ExcluirModelo(Lt);
            antes.Dispose();
            CultureInfo.DefaultThreadCurrentCulture = null;
            Thread.CurrentThread.CurrentCulture = cultura;
        }

        static T C<T>(object o, string nome) { return (T)o.GetType().GetField(nome, Todos).GetValue(o); }
        static string Txt(object f, string nome) { return C<ToolStripItem>(f, nome).Text; }
        static void Txt(object f, string nome, string valor) { C<ToolStripItem>(f, nome).Text = valor; }

        T Abrir<T>(string botao) where T : Form
        {
            Assert.Empty(Ui.Mensagens(() => C<ToolStripItem>(p, botao).PerformClick()));
            return p.MdiChildren.OfType<T>().Last();
        }

        // Waits in a modal loop, running acao from its first tick, until feito (at most 60 s). Not DoEvents: a message
        // box shown from inside it gets no Idle under Mono, so Ui could not close it. acao runs once the loop's window
        // exists: under Mono two threads creating windows at once (the download's LoadingForm) can deadlock X11.
        internal static List<string> Esperar(Action acao, Func<bool> feito)
        {
            DateTime fim = DateTime.Now.AddSeconds(60);
            using (var espera = new Form())
            using (var t = new System.Windows.Forms.Timer { Interval = 20 })
            {
                t.Tick += (s, e) =>
                {
                    if (acao != null) { Action a = acao; acao = null; a(); }
                    else if (feito() || DateTime.Now > fim) espera.Close();
                };
                return Ui.Mensagens(() => { t.Start(); espera.ShowDialog(); t.Stop(); });
            }
        }

        // The last recording: channels 1 and 3 (mask 0x005), 6 samples every 10 s from 13/03/24 14:00:00 (start at
        // offsets 33..38) to 14:00:20 (end at 1..6; the clock at 16..22 is not later), the count at 10..12.
        void Gravacao()
        {
            device.Grava(5, 502, 10);
            device.Grava(4, 32721, 24, 3, 13, 14, 0, 20);
            device.Grava(4, 32730, 0, 0, 6);
            device.Grava(4, 32736, 24, 24, 3, 13, 14, 0, 0);
            device.Grava(4, 32753, 24, 3, 13, 14, 0, 0);
            device.Grava(4, 32762, 0, 5);
            device.Grava(0, 0, 125, 1500, 130, 1550, 65531, 1600);
        }

        static string Valores(DataSet ds)
        {
            return string.Join(" ", ds.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToDateTime(r[0]).ToString("ss") + "=" + r[1]));
        }

        [Fact]
        public void ConfiguraGravacaoPorDataERelêAoReabrir()
        {
            device.Grava(5, 500, 0, 0, 0, 0);
            string amanha = DateTime.Today.AddDays(1).ToString("dd/MM/yy");
            var f = Abrir<AquisicaoConfForm>("aquisicoesConfBtn");
            var canais = C<Syncfusion.Windows.Forms.Tools.ToolStripPanelItem>(f, "canaisPanel").Items.Cast<ToolStripButton>().ToList();
            Assert.Equal("CA1 CA2 CA3 CA4", string.Join(" ", canais.Select(c => c.Text)));
            Txt(f, "modoAquisicaoCombo", "Data");
            canais.ForEach(c => c.Checked = c.Text != "CA4");
            Txt(f, "intervaloBaseTxt", "10");
            Txt(f, "dataInicioTxt", amanha);
            Txt(f, "horaInicioTxt", "08:00:00");
            Txt(f, "dataFimTxt", amanha);
            Txt(f, "horaFimTxt", "18:00:00");
            C<ToolStripItem>(f, "startAquisicaoBtn").PerformClick();
            f.Close();
            f = Abrir<AquisicaoConfForm>("aquisicoesConfBtn");
            Assert.Equal(new[] { "Data", "10", amanha, "08:00:00", amanha, "18:00:00", "Estado atual: Aguardando inicio" },
                new[] { "modoAquisicaoCombo", "intervaloBaseTxt", "dataInicioTxt", "horaInicioTxt", "dataFimTxt", "horaFimTxt", "estadoLabel" }.Select(c => Txt(f, c)));
            Assert.Equal("1110", string.Concat(C<Syncfusion.Windows.Forms.Tools.ToolStripPanelItem>(f, "canaisPanel").Items.Cast<ToolStripButton>().Select(c => c.Checked ? 1 : 0)));
        }

        // A Serial-Serial recording running on the device (500 = 1, 501 = 2): the button offers to stop it.
        [Fact]
        public void GravacaoSerialEmAndamentoMostraStop()
        {
            device.Grava(5, 500, 1, 2);
            var f = Abrir<AquisicaoConfForm>("aquisicoesConfBtn");
            device.Grava(5, 500, 0, 0);
            Assert.Equal("Serial-Serial", Txt(f, "modoAquisicaoCombo"));
            Assert.Equal("Stop", C<ToolStrip>(f, "startAquisicaoToolstrip").Text);
        }

        [Fact]
        public void AcertaORelogio()
        {
            new Writer().EscreverCoil(213, (byte)0);
            var f = Abrir<AquisicaoConfForm>("aquisicoesConfBtn");
            Txt(f, "horaTxt", "10:20:30");
            Txt(f, "dataTxt", "31/12/24");
            Assert.Empty(Ui.Mensagens(() => C<ToolStripItem>(f, "saveHourBtn").PerformClick()));
            Assert.Equal(new ushort[] { 24, 12, 31, 10, 20, 30, 2 }, new Reader().LerMultiplosRegistros(516, 7));
            Assert.True(new Reader().LerCoil(213));
        }

        [Fact]
        public void IniciarSemIntervaloAvisa()
        {
            device.Grava(5, 500, 0, 0, 0, 0);
            var f = Abrir<AquisicaoConfForm>("aquisicoesConfBtn");
            Txt(f, "modoAquisicaoCombo", "Entrada Digital");
            Txt(f, "intervaloBaseTxt", "");
            Assert.Contains("Algum parâmetro não foi digitado certo", Assert.Single(Ui.Mensagens(() => C<ToolStripItem>(f, "startAquisicaoBtn").PerformClick())));
        }

        [Fact]
        public void EstadoACada5sEDatasDaUltimaGravacao()
        {
            Gravacao();
            device.Grava(5, 501, 2);
            var f = Abrir<AquisicaoConfForm>("aquisicoesConfBtn");
            Assert.Equal("Estado atual: Em andamento", Txt(f, "estadoLabel"));
            device.Grava(5, 501, 0);
            Esperar(() => { }, () => Txt(f, "estadoLabel") == "Estado atual: Sem aquisição");
            Assert.Equal("Estado atual: Sem aquisição", Txt(f, "estadoLabel"));
            f.GetType().GetMethod("horaAquisicaoToolstrip_LauncherClick", Todos).Invoke(f, new object[] { null, EventArgs.Empty });
            Assert.Equal("Inicio: 13/03/24 14:00:00\nFim: 13/03/24 14:00:20", Txt(f, "ultimaAquisicaoLabel"));
        }

        [Fact]
        public void BaixaAUltimaGravacaoParaOHistorico()
        {
            Gravacao();
            var f = Abrir<AquisicaoSaveForm>("gerenciaAqBtn");
            Txt(f, "nomeAqTxt", "Lote 7");
            Txt(f, "respTxt", "Ana");
            Txt(f, "idTxt", "L7");
            var msgs = Esperar(() => C<ToolStripItem>(f, "saveBtn").PerformClick(), () => !C<System.ComponentModel.BackgroundWorker>(f, "loggerLoadThread").IsBusy);
            Assert.Equal("Aquisição completa", Assert.Single(msgs));
            DataGridViewRow row = C<DataGridView>(f, "aquisicoesGrid").Rows.Cast<DataGridViewRow>().Single(r => "Lote 7".Equals(r.Cells["nome"].Value));
            Assert.Equal(new object[] { "Lote 7", "Ana", "L7", Inicio, Inicio.AddSeconds(20) },
                new[] { "nome", "responsavel", "tag", "dataInicio", "dataFim" }.Select(c => row.Cells[c].Value));
            List<DataSet> ds = new HistorianDAL().ObterDadosDeAquisicaoSalva(Convert.ToInt32(row.Cells["id"].Value));
            Assert.Equal("00=12,5 10=13 20=-0,5", Valores(ds[0]));
            Assert.Equal("00=15 10=15,5 20=16", Valores(ds[2]));
        }

        // The count 0x000100 is 256 samples, 128 per channel (not 0x010 = 16).
        [Fact]
        public void BaixaContagemDeTresBytes()
        {
            Gravacao();
            device.Grava(4, 32730, 0, 1, 0);
            var f = Abrir<AquisicaoSaveForm>("gerenciaAqBtn");
            Txt(f, "nomeAqTxt", "Lote 10");
            Esperar(() => C<ToolStripItem>(f, "saveBtn").PerformClick(), () => !C<System.ComponentModel.BackgroundWorker>(f, "loggerLoadThread").IsBusy);
            DataGridViewRow row = C<DataGridView>(f, "aquisicoesGrid").Rows.Cast<DataGridViewRow>().Single(r => "Lote 10".Equals(r.Cells["nome"].Value));
            Assert.Equal(128, new HistorianDAL().ObterDadosDeAquisicaoSalva(Convert.ToInt32(row.Cells["id"].Value))[2].Tables[0].Rows.Count);
        }

        // A count word above 255 fails the read: its error is shown, and no "Aquisição completa".
        [Fact]
        public void LeituraComFalhaNaoSeDizCompleta()
        {
            Gravacao();
            device.Grava(4, 32730, 256, 0, 6);
            var f = Abrir<AquisicaoSaveForm>("gerenciaAqBtn");
            var msgs = Esperar(() => C<ToolStripItem>(f, "saveBtn").PerformClick(), () => !C<System.ComponentModel.BackgroundWorker>(f, "loggerLoadThread").IsBusy);
            Assert.Contains("Ocorreu um erro durante a leitura dos dados!", Assert.Single(msgs));
        }

        [Fact]
        public void SemLoggerNaoBaixa()
        {
            Settings.Default.ip = "127.0.0.2";
            var f = Abrir<AquisicaoSaveForm>("gerenciaAqBtn");
            int antes = new AquisicaoDAL().ObterAquisicoes().Rows.Count;
            var msgs = Ui.Mensagens(() => C<ToolStripItem>(f, "saveBtn").PerformClick());
            Assert.Contains("Não há um instrumento Logger conectado.", Assert.Single(msgs));
            Assert.Equal(antes, new AquisicaoDAL().ObterAquisicoes().Rows.Count);
        }

        // A recording stored as J84 stores it, selected in the grid of "Gerenciar".
        AquisicaoSaveForm Guardada(string nome, out int id)
        {
            id = new AquisicaoDAL().InserirAquisicao(new Aquisicao { nome = nome, dataInicio = Inicio, dataFim = Inicio.AddSeconds(10) });
            var ds = new DataSet("2");
            ds.Tables.Add().Columns.Add("Date", typeof(DateTime));
            ds.Tables[0].Columns.Add("Load", typeof(double));
            ds.Tables[0].Rows.Add(Inicio, 1.5);
            ds.Tables[0].Rows.Add(Inicio.AddSeconds(10), 2.5);
            new HistorianDAL().SalvarDataSetParaHistorico(new List<DataSet> { ds }, id);
            var f = Abrir<AquisicaoSaveForm>("gerenciaAqBtn");
            int n = id;
            C<DataGridView>(f, "aquisicoesGrid").Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["id"].Value) == n).Selected = true;
            return f;
        }

        [Fact]
        public void MostraAGravacaoNoGrafico()
        {
            int id;
            var f = Guardada("Lote 8", out id);
            Assert.Empty(Ui.Mensagens(() => C<ToolStripItem>(f, "viewGraphBtn").PerformClick()));
            var g = p.MdiChildren.OfType<GraficoOnLine>().Single();
            Assert.Equal("Lote 8 - LoggerView", g.grafico.Title.Text);
            var s = Assert.Single(g.grafico.Series.Cast<Syncfusion.Windows.Forms.Chart.ChartSeries>());
            Assert.Equal("Canal2 1,5 2,5", s.Name + " " + s.Points[0].YValues[0] + " " + s.Points[1].YValues[0]);
        }

        [Fact]
        public void ExcluiAGravacao()
        {
            int id;
            var f = Guardada("Lote 9", out id);
            Assert.Contains("Registro removido!", Assert.Single(Ui.Mensagens(() => C<ToolStripItem>(f, "delButton").PerformClick())));
            Assert.DoesNotContain(C<DataGridView>(f, "aquisicoesGrid").Rows.Cast<DataGridViewRow>(), r => "Lote 9".Equals(r.Cells["nome"].Value));
            Assert.All(new HistorianDAL().ObterDadosDeAquisicaoSalva(id), d => Assert.Empty(d.Tables[0].Rows));
        }

        [Fact]
        public void GraficoHistoricoBaixaOLoggerEmPenas()
        {
            Gravacao();
            var g = Abrir<GraficoOnLine>("onlineChartBtn");
            Esperar(() => C<ToolStripItem>(g, "enableDbBtn").PerformClick(), () => !g.loggerLoad.IsBusy);
            Assert.Same(g, Principal._gr);
            Assert.Equal(new[] { "Canal 1 3", "Canal 3 3" }, g.grafico.Series.Cast<Syncfusion.Windows.Forms.Chart.ChartSeries>().Select(s => s.Name + " " + s.Points.Count));
            Assert.Equal(12.5, g.grafico.Series[0].Points[0].YValues[0]);
        }
    }
}
