using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using System.Windows.Forms;
using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.Objetos;

namespace ConfiguradorLinha2000
{
    /// <summary>
    /// Cadastro de modelos: o modelo, seus registros (com os valores pré-definidos) e suas coils.
    /// </summary>
    public partial class ModelosForm : Form
    {
        // Colunas das duas grades: nome, descrição, endereço, valor, permitidos, categoria e, só
        // nos registros, os valores pré-definidos no formato "valor=nome;valor=nome".
        private const int NOME = 0, DESCRICAO = 1, ENDERECO = 2, VALOR = 3, ALLOW = 4, CAT = 5, VALORES = 6;

        public ModelosForm()
        {
            InitializeComponent();
            CarregarModelos(null);
        }

        /// <summary>
        /// Recarrega a lista de modelos e seleciona o modelo informado, ou limpa os campos.
        /// </summary>
        private void CarregarModelos(string selecionado)
        {
            // O combo de modelos da janela principal mostra a alteração.
            Principal principal = MdiParent as Principal;
            // MdiParent is null, or not a Principal, when the form is opened on its own.
            if (principal != null)
                principal.PopulateComboDeModelos();
            modelosList.Items.Clear();
            foreach (Modelo md in new ModeloDal().ObterModelosCadastrados())
                modelosList.Items.Add(md.Model);
            // Selecting the model raises SelectedIndexChanged, which fills the fields. Otherwise
            // the form is cleared for a new model.
            if (selecionado != null && modelosList.Items.Contains(selecionado))
                modelosList.SelectedItem = selecionado;
            else
                novoBtn_Click(null, null);
        }

        private void modelosList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ClearSelected in novoBtn_Click raises this with no selection. The fields are left as
            // Novo set them.
            if (modelosList.SelectedItem == null)
                return;
            Modelo md = new ModeloDal().ObterModelosPorNome(modelosList.SelectedItem.ToString());
            modeloTxt.Text = md.Model;
            modeloTxt.ReadOnly = true;
            descricaoTxt.Text = md.Descricao;
            registrosNum.Value = md.Registros;
            coilsNum.Value = md.Coils;
            canaisNum.Value = md.Entradas;
            ignorarTxt.Text = md.IgnorarRegistros;

            ValoresPreDal vdal = new ValoresPreDal();
            registrosGrid.Rows.Clear();
            foreach (Registro r in new RegistroDal().ObterRegistrosPorModelo(md))
                registrosGrid.Rows.Add(r.nome, r.descricao, r.endereco, r.valor, r.valoresPermitidos == 1, Categoria(regCatCol, r.Categoria),
                    string.Join(";", vdal.ObterValoresPorRegistro(r).Select(v => v.Valor + "=" + v.Nome)));
            coilsGrid.Rows.Clear();
            foreach (Coil c in new CoilDal().ObterRegistrosPorModelo(md))
                coilsGrid.Rows.Add(c.nome, c.descricao, c.endereco, c.valor, c.valoresPermitidos == 1, Categoria(coilCatCol, c.Categoria));
        }

        /// <summary>
        /// Uma categoria fora da lista (de versões antigas) entra na lista para a grade poder mostrá-la.
        /// </summary>
        private static string Categoria(DataGridViewComboBoxColumn col, string cat)
        {
            // A null category is added and shown as an empty item.
            if (!col.Items.Contains(cat ?? ""))
                col.Items.Add(cat ?? "");
            return cat ?? "";
        }

        private void novoBtn_Click(object sender, EventArgs e)
        {
            modelosList.ClearSelected();
            modeloTxt.ReadOnly = false;
            modeloTxt.Text = descricaoTxt.Text = ignorarTxt.Text = "";
            registrosNum.Value = coilsNum.Value = canaisNum.Value = 0;
            registrosGrid.Rows.Clear();
            coilsGrid.Rows.Clear();
        }

