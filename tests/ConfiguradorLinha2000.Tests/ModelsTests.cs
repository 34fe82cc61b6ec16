using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.Objetos;
using Xunit;

namespace ConfiguradorLinha2000.Tests
{
    [Collection("Database")]
    public class ModelsTests
    {
        static T C<T>(Form f, string nome) where T : Control { return (T)f.Controls.Find(nome, true)[0]; }

        // New model `nome` on the form: 12 registers (DP-1…DP-4, SET.P; the last with presets) and 8 coils; Salvar.
        static List<string> Criar(ModelosForm f, string nome)
        {
            C<Button>(f, "novoBtn").PerformClick();
            C<TextBox>(f, "modeloTxt").Text = nome;
            C<NumericUpDown>(f, "registrosNum").Value = 12;
            C<NumericUpDown>(f, "coilsNum").Value = 8;
            C<TextBox>(f, "ignorarTxt").Text = "3;4";
            for (int i = 0; i < 12; i++)
                C<DataGridView>(f, "registrosGrid").Rows.Add(i < 4 ? "DP-" + (i + 1) : "SP-" + i, "", i, 0, i == 11, i < 4 ? "GERAL" : "SET.P", i == 11 ? "0=Desligado;1=Ligado" : "");
            for (int i = 0; i < 8; i++)
                C<DataGridView>(f, "coilsGrid").Rows.Add("C" + i, "", i, 0, false, "SAIDAS");
            return Ui.Mensagens(() => C<Button>(f, "salvarBtn").PerformClick());
        }

        // Excluir on the selected model, answering Yes to the confirmation.
        static void Excluir(ModelosForm f)
        {
            EventHandler sim = (s, e) =>
            {
                foreach (Form m in Application.OpenForms.Cast<Form>().ToList())
                    if (m.GetType().Name == "MessageBoxForm")
                        m.DialogResult = DialogResult.Yes;
            };
            Application.Idle += sim;
            try { C<Button>(f, "excluirBtn").PerformClick(); }
            finally { Application.Idle -= sim; }
        }

        [Fact]
        public void CreateEditAndRefuseADuplicate()
        {
            using (var f = new ModelosForm())
            {
                f.Show();
                Assert.Equal(new[] { "Modelo LT-100 salvo." }, Criar(f, "LT-100"));
                C<TextBox>(f, "descricaoTxt").Text = "linha";
                Assert.Equal(new[] { "Modelo LT-100 salvo." }, Ui.Mensagens(() => C<Button>(f, "salvarBtn").PerformClick()));
                Assert.Equal("0=Desligado;1=Ligado", C<DataGridView>(f, "registrosGrid").Rows[11].Cells[6].Value);

                var md = new ModeloDal().ObterModelosPorNome("LT-100");
                Assert.Equal(new object[] { "linha", 12, 8, "3;4" }, new object[] { md.Descricao, md.Registros, md.Coils, md.IgnorarRegistros });
                var regs = new RegistroDal().ObterRegistrosPorModelo(md);
                Assert.Equal(new[] { "DP-1 GERAL 0", "SP-11 SET.P 1" }, new[] { regs[0], regs[11] }.Select(r => r.nome + " " + r.Categoria + " " + r.valoresPermitidos));
                Assert.Equal("Ligado", new ValoresPreDal().ObterValorPreDifinidoPorRegistro(regs[11], 1));
                Assert.Equal(8, new CoilDal().ObterRegistrosPorModelo(md).Count);

                Assert.Contains("já se encontra cadastrado", Assert.Single(Criar(f, "lt-100")));
                Assert.Equal(12, new RegistroDal().ObterRegistrosPorModelo(md).Count);
                C<ListBox>(f, "modelosList").SelectedItem = "LT-100";
                Excluir(f);
            }
        }

        [Fact]
        public void DeleteWithRegistersCoilsAndConfigurations()
        {
            using (var f = new ModelosForm())
            {
                f.Show();
                Criar(f, "LT-200");
                var md = new ModeloDal().ObterModelosPorNome("LT-200");
                var reg = new RegistroDal().ObterRegistrosPorModelo(md)[11];
                new ConfiguracaoDal().InserirConfiguracao(new Configuracao { idModelo = "LT-200", Nome = "c", Data = DateTime.Now, idResponsavel = 1 });
                new SaveConf { nome = "s", modelo = "LT-200", registros = "1", coils = "0", Data = DateTime.Now, idResponsavel = 1 }.Save();
                Excluir(f);
                Assert.DoesNotContain("LT-200", C<ListBox>(f, "modelosList").Items.Cast<string>());
                Assert.DoesNotContain(new SaveConfDal().ObterConfiguracoes(), c => c.modelo == "LT-200");
                Assert.Null(new ModeloDal().ObterModelosPorNome("LT-200"));
                Assert.Empty(new RegistroDal().ObterRegistrosPorModelo(md));
                Assert.Empty(new CoilDal().ObterRegistrosPorModelo(md));
                Assert.Empty(new ValoresPreDal().ObterValoresPorRegistro(reg));
                Assert.Empty(new ConfiguracaoDal().ObterConfiguracoesPorModelo(md));
            }
        }

