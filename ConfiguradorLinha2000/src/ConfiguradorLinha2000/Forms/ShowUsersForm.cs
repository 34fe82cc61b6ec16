/*
 * Lists the users from UserDAL and edits or deletes the selected one. Each list item keeps its
 * User in Tag; selecting it fills the name and level fields. Save and delete act on that object
 * through the shared UserDAL, then rebuild the list, which also clears the fields.
 */
using System;
using System.Windows.Forms;
using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.Objetos;

namespace ConfiguradorLinha2000
{
    /// <summary>
    /// Lista os usuários cadastrados; o selecionado pode ser alterado ou excluído.
    /// </summary>
    public partial class ShowUsersForm : Form
    {
        private UserDAL dal = new UserDAL();

        public ShowUsersForm()
        {
            InitializeComponent();
        }

        private void ShowUsersForm_Load(object sender, EventArgs e)
        {
            PopularLista();
        }

        private void PopularLista()
        {
            usuariosList.Items.Clear();
            foreach (User usr in dal.ObterColecaoDeUsuarios())
            {
                ListViewItem item = new ListViewItem(new String[] { usr.nome, usr.login, usr.nivel });
                // Tag keeps the User object, so selection, save and delete work on it without
                // another lookup.
                item.Tag = usr;
                usuariosList.Items.Add(item);
            }
            nomeTxt.Text = "";
            senhaTxt.Text = "";
            nivelCbo.SelectedIndex = -1;
        }

        private void usuariosList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (usuariosList.SelectedItems.Count == 0)
                return;
            User usr = (User)usuariosList.SelectedItems[0].Tag;
            nomeTxt.Text = usr.nome;
            // The stored password hash is never shown; the field stays empty until a new password
            // is typed.
            senhaTxt.Text = "";
            nivelCbo.SelectedItem = usr.nivel;
        }

        private void salvarBtn_Click(object sender, EventArgs e)
        {
            if (usuariosList.SelectedItems.Count == 0)
                return;
            // Only name and level are required; an empty password is allowed.
            if (nomeTxt.Text == "" || nivelCbo.Text == "")
            {
                Mensageiro.Show("Preencha todos os campos.");
                return;
            }
            // The fields change on the same User object held in Tag, before it is written to the
            // store.
            User usr = (User)usuariosList.SelectedItems[0].Tag;
            usr.nome = nomeTxt.Text;
            usr.nivel = nivelCbo.Text;
            // Senha em branco mantém a atual.
            if (senhaTxt.Text != "")
                usr.pass = Cripto.GetMD5Hash(senhaTxt.Text);
            dal.AtualizarUsuario(usr);
            // Rebuilding the list drops the selection and clears the fields.
            PopularLista();
        }

        private void excluirBtn_Click(object sender, EventArgs e)
        {
            if (usuariosList.SelectedItems.Count == 0)
                return;
            dal.ExcluirUsuario((User)usuariosList.SelectedItems[0].Tag);
            PopularLista();
        }
    }
}
