using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ConfiguradorLinha2000.Forms;
using ConfiguradorLinha2000.Objetos;
using ConfiguradorLinha2000.Properties;
using Xunit;

namespace ConfiguradorLinha2000.Tests
{
    /// <summary>ReadingForm, WriteRegForm and LogViewForm as their callers create them, in TCP mode against stubs/ModbusDevice.</summary>
    [Collection("device")]
    public class ReadWriteFormsTests
    {
        readonly DeviceFixture device;

        public ReadWriteFormsTests(DeviceFixture device)
        {
            this.device = device;
            DeviceFixture.PelaRede();
            Settings.Default.tipo_dado = "1";
        }

        [Fact]
        public void ReadingFormPreencheRegistrosECoils()
        {
            // 130 registers: two requests, the second starting at 125.
            device.Grava(5, 0, 300, 1, 2);
            device.Grava(5, 123, 7, 8, 9, 10);
            var wr = new Writer();
            wr.EscreverCoil(2, (byte)1);
            wr.EscreverCoil(3, (byte)0);
            int[] regs = new int[130];
            bool[] coils = new bool[8];
            ReadingForm rr = new ReadingForm(ref regs), rc = new ReadingForm(ref coils);
            Assert.Empty(Ui.Mensagens(() => { rr.ShowDialog(); rc.ShowDialog(); }));
            Assert.False(rr.FATAL_ERROR || rc.FATAL_ERROR);
            Assert.Equal(new[] { 300, 1, 2 }, regs.Take(3));
            Assert.Equal(new[] { 7, 8, 9, 10 }, regs.Skip(123).Take(4));
            Assert.True(coils[2]);
            Assert.False(coils[3]);
        }

        [Fact]
        public void ReadingFormSemResposta()
        {
            Settings.Default.ip = "127.0.0.2";
            int[] regs = new int[12];
            var rf = new ReadingForm(ref regs);
            var msgs = Ui.Mensagens(() => rf.ShowDialog());
            Settings.Default.ip = "127.0.0.1";
            Assert.True(rf.FATAL_ERROR);
            Assert.Contains("Instrumento não detectado!", Assert.Single(msgs));
        }

        // Clicks "Escrever" from the dialog's own loop, so a message box it opens is caught by Ui.
        static void Escreve(Form f, string valor)
        {
            var cbo = (ComboBox)f.Controls["valoresCbo"];
            if (cbo.Visible)
                cbo.SelectedIndex = cbo.FindStringExact(valor);
            else
                f.Controls["novoTxt"].Text = valor;
            f.BeginInvoke(new System.Action(() => { ((Button)f.Controls["escreverBtn"]).PerformClick(); f.Close(); }));
        }

        [Fact]
        public void WriteRegFormLeEscreveRegistro()
        {
            device.Grava(5, 40, 123);
            var wf = new WriteRegForm(new Registro { endereco = 40, descricao = "TesteCOM" });
            string lido = null;
            Assert.Empty(Ui.Modal<WriteRegForm>(() => wf.ShowDialog(), f => { lido = f.Controls["atualTxt"].Text; Escreve(f, "250"); }));
            Assert.Equal("123", lido);
            Assert.Equal(250, wf.ValorFinal);
            Assert.Equal("", wf.valorPre);
            Assert.Equal(250, new Reader().LerRegistro(40));
        }

        [Fact]
        public void WriteRegFormLeEscreveCoil()
        {
            new Writer().EscreverCoil(6, (byte)0);
            var wf = new WriteRegForm(new Coil { endereco = 6 });
            string lido = null;
            Assert.Empty(Ui.Modal<WriteRegForm>(() => wf.ShowDialog(), f => { lido = f.Controls["atualTxt"].Text; Escreve(f, "TRUE"); }));
            Assert.Equal("FALSE", lido);
            Assert.Equal(1, wf.ValorFinal);
            Assert.True(new Reader().LerCoil(6));
        }

        [Fact]
        public void LogViewFormMostraOTexto()
        {
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var lvf = new LogViewForm("NUM\tVALOR\r\n0\t300") { Text = "Log de leitura dos registros", MdiParent = mdi };
                lvf.Show();
                var txt = (TextBox)lvf.Controls["logTxt"];
                Assert.Equal("NUM\tVALOR\r\n0\t300", txt.Text);
                Assert.True(txt.ReadOnly);
            }
        }

        // Cancelar pressed as soon as the dialog shows: the rest of the configuration is not written (the lists as
        // SavedConfForm sends them, from the last register down, and ValWrite items, in their order).
        [Fact]
        public void WriteWaitFormCanceladoParaDeEscrever()
        {
            device.Grava(5, 0, new ushort[60]);
            device.Grava(5, 2999, 0);
            var val = Enumerable.Repeat("77", 60).ToList();
            val[0] = "0";
            var itens = Enumerable.Range(2000, 1000).Select(i => new ValWrite { Endereco = i, valor = "77" }).ToList();
            foreach (var wf in new[] { new WriteWaitForm(val, new List<char>(), 1, 1), new WriteWaitForm(1, 1, itens, new List<ValWrite>()) })
            {
                Assert.Empty(Ui.Modal<WriteWaitForm>(() => wf.ShowDialog(), f =>
                {
                    var link = (LinkLabel)f.Controls["linkLabel1"];
                    typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                }));
                Assert.True(wf.fail);
                var fim = System.DateTime.Now.AddSeconds(20);
                while ((StartTests.C<BackgroundWorker>(wf, "threadLeitura").IsBusy || StartTests.C<BackgroundWorker>(wf, "backgroundWorker2").IsBusy) && System.DateTime.Now < fim)
                    Application.DoEvents();
            }
            Assert.Equal(0, Reader.IS_ACQ);
            Assert.Equal(0, new Reader().LerRegistro(1));
            Assert.Equal(0, new Reader().LerRegistro(2999));
        }

        // ValWrite items: one above 32767 is written as its 16 bits; one that can't be written tells the caller.
        [Fact]
        public void WriteWaitFormDeValoresAvisaAFalha()
        {
            device.Grava(5, 60, 0, 0);
            var itens = new List<ValWrite> { new ValWrite { Endereco = 60, valor = "40000" }, new ValWrite { Endereco = 61, valor = "" } };
            var wf = new WriteWaitForm(1, 1, itens, new List<ValWrite>());
            Assert.Empty(Ui.Mensagens(() => wf.ShowDialog()));
            Assert.True(wf.FATAL_ERROR);
            Assert.Equal(40000, new Reader().LerRegistro(60));
        }
    }
}