        /// <summary>
        /// Grava o modelo e regrava todos os seus registros, coils e valores pré-definidos a partir
        /// das grades. Os valores são ligados ao novo id do registro pelo endereço.
        /// </summary>
        private void salvarBtn_Click(object sender, EventArgs e)
        {
            if (modeloTxt.Text.Trim().Length == 0)
            {
                Mensageiro.ShowError("Informe o nome do modelo.");
                return;
            }
            Modelo md = new Modelo();
            md.Model = modeloTxt.Text.Trim();
            md.Descricao = descricaoTxt.Text;
            md.Registros = (int)registrosNum.Value;
            md.Coils = (int)coilsNum.Value;
            md.Entradas = (int)canaisNum.Value;
            md.IgnorarRegistros = ignorarTxt.Text;

            ModeloDal dal = new ModeloDal();
            // ReadOnly marks a model loaded from the list. Novo clears it, so only a new name is
            // inserted.
            if (modeloTxt.ReadOnly)
                dal.AtualizarModelo(md);
            else
            {
                try
                {
                    dal.InserirModelo(md);
                }
                catch (SqlCeException ex)
                {
                    // Error 25016 is reported as the model already being registered. Nothing else
                    // is written in that case.
                    Mensageiro.ShowError(ex.NativeError == 25016 ? "O modelo já se encontra cadastrado!" : "Não foi possível inserir o modelo.\nDetalhes: " + ex.Message);
                    return;
                }
            }
            // Every item is rewritten from the grids, so the old ones are deleted first, also when
            // updating.
            ExcluirItens(md);

            RegistroDal rdal = new RegistroDal();
            foreach (DataGridViewRow row in registrosGrid.Rows)
            {
                if (row.IsNewRow)
                    continue;
                Registro r = new Registro();
                // Items are tied to the model by its name.
                r.idDoModelo = md.Model;
                r.nome = Convert.ToString(row.Cells[NOME].Value);
                r.descricao = Convert.ToString(row.Cells[DESCRICAO].Value);
                r.endereco = Convert.ToInt32(row.Cells[ENDERECO].Value);
                r.valor = Convert.ToInt32(row.Cells[VALOR].Value);
                // A ticked box converts to 1. An unticked or untouched box converts to 0.
                r.valoresPermitidos = Convert.ToInt32(row.Cells[ALLOW].Value);
                r.Categoria = Convert.ToString(row.Cells[CAT].Value);
                rdal.InserirRegistro(r);
            }
            CoilDal cdal = new CoilDal();
            foreach (DataGridViewRow row in coilsGrid.Rows)
            {
                if (row.IsNewRow)
                    continue;
                Coil c = new Coil();
                c.idDoModelo = md.Model;
                c.nome = Convert.ToString(row.Cells[NOME].Value);
                c.descricao = Convert.ToString(row.Cells[DESCRICAO].Value);
                c.endereco = Convert.ToInt32(row.Cells[ENDERECO].Value);
                c.valor = Convert.ToInt32(row.Cells[VALOR].Value);
                c.valoresPermitidos = Convert.ToInt32(row.Cells[ALLOW].Value);
                c.Categoria = Convert.ToString(row.Cells[CAT].Value);
                cdal.InserirRegistro(c);
            }
            // The registros are read back after inserting because only the stored ones carry the
            // ids the values point to.
            List<Registro> regs = rdal.ObterRegistrosPorModelo(md);
            ValoresPreDal vdal = new ValoresPreDal();
            foreach (DataGridViewRow row in registrosGrid.Rows)
            {
                if (row.IsNewRow)
                    continue;
                int endereco = Convert.ToInt32(row.Cells[ENDERECO].Value);
                foreach (string item in Convert.ToString(row.Cells[VALORES].Value).Split(';'))
                {
                    // The item is split at the first '=' only, so a name may contain '='. An empty
                    // cell or a trailing ';' gives an item without '=', which is skipped. Example:
                    // "0=Off;1=On" gives values 0 and 1.
                    string[] par = item.Split(new char[] { '=' }, 2);
                    if (par.Length != 2)
                        continue;
                    ValorPre v = new ValorPre();
                    // Values are tied to the new registro id through the address, so the first
                    // registro read back with that address receives them.
                    v.idRegistro = regs.First(x => x.endereco == endereco).id;
                    v.Valor = par[0].Trim();
                    v.Nome = par[1].Trim();
                    vdal.InserirValor(v);
                }
            }
            Mensageiro.Show("Modelo " + md.Model + " salvo.");
            // Reselecting the saved model makes the name read-only, so the next save updates it.
            CarregarModelos(md.Model);
        }

        /// <summary>
        /// Apaga os valores pré-definidos, os registros e as coils do modelo.
        /// </summary>
        private void ExcluirItens(Modelo md)
        {
            RegistroDal rdal = new RegistroDal();
            ValoresPreDal vdal = new ValoresPreDal();
            // Values are found through their registros, so they must be deleted before the
            // registros are.
            foreach (Registro r in rdal.ObterRegistrosPorModelo(md))
                foreach (ValorPre v in vdal.ObterValoresPorRegistro(r))
                    vdal.ExcluirValor(v);
            rdal.ExcluirRegistrosPorModelo(md);
            new CoilDal().ExcluirRegistrosPorModelo(md);
        }

        private void excluirBtn_Click(object sender, EventArgs e)
        {
            // Delete, copy and export act only on a model loaded from the list.
            if (!modeloTxt.ReadOnly)
                return;
            if (Mensageiro.Question("Excluir o modelo " + modeloTxt.Text + " com seus registros, coils e configurações?") != DialogResult.Yes)
                return;
            Modelo md = new ModeloDal().ObterModelosPorNome(modeloTxt.Text);
            ExcluirItens(md);
            new ModeloDal().ExcluirModelo(md);
            CarregarModelos(null);
        }

        private void copiarBtn_Click(object sender, EventArgs e)
        {
            if (!modeloTxt.ReadOnly || copiaTxt.Text.Trim().Length == 0)
                return;
            // The copy is made from the loaded model. The list then selects the copy, or clears
            // the form if the copy is not in the list.
            Copiar(modeloTxt.Text, copiaTxt.Text.Trim());
            CarregarModelos(copiaTxt.Text.Trim());
        }

        private void exportarBtn_Click(object sender, EventArgs e)
        {
            if (!modeloTxt.ReadOnly)
                return;
            Exportar(new ModeloDal().ObterModelosPorNome(modeloTxt.Text));
        }

        private void importarBtn_Click(object sender, EventArgs e)
        {
            Importar();
            CarregarModelos(null);
        }

        // Feitos por DAL.SQLCE.ModelImportExport em ModelosForm.ImportExport.cs.
        partial void Copiar(string de, string para);
        partial void Exportar(Modelo md);
        partial void Importar();
    }
}
