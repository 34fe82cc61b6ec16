using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ConfiguradorLinha2000.Configurador;
using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.Objetos;
using ConfiguradorLinha2000.Properties;

namespace ConfiguradorLinha2000.Forms
{
    /// <summary>
    /// Configurações salvas (Configuração Rápida): lista as configurações do banco; a selecionada pode ser
    /// visualizada, editada off-line, excluída ou enviada ao instrumento.
    /// </summary>
    public partial class SavedConfForm : Syncfusion.Windows.Forms.Office2007Form
    {
        public SavedConfForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Salva a configuração recebida, em nome do usuário logado e com a data atual; mostrado, o form lista
        /// as configurações já com ela.
        /// </summary>
        public SavedConfForm(string registros, string coils, string nome, string modelo, string comentario, string local)
        {
            InitializeComponent();
            SaveConf sv = new SaveConf();
            sv.registros = registros;
            sv.coils = coils;
            sv.nome = nome;
            sv.modelo = modelo;
            sv.Comentario = comentario;
            sv.Local = local;
            sv.Data = DateTime.Now;
            sv.idResponsavel = SplashForm._usr.id;
            sv.Save();
        }

        private void SavedConfForm_Load(object sender, EventArgs e)
        {
            PopularLista();
        }

        private void PopularLista()
        {
            configuracoesList.Items.Clear();
            List<SaveConf> configuracoes = new SaveConfDal().ObterConfiguracoes();
            // null: o DAL já mostrou o erro.
            if (configuracoes == null)
                return;
            foreach (SaveConf sv in configuracoes)
            {
                ListViewItem item = new ListViewItem(new String[] { sv.nome, sv.modelo, sv.Data.ToString(), sv.NomeResponsavel, sv.Comentario });
                item.Tag = sv;
                configuracoesList.Items.Add(item);
            }
        }

        private SaveConf Selecionada()
        {
            if (configuracoesList.SelectedItems.Count == 0)
                return null;
            return (SaveConf)configuracoesList.SelectedItems[0].Tag;
        }

        private void visualizarBtn_Click(object sender, EventArgs e)
        {
            SaveConf sv = Selecionada();
            if (sv == null)
                return;
            ValuesTreeViewForm vtv = new ValuesTreeViewForm(sv.registros, sv.coils, sv.modelo);
            // O visualizador se fecha quando não consegue montar a árvore (modelo não cadastrado).
            if (vtv.IsDisposed)
                return;
            vtv.MdiParent = this.MdiParent;
            vtv.Show();
        }

        private void editarBtn_Click(object sender, EventArgs e)
        {
            SaveConf sv = Selecionada();
            if (sv == null)
                return;
            AdvEditForm adv = new AdvEditForm(sv.Clone());
            adv.MdiParent = this.MdiParent;
            // A lista mostra o que o editor salvou.
            adv.FormClosed += (s, a) => PopularLista();
            adv.Show();
        }

        private void excluirBtn_Click(object sender, EventArgs e)
        {
            SaveConf sv = Selecionada();
            if (sv == null)
                return;
            if (Mensageiro.Question("Excluir a configuração \"" + sv.nome + "\"?") == DialogResult.Yes)
            {
                sv.Delete();
                PopularLista();
            }
        }

        /// <summary>
        /// Escreve a configuração no instrumento do endereço configurado. Se o modelo tem registro de versão do
        /// software, ele é conferido antes.
        /// </summary>
        private void enviarBtn_Click(object sender, EventArgs e)
        {
            SaveConf sv = Selecionada();
            if (sv == null)
                return;
            int endereco = Convert.ToInt32(Settings.Default.ender);
            List<String> registros = Auxiliar.SepararDados(sv.registros);
            List<Char> coils = Auxiliar.SepararDadosChar(sv.coils);
            WriteWaitForm wwf;
            try
            {
                Modelo md = new ModeloDal().ObterModelosPorNome(sv.modelo);
                if (new RegistroDal().ObterRegistrosVersaoPorModelo(md).Length > 0)
                    wwf = new WriteWaitForm(registros, coils, endereco, endereco, sv.modelo, true);
                else
                    wwf = new WriteWaitForm(registros, coils, endereco, endereco, sv.modelo);
            }
            catch (Exception er)
            {
                Mensageiro.ShowError("Ocorreu um erro.\nDetalhes: " + er.Message);
                return;
            }
            wwf.ShowDialog();
        }
    }
}
