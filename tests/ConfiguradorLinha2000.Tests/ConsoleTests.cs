/*
 * Drives the system console that the main window opens, against the shared device over TCP.
 * AbrirConsole clicks the console button, takes the console form and builds a typing function that
 * appends a line, fakes the Enter key and returns the console's whole text. ComConsole snapshots
 * the connection settings plus any named ones, points them at the device, opens the main window
 * and hands the open console to a test body, then restores the settings. Each fact types commands
 * and matches the tail of the returned text, which always ends with the prompt after an answer.
 * One fact goes through the on-line chart to check debug output, and another cancels a logger
 * download while it runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.Debug;
using ConfiguradorLinha2000.Properties;
using Grafico;
using Xunit;

namespace ConfiguradorLinha2000.Tests
{
    /// <summary>Issue 15: the system console as Principal opens it; registers in TCP mode against stubs/ModbusDevice.</summary>
    [Collection("device")]
    public class ConsoleTests
    {
        /// <summary>
        /// The console writes this prompt after every answer, so each assertion uses EndsWith on it
        /// to check only the reply to the command just typed.
        /// </summary>
        const string Prompt = "\r\nVR2000>";

        /// <summary>
        /// The shared device from the collection fixture; only the debug test uses it, to build a
        /// GraficoTests around it.
        /// </summary>
        readonly DeviceFixture device;

        public ConsoleTests(DeviceFixture device) { this.device = device; }

        // Opens the console with Principal's button; digitar types a line and Enter (as this platform puts it in the
        // box) and returns the console's whole text.
        static ConsoleForm AbrirConsole(Principal p, out Func<string, string> digitar)
        {
            StartTests.Clicar(p, "systemConsoleBtn");
            // Last() picks one console even when more than one ConsoleForm is open, where Single()
            // would throw.
            ConsoleForm cf = Application.OpenForms.OfType<ConsoleForm>().Last();
            var txt = StartTests.C<TextBox>(cf, "consoleTxt");
            digitar = linha =>
            {
                txt.AppendText(linha + Environment.NewLine);
                // OnKeyUp is protected, so it is invoked through reflection with Enter; this makes
                // the console read the line appended just above without a real key event.
                typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(txt, new object[] { new KeyEventArgs(Keys.Enter) });
                return txt.Text;
            };
            return cf;
        }

        // The console of a main window in TCP mode; the settings named are restored afterwards.
        static void ComConsole(Action<Principal, ConsoleForm, Func<string, string>> acao, params string[] ajustes)
        {
            // The four connection settings are always added because PelaRede overwrites them;
            // Dispose of AjustesGuardados writes the old values back and saves them, so TCP mode
            // does not leak into other tests.
            using (new AjustesGuardados(ajustes.Concat(new[] { "modo_com", "ip", "ender", "timeout_tcp" }).ToArray()))
            {
                DeviceFixture.PelaRede();
                StartTests.ComPrincipal(p =>
                {
                    Func<string, string> digitar;
                    // The console is disposed after the body even when the body already closed it
                    // with "exit".
                    using (ConsoleForm cf = AbrirConsole(p, out digitar))
                        acao(p, cf, digitar);
                });
            }
        }

        [Fact]
        public void ComandosDeDiagnostico()
        {
            // A SplashForm is made and disposed before the console opens; the "eta" check below
            // reads SplashForm.eta.
            new SplashForm().Dispose();
            ComConsole((p, cf, digitar) =>
            {
                // The console opens on top and on its own, not as an MDI child of the main window.
                Assert.True(cf.TopMost && cf.Visible && cf.MdiParent == null);
                // The whole tail is checked: prompt, the echoed command, its reply, then a new
                // prompt.
                Assert.EndsWith(Prompt + "collect" + Environment.NewLine + "Garbage collected." + Prompt, digitar("collect"));
                // Mono on Linux gives no thread details, only the end line.
                Assert.EndsWith("End of threads." + Prompt, digitar("show threads"));
                // No communication is active in this test, so the count is 0.
                Assert.EndsWith("\nActive comm number: 0 ..." + Prompt, digitar("active comm"));
                Assert.EndsWith("\nSystem started @" + SplashForm.eta.ToLongDateString() + "::" + SplashForm.eta.ToLongTimeString() + Prompt, digitar("eta"));
                Assert.Contains("\r\nEquipe de desenvolvimento:", digitar("mib"));
                // The text after an invalid command is kept to compare with what "copy" puts on
                // the clipboard.
                string texto = digitar("dir");
                Assert.EndsWith("\nInvalid command." + Prompt, texto);
                Assert.EndsWith(">2Clipboard..." + Prompt, digitar("copy"));
                // The clipboard holds the console text up to and including the typed "copy" line,
                // taken before the reply was written.
                Assert.Equal(texto + "copy" + Environment.NewLine, Clipboard.GetText());
                // "clear" leaves only the banner followed by the prompt.
                Assert.Equal("Virtual Recorder 2000 -(C)2011Velsarix Instrumentos e Sistemas LTDA." + Prompt, digitar("clear"));
                digitar("exit");
                // "exit" disposes the console form itself.
                Assert.True(cf.IsDisposed);
            });
        }

        [Fact]
        public void MaxPointsLimitaOHistorico()
        {
            ComConsole((p, cf, digitar) =>
            {
                // "set max points" changes recover_max_points, which is passed to ComConsole below
                // so it is restored afterwards.
                Assert.EndsWith("\nok..." + Prompt, digitar("set max points 1"));
                Assert.EndsWith("\nmax points= 1\r\n" + Prompt, digitar("show max points"));
                // Two on-line readings of channel 1 saved as Dbsave saves them: the period brings back one.
                var h = new HistorianDAL();
                DateTime t0 = DateTime.Now.AddSeconds(-3);
                var ds = new DataSet("1");
                DataTable t = ds.Tables.Add();
                t.Columns.Add("Date", typeof(DateTime));
                t.Columns.Add("Load", typeof(double));
                // The first pass (i = 2) adds a row 2 s ago and saves the table; the second (i =
                // 1) adds a row 1 s ago and saves the same table again, now with both rows.
                for (int i = 2; i > 0; i--)
                {
                    t.Rows.Add(DateTime.Now.AddSeconds(-i), 1.5);
                    h.SalvarDataSetOnlineParaHistorico(new List<DataSet> { ds });
                }
                // The period from 3 s ago to now returns a single channel dataset, and with max
                // points set to 1 it holds exactly one row.
                Assert.Single(Assert.Single(h.ObterDadosDeAquisicaoOnLinePorData(t0, DateTime.Now)).Tables[0].Rows);
            }, "recover_max_points");
        }

        [Fact]
        public void EscreveELeRegistro()
        {
            ComConsole((p, cf, digitar) =>
            {
                // The write is confirmed with "OK...1", and the read below returns the value from
                // the device.
                Assert.EndsWith("\nOK...1" + Prompt, digitar("write register 10 55"));
                Assert.EndsWith("\nValue of register is 55" + Prompt, digitar("read register 10"));
                // A value of 40000 gets the wrong-parameter answer instead of a confirmation.
                Assert.EndsWith("\nWrong parameter(s). Try again..." + Prompt, digitar("write register 10 40000"));
            });
        }

        [Fact]
        public void DebugMostraCadaLeituraDoGraficoOnLine()
        {
            // GraficoTests is built on the shared device and disposed after the body; ComGrafico
            // supplies the main window and its on-line chart.
            using (new GraficoTests(device))
                GraficoTests.ComGrafico((p, g) =>
                {
                    Func<string, string> digitar;
                    using (AbrirConsole(p, out digitar))
                    {
                        // Enabling debug fills SplashForm.dbg, which is read right after it.
                        Assert.EndsWith("\nDebug mode enabled." + Prompt, digitar("enable debug"));
                        DebugForm dbg = SplashForm.dbg;
                        Assert.EndsWith("\nok..." + Prompt, digitar("set flush time 5000"));
                        Assert.EndsWith("\nflush time= 5000\r\n" + Prompt, digitar("show flush time"));
                        try
                        {
                            StartTests.C<ToolStripItem>(g, "startBtn").PerformClick();
                            // The flush time set in the console is the one the chart takes when it
                            // is started.
                            Assert.Equal(5000, StartTests.C<int>(g, "flush_time"));
                            var txt = StartTests.C<TextBox>(dbg, "debugTxt");
                            // The expected debug line for register 2, with -0.01 turned into text
                            // in the current culture's format.
                            string leitura = "\r\n Registro[2] = " + (-0.01);
                            // Espera polls until two such readings start the debug text; the text
                            // is passed as the failure message.
                            Assert.True(GraficoTests.Espera(() => txt.Text.StartsWith(leitura + leitura)), txt.Text);
                            Assert.True(dbg.Visible);
                            Assert.EndsWith("\nDebug mode disabled." + Prompt, digitar("disable debug"));
                            Assert.Null(SplashForm.dbg);
                        }
                        finally
                        {
                            // Runs even when an assertion fails, so the static debug form never
                            // outlives this test.
                            SplashForm.dbg = null;
                            dbg.Dispose();
                        }
                    }
                });
        }

        [Fact]
        public void CancelAqqChegaAoDownloadDoLogger()
        {
            ComConsole((p, cf, digitar) =>
            {
                // The main window is published in SplashForm.frm for the chart code and cleared
                // again at the end.
                SplashForm.frm = p;
                StartTests.Clicar(p, "onlineChartBtn");
                var g = p.MdiChildren.OfType<GraficoOnLine>().Single();
                // Esperar runs the first action and then waits for the second condition, here
                // until the logger worker is no longer busy.
                LoggerTests.Esperar(() =>
                {
                    StartTests.Clicar(g, "enableDbBtn");
                    // The download has begun (it allows cancelling only from there); it ends only when this loop runs on.
                    Assert.True(SpinWait.SpinUntil(() => g.loggerLoad.WorkerSupportsCancellation, 5000));
                    Assert.EndsWith("\nCanceled!." + Prompt, digitar("cancel aqq"));
                    // The cancel reached this chart, which is the one held in Principal._gr, and
                    // its worker has a cancellation pending.
                    Assert.True(Principal._gr == g && g.loggerLoad.CancellationPending);
                }, () => !g.loggerLoad.IsBusy);
                // Closing the chart and clearing both statics lets later tests start without a
                // chart or main window left over.
                g.Close();
                Principal._gr = null;
                SplashForm.frm = null;
            });
        }
    }
}
