/*
 * Drives the historical chart window opened from the main window: loading periods and data files,
 * exports and printing, the right-click toolbar, ribbon tabs, comments, titles and colours, grid
 * and scale, cursors and the circular chart. ComHistorico saves channels 10 and 11 once per run,
 * opens the main window and the chart, optionally loads the first five minutes of the month, runs
 * the body and closes the chart, while a timer closes and reports any modal window that stays
 * open. Responder and Arquivo answer confirmation boxes and file dialogs with files in a temporary
 * folder that is deleted afterwards. Cor picks a colour from the palette, and Chamar and Tecla
 * reach protected handlers through reflection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.FlushLoader;
using ConfiguradorLinha2000.Objetos;
using ConfiguradorLinha2000.Properties;
using Grafico;
using NPOI.HSSF.UserModel;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Windows.Forms.Tools;
using Xunit;
using static ConfiguradorLinha2000.Tests.StartTests;

namespace ConfiguradorLinha2000.Tests
{
    // Issue 12: the historical trend as Principal opens it ("Tendência Histórica"), with the chart's files,
    // exports, appearance, cursors, comments and circular chart. Its data: channels 10 and 11 of the history
    // database, a point every 10 s for 5 minutes from midnight of the 1st of this month (10: 0, 1, 2…).
    [Collection("Database")]
    public class GraficoHistoricoTests
    {
        /// <summary>
        /// Computed once per run, the same day as the first-of-month formula in the database tests.
        /// </summary>
        static readonly DateTime T0 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        /// <summary>
        /// Static so the test data is written to the history only once per run, however many facts
        /// use it.
        /// </summary>
        static bool gravado;
        static readonly string Pasta = Path.Combine(Path.GetTempPath(), "graf12");

        /// <summary>
        /// Finds a non-public instance method by name on the object's runtime type and invokes it.
        /// </summary>
        static object Chamar(object o, string metodo, params object[] args) { return o.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args); }
        /// <summary>
        /// Sends k as a keyboard shortcut through ProcessCmdKey with an empty message.
        /// </summary>
        static void Tecla(GraficoOnLine g, Keys k) { Chamar(g, "ProcessCmdKey", new Message(), k); }
        static double[] Valores(ChartSeries s) { return s.Points.Select(p => p.YValues[0]).ToArray(); }
        static DataSet Canal(string n, DateTime inicio, params double[] v)
        {
            var ds = new DataSet(n);
            DataTable t = ds.Tables.Add();
            t.Columns.Add("Date", typeof(DateTime));
            t.Columns.Add("Load", typeof(double));
            // Points 10 s apart: 30 values span 0 to 290 s, inside the five minutes loaded.
            for (int i = 0; i < v.Length; i++) t.Rows.Add(inicio.AddSeconds(10 * i), v[i]);
            return ds;
        }

        // Answers, in order, the questions asked while acao runs (Yes where sim says so, else No) and the file
        // dialogs with the files named, in Pasta.
        static List<string> Responder(Action acao, bool[] sim, params string[] arquivos)
        {
            // Answers are used in the order the boxes appear.
            var fila = new Queue<bool>(sim);
            var vistas = new HashSet<Form>();
            EventHandler responder = (s, e) =>
            {
                // A box already seen is skipped, so each uses one answer; a false entry is used up
                // without setting a result.
                foreach (Form m in Application.OpenForms.Cast<Form>().ToList())
                    if (m.Visible && m.Text == "Confirmação" && vistas.Add(m) && fila.Count > 0 && fila.Dequeue()) m.DialogResult = DialogResult.Yes;
            };
            // Idle fires while modal loops wait, so each box is found as it appears; the handler
            // is removed in finally.
            Application.Idle += responder;
            // StartTests.Arquivos answers the file dialogs with full paths in Pasta, and its list
            // is returned.
            try { return Arquivos(acao, arquivos.Select(a => Path.Combine(Pasta, a)).ToArray()); }
            finally { Application.Idle -= responder; }
        }
        static List<string> Arquivo(Action acao, params string[] arquivos) { return Responder(acao, new bool[0], arquivos); }
        static Color Cor(GraficoOnLine g, string botao, Color cor)
        {
            // Once the ColorSelector opens, the palette button whose back colour equals cor is
            // clicked; First throws when the palette has no such button.
            Ui.Modal<ColorSelector>(() => Clicar(g, botao), f => f.paleta.Controls.OfType<Button>().First(b => b.BackColor == cor).PerformClick());
            return cor;
        }

        // The period typed in the date panel and loaded with the database button.
        static void Carregar(GraficoOnLine g, DateTime inicio, DateTime fim)
        {
            // The start button toggles, so it is clicked only when it is not already checked.
            if (!C<ToolStripButton>(g, "startBtn").Checked) Clicar(g, "startBtn");
            // Dates and times are typed in the current culture's short date and long time formats.
            C<ToolStripItem>(g, "dataInicialTextBox").Text = inicio.ToShortDateString();
            C<ToolStripItem>(g, "horaInicialTextBox").Text = inicio.ToLongTimeString();
            C<ToolStripItem>(g, "dataFinalTextBox").Text = fim.ToShortDateString();
            C<ToolStripItem>(g, "horaFinalTextBox").Text = fim.ToLongTimeString();
            Clicar(g, "aquisitarButton");
        }

        // The admin logged in, the main window open and its "Tendência Histórica" clicked; with carregar the
        // test data loaded.
        static void ComHistorico(Action<GraficoOnLine> acao, bool carregar = true)
        {
            // Channel 10 holds 0 to 29 and channel 11 holds 100 down to 71, both from T0.
            if (!gravado)
                new HistorianDAL().SalvarDataSetParaHistorico(new List<DataSet> { Canal("10", T0, Enumerable.Range(0, 30).Select(i => (double)i).ToArray()), Canal("11", T0, Enumerable.Range(0, 30).Select(i => 100.0 - i).ToArray()) });
            gravado = true;
            Directory.CreateDirectory(Pasta);
            // A window the test leaves open is closed after 3 s, and the test fails.
            var presas = new List<string>();
            var vistas = new HashSet<Form>();
            var vigia = new Timer { Interval = 3000 };
            vigia.Tick += (s, e) =>
            {
                // A modal window is closed and recorded only on the second tick that finds it, so
                // it has stayed open between 3 and 6 s.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    if (!vistas.Add(f)) { presas.Add(f.GetType().Name + " " + f.Text); f.Close(); }
            };
            vigia.Start();
            try
            {
                ComPrincipal(p =>
                {
                    // The main window is published in SplashForm.frm for the chart code.
                    SplashForm.frm = p;
                    Clicar(p, "onlineChartBtn");
                    var g = p.MdiChildren.OfType<GraficoOnLine>().Single();
                    if (carregar) Carregar(g, T0, T0.AddMinutes(5));
                    try { acao(g); }
                    catch (Exception ex) when (presas.Count > 0) { throw new Exception(string.Join("; ", presas), ex); }
                    g.Close();
                    // A window closed by the timer fails the test even when the body did not
                    // throw.
                    Assert.Empty(presas);
                });
            }
            finally
            {
                vigia.Stop();
                // Deletes every file the test wrote in the folder.
                Directory.Delete(Pasta, true);
            }
        }

        [Fact]
        public void TendenciaHistoricaCarregaOPeriodoEAsUltimasHoras()
        {
            DateTime agora = DateTime.Now;
            // Three single points of channel 12, 100, 40 and 20 minutes ago, with values 1, 2 and
            // 3.
            new HistorianDAL().SalvarDataSetParaHistorico(new List<DataSet> { Canal("12", agora.AddMinutes(-100), 1), Canal("12", agora.AddMinutes(-40), 2), Canal("12", agora.AddMinutes(-20), 3) });
            string max = Settings.Default.recover_max_points;
            ComHistorico(g =>
            {
                Assert.Contains("Tendência Histórica", g.Text);
                // With max points at 2 the three-hour period keeps the two earliest points, 1 and
                // 2; the setting goes back before the combo is used, so all points can load.
                Settings.Default.recover_max_points = "2";
                Carregar(g, agora.AddHours(-3), agora);
                Settings.Default.recover_max_points = max;
                Assert.Equal(new[] { 1.0, 2.0 }, Valores(g.grafico.Series["Canal12"]));
                var ultimas = C<ToolStripComboBox>(g, "loadByTimeCombo");
                // The first entry covers the points of 40 and 20 minutes ago but not the one of
                // 100; the second covers all three.
                ultimas.SelectedIndex = 0;
                Assert.Equal(new[] { 2.0, 3.0 }, Valores(g.grafico.Series["Canal12"]));
                ultimas.SelectedIndex = 1;
                Assert.Equal(new[] { 1.0, 2.0, 3.0 }, Valores(g.grafico.Series["Canal12"]));
            }, false);
        }

        [Fact]
        public void DadosSalvosEmVrdVrzEFlushVoltamAoGrafico()
        {
            ComHistorico(g =>
            {
                // Each pen as its name and its values, so whole charts can be compared.
                Func<string[]> penas = () => g.grafico.Series.Select(s => s.Name + ":" + string.Join(",", Valores(s))).ToArray();
                string[] antes = penas();
                Assert.Equal(new[] { "Canal10", "Canal11" }, antes.Select(s => s.Split(':')[0]));
                // With the first confirmation answered No the data is saved to a.vrd.
                Responder(() => Clicar(g, "saveDataSetBtn"), new[] { false }, "a.vrd");
                // With two Yes answers the data ends up in b.vrz instead of b.vrd, which the loop
                // below reads.
                Responder(() => Clicar(g, "saveDataSetBtn"), new[] { true, true }, "b.vrd");
                Assert.False(File.Exists(Path.Combine(Pasta, "b.vrd")));
                foreach (string f in new[] { "a.vrd", "b.vrz" })
                {
                    // The series are cleared first, so only the file can bring them back.
                    g.grafico.Series.Clear();
                    Arquivo(() => Clicar(g, "loadFromFileBtn"), f);
                    Assert.Equal(antes, penas());
                }
                string salvos = Path.Combine(Application.StartupPath, "Saved");
                // The files already in Saved are remembered, so that only those written here are
                // deleted.
                var velhos = Directory.Exists(salvos) ? Directory.GetFiles(salvos) : new string[0];
                GravadorXML.SerializarAuto(new List<DataSet> { Canal("3", T0, 7, 8) }, true);
                GravadorXML.SerializarAuto(new List<DataSet> { Canal("4", T0, 5, 6) }, true);
                try
                {
                    Ui.Modal<FlushLoaderForm>(() => Clicar(g, "autoSaveLoadBtn"), f => f.carregarBtn.PerformClick());
                    // The flush loader brings back only channel 4, from the file written last.
                    Assert.Equal(new[] { "Canal4:5,6" }, penas());
                }
                finally { foreach (string f in Directory.GetFiles(salvos).Except(velhos)) File.Delete(f); }
            });
        }

        // Issue 37: after a period whose month has no history file, a data file still loads.
        [Fact]
        public void PeriodoSemBancoDeixaCarregarArquivo()
        {
            ComHistorico(g =>
            {
                Responder(() => Clicar(g, "saveDataSetBtn"), new[] { false }, "a.vrd");
                // Twenty years back has no history file; the chart shows a message, where the data
                // layer alone throws.
                DateTime antigo = T0.AddYears(-20);
                Assert.Contains("Não foram encontrados registros", Assert.Single(Ui.Mensagens(() => Carregar(g, antigo, antigo.AddMinutes(5)))));
                Assert.Empty(Arquivo(() => Clicar(g, "loadFromFileBtn"), "a.vrd"));
                Assert.Equal(new[] { "Canal10", "Canal11" }, g.grafico.Series.Select(s => s.Name));
            });
        }

        [Fact]
        public void ExportaPlanilhaEImagemEImprime()
        {
            ComHistorico(g =>
            {
                // A right click on the chart shows the toolbar of files, exports, printing and comments.
                Chamar(g.grafico, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 50, 50, 0));
                Assert.True(C<ToolStripItem>(g, "saveXlsBtn").Visible);
                Assert.Single(Arquivo(() => Clicar(g, "saveXlsBtn"), "d.xls"));
                var folha = new HSSFWorkbook(File.OpenRead(Path.Combine(Pasta, "d.xls"))).GetSheet("Dados");
                Func<int, int, string> celula = (l, c) => folha.GetRow(l).GetCell(c).ToString();
                // The header is on row 4 and data starts on row 5, so row 6 is the second point: 1
                // for channel 10 and 99 for channel 11.
                Assert.Equal(new[] { "DATA", "Canal10 (UE)", "Canal11 (UE)" }, new[] { celula(4, 0), celula(4, 1), celula(4, 2) });
                Assert.Equal(new[] { "1", "99" }, new[] { celula(6, 1), celula(6, 2) });
                // 30 points on rows 5 to 34 make 34 the last row.
                Assert.Equal(34, folha.LastRowNum);
                // The second row names the user who made the file.
                Assert.EndsWith("por " + SplashForm._usr.nome, celula(1, 0));

                Assert.Empty(Arquivo(() => Clicar(g, "saveImageBtn"), "g.png"));
                using (var img = Image.FromFile(Path.Combine(Pasta, "g.png")))
                    Assert.Equal(g.grafico.Size, img.Size);

                // Without a printer the error is shown; the page is then drawn on a picture.
                Assert.True(Ui.Mensagens(() => Clicar(g, "printImageBtn")).Count <= 1);
                var pagina = new Bitmap(850, 1100);
                var margens = new Rectangle(100, 100, 650, 900);
                using (var gr = Graphics.FromImage(pagina))
                {
                    gr.Clear(Color.White);
                    // OnPrintPage is called directly on a blank 850 x 1100 page whose margins
                    // start at 100, 100 and are 650 x 900.
                    Chamar(C<PrintDocument>(g, "impressao"), "OnPrintPage", new PrintPageEventArgs(gr, margens, new Rectangle(0, 0, 850, 1100), new PageSettings()));
                }
                Func<int, int, bool> branco = (x, y) => pagina.GetPixel(x, y).ToArgb() == Color.White.ToArgb();
                // Every second pixel from 100, 100 over a 325 x 450 grid, which stays inside the
                // margins, is sampled; at least one must be drawn.
                Assert.Contains(Enumerable.Range(0, 325 * 450), i => !branco(100 + i % 325 * 2, 100 + i / 325 * 2));
                // The rows at y 50 and 1050, outside the margins, stay white across the page.
                Assert.DoesNotContain(Enumerable.Range(0, 850), x => !branco(x, 50) || !branco(x, 1050));
            });
        }

        // Issue 28: the right-click toolbar takes the mouse from the chart, so that the next click reaches it; it
        // closes once one of its buttons is used, and, with the comment editor opened from it, when its chart closes.
        [Fact]
        public void BarraDoBotaoDireitoSoltaOMouseEFechaComOGrafico()
        {
            ComHistorico(g =>
            {
                var barra = C<ToolStripDropDown>(g, "graficosControlMiniToolbar");
                var editor = C<ToolStripDropDown>(g, "legendaMiniToolbar");
                Action direito = () =>
                {
                    // The chart is given the mouse first, so the right click can be seen to
                    // release it.
                    g.grafico.Capture = true;
                    Chamar(g.grafico, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 50, 50, 0));
                };
                direito();
                Assert.True(barra.Visible && !g.grafico.Capture);
                ToolStripItem comentario = C<ToolStripItem>(g, "comentarioButton");
                // A left click 5 pixels inside the comment button, sent as move, down and up to
                // the toolbar that owns it.
                var meio = new MouseEventArgs(MouseButtons.Left, 1, comentario.Bounds.X + 5, comentario.Bounds.Y + 5, 0);
                foreach (string evento in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" })
                    Chamar(comentario.Owner, evento, meio);
                Assert.True(!barra.Visible && editor.Visible);
                direito();
                // Closing the chart closes both the toolbar and the comment editor.
                g.Close();
                Assert.False(barra.Visible || editor.Visible);
            }, false);
        }

        // Issue 28: the chart tabs of the ribbon are those of the chart in front, also after one is brought to the
        // front from Janelas and after the other closes (Mono raises no MdiChildActivate for either).
        [Fact]
        public void AbasDoGraficoSaoAsDoGraficoDaFrente()
        {
            ComHistorico(g =>
            {
                Principal p = (Principal)g.MdiParent;
                // A second chart is opened; the newest one carries the ribbon tabs.
                Clicar(p, "onlineChartBtn");
                GraficoOnLine outro = p.MdiChildren.OfType<GraficoOnLine>().Single(f => f != g);
                // A chart's ribbon is in front when its form is the main window.
                Func<GraficoOnLine, bool> naFaixa = f => C<Control>(f, "graficoRibbon").FindForm() == p;
                Assert.True(naFaixa(outro) && !naFaixa(g));
                var galeria = C<ToolStripGallery>(p, "janelasGallery");
                // Waits for the gallery to list both windows; the result is not asserted.
                GraficoTests.Espera(() => galeria.Items.Count == 2);
                Clicar(p, "janelasTab");
                // The gallery button whose item tag holds this chart's window handle.
                galeria.Control.Controls.OfType<Button>().Single(b => (long)((ToolStripGalleryItem)b.Tag).Tag == g.Handle.ToInt64()).PerformClick();
                Assert.True(p.ActiveMdiChild == g && naFaixa(g) && !naFaixa(outro));
                g.Close();
                Assert.True(naFaixa(outro));
                outro.Close();
            }, false);
        }

        [Fact]
        public void ComentarioSoPeloAutorOuAdministrador()
        {
            ComHistorico(g =>
            {
                // Backup images go under Saved/Imagens/year/month; apagar removes them before and
                // after.
                string mes = Path.Combine(Application.StartupPath, "Saved", "Imagens", DateTime.Now.Year.ToString(), DateTime.Now.Month.ToString());
                Action apagar = () => { if (Directory.Exists(mes)) foreach (string f in Directory.GetFiles(mes, "Backup *.png")) File.Delete(f); };
                apagar();
                Clicar(g, "comentarioButton");
                // The new comment is the last title of the chart.
                ChartTitle c = g.grafico.Titles.Cast<ChartTitle>().Last();
                C<ToolStripItem>(g, "siglaTextBox").Text = "A";
                C<ToolStripItem>(g, "legendaText").Text = "pump start";
                Clicar(g, "okLegendaButton");
                Assert.Equal("A", c.Text);
                Assert.Equal("LEGENDA\r\nA: pump start", g.grafico.Titles["legendaComentario"].Text);
                // Adding a comment writes a backup image of the chart.
                Assert.NotEmpty(Directory.GetFiles(mes, "Backup *.png"));
                // A right mouse-up on the comment opens its editor filled with its text.
                Action direito = () => Chamar(c, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 2, 2, 0));
                direito();
                Assert.Equal("pump start", C<ToolStripItem>(g, "legendaText").Text);
                Assert.Equal(Color.Red, Cor(g, "corComentarioButton", Color.Red));
                Assert.Equal(Color.Red, c.ForeColor);

                User admin = SplashForm._usr;
                // Another user's id without the admin level, put back right after the click.
                SplashForm._usr = new User { id = admin.id + 1, nome = "Operador" };
                SplashForm.nivelUsuario = false;
                var msgs = Ui.Mensagens(direito);
                SplashForm._usr = admin;
                SplashForm.nivelUsuario = true;
                Assert.Contains("Não é permitido a edição de comentários de outros usuários.", Assert.Single(msgs));

                // As the author and administrator again, the comment can be opened and deleted,
                // with the confirmation answered Yes.
                direito();
                Responder(() => Clicar(g, "excluirComentarioBtn"), new[] { true });
                Assert.DoesNotContain(c, g.grafico.Titles);
                Assert.Null(g.grafico.Titles["legendaComentario"]);
                apagar();
            });
        }

        [Fact]
        public void TitulosECoresGuardadosNaConfiguracao()
        {
            ComHistorico(g =>
            {
                // Pen 0, Canal10, is selected so the unit typed below goes to it.
                g.idDaPenaAtual = 0;
                C<ToolStripItem>(g, "nomeGraficoTxt").Text = "Forno 1";
                C<ToolStripItem>(g, "eixoXTxt").Text = "Hora";
                C<ToolStripItem>(g, "eixoYTxt").Text = "Temperatura";
                C<ToolStripItem>(g, "unidEngComboBox").Text = "ºC";
                Assert.Equal(new[] { "Forno 1", "Hora", "Temperatura", "ºC" }, new[] { g.grafico.Title.Text, g.grafico.PrimaryXAxis.Title, g.grafico.PrimaryYAxis.Title, g.getListaDePenas()[0].unidadeEngenharia });
                Color fundo = Cor(g, "corGraficoBtn", Color.Khaki), area = Cor(g, "corFundoGraficoBtn", Color.Navy), texto = Cor(g, "corFonteBtn", Color.Gold);
                Assert.Equal(new[] { fundo, area, texto, texto }, new[] { g.grafico.BackColor, g.grafico.ChartInterior.BackColor, g.grafico.ForeColor, g.grafico.PrimaryXAxis.ForeColor });

                using (var b = new Bitmap(1000, 1000))
                {
                    // A 1000 x 1000 lime picture set as background must show at x 5, half way down
                    // the saved chart.
                    using (var gr = Graphics.FromImage(b)) gr.Clear(Color.Lime);
                    b.Save(Path.Combine(Pasta, "fundo.png"));
                }
                Arquivo(() => Clicar(g, "graphBackgroundImageBtn"), "fundo.png");
                g.grafico.SaveImage(Path.Combine(Pasta, "g.png"));
                using (var img = new Bitmap(Path.Combine(Pasta, "g.png")))
                    Assert.Equal(Color.Lime.ToArgb(), img.GetPixel(5, img.Height / 2).ToArgb());

                Arquivo(() => Clicar(g, "saveGrafConfBtn"), "c.vr3");
                C<ToolStripItem>(g, "nomeGraficoTxt").Text = "Outro";
                Cor(g, "corGraficoBtn", Color.Pink);
                Cor(g, "corFundoGraficoBtn", Color.White);
                Cor(g, "corFonteBtn", Color.Pink);
                // Reopening the saved configuration brings back the title and colours changed
                // after it was saved.
                Arquivo(() => Clicar(g, "openGrafConfBtn"), "c.vr3");
                Assert.Equal(new object[] { "Forno 1", fundo, area, texto, texto, texto }, new object[] { g.grafico.Title.Text, g.grafico.BackColor,
                    g.grafico.ChartInterior.BackColor, g.grafico.ForeColor, g.grafico.Title.ForeColor, g.grafico.PrimaryYAxis.ForeColor });
                // The history chart keeps its pens, with the settings saved for them.
                Assert.Equal(new[] { "Canal10 ºC", "Canal11 UE" }, g.getListaDePenas().Select(p => p.nomeDaPena + " " + p.unidadeEngenharia));
            });
        }

        // Holds Shift down, as the X keyboard state tells Control.ModifierKeys, while acao runs.
        static void ComShift(Action acao)
        {
            // Mono's X11 keyboard state, which Control.ModifierKeys reads.
            object teclado = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var estado = (byte[])teclado.GetType().GetField("key_state_table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(teclado);
            estado[(int)Keys.ShiftKey] = 0x80;
            // Shift is cleared in finally so later tests never see it held.
            try { acao(); } finally { estado[(int)Keys.ShiftKey] = 0; }
        }

        // Saved with Shift, the configuration is the one a new chart starts from.
        [Fact]
        public void PadraoSalvoComShiftAbreNoNovoGrafico()
        {
            ComHistorico(g =>
            {
                C<ToolStripItem>(g, "nomeGraficoTxt").Text = "Padrão";
                Cor(g, "corFonteBtn", Color.Gold);
                try
                {
                    // Saving with Shift writes conf/default.vr3, which the new chart opened below
                    // starts from; finally deletes it.
                    ComShift(() => Clicar(g, "saveGrafConfBtn"));
                    Clicar(g.MdiParent, "onlineChartBtn");
                    GraficoOnLine novo = g.MdiParent.MdiChildren.OfType<GraficoOnLine>().Single(f => f != g);
                    Assert.Equal(new object[] { "Padrão", Color.Gold }, new object[] { novo.grafico.Title.Text, novo.grafico.Title.ForeColor });
                    novo.Close();
                }
                finally { File.Delete(Path.Combine(Application.StartupPath, "conf", "default.vr3")); }
            }, false);
        }

        [Fact]
        public void GradeEscalaJanelaELegenda()
        {
            ComHistorico(g =>
            {
                ChartAxis x = g.grafico.PrimaryXAxis, y = g.grafico.PrimaryYAxis;
                // "Mostrar Grade" opens checked, as the grid is drawn, and its first click hides it.
                Assert.True(y.DrawGrid && g.getStatusGrade());
                // The first click hides the grid of both axes.
                Clicar(g, "mostraGradeBtn");
                Assert.True(!y.DrawGrid && !x.DrawGrid && !g.getStatusGrade());
                C<ToolStripButton>(g, "mostraMinorGradeChk").Checked = true;
                Clicar(g, "gridColorAlternateBtn");
                Assert.True(x.DrawMinorGrid && y.DrawMinorGrid && y.InterlacedGrid);

                C<ToolStripItem>(g, "gradeYTextBox").Text = "5";
                C<ToolStripItem>(g, "minTxt").Text = "-10";
                C<ToolStripItem>(g, "maxTxt").Text = "40";
                // 5 divisions from -10 to 40 give an interval of (40 - -10) / 5 = 10.
                Assert.Equal(new[] { -10.0, 40, 10 }, new[] { y.Range.Min, y.Range.Max, y.Range.Interval });
                g.idDaPenaAtual = 1;
                Clicar(g, "autoScaleBtn");
                // Pen 1 is Canal11, 100 down to 71, so automatic scaling spans 71 to 100.
                Assert.Equal(new[] { 71.0, 100 }, new[] { y.Range.Min, y.Range.Max });

                C<ToolStripComboBox>(g, "unidadeTempoCombo").SelectedItem = "Minutos";
                C<ToolStripItem>(g, "periodoXTextBox").Text = "2";
                Tecla(g, Keys.PageUp);
                // PageUp raises the 2-minute period to 3, so the window runs from T0 to T0 + 3
                // minutes.
                Assert.Equal(new[] { T0, T0.AddMinutes(3) }, new[] { x.DateTimeRange.Start, x.DateTimeRange.End });

                // Locking the legend is offered only once L shows the legend.
                Assert.False(C<ToolStripItem>(g, "bloqCheckBox").Enabled);
                Tecla(g, Keys.L);
                Assert.True(g.grafico.Legend.Visible && C<ToolStripItem>(g, "bloqCheckBox").Enabled);
                // Drags the legend 20 pixels to the right, from x 5 to x 25.
                Action arrastar = () =>
                {
                    Chamar(g.grafico.Legend, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    Chamar(g.grafico.Legend, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 25, 5, 0));
                    Chamar(g.grafico.Legend, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 25, 5, 0));
                };
                Point antes = g.grafico.Legend.Location;
                C<ToolStripButton>(g, "bloqCheckBox").Checked = true;
                arrastar();
                Assert.Equal(antes, g.grafico.Legend.Location);
                C<ToolStripButton>(g, "bloqCheckBox").Checked = false;
                arrastar();
                Assert.Equal(antes.X + 20, g.grafico.Legend.Location.X);

                Clicar(g, "rotacaoBtn");
                C<ToolStripComboBox>(g, "formatoDataComboBox").SelectedIndex = 3;
                // Format index 3 is the one with seconds and AM/PM.
                Assert.True(x.LabelRotate && x.LabelRotateAngle == 45 && x.DateTimeFormat == "HH:mm:ss tt");
            });
        }

        // Issue 35: letters typed into a text box of the chart reach it; the chart's other keys stay shortcuts.
        [Fact]
        public void LetrasDigitadasChegamACaixaDeTexto()
        {
            ComHistorico(g =>
            {
                IntPtr nome = C<ToolStripTextBox>(g, "nomeGraficoTxt").Control.Handle;
                // Sends a key-down message aimed at the chart-name box and returns whether the
                // chart handled it.
                Func<Keys, bool> tecla = k => (bool)Chamar(g, "ProcessCmdKey", Message.Create(nome, 0x100, (IntPtr)k, IntPtr.Zero), k);
                // O and X are not taken as shortcuts while the box has them, so the circular chart
                // stays off.
                Assert.False(tecla(Keys.O) || tecla(Keys.X) || g.isCircularChart);
                C<ToolStripItem>(g, "periodoXTextBox").Text = "1";
                // PageUp is still a shortcut: the period goes from 1 to 2.
                Assert.True(tecla(Keys.PageUp));
                Assert.Equal("2", C<ToolStripItem>(g, "periodoXTextBox").Text);
            }, false);
        }

        [Fact]
        public void CursoresMedemTempoEEstatistica()
        {
            ComHistorico(g =>
            {
                g.graficoConf.penasCheckedListBox.SelectedIndex = 0;
                Tecla(g, Keys.C);
                // Together with C this leaves two cursors, placed below at points 2 and 6.
                g.Adicionar_RemoverCursorMarcacao(0);
                var cursores = g.grafico.ChartArea.InteractiveCursors;
                cursores[0].XPosition = 2;
                cursores[1].XPosition = 6;
                Func<string, string> link = nome =>
                {
                    var l = C<LinkLabel>(g, nome);
                    Chamar(l, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(l.Links[0]));
                    return C<Label>(g, "cursorLimiteInfoLabel").Text;
                };
                // Points 2 and 6 are 4 * 10 = 40 s apart.
                Assert.Equal("\nTempo decorrido: 0 dias, 0 horas, 0 minutos e 40 segundos.", link("linkLabel2"));
                // Channel 10 holds 3, 4 and 5 between the cursors, giving maximum 5, mean 4 and
                // minimum 3.
                Assert.Equal("\nMáximo: 5\nMédia: 4\nMinimo: 3", link("linkLabel1"));
                // C again removes every cursor.
                Tecla(g, Keys.C);
                Assert.Empty(cursores);
            });
        }

        [Fact]
        public void GraficoCircularComACartaArrastada()
        {
            ComHistorico(g =>
            {
                Func<string, byte[]> imagem = nome => { g.grafico.SaveImage(Path.Combine(Pasta, nome)); return File.ReadAllBytes(Path.Combine(Pasta, nome)); };
                byte[] linhas = imagem("l.png");
                // O switches to the circular chart, whose image differs from the lines.
                Tecla(g, Keys.O);
                Assert.NotEqual(linhas, imagem("c.png"));
                Clicar(g, "cartasFolderButton");
                for (int i = 0; i < 3; i++) Clicar(g, "upTimeButton");
                var carta = C<ConfiguradorLinha2000.ControleCircular.CartaCircular>(g, "cartaCircular");
                var soltar = new DragEventArgs(new DataObject(carta.c), 0, 0, 0, DragDropEffects.All, DragDropEffects.Move);
                // The dragged chart card is dropped on the chart with its confirmation answered
                // Yes.
                Responder(() => Chamar(g.grafico, "OnDragDrop", soltar), new[] { true });
                Assert.Equal("Carta Atual: 8 horas.", C<Control>(g, "seletorCartasToolStrip").Text);
                // The X axis now spans 8 hours from T0.
                Assert.Equal(TimeSpan.FromHours(8), g.grafico.PrimaryXAxis.DateTimeRange.End - T0);
                Tecla(g, Keys.O);
                // O again brings back exactly the line chart drawn before.
                Assert.Equal(linhas, imagem("l2.png"));
            });
        }
    }
}
