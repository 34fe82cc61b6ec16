using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.Forms;
using ConfiguradorLinha2000.Objetos;
using ConfiguradorLinha2000.Properties;
using Xunit;

namespace ConfiguradorLinha2000.Tests
{
    // Issue 9: the on-line configurator as Principal opens it, in TCP mode against the device stand-in.
    [Collection("device")]
    public class ConfiguratorTests : IClassFixture<DatabaseFixture>
    {
        readonly DeviceFixture device;

        public ConfiguratorTests(DeviceFixture device, DatabaseFixture db)
        {
            this.device = device;
            Settings.Default.modo_com = "tcp";
            Settings.Default.ip = "127.0.0.1";
            Settings.Default.ender = "1";
            Settings.Default.timeout_tcp = "1000";
            Settings.Default.tipo_dado = "1";
            Settings.Default.modelo_atual = "LT-9";
            if (new ModeloDal().ObterModelosPorNome("LT-9") != null) return;
            new ModeloDal().InserirModelo(new Modelo { Model = "LT-9", Descricao = "", Registros = 4, Coils = 3, Entradas = 2, IgnorarRegistros = "" });
            for (int i = 0; i < 4; i++)
                new RegistroDal().InserirRegistro(new Registro { idDoModelo = "LT-9", nome = "R" + i, descricao = "reg " + i, endereco = i, Categoria = i < 2 ? "GERAL" : "SET.P" });
            for (int i = 0; i < 3; i++)
                new CoilDal().InserirRegistro(new Coil { idDoModelo = "LT-9", nome = "C" + i, descricao = "coil " + i, endereco = i, Categoria = "SAIDAS" });
        }

        static void Handler(Principal p, string nome)
        {
            typeof(Principal).GetMethod(nome, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p, new object[] { null, EventArgs.Empty });
        }

        static string Log(Principal p)
        {
            return p.MdiChildren.OfType<LogViewForm>().Last().Controls.Find("logTxt", true)[0].Text;
        }

        [Fact]
        public void RegistrosECoilsDoModeloNoLog()
        {
            device.Grava(5, 0, 10, 11, 12, 13);
            new Writer().EscreverCoil(1, (byte)1);
            new Writer().EscreverCoil(2, (byte)0);
            StartTests.ComPrincipal(p =>
            {
                Assert.Equal(new[] { "Leitura finalizada" }, Ui.Mensagens(() => Handler(p, "registrosBtn_Click")));
                Assert.Contains("Total de registros lidos: 4", Log(p));
                Assert.Contains("3\t13\tR3 - reg 3", Log(p));
                Assert.Equal(new[] { "Leitura finalizada" }, Ui.Mensagens(() => Handler(p, "coilsBtn_Click")));
                Assert.Contains("1\tTRUE\tC1 - coil 1", Log(p));
                Assert.Contains("2\tFALSE\tC2 - coil 2", Log(p));
            });
        }

        [Fact]
        public void EnderecoAbreORegistroNaJanelaDeEscrita()
        {
            device.Grava(5, 7, 77);
            StartTests.ComPrincipal(p =>
            {
                var endereco = StartTests.C<ToolStripTextBox>(p, "endRegTxt");
                string lido = null;
                endereco.Text = "x";
                Ui.Modal<WriteRegForm>(() => Handler(p, "lerRegistroBtn_Click"), f => { lido = "aberta"; f.Close(); });
                Assert.Null(lido);
                endereco.Text = "7";
                Ui.Modal<WriteRegForm>(() => Handler(p, "lerRegistroBtn_Click"), f => { lido = f.Controls.Find("atualTxt", true)[0].Text; f.Close(); });
                Assert.Equal("77", lido);
            });
        }

        [Fact]
        public void LerConfiguracaoMostraAArvorePorCategoria()
        {
            device.Grava(5, 0, 10, 11, 12, 13);
            StartTests.ComPrincipal(p =>
            {
                Handler(p, "configReadBtn_Click");
                var f = p.MdiChildren.OfType<ValuesTreeViewForm>().Single();
                Assert.Empty(Ui.Mensagens(() => typeof(ValuesTreeViewForm).GetMethod("goBtn_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty })));
                var arvore = (TreeView)f.Controls.Find("registrosTreeView", true)[0];
                Assert.Equal("Valor Atual: 13", arvore.Nodes["SET.P"].Nodes["R3"].Nodes["R3"].Text);
                Assert.Equal("Valor Atual: 10", arvore.Nodes["GERAL"].Nodes["R0"].Nodes["R0"].Text);
            });
        }
    }
}
