/*
 * Drives the main window's bar-graph view end to end against the Modbus device process that
 * DeviceFixture runs, one test at a time through the "bargraph" collection. The constructor points
 * the settings at that device, adds model LT-100 and its four DP- registers to the database, seeds
 * the device's registers and shows Principal. Dispose closes the child windows, waits for any scan
 * thread to end, then removes the database rows and disposes the saved settings. Tests read
 * private fields by reflection through C and poll the UI with Mostram, which pumps Windows
 * messages until a condition holds. One test builds an Aquisitor directly to check the on-line
 * chart's acquisition against an address where nothing answers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ConfiguradorLinha2000.Classes_Auxiliares;
using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.Forms;
using ConfiguradorLinha2000.Objetos;
using ConfiguradorLinha2000.Properties;
using Xunit;

namespace ConfiguradorLinha2000.Tests
{
    /// <summary>The bar graphs need both the device and the database: they run after the parallel collections.</summary>
    [CollectionDefinition("bargraph", DisableParallelization = true)]
    public class BarGraphCollection { }

    // Issue 16: the bar graphs as Principal opens them, in TCP mode against stubs/ModbusDevice. Model LT-100 has four
    // inputs; its DP- registers 20..23 hold 0, 0, 0 and 1 decimals.
    [Collection("bargraph")]
    public class BarGraphTests : IClassFixture<DeviceFixture>, IDisposable
    {
        const BindingFlags Todos = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        static readonly string[] Chaves = { "modo_com", "ip", "timeout_tcp", "tipo_dado", "scan_min_time", "modelo_atual", "comm_error_type", "comm_error_value" };
        static readonly Modelo Lt = new Modelo { Model = "LT-100", Entradas = 4 };
        /// <summary>
        /// Built in a field initializer from the same keys, so it exists before the constructor
        /// overwrites them; it is disposed last in Dispose.
        /// </summary>
        readonly AjustesGuardados antes = new AjustesGuardados(Chaves);
        readonly DeviceFixture device;
        readonly Principal p;

        public BarGraphTests(DeviceFixture device)
        {
            this.device = device;
            // One value per entry of Chaves, in the same order; the last two are the error mode
            // and the value the bars show when the device is silent, which is why the silent test
            // expects 7 on every bar.
            string[] valores = { "tcp", "127.0.0.1", "200", "0", "200", "LT-100", "2", "7" };
            for (int i = 0; i < Chaves.Length; i++) Settings.Default[Chaves[i]] = valores[i];
            new ModeloDal().InserirModelo(Lt);
            for (int i = 1; i <= 4; i++)
                new RegistroDal().InserirRegistro(new Registro { idDoModelo = "LT-100", nome = "DP-" + i, endereco = 19 + i });
            // Registers 20..23 match the DP- addresses 19 + i for i from 1 to 4, and they get the
            // decimals; the next call seeds the four readings at registers 0..3.
            device.Grava(5, 20, 0, 0, 0, 1);
            // With one decimal on the fourth input, 400 is shown as 40, which the tests expect as
            // "40=40".
            device.Grava(5, 0, 100, 200, 300, 400);
            // Also stored in SplashForm.frm, which Dispose sets back to null.
            p = SplashForm.frm = new Principal();
            // Opening the main window must raise no message.
            Assert.Empty(Ui.Mensagens(p.Show));
        }

        public void Dispose()
        {
            foreach (Form f in p.MdiChildren) f.Close();
            // Lets a scan already running finish with the main window still there.
            Mostram(() => false, 500);
            // Then waits up to the default 5 s for SplashForm.controleDaThread to drop, before the
            // timer is stopped and the window disposed.
            Mostram(() => !SplashForm.controleDaThread);
            C<System.Windows.Forms.Timer>(p, "atualizadorJanelas").Stop();
            p.Dispose();
            SplashForm.frm = null;
            // Registers are deleted before the model they belong to.
            new RegistroDal().ExcluirRegistrosPorModelo(Lt);
            new ModeloDal().ExcluirModelo(Lt);
            antes.Dispose();
        }

        /// <summary>
        /// Reads a field of any visibility by name; a misspelt name makes GetField return null and
        /// the call fail with a NullReferenceException.
        /// </summary>
        static T C<T>(object o, string nome) { return (T)o.GetType().GetField(nome, Todos).GetValue(o); }

        static bool Mostram(Func<bool> ok, int ms = 5000)
        {
            // Checks every 20 ms, pumping messages between checks so the forms' timers and invokes
            // can run; it returns the condition's last value, so false means the time ran out.
            for (DateTime fim = DateTime.Now.AddMilliseconds(ms); !ok() && DateTime.Now < fim; Thread.Sleep(20)) Application.DoEvents();
            return ok();
        }

        /// <summary>
        /// Clicks the toolbar button as the user would and returns the messages Ui.Mensagens
        /// collected meanwhile.
        /// </summary>
        List<string> Bargraphs() { return Ui.Mensagens(() => C<ToolStripItem>(p, "bargraphsBtn").PerformClick()); }

        // Each bar's fill and the value shown under it.
        static string Barras(BarGraphForm f)
        {
            // The third control in each bar's parent is the label under the bar; a fourth bar
            // filled to 40 with label "40" gives "40=40".
            return string.Join(" ", C<List<VerticalProgressBar>>(f, "barras").Select(b => b.Value + "=" + b.Parent.Controls[2].Text));
        }

        [Fact]
        public void AsBarrasSeguemOInstrumento()
        {
            Assert.Empty(Bargraphs());
            var f = p.MdiChildren.OfType<BarGraphForm>().Single();
            Assert.True(Mostram(() => Barras(f) == "100=100 200=200 300=300 40=40"), Barras(f));
            // Changes only register 0, so only the first bar moves.
            device.Grava(5, 0, 500);
            Assert.True(Mostram(() => Barras(f) == "500=500 200=200 300=300 40=40"), Barras(f));
        }

        [Fact]
        public void SemRespostaAsBarrasMostramComm_error_value()
        {
            Assert.Empty(Bargraphs());
            var f = p.MdiChildren.OfType<BarGraphForm>().Single();
            Assert.True(Mostram(() => Barras(f) == "100=100 200=200 300=300 40=40"), Barras(f));
            // The device hangs: it keeps the connection but answers nothing until it goes on.
            int pid = C<Process>(device, "device").Id;
            // SIGSTOP freezes the device process without closing its socket; the SIGCONT in
            // finally resumes it so later tests find it answering.
            Process.Start("kill", "-STOP " + pid).WaitForExit();
            // With timeout_tcp 200 and comm_error_type 2 from the constructor, every bar falls
            // back to comm_error_value 7.
            try { Assert.True(Mostram(() => Barras(f) == "7=7 7=7 7=7 7=7"), Barras(f)); }
            finally { Process.Start("kill", "-CONT " + pid).WaitForExit(); }
        }

        // The on-line chart's acquisition as GraficoOnLine builds it, with no device at the address: comm_error_type 0
        // repeats the last value of the pens that have one, and a comm_error_value that is no integer still releases
        // the lock.
        [Fact]
        public void SemRespostaOGraficoRepeteOUltimoValorELiberaOEvento()
        {
            // Builds one pen's data: a single table with Date and Load columns.
            Func<DataSet> pena = () => { var d = new DataSet(); d.Tables.Add().Columns.AddRange(new[] { new DataColumn("Date", typeof(DateTime)), new DataColumn("Load", typeof(double)) }); return d; };
            var ds = new List<DataSet> { pena(), pena() };
            // Only the second pen has a last value to repeat.
            ds[1].Tables[0].Rows.Add(DateTime.Now, 5.0);
            var ev = new AutoResetEvent(false);
            // Nothing listens there, so the read fails; ip is among Chaves, so Dispose deals with
            // it.
            Settings.Default.ip = "127.0.0.2";
            var aq = new Aquisitor(ds, ev, new List<object>(), new List<Pena> { new Pena(), new Pena() }, false);
            try
            {
                Settings.Default.comm_error_type = "0";
                aq.LerBlocoDeRegistros(null);
                // The empty pen stays empty and the second pen's value is repeated, its 1 row
                // becoming 2.
                Assert.Equal(new[] { 0, 2 }, ds.Select(d => d.Tables[0].Rows.Count));
                Settings.Default.comm_error_type = "2";
                Settings.Default.comm_error_value = "2,5";
                aq.LerBlocoDeRegistros(null);
                // The event must already be signalled and the thread flag cleared when the read
                // returns.
                Assert.True(ev.WaitOne(0) && !SplashForm.controleDaThread);
            }
            finally { SplashForm.controleDaThread = false; }
        }

        [Fact]
        public void RecusadoComAConfiguracaoDoLoggerAberta()
        {
            // Opens the logger configuration window first, so that the bargraphs are refused.
            Ui.Mensagens(() => C<ToolStripItem>(p, "aquisicoesConfBtn").PerformClick());
            Assert.Single(p.MdiChildren.OfType<AquisicaoConfForm>());
            Assert.Contains("Não é possível abrir os bargraphs enquanto existir janela de configuração do logger aberta!", Assert.Single(Bargraphs()));
            Assert.Empty(p.MdiChildren.OfType<BarGraphForm>());
        }
    }
}
