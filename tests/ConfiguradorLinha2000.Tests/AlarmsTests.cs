/*
 * Tests of the alarm and event features: how events are stored, filtered, acknowledged and deleted
 * in the DAL, how ChecaAlarme turns readings that cross a set point into events, the annunciator
 * window with its colours, searches, permissions and Excel export, the status labels and tray
 * balloon of the main window, and alarms on the on-line trend fed by a device. The tests share one
 * database and static SplashForm fields (frm, alarmesDisparados, _usr, nivelUsuario), so each test
 * sets the statics it needs and resets them in finally. Helpers reach controls by name through
 * StartTests.C and call handlers and protected methods by reflection through Chamar. The trend
 * test drives a DeviceFixture, writing raw readings and waiting until the acquisition has stored
 * the events they cause.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ConfiguradorLinha2000.Alarmes;
using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.Forms;
using ConfiguradorLinha2000.Objetos;
using Grafico;
using NPOI.HSSF.UserModel;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace ConfiguradorLinha2000.Tests
{
    // Issue 13: alarms and events. Each test writes its own events on its own day.
    [Collection("Database")]
    public class AlarmsTests
    {
        static T C<T>(object o, string nome) { return StartTests.C<T>(o, nome); }
        static void Clicar(object f, string botao) { C<Button>(f, botao).PerformClick(); }
        /// <summary>
        /// Reaches handlers and protected overrides that are not public; Invoke wraps any exception
        /// the method throws in a TargetInvocationException, so a failing handler shows up under
        /// that type.
        /// </summary>
        internal static void Chamar(object o, string metodo, params object[] args) { o.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args); }

        /// <summary>
        /// Writes one event row of the given event type at the given time; with reconhecido the
        /// acknowledgement gets that same time. The insert has to report success or the test stops
        /// here.
        /// </summary>
        static void Ev(string nome, int tipo, DateTime quando, bool reconhecido = false)
        {
            var a = new Alarme { NomeDoAlarme = nome, TipoDoEvento = tipo, UltimaOcorrencia = quando };
            if (reconhecido) a.UltimoReconhecimento = quando;
            Assert.True(new AlarmesDAL().InserirAlarme(a));
        }

        /// <summary>
        /// Joins a table's rows as "name/event" pairs in row order, e.g. "T1/Alarme,Login/Login",
        /// so one string comparison checks both the contents and the order.
        /// </summary>
        internal static string Nomes(DataTable t) { return string.Join(",", t.Rows.Cast<DataRow>().Select(r => r["Nome do Alarme"] + "/" + r["Evento"])); }

        /// <summary>
        /// The grid's DataSource is read directly, so the rows of a new search are seen right after
        /// its button is clicked.
        /// </summary>
        internal static DataTable Grade(Form f) { return (DataTable)C<DataGridView>(f, "alarmesViewGrid").DataSource; }

        // A pen as the chart keeps it: one table of Date and Load.
        static DataSet Pena()
        {
            var ds = new DataSet("1");
            // Rows go in as (time, value), as the tests do with Rows.Add(DateTime.Now, v).
            ds.Tables.Add().Columns.AddRange(new[] { new DataColumn("Date", typeof(DateTime)), new DataColumn("Load", typeof(double)) });
            return ds;
        }

        // Clicks the day in the calendar DateSelect opened.
        static void Dia(CalendarioForm f, DateTime dia)
        {
            MonthCalendar c = f.calendario;
            c.SetDate(dia);
            // Scans every point of the calendar row by row (index i gives x = i % Width and y = i
            // / Width) until a hit test lands on the Date area of the wanted day, so the click
            // does not depend on where the calendar draws that day.
            Point p = Enumerable.Range(0, c.Width * c.Height).Select(i => new Point(i % c.Width, i / c.Width))
                .First(q => { var h = c.HitTest(q); return h.HitArea == MonthCalendar.HitArea.Date && h.Time == dia; });
            var clique = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
            // A down and an up at the same point make a click on the day; the protected handlers
            // are called directly because no real mouse input is sent.
            Chamar(c, "OnMouseDown", clique);
            Chamar(c, "OnMouseUp", clique);
        }

        [Fact]
        public void AlarmesDalGravaLePorPeriodoReconheceEApagaPorTipo()
        {
            // ChecarUsuario has to accept the admin login before any event is written.
            SplashForm._usr = new User { login = "admin", pass = Cripto.GetMD5Hash("admin") };
            Assert.True(new UserDAL().ChecarUsuario(SplashForm._usr));
            var dal = new AlarmesDAL();
            // The period runs from 10:00 to 11:00, so T2 at 11:00:01 falls just outside it and is
            // missing from every query on d..f.
            DateTime d = new DateTime(2024, 3, 1, 10, 0, 0), f = d.AddHours(1);
            Ev("T1", 0, d); Ev("Login", 3, d.AddMinutes(1)); Ev("TIMEOUT", 5, d.AddMinutes(2));
            Ev("T1", 1, d.AddMinutes(3)); Ev("T1", 2, d.AddMinutes(4)); Ev("T2", 0, f.AddSeconds(1));
            // Event types come back named 0 Alarme, 3 Login, 5 Comunicação, 1 Normalizado and 2
            // Reconhecido, in time order.
            string todos = "T1/Alarme,Login/Login,TIMEOUT/Comunicação,T1/Normalizado,T1/Reconhecido";
            Assert.Equal(todos, Nomes(dal.ObterAlarmesPorPeriodo(d, f).Tables[0]));
            // With all three filter flags off no event is filtered out; with the last two set,
            // only the Login and communication events remain.
            Assert.Equal(todos, Nomes(dal.ObterAlarmesPorPeriodoComFiltro(d, f, false, false, false).Tables[0]));
            Assert.Equal("Login/Login,TIMEOUT/Comunicação", Nomes(dal.ObterAlarmesPorPeriodoComFiltro(d, f, false, true, true).Tables[0]));

            // The first row is the T1 alarm at 10:00. It starts with no acknowledgement date, and
            // ReconhecerAlarme fills one in by its id.
            DataRow primeiro = dal.ObterAlarmesPorPeriodo(d, f).Tables[0].Rows[0];
            Assert.True(primeiro["Data do reconhecimento"] is DBNull);
            Assert.True(dal.ReconhecerAlarme(Convert.ToInt32(primeiro["id"])));
            Assert.False(dal.ObterAlarmesPorPeriodo(d, f).Tables[0].Rows[0]["Data do reconhecimento"] is DBNull);

            // Deleting the Login (type 3) and communication (type 5) events leaves the three T1
            // events.
            Assert.True(dal.ExcluirEventoDeLogin() && dal.ExcluirEventoDeFalha());
            Assert.Equal("T1/Alarme,T1/Normalizado,T1/Reconhecido", Nomes(dal.ObterAlarmesPorPeriodo(d, f).Tables[0]));
            // The acknowledgements (type 2) stay behind.
            Assert.True(dal.ExcluirEventoDeAlarme());
            // The window is widened to 12:00 so that T2's alarm at 11:00:01 is included too,
            // showing it was deleted along with T1's alarm and normalization.
            Assert.Equal("T1/Reconhecido", Nomes(dal.ObterAlarmesPorPeriodo(d, f.AddHours(1)).Tables[0]));
            // ExcluirTudo leaves no event at all, of any day, in the shared database.
            Assert.True(dal.ExcluirTudo());
            Assert.Empty(dal.ObterAlarmes().Tables[0].Rows);
        }

        [Fact]
        public void AquisicaoForaDoSetPointRegistraAlarmeEVoltaNormalizado()
        {
            StartTests.ComPrincipal(p =>
            {
                // SplashForm.frm and alarmesDisparados are static, so they are set here and reset
                // in finally for the tests that follow.
                SplashForm.frm = p;
                DataSet pena = Pena();
                var hi = new Alarme { NomeDoAlarme = "J51 HI", Pena = 0, TipoDoAlarme = Alarme.TIPOALARME.HI, SetPoint = 50 };
                var lo = new Alarme { NomeDoAlarme = "J51 LO", Pena = 0, TipoDoAlarme = Alarme.TIPOALARME.LO, SetPoint = 20 };
                // The AutoResetEvent starts signalled, so the lock is free when the check begins.
                var checa = new ChecaAlarme(new List<Alarme> { hi, lo }, new List<DataSet> { pena }, new AutoResetEvent(true));
                // Each value becomes the new last row of pen 0 and is checked at once. With HI at
                // 50 and LO at 20, a reading of 40 is normal, 60 trips HI and 10 trips LO.
                Action<double> valor = v => { pena.Tables[0].Rows.Add(DateTime.Now, v); checa.VerificarAlarmes(null); };
                try
                {
                    // 40 then 60 fires exactly one alarm, still neither normalized nor
                    // acknowledged.
                    valor(40); valor(60);
                    Alarme disparado = SplashForm.alarmesDisparados.Single();
                    Assert.True(disparado.NomeDoAlarme == "J51 HI" && !disparado.Normalizado && !disparado.Reconhecido);
                    Assert.EndsWith(": J51 HI", C<ToolStripItem>(p, "alarmLabel").Text);
                    // Trace: 60 again writes nothing because HI is already in alarm; 40 normalizes
                    // HI (event 1); 10 trips LO (event 0); 40 normalizes LO (event 1). Each
                    // crossing of a set point writes one event, and staying out of range writes
                    // none.
                    foreach (double v in new double[] { 60, 40, 10, 40 })
                        valor(v);
                    Assert.Equal(new[] { "J51 HI 0", "J51 HI 1", "J51 LO 0", "J51 LO 1" }, new AlarmesDAL().ObterAlarmes().Tables[0].Rows.Cast<DataRow>()
                        .Where(r => r["nome_alarme"].ToString().StartsWith("J51")).Select(r => r["nome_alarme"] + " " + r["id_evento"]));
                    Assert.True(SplashForm.alarmesDisparados.All(a => a.Normalizado));
                }
                finally
                {
                    SplashForm.alarmesDisparados.Clear();
                    SplashForm.frm = null;
                }
            });
        }

        // A pen with no row yet is passed over: the other alarms are checked and the lock is released.
        [Fact]
        public void PenaSemLinhasNaoParaAVerificacao()
        {
            StartTests.ComPrincipal(p =>
            {
                SplashForm.frm = p;
                DataSet vazia = Pena(), pena = Pena();
                pena.Tables[0].Rows.Add(DateTime.Now, 60.0);
                var ev = new AutoResetEvent(true);
                var alarmes = new List<Alarme> { new Alarme { NomeDoAlarme = "J39 vazia", Pena = 0, TipoDoAlarme = Alarme.TIPOALARME.HI, SetPoint = 50 },
                    new Alarme { NomeDoAlarme = "J39", Pena = 1, TipoDoAlarme = Alarme.TIPOALARME.HI, SetPoint = 50 } };
                try
                {
                    // Pen 0 is empty and pen 1 holds 60 against a set point of 50. Only J39 fires,
                    // and WaitOne(0) returning true shows the event was signalled again at the end
                    // of the check.
                    new ChecaAlarme(alarmes, new List<DataSet> { vazia, pena }, ev).VerificarAlarmes(null);
                    Assert.Equal("J39", SplashForm.alarmesDisparados.Single().NomeDoAlarme);
                    Assert.True(ev.WaitOne(0));
                }
                finally
                {
                    SplashForm.alarmesDisparados.Clear();
                    SplashForm.frm = null;
                }
            });
        }

        // J54–J56 in the annunciator the main window opens.
        [Fact]
        public void AnunciadorColoreFiltraReconheceEExporta()
        {
            // The four events at hoje are what the annunciator shows when it opens; those on d
            // only appear after the period search.
            DateTime hoje = DateTime.Today.AddHours(12), d = new DateTime(2024, 4, 1, 10, 0, 0);
            // A unique temporary path lets the exported workbook be read back after the window
            // closes and then deleted.
            string xls = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            StartTests.ComPrincipal(p =>
            {
                Ev("J54", 0, hoje); Ev("J54", 1, hoje.AddSeconds(1)); Ev("J54", 2, hoje.AddSeconds(2)); Ev("J54 ok", 0, hoje.AddSeconds(3), true);
                Ev("J54", 0, d); Ev("Logoff", 4, d.AddMinutes(1)); Ev("J54", 1, d.AddDays(1));
                StartTests.Clicar(p, "eventViewBtn");
                Form f = p.MdiChildren.OfType<AlarmesViewForm>().Single();
                DataGridView grade = C<DataGridView>(f, "alarmesViewGrid");
                Func<string> cores = () => string.Join(",", grade.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                    .Where(r => r.Cells["Nome do Alarme"].Value.ToString().StartsWith("J54")).Select(r => r.DefaultCellStyle.BackColor.Name));
                // One colour per kind of event, in grid order: an alarm is Red, a normalization
                // CadetBlue, an acknowledgement Yellow, and an alarm that is already acknowledged
                // Coral.
                Assert.Equal("Red,CadetBlue,Yellow,Coral", cores());

                // The start typed, the end picked in the calendar; only the Sistema events.
                C<MaskedTextBox>(f, "startDateTxt").Text = d.ToString();
                // Double-clicking the end box opens CalendarioForm modally, and the day after d is
                // picked there, so J54's normalization one day later at 10:00 falls outside the
                // period.
                Assert.Empty(Ui.Modal<CalendarioForm>(() => Chamar(f, "endDateTxt_MouseDoubleClick", null, null), c => Dia(c, d.Date.AddDays(1))));
                C<CheckBox>(f, "sistemaCheck").Checked = true;
                Clicar(f, "buscarButton");
                // Sistema alone gives only the Logoff event (type 4); Alarme alone then gives only
                // the J54 alarm.
                Assert.Equal("Logoff/Logoff", Nomes(Grade(f)));
                C<CheckBox>(f, "sistemaCheck").Checked = false;
                C<CheckBox>(f, "alarmeCheck").Checked = true;
                Clicar(f, "buscarButton");
                Assert.Equal("J54/Alarme", Nomes(Grade(f)));

                grade.ClearSelection();
                grade.Rows[0].Selected = true;
                Clicar(f, "reconheceBtn");
                // After the selected row is acknowledged, the grid lists both events of the period
                // again: the alarm now Coral and Logoff with no colour.
                Assert.Equal("J54/Alarme,Logoff/Logoff", Nomes(Grade(f)));
                Assert.Equal(new[] { Color.Coral, Color.Empty }, grade.Rows.Cast<DataGridViewRow>().Take(2).Select(r => r.DefaultCellStyle.BackColor));
                Clicar(f, "reconheceTodosButton");
                Assert.All(Grade(f).Rows.Cast<DataRow>(), r => Assert.False(r["Data do reconhecimento"] is DBNull));

                // Arquivos runs the export with xls as the chosen file and returns the questions
                // asked; the only one is the offer to open the file.
                Assert.Equal(new[] { "Abrir o arquivo para visualização?" }, StartTests.Arquivos(() => Clicar(f, "exportarDadosButton"), xls));
                f.Close();
            });
            using (var s = File.OpenRead(xls))
            {
                // Rows 0 and 1 come before the header in row 2, and rows 3 to LastRowNum hold the
                // events. For example, a LastRowNum of 4 gives Range(3, 2), which is rows 3 and 4.
                var folha = new HSSFWorkbook(s).GetSheetAt(0);
                Assert.Equal("Nome do Alarme", folha.GetRow(2).GetCell(0).StringCellValue);
                Assert.Equal(new[] { "J54", "Logoff" }, Enumerable.Range(3, folha.LastRowNum - 2).Select(i => folha.GetRow(i).GetCell(0).StringCellValue));
            }
            File.Delete(xls);
        }

        // Acknowledge-all with a start date that is no date still acknowledges the rows shown.
        [Fact]
        public void ReconhecerTodosComDataInvalida()
        {
            DateTime hoje = DateTime.Today.AddHours(14);
            StartTests.ComPrincipal(p =>
            {
                Ev("J38", 0, hoje);
                StartTests.Clicar(p, "eventViewBtn");
                Form f = p.MdiChildren.OfType<AlarmesViewForm>().Single();
                // 31 February fits the mask's shape but is not a real date.
                C<MaskedTextBox>(f, "startDateTxt").Text = "31/02/2024 00:00:00";
                Clicar(f, "reconheceTodosButton");
                // Only J38 rows within a minute of 14:00 today are checked, so events from other
                // tests do not count.
                Assert.All(new AlarmesDAL().ObterAlarmesPorPeriodo(hoje.AddMinutes(-1), hoje.AddMinutes(1)).Tables[0].Rows.Cast<DataRow>()
                    .Where(r => r["Nome do Alarme"].Equals("J38")), r => Assert.False(r["Data do reconhecimento"] is DBNull));
                f.Close();
            });
        }

        [Fact]
        public void ApagarEventosSoParaAdministradores()
        {
            StartTests.ComPrincipal(p =>
            {
                // These events give the grid rows before apagarTudoButton empties it.
                Ev("Login", 3, DateTime.Now); Ev("TIMEOUT", 5, DateTime.Now);
                StartTests.Clicar(p, "eventViewBtn");
                Form f = p.MdiChildren.OfType<AlarmesViewForm>().Single();
                string[] botoes = { "apagarLoginButton", "apagarFalhasButton", "apagarAlarmesButton", "apagarTudoButton" };
                // For the administrator who is logged in, all four delete buttons show.
                Assert.All(botoes, b => Assert.True(C<Button>(f, b).Visible));
                Assert.Contains("Login/Login,TIMEOUT/Comunicação", Nomes(Grade(f)));
                // Sim answers yes to the confirmation the button asks for.
                StartTests.Sim(() => Clicar(f, "apagarTudoButton"));
                Assert.Empty(Grade(f).Rows);
                f.Close();

                // Once the level is changed to Operador, reopening the annunciator hides every
                // delete button.
                SplashForm._usr.nivel = "Operador";
                StartTests.Clicar(p, "eventViewBtn");
                f = p.MdiChildren.OfType<AlarmesViewForm>().Single();
                Assert.All(botoes, b => Assert.False(C<Button>(f, b).Visible));
                f.Close();
            });
        }

        // J87 and J88: the acquisition's and the history writer's status in the main window; tray messages.
        [Fact]
        public void StatusDaComunicacaoEscritaNoBancoEMensagensDaBandeja()
        {
            StartTests.ComPrincipal(p =>
            {
                SplashForm.frm = p;
                // Principal hides its status strip at load and nothing shows it again.
                C<Control>(p, "statusStripPrincipal").Visible = true;
                try
                {
                    Func<string> status = () => C<ToolStripItem>(p, "readLabel").Text;
                    ToolStripItem escrita = C<ToolStripItem>(p, "dbSaveLabel");
                    DataSet pena = Pena();
                    pena.Tables[0].Rows.Add(DateTime.Now, 1.5);
                    // The setting is changed only for this test; Reload in finally brings back the
                    // saved values.
                    Properties.Settings.Default.comm_error_dbsave = "0";
                    var gravador = new DBSave(new List<DataSet> { pena });
                    // piscadas records dbSaveLabel's Available flag before the first save and
                    // after each save.
                    var piscadas = new List<bool> { escrita.Available };
                    SplashForm.AlterarStatusDaLeitura(Status.FalhaNoEnvio);
                    Assert.Equal("ERRO DE I/O", status());
                    gravador.SalvarDados(null);
                    piscadas.Add(escrita.Available);
                    SplashForm.AlterarStatusDaLeitura(Status.Normal);
                    for (int i = 0; i < 2; i++) { gravador.SalvarDados(null); piscadas.Add(escrita.Available); }
                    // The label stays as it was for the save made during the I/O failure. With
                    // status Normal, each save toggles it, so two saves give the opposite value
                    // and then the first one again.
                    Assert.Equal(new[] { piscadas[0], piscadas[0], !piscadas[0], piscadas[0] }, piscadas);
                    // The status also accepts a plain number: 3 shows COMM PARADA.
                    SplashForm.AlterarStatusDaLeitura(3);
                    Assert.Equal("COMM PARADA", status());

                    TrayNotification.MensagemTray("Aquisições foram pausadas!");
                    // The balloon is found among the open forms by its type name, and its private
                    // text field is read by reflection.
                    Form balao = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "BalloonWindow");
                    Assert.Equal("Aquisições foram pausadas!", balao.GetType().GetField("text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(balao));
                    balao.Close();
                }
                finally
                {
                    Properties.Settings.Default.Reload();
                    SplashForm.frm = null;
                }
            });
        }
    }

    // J52, J51 and J53 on the on-line trend as the main window opens it, acquiring from the device as GraficoTests
    // sets it up (LT-100: channel 0 with one decimal on pen Canal1).
    [Collection("grafico")]
    public class AlarmesNoGraficoTests : IClassFixture<DeviceFixture>
    {
        readonly DeviceFixture device;
        public AlarmesNoGraficoTests(DeviceFixture device) { this.device = device; }

        static T C<T>(object o, string nome) { return StartTests.C<T>(o, nome); }

        [Fact]
        public void SetPointNoGraficoDisparaNormalizaEReconheceNaGaleria()
        {
            // With one decimal on channel 0, 400 reads as 40.0, under the HI set point of 50 that
            // the test adds; 600 later reads as 60.0, over it.
            device.Grava(5, 0, 400);
            using (new GraficoTests(device))
                GraficoTests.ComGrafico((p, g) =>
                {
                    // The alarm is added through the form that the chart's add button opens
                    // modally: T1, HI, with a set point of 50.
                    Ui.Modal<AlarmeConfForm>(() => C<ToolStripItem>(g, "addAlarmBtn").PerformClick(), f =>
                    {
                        Assert.Equal(new[] { "Canal1", "Canal2" }, f.penaCombo.Items.Cast<string>());
                        f.nomeTxt.Text = "T1";
                        f.tipoCombo.SelectedItem = "HI";
                        f.setPointTxt.Text = "50";
                        f.adicionarBtn.PerformClick();
                        f.Close();
                    });
                    C<ToolStripButton>(g, "startBtn").PerformClick();
                    Func<string> eventos = () => string.Join(",", new AlarmesDAL().ObterAlarmes().Tables[0].Rows.Cast<DataRow>()
                        .Where(r => r["nome_alarme"].Equals("T1")).Select(r => r["nome_alarme"] + " " + r["id_evento"]));
                    // ChecarAlarmes is called by hand, so each refresh of the gallery and of the
                    // chart colour happens at a known point.
                    Action galeria = () => AlarmsTests.Chamar(g, "ChecarAlarmes", null, null);
                    var itens = C<ToolStripGallery>(g, "galeriaDeAlarmes");
                    Color padrao = C<Color>(g, "padrao");

                    device.Grava(5, 0, 600);
                    // Espera polls until the acquisition has written the event; if it times out,
                    // the message shows the events seen so far.
                    Assert.True(GraficoTests.Espera(() => eventos() == "T1 0"), eventos());
                    galeria();
                    Assert.Equal("T1", itens.Items.Single().Text);
                    Assert.Equal(Color.Red, g.grafico.BackColor);
                    device.Grava(5, 0, 400);
                    Assert.True(GraficoTests.Espera(() => eventos() == "T1 0,T1 1"), eventos());
                    galeria();
                    // While the alarm is normalized but not acknowledged, successive checks switch
                    // the chart between red and its default colour. Ordering by name compares the
                    // two colours whichever came first.
                    Color antes = g.grafico.BackColor;
                    galeria();
                    Assert.Equal(new[] { Color.Red, padrao }.OrderBy(c => c.Name), new[] { antes, g.grafico.BackColor }.OrderBy(c => c.Name));

                    // The chart's alarm groups show in a tab of their own in the main window's ribbon.
                    C<RibbonControlAdv>(p, "RibbonPrincipal").Header.MainItems.Cast<ToolStripItem>().Single(t => t.Text == "Alarmes").PerformClick();
                    // The gallery's buttons sit in the Alarmes tab opened above. Clicking T1
                    // acknowledges it: the gallery empties, the chart gets its default colour back
                    // and event 2 is written.
                    itens.Control.Controls.OfType<Button>().Single(b => b.Text == "T1").PerformClick();
                    Assert.StartsWith("Reconhecimento:", C<ToolStripItem>(g, "reconhecimentoAlarmeLabel").Text);
                    Assert.Empty(itens.Items);
                    Assert.Equal(padrao, g.grafico.BackColor);
                    Assert.Equal("T1 0,T1 1,T1 2", eventos());
                    // The acknowledgement keeps the time of the occurrence it answers.
                    Assert.Empty(Ui.Modal<AlarmesViewForm>(() => AlarmsTests.Chamar(g, "MostrarAnunciadorAlarmeLauncher", null, null), f =>
                    {
                        // The T1/ prefix drops the other rows of the shared database from the
                        // annunciator's list.
                        Assert.Equal("T1/Alarme,T1/Reconhecido,T1/Normalizado", string.Join(",", AlarmsTests.Nomes(AlarmsTests.Grade(f)).Split(',').Where(n => n.StartsWith("T1/"))));
                        f.Close();
                    }));

                    // With nivelUsuario false, running the chart's Activated handler again
                    // disables adding alarms.
                    SplashForm.nivelUsuario = false;
                    AlarmsTests.Chamar(g, "GraficoOnLine_Activated", null, null);
                    Assert.False(C<ToolStripItem>(g, "addAlarmBtn").Enabled);
                });
        }
    }
}