        [Fact]
        public void EmptyNameRefused()
        {
            using (var f = new ModelosForm())
            {
                f.Show();
                Assert.Contains("Informe o nome do modelo.", Assert.Single(Criar(f, " ")));
                Assert.Empty(new ModeloDal().ObterModelosCadastrados());
            }
        }

        // Modelos opens one "Cadastro de Modelos" child; a model saved there shows in the main window's combo.
        [Fact]
        public void ModelosPeloPrincipal()
        {
            StartTests.ComPrincipal(p =>
            {
                StartTests.Clicar(p, "modeloBtn");
                StartTests.Clicar(p, "modeloBtn");
                var f = (ModelosForm)Assert.Single(p.MdiChildren);
                Assert.Equal("CADASTRO DE MODELOS", f.Text.ToUpper());
                Criar(f, "LT-100");
                Assert.Equal(new[] { "LT-100" }, StartTests.C<ToolStripComboBox>(p, "modeloCombo").Items.Cast<string>());
                Excluir(f);
            });
        }

        // The model with its registers, coils and presets, as read back from the database.
        static string Conteudo(string nome)
        {
            var md = new ModeloDal().ObterModelosPorNome(nome);
            var regs = new RegistroDal().ObterRegistrosPorModelo(md);
            return md.IgnorarRegistros + " " + regs.Count + " " + new CoilDal().ObterRegistrosPorModelo(md).Count + " "
                + regs[11].nome + " " + new ValoresPreDal().ObterValorPreDifinidoPorRegistro(regs[11], 1);
        }

        [Fact]
        public void CopyAToB()
        {
            using (var f = new ModelosForm())
            {
                f.Show();
                Criar(f, "LT-100");
                C<TextBox>(f, "copiaTxt").Text = "LT-100B";
                Assert.Equal(new[] { "Operação de cópia concluída." }, Ui.Mensagens(() => C<Button>(f, "copiarBtn").PerformClick()));
                Assert.Equal("LT-100B", C<ListBox>(f, "modelosList").SelectedItem);
                Assert.Equal("3;4 12 8 SP-11 Ligado", Conteudo("LT-100B"));
                Excluir(f);
                C<ListBox>(f, "modelosList").SelectedItem = "LT-100";
                Excluir(f);
            }
        }

        // Export (file dialog, tray message through the main window), delete, import into the empty database, import again.
        [Fact]
        public void ExportThenImportIntoAnEmptyDatabase()
        {
            string vrm = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".vrm");
            StartTests.ComPrincipal(p =>
            {
                SplashForm.frm = p;
                try
                {
                    StartTests.Clicar(p, "modeloBtn");
                    var f = (ModelosForm)p.MdiChildren[0];
                    Criar(f, "LT-100");
                    Assert.Empty(StartTests.Arquivos(() => C<Button>(f, "exportarBtn").PerformClick(), vrm));
                    Excluir(f);
                    Assert.Empty(new ModeloDal().ObterModelosCadastrados());
                    Assert.Equal(new[] { "Registro inserido!" }, StartTests.Arquivos(() => C<Button>(f, "importarBtn").PerformClick(), vrm));
                    Assert.Equal("3;4 12 8 SP-11 Ligado", Conteudo("LT-100"));
                    Assert.Contains("O modelo já se encontra cadastrado!", Assert.Single(StartTests.Arquivos(() => C<Button>(f, "importarBtn").PerformClick(), vrm)));
                    C<ListBox>(f, "modelosList").SelectedItem = "LT-100";
                    Excluir(f);
                }
                finally { SplashForm.frm = null; }
            });
            File.Delete(vrm);
        }

        // A model file that holds another kind of object is refused as it is read.
        [Fact]
        public void ImportRefusesAFileOfAnotherType()
        {
            string vrm = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".vrm");
            StartTests.ComPrincipal(p =>
            {
                Assert.Empty(StartTests.Arquivos(() => new Serializador().serializarDadosDeModelo(new System.Data.DataTable("modelos")), vrm));
                StartTests.Clicar(p, "modeloBtn");
                var f = (ModelosForm)p.MdiChildren[0];
                Assert.Contains("Tipo não permitido no arquivo: System.Data.DataTable", Assert.Single(StartTests.Arquivos(() => C<Button>(f, "importarBtn").PerformClick(), vrm)));
            });
            File.Delete(vrm);
        }
    }
}
