/*
 * xUnit tests that drive the on-line trend window end to end. Each test opens the main window as
 * an administrator through ComGrafico and opens the chart from its button. It then acts through
 * simulated shortcut keys, button clicks and reflection on private fields. The constructor points
 * the program at the network device stub, sets the reading settings, adds a two-input model with
 * its decimal registers to the database and writes the channel values; Dispose removes those rows
 * and then disposes the settings snapshot. Because the windows work on timers, assertions poll
 * with Espera, which pumps messages until a condition holds or a deadline passes, while Responder
 * answers any message boxes shown meanwhile.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.Graficos;
using ConfiguradorLinha2000.Objetos;
using ConfiguradorLinha2000.Properties;
using Grafico;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace ConfiguradorLinha2000.Tests
{
    /// <summary>The chart needs both the device and the database: it runs after the parallel collections, with its own.</summary>
    [CollectionDefinition("grafico", DisableParallelization = true)]
    public class GraficoCollection { }

    // Issue 11: the on-line trend as Principal opens it, in TCP mode against stubs/ModbusDevice. Model LT-100 has two
    // inputs; its DP- registers 100 and 101 hold 1 and 2 decimals; channels 0 and 1 hold 1234 and 65535.
    [Collection("grafico")]
    public class GraficoTests : IClassFixture<DeviceFixture>, IDisposable
    {
        /// <summary>
        /// Lets reflection reach private and protected instance members too, which C, Tecla and
        /// Responder need for the window's fields and its key handler.
        /// </summary>
        const BindingFlags Todos = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        /// <summary>
        /// Built with each test instance, before the constructor body writes Settings.Default.
        /// Every setting the tests here assign directly is among these keys, and Dispose disposes
        /// this snapshot only after the database rows are gone.
        /// </summary>
        readonly AjustesGuardados antes = new AjustesGuardados("modo_com", "ip", "ender", "timeout_tcp", "tipo_dado", "scan_min_time", "flush_time",
            "db_save_time", "modelo_atual", "salvar_em_BD", "show_penas", "ordem_tools", "expandir_esconder", "comm_error_type", "comm_error_value");
        readonly DeviceFixture device;
        /// <summary>
        /// The same instance serves both insertion and deletion, so the rows added in the
        /// constructor are the ones Dispose removes.
        /// </summary>
        static readonly Modelo Lt = new Modelo { Model = "LT-100", Descricao = "", IgnorarRegistros = "", Entradas = 2 };

        public GraficoTests(DeviceFixture device)
        {
            this.device = device;
            // xUnit builds a new instance per test, so this setup and the device writes below run
            // again before every test.
            DeviceFixture.PelaRede();
            var s = Settings.Default;
            s.tipo_dado = "0"; s.scan_min_time = "200";
            // The long flush_time keeps the other tests from flushing mid-run;
            // FlushGravaOVrzERecomecaAsPenas lowers it. salvar_em_BD starts off, and the empty pen
            // and toolbar settings make every chart open with default layout.
            s.flush_time = "600000"; s.modelo_atual = "LT-100"; s.salvar_em_BD = false; s.show_penas = s.ordem_tools = s.expandir_esconder = "";
            new ModeloDal().InserirModelo(Lt);
            new RegistroDal().InserirRegistro(new Registro { idDoModelo = "LT-100", nome = "DP-1", endereco = 100 });
            new RegistroDal().InserirRegistro(new Registro { idDoModelo = "LT-100", nome = "DP-2", endereco = 101 });
            // Writes 1 and 2 into registers 100 and 101, the addresses of DP-1 and DP-2, so the
            // pens get 1 and 2 decimals.
            device.Grava(5, 100, 1, 2);
            device.Grava(5, 0, 1234, 65535);
        }

        public void Dispose()
        {
            new RegistroDal().ExcluirRegistrosPorModelo(Lt);
            new ModeloDal().ExcluirModelo(Lt);
            antes.Dispose();
        }

        /// <summary>
        /// Reads a field by name through reflection. A wrong name makes GetField return null and
        /// the call throw, and a wrong T fails the cast, so a renamed control shows up as an
        /// exception rather than a false pass.
        /// </summary>
        static T C<T>(object o, string nome) { return (T)o.GetType().GetField(nome, Todos).GetValue(o); }

        /// <summary>
        /// Polls ok every 20 ms, pumping window messages each time so timers and handlers run on
        /// this thread. It returns ok() once more at the end, so a condition that turns true on the
        /// last pass still counts. Given () =&gt; false, it is a delay of ms that keeps the UI
        /// alive.
        /// </summary>
        internal static bool Espera(Func<bool> ok, int ms = 5000)
        {
            for (DateTime fim = DateTime.Now.AddMilliseconds(ms); !ok() && DateTime.Now < fim; Thread.Sleep(20)) Application.DoEvents();
            return ok();
        }

        /// <summary>
        /// Calls the window's key handler directly with an empty Message, so a shortcut fires
        /// without focus or a real keyboard.
        /// </summary>
        static void Tecla(GraficoOnLine g, Keys k) { typeof(GraficoOnLine).GetMethod("ProcessCmdKey", Todos).Invoke(g, new object[] { new Message(), k }); }

        // The last value the pen shows.
        static double Y(GraficoOnLine g, int pena)
        {
            // NaN for a missing or empty series means an equality test inside Espera keeps waiting
            // rather than failing early.
            var pts = g.grafico.Series.Count > pena ? g.grafico.Series[pena].Points : null;
            return pts == null || pts.Count == 0 ? double.NaN : pts[pts.Count - 1].YValues[0];
        }

        static GraficoOnLine Abrir(Principal p)
        {
            // Clicking the main window's button opens the chart as an MDI child; the last one is
            // taken so a chart reopened inside a test is found rather than an earlier, closed one.
            C<ToolStripItem>(p, "tendenciaOnLineBtn").PerformClick();
            return p.MdiChildren.OfType<GraficoOnLine>().Last();
        }

        // Answers r to the message boxes shown while acao runs; returns their texts. A timer, not Application.Idle:
        // Mono raises no Idle inside a box opened by a timer tick during DoEvents (Espera), as Suicide_me's question is.
        static List<string> Responder(DialogResult r, Action acao)
        {
            var textos = new List<string>();
            EventHandler h = (s, e) =>
            {
                // A box is matched by its type name and only while it is visible and unanswered,
                // so each box is recorded once even if it stays open across several ticks.
                foreach (Form m in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible && f.DialogResult == DialogResult.None).ToList())
                {
                    textos.Add((string)m.GetType().GetField("msgbox_text", Todos).GetValue(m));
                    m.DialogResult = r;
                }
            };
            // The tick only runs while messages are pumped, so acao must pump, through Espera or a
            // modal box, for any answer to be given.
            var t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += h;
            t.Start();
            // The timer is disposed even when acao throws, so it cannot answer boxes in a later
            // test.
            try { acao(); } finally { t.Dispose(); }
            return textos;
        }

        // The admin in the main window, the on-line trend opened from its button; whatever chart is left is closed.
        internal static void ComGrafico(Action<Principal, GraficoOnLine> acao)
        {
            // The password is passed as its MD5 hash, and the checked user becomes the session's
            // user, which the chart reads through SplashForm.
            var admin = new User { login = "admin", pass = Cripto.GetMD5Hash("admin") };
            new UserDAL().ChecarUsuario(admin);
            SplashForm._usr = admin;
            var p = SplashForm.frm = new Principal();
            try
            {
                p.Show();
                acao(p, Abrir(p));
            }
            finally
            {
                // The window gallery's timer first: a failing tick would keep the charts open.
                C<System.Windows.Forms.Timer>(p, "atualizadorJanelas").Stop();
                // The level is restored and alarms cleared before closing, because either one
                // stops a chart from closing (see FecharSoAdministradorSemAlarmesPendentes).
                SplashForm.nivelUsuario = true;
                SplashForm.alarmesDisparados.Clear();
                foreach (var g in p.MdiChildren.OfType<GraficoOnLine>()) g.Close();
                // Lets a scan or save already running finish with the main window still there.
                Espera(() => false, 500);
                C<System.Windows.Forms.Timer>(p, "atualizadorJanelas").Stop();
                p.Dispose();
            }
        }

        [Fact]
        public void AbreUmaPenaPorEntradaComAsCasasDoInstrumento()
        {
            ComGrafico((p, g) =>
            {
                Assert.Equal("Velsarix VR2000 - Tendência On-line.", g.Text);
                Assert.Equal(new[] { "Canal1 1", "Canal2 2" }, g.getListaDePenas().Select(x => x.nomeDaPena + " " + x.NumeroDeCasasDecimais));
            });
        }

        [Fact]
        public void IniciarLeOsCanaisPausarPara()
        {
            ComGrafico((p, g) =>
            {
                Tecla(g, Keys.S);
                // S starts reading. Pen 0 gives 1234 / 10 = 123.4. With tipo_dado "0", 65535 gives
                // -0.01, as the signed word -1 divided by 100.
                Assert.True(Espera(() => Y(g, 0) == 123.4 && Y(g, 1) == -0.01), Y(g, 0) + " " + Y(g, 1));
                device.Grava(5, 0, 1500);
                Assert.True(Espera(() => Y(g, 0) == 150));
                Tecla(g, Keys.P);
                // P stops acquisition, and the main window's status label says so at once.
                Assert.Equal("COMM PARADA", C<ToolStripItem>(p, "readLabel").Text);
                // The first 300 ms lets a scan already in flight land; the next 600 ms is three
                // times scan_min_time, and the row count must not grow in it.
                Espera(() => false, 300);
                int n = g.getDataSets[0].Tables[0].Rows.Count;
                Espera(() => false, 600);
                Assert.Equal(n, g.getDataSets[0].Tables[0].Rows.Count);
                // After the change and a restart, the same word 65535 reads as 655.35, so it is no
                // longer taken as signed.
                Settings.Default.tipo_dado = "1";
                Tecla(g, Keys.S);
                Assert.True(Espera(() => Y(g, 1) == 655.35));
            });
        }

        [Fact]
        public void FlushGravaOVrzERecomecaAsPenas()
        {
            Settings.Default.flush_time = "1500";
            string salvos = Path.Combine(Application.StartupPath, "Saved");
            // Only files that appear after velhos is taken count as this test's, and only those
            // are deleted afterwards.
            Func<string[]> vrz = () => Directory.Exists(salvos) ? Directory.GetFiles(salvos, "*.vrz") : new string[0];
            var velhos = vrz();
            List<DataSet> gravado = null;
            ComGrafico((p, g) =>
            {
                Tecla(g, Keys.S);
                // The .vrd beside it is deleted once the .vrz is written whole.
                Assert.True(Espera(() => vrz().Length > velhos.Length && !File.Exists(Path.ChangeExtension(vrz().Except(velhos).First(), ".vrd"))));
                string vrd = Path.GetTempFileName();
                // The .vrz is decompressed to a temporary file and read back as XML into one
                // DataSet per pen.
                Velsarix.ZIP.Compactador.UnCompressToFile(vrz().Except(velhos).First(), vrd);
                gravado = (List<DataSet>)GravadorXML.Deserializar(File.ReadAllText(vrd), typeof(List<DataSet>));
                File.Delete(vrd);
                DateTime fim = (DateTime)gravado[0].Tables[0].Rows.Cast<DataRow>().Last()["Date"];
                // The chart's first point must be later than the last saved row, showing the pens
                // restarted after the flush, and reading must go on with 123.4.
                Assert.True(Espera(() => g.grafico.Series[0].Points[0].DateX > fim && Y(g, 0) == 123.4));
            });
            foreach (string f in vrz().Except(velhos)) File.Delete(f);
            // Saved DataSets are named by input number, and the last saved load matches the
            // channel value.
            Assert.Equal(new[] { "1", "2" }, gravado.Select(d => d.DataSetName));
            Assert.Equal(123.4, gravado[0].Tables[0].Rows.Cast<DataRow>().Last()["Load"]);
        }

        [Fact]
        public void SalvarEmBancoGravaOHistorico()
        {
            Settings.Default.db_save_time = "1";
            DateTime t0 = DateTime.Now;
            ComGrafico((p, g) =>
            {
                Tecla(g, Keys.S);
                Assert.True(Espera(() => Y(g, 0) == 123.4));
                // The button turns history saving on and writes salvar_em_BD, which the test
                // checks before waiting for saves to happen.
                C<ToolStripButton>(g, "enableDbBtn").PerformClick();
                Assert.True(Settings.Default.salvar_em_BD);
                Espera(() => false, 2500);
                C<ToolStripButton>(g, "enableDbBtn").PerformClick();
            });
            // The history is read from t0, taken before the chart opened, so only rows from this
            // run can match.
            var h = new HistorianDAL().ObterDadosDeAquisicaoOnLinePorData(t0, DateTime.Now);
            Assert.Equal(new[] { "1", "2" }, h.Select(d => d.DataSetName));
            Assert.True(h[1].Tables[0].Rows.Count > 1);
            Assert.Contains(123.4, h[0].Tables[0].Rows.Cast<DataRow>().Select(r => r["Load"]));
        }

        [Fact]
        public void PenasMostraOcultaEstiloEEspessura()
        {
            ComGrafico((p, g) =>
            {
                Tecla(g, Keys.S);
                C<ToolStripButton>(g, "penasButton").PerformClick();
                Assert.True(g.graficoConf.Visible);
                Assert.Equal(new[] { "Canal1", "Canal2" }, g.graficoConf.penasCheckedListBox.Items.Cast<string>());
                // F2 hides the second pen, and show_penas keeps one flag per pen, "1;0;" for first
                // shown and second hidden.
                Tecla(g, Keys.F2);
                Assert.True(!g.grafico.Series[1].Visible && Settings.Default.show_penas == "1;0;");
                C<ToolStripComboBox>(g, "estiloPenasComboBox").SelectedItem = "Dash";
                C<ToolStripComboBox>(g, "espessuraPenaComboBox").SelectedItem = "3";
                // Style and width chosen in the combo boxes apply to every series, not only the
                // visible one.
                Assert.True(g.grafico.Series.All(s => s.Style.Border.DashStyle == DashStyle.Dash && s.Style.Border.Width == 3));
                g.Close();
                // Reopening proves the hidden pen is restored from show_penas, both on the chart
                // and in the pen list.
                g = Abrir(p);
                Tecla(g, Keys.S);
                Assert.True(!g.grafico.Series[1].Visible && !g.graficoConf.penasCheckedListBox.GetItemChecked(1));
            });
        }

        [Fact]
        public void EndParaELimpaOsDados()
        {
            ComGrafico((p, g) =>
            {
                Tecla(g, Keys.S);
                Assert.True(Espera(() => g.grafico.Series[0].Points.Count > 3));
                // End asks for confirmation. Answering Yes stops reading and clears the data,
                // leaving a single row with load 0 and a single chart point.
                Responder(DialogResult.Yes, () => Tecla(g, Keys.End));
                Assert.Equal(0.0, Assert.Single(g.getDataSets[0].Tables[0].Rows.Cast<DataRow>())["Load"]);
                Assert.True(Espera(() => g.grafico.Series[0].Points.Count == 1));
            });
        }

        [Fact]
        public void FecharSoAdministradorSemAlarmesPendentes()
        {
            ComGrafico((p, g) =>
            {
                // A non-administrator's close is cancelled without any box, since the window stays
                // undisposed.
                SplashForm.nivelUsuario = false;
                g.Close();
                Assert.False(g.IsDisposed);
                SplashForm.nivelUsuario = true;
                SplashForm.alarmesDisparados.Add(new Alarme { NomeDoAlarme = "T1" });
                // Pending alarms cancel the close with exactly one message, and clearing them lets
                // the next Close dispose the window.
                Assert.Contains("Existem alarmes não reconhecidos", Assert.Single(Ui.Mensagens(g.Close)));
                Assert.False(g.IsDisposed);
                SplashForm.alarmesDisparados.Clear();
                g.Close();
                Assert.True(g.IsDisposed);
            });
        }

        [Fact]
        public void SemRespostaOsCanaisRecebemComm_error_value()
        {
            // With reads failing, both channels must then show -7, the comm_error_value.
            Settings.Default.comm_error_type = "2";
            Settings.Default.comm_error_value = "-7";
            ComGrafico((p, g) =>
            {
                Tecla(g, Keys.S);
                Assert.True(Espera(() => Y(g, 0) == 123.4));
                // The reader reopens a closed link, so the instrument is unplugged by pointing the link where none is.
                Reader._tcp.CloseConnection();
                Reader._tcp = new Velsarix.CommSuper.ModbusTCP("127.0.0.2", 1000, 3);
                Assert.True(Espera(() => Y(g, 0) == -7 && Y(g, 1) == -7));
            });
        }

        [Fact]
        public void SemInstrumentoOfereceADemonstracao()
        {
            Settings.Default.ip = "127.0.0.2";
            ComGrafico((p, g) =>
            {
                // Answering No closes the chart, which Espera waits for.
                var msgs = Responder(DialogResult.No, () => Espera(() => g.IsDisposed));
                Assert.Equal("Não foi detectado instrumento. Deseja executar uma demonstração?", Assert.Single(msgs));
                // Issue 37: the closed chart's label is left alone.
                Assert.False(C<Label>(g, "demoLabel").Visible);
                g = Abrir(p);
                // Answering Yes keeps the chart in demonstration mode, where pen 1 shows values
                // from 100 to 300 once started.
                Responder(DialogResult.Yes, () => Espera(() => C<Label>(g, "demoLabel").Visible));
                Assert.Equal("MODO DEMO", C<Label>(g, "demoLabel").Text);
                Tecla(g, Keys.S);
                Assert.True(Espera(() => Y(g, 1) >= 100 && Y(g, 1) <= 300));
            });
        }

        [Fact]
        public void OrdemERecolhimentoDasFaixasGuardados()
        {
            ComGrafico((p, g) =>
            {
                var penas = C<ToolStripEx>(g, "penasToolStrip");
                // Calls OnDragDrop on the chart's control toolbar with the pen toolbar as data, as
                // a drop of one strip onto the other.
                typeof(Control).GetMethod("OnDragDrop", Todos).Invoke(C<ToolStripEx>(g, "controleGraficoToolStrip"),
                    new object[] { new DragEventArgs(new DataObject(penas), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move) });
                int posicao = penas.Parent.Controls.GetChildIndex(penas);
                // The new order is saved at once, with the moved strip first.
                Assert.StartsWith("penasToolStrip;", Settings.Default.ordem_tools);
                C<ToolStripButton>(g, "EsconderExpandir5").PerformClick();
                // The collapse button records the strip's name and state in expandir_esconder.
                Assert.Contains("penasToolStrip;True;", Settings.Default.expandir_esconder);
                g.Close();
                g = Abrir(p);
                penas = C<ToolStripEx>(g, "penasToolStrip");
                // A reopened chart takes the saved order and collapse state, so the strip comes
                // back at the same index and the button stays checked.
                Assert.Equal(posicao, penas.Parent.Controls.GetChildIndex(penas));
                Assert.True(C<ToolStripButton>(g, "EsconderExpandir5").Checked);
            });
        }

        // Issue 31: once a maximized on-line chart has closed, the next window's tab comes in while the main window
        // relays out its MDI area; it is merged once, goes with its window, and the next window merges again.
        [Fact]
        public void DepoisDoGraficoOnLineCadaJanelaMesclaUmaVez()
        {
            ComGrafico((p, g) =>
            {
                // The main window as large as on a user's screen, where it opens maximized.
                p.Size = new System.Drawing.Size(1270, 900);
                Espera(() => false, 300);
                g.Close();
                var ribbon = C<RibbonControlAdv>(p, "RibbonPrincipal");
                Func<string[]> abas = () => ribbon.Header.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
                string[] antes = abas();
                C<ToolStripItem>(p, "aquisicoesConfBtn").PerformClick();
                // Opening an acquisition window adds exactly one tab at the end, and closing it
                // removes it again.
                Assert.Equal(antes.Concat(new[] { "Aquisição" }), abas());
                p.MdiChildren.Single().Close();
                Assert.Equal(antes, abas());
                C<ToolStripItem>(p, "onlineChartBtn").PerformClick();
                // The chart's tab appears exactly once, and its ribbon belongs to the main window,
                // so the tab was merged there rather than left on the child.
                Assert.Single(abas(), "Gráfico");
                Assert.Same(p, C<Control>(p.MdiChildren.Single(), "graficoRibbon").FindForm());
            });
        }

        /// <summary>A stored acquisition opened as a chart (as AquisicaoSaveForm opens it): one pen per DataSet.</summary>
        [Fact]
        public void AquisicaoSalvaAbreComUmaPenaPorDataSet()
        {
            // A DataSet named "1" with Date and Load columns, the shape the saved acquisitions
            // read above have.
            var ds = new DataSet("1");
            DataTable t = ds.Tables.Add();
            t.Columns.Add("Date", typeof(DateTime));
            t.Columns.Add("Load", typeof(double));
            DateTime d = new DateTime(2024, 3, 3, 14, 0, 0);
            t.Rows.Add(d, 1.5);
            t.Rows.Add(d.AddMinutes(10), 2.5);
            // No ComGrafico here, so the main window and user level the chart reads are set by
            // hand and the main window is disposed at the end.
            SplashForm.frm = new Principal();
            SplashForm.nivelUsuario = true;
            // Built directly with a list of DataSets rather than opened from a button, so the
            // chart shows stored rows instead of reading the device.
            var g = new GraficoOnLine(true, new List<DataSet> { ds });
            g.Show();
            ChartSeries s = g.grafico.Series[0];
            Assert.Equal("Canal1", s.Name);
            Assert.Equal(new[] { 1.5, 2.5 }, new[] { s.Points[0].YValues[0], s.Points[1].YValues[0] });
            // The X axis ends at the last row's time, 10 minutes after the first.
            Assert.Equal(d.AddMinutes(10), g.grafico.PrimaryXAxis.DateTimeRange.End);
            g.Close();
            Assert.True(g.IsDisposed);
            SplashForm.frm.Dispose();
        }
    }
}
