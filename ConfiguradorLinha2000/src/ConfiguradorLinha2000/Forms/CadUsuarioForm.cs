using System;
using System.Windows.Forms;
using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.Objetos;

namespace ConfiguradorLinha2000
{
    /// <summary>
    /// Cadastro de um novo usuário.
    /// </summary>
    public partial class CadUsuarioForm : Form
    {
        public CadUsuarioForm()
        {
            InitializeComponent();
        }

        private void salvarBtn_Click(object sender, EventArgs e)
        {
            if (nomeTxt.Text == "" || loginTxt.Text == "" || senhaTxt.Text == "" || nivelCbo.Text == "")
            {
                Mensageiro.Show("Preencha todos os campos.");
                return;
            }
            User usr = new User();
            usr.nome = nomeTxt.Text;
            usr.login = loginTxt.Text;
            // A senha é gravada como o LoginForm a confere: o hash MD5.
            usr.pass = Cripto.GetMD5Hash(senhaTxt.Text);
            usr.nivel = nivelCbo.Text;
            // InserirUsuario já avisa quando o login existe; o form continua aberto.
            if (new UserDAL().InserirUsuario(usr))
                Close();
        }
    }
}
