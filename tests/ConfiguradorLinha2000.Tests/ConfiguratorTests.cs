/*
 * Runs the on-line configurator's commands in the main window through StartTests.ComPrincipal and
 * checks what they read from and write to the device process that DeviceFixture runs. The
 * constructor adds model LT-9 with four registers, R0 and R1 under GERAL and R2 and R3 under
 * SET.P, and three coils under SAIDAS, all from address 0; Dispose removes them. Private click
 * handlers are invoked by reflection through Handler and Chamar, and results are read from the log
 * window, the register tree or the advanced editor's grids. LerConfiguracao is the shared first
 * step of the tree and advanced-editor tests.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ConfiguradorLinha2000.Configurador;
using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.Forms;
using ConfiguradorLinha2000.Objetos;
using ConfiguradorLinha2000.Properties;
using Xunit;

namespace ConfiguradorLinha2000.Tests
{
    // Issue 9: the on-line configurator as Principal opens it, in TCP mode against the device stand-in.
    [Collection("device")]
    public class ConfiguratorTests : IDisposable
    {
        readonly DeviceFixture device;
        /// <summary>
        /// Registros and Coils match the rows the constructor inserts.
        /// </summary>
        static readonly Modelo Lt = new Modelo { Model = "LT-9", Descricao = "", Registros = 4, Coils = 3, Entradas = 2, IgnorarRegistros = "" };

        public ConfiguratorTests(DeviceFixture device)
        {
            this.device = device;
            DeviceFixture.PelaRede();
            Settings.Default.tipo_dado = "1";
            Settings.Default.modelo_atual = "LT-9";
            new ModeloDal().InserirModelo(Lt);
            for (int i = 0; i < 4; i++)
                new RegistroDal().InserirRegistro(new Registro { idDoModelo = "LT-9", nome = "R" + i, descricao = "reg " + i, endereco = i, Categoria = i < 2 ? "GERAL" : "SET.P" });
            for (int i = 0; i < 3; i++)
                new CoilDal().InserirRegistro(new Coil { idDoModelo = "LT-9", nome = "C" + i, descricao = "coil " + i, endereco = i, Categoria = "SAIDAS" });
        }

        public void Dispose()
        {
            new RegistroDal().ExcluirRegistrosPorModelo(Lt);
            new CoilDal().ExcluirRegistrosPorModelo(Lt);
            new ModeloDal().ExcluirModelo(Lt);
        }

        static void Handler(Principal p, string nome)
        {
            // Calls a private handler with a null sender; a misspelt name makes GetMethod return
            // null and the call throw.
            typeof(Principal).GetMethod(nome, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p, new object[] { null, EventArgs.Empty });
        }

        static string Log(Principal p)
        {
            // Each reading opens its own log window, so the newest one is searched.
            return p.MdiChildren.OfType<LogViewForm>().Last().Controls.Find("logTxt", true)[0].Text;
        }

        [Fact]
        public void RegistrosECoilsDoModeloNoLog()
        {
            // Registers 0..3 hold 10..13, so R3 at address 3 is logged with 13.
            device.Grava(5, 0, 10, 11, 12, 13);
            new Writer().EscreverCoil(1, (byte)1);
            new Writer().EscreverCoil(2, (byte)0);
            StartTests.ComPrincipal(p =>
            {
                Assert.Equal(new[] { "Leitura finalizada" }, Ui.Mensagens(() => Handler(p, "registrosBtn_Click")));
                Assert.Contains("Total de registros lidos: 4", Log(p));
                // A log line is address, value and "name - description", separated by tabs.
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
                // A non-numeric address must not open the write window, so lido stays null because
                // the callback never runs.
                endereco.Text = "x";
                Ui.Modal<WriteRegForm>(() => Handler(p, "lerRegistroBtn_Click"), f => { lido = "aberta"; f.Close(); });
                Assert.Null(lido);
                endereco.Text = "7";
                Ui.Modal<WriteRegForm>(() => Handler(p, "lerRegistroBtn_Click"), f => { lido = f.Controls.Find("atualTxt", true)[0].Text; f.Close(); });
                Assert.Equal("77", lido);
            });
        }

        // "Ler Configuração" read from the device ("Executar Leitura"), then acao on its form and register tree.
        static void LerConfiguracao(Action<ValuesTreeViewForm, TreeView> acao)
        {
            StartTests.ComPrincipal(p =>
            {
                Handler(p, "configReadBtn_Click");
                var f = p.MdiChildren.OfType<ValuesTreeViewForm>().Single();
                Assert.Empty(Ui.Mensagens(() => Chamar(f, "goBtn_Click", null)));
                // The tree is handed over only after the reading raised no message.
                acao(f, (TreeView)f.Controls.Find("registrosTreeView", true)[0]);
            });
        }

        static void Chamar(Form f, string metodo, object quem)
        {
            // Unlike Handler, it passes a sender, which lets NodeDoubleClick be given the tree.
            f.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new[] { quem, EventArgs.Empty });
        }

        [Fact]
        public void LerConfiguracaoMostraAArvorePorCategoria()
        {
            device.Grava(5, 0, 10, 11, 12, 13);
            LerConfiguracao((f, arvore) =>
            {
                // In tree mode a register sits under its category, and its value is a child node
                // keyed by the same name.
                Assert.Equal("Valor Atual: 13", arvore.Nodes["SET.P"].Nodes["R3"].Nodes["R3"].Text);
                Assert.Equal("Valor Atual: 10", arvore.Nodes["GERAL"].Nodes["R0"].Nodes["R0"].Text);
                // J28: the list view shows every register flat, then the tree comes back from the same reading.
                Chamar(f, "modoListaBtn_Click", null);
                // In list mode the register node is at the top level, titled "address - name".
                Assert.Equal("3 - R3", arvore.Nodes["R3"].Text);
                Chamar(f, "modoArvoreBtn_Click", null);
                Assert.Equal("Valor Atual: 13", arvore.Nodes["SET.P"].Nodes["R3"].Nodes["R3"].Text);
            });
        }

        [Fact]
        public void DuploCliqueNoRegistroEscreveEMostraONovoValor()
        {
            device.Grava(5, 0, 10, 11, 12, 13);
            LerConfiguracao((f, arvore) =>
            {
                arvore.SelectedNode = arvore.Nodes["SET.P"].Nodes["R3"];
                // Double-clicking the selected R3 opens the write window modally; the callback
                // types 55 and writes it.
                Ui.Modal<WriteRegForm>(() => Chamar(f, "NodeDoubleClick", arvore), w =>
                {
                    w.Controls.Find("novoTxt", true)[0].Text = "55";
                    Assert.Empty(Ui.Mensagens(((Button)w.Controls.Find("escreverBtn", true)[0]).PerformClick));
                    w.Close();
                });
                // The tree shows the written value without another reading.
                Assert.Equal("Valor Atual: 55", arvore.Nodes["SET.P"].Nodes["R3"].Nodes["R3"].Text);
                Assert.Equal(55, new Reader().LerRegistro(3));
            });
        }

        [Fact]
        public void ConfiguradorAvancadoLeEscreveEMarcaOQueNaoFica()
        {
            device.Grava(5, 0, 10, 11, 12, 13);
            LerConfiguracao((f, arvore) =>
            {
                Chamar(f, "advConfBtn_Click", null);
                var adv = f.MdiParent.MdiChildren.OfType<AdvEditForm>().Single();
                StartTests.Sim(() => Assert.Empty(Ui.Mensagens(() => Chamar(adv, "refreshRegisterBtn_Click", null))));
                var grid = StartTests.C<DataGridView>(adv, "registrosDataGrid");
                Assert.Equal(new object[] { "10", "13" }, new[] { grid.Rows[0].Cells["value"].Value, grid.Rows[3].Cells["value"].Value });
                // Rows.Count includes the grid's empty new row, hence the minus 1 for three coils.
                Assert.Equal(3, StartTests.C<DataGridView>(adv, "coilsDataGrid").Rows.Count - 1);
                Assert.Empty(SavedConfTests.Editar(adv, 2, "44"));
                Assert.Equal(44, new Reader().LerRegistro(2));
                // A value that was written keeps its normal colour.
                Assert.NotEqual(System.Drawing.Color.Red, grid.Rows[2].Cells["value"].Style.BackColor);
                // Above 65535 nothing is written (Writer answers 0): the message, and the value read back turns red.
                Assert.Contains("Não é possível realizar a função pedida pelo Mestre!", Assert.Single(SavedConfTests.Editar(adv, 1, "70000")));
                Assert.Equal(System.Drawing.Color.Red, grid.Rows[1].Cells["value"].Style.BackColor);
                // The cell now holds the number read back, 11, and not the text that was typed.
                Assert.Equal(11, grid.Rows[1].Cells["value"].Value);
                // The cell flashes for about 3 s with the grid disabled, then the grid is enabled again.
                var fim = DateTime.Now.AddSeconds(10);
                while (!grid.Enabled && DateTime.Now < fim) Application.DoEvents();
                Assert.True(grid.Enabled);
                adv.Close();
            });
        }
    }
}
