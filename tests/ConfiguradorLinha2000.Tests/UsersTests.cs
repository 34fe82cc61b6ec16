/*
 * Tests for user management that drive the registration form modally and the user list form
 * non-modally through Ui, then check the outcome against UserDAL directly. Each test expects the
 * database to start with a single user, admin, and any test that adds op1 removes it again,
 * through the DAL or the list's delete button, so later tests see one user again. Message box
 * texts captured by Ui are asserted as the forms' error output.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.Objetos;
using Xunit;

namespace ConfiguradorLinha2000.Tests
{
    [Collection("Database")]
    public class UsersTests
    {
        static readonly UserDAL dal = new UserDAL();

        /// <summary>
        /// Find searches nested controls too; [0] throws if no control has that name.
        /// </summary>
        static T C<T>(Form f, string nome) where T : Control { return (T)f.Controls.Find(nome, true)[0]; }

        // Fills CadUsuarioForm and clicks Cadastrar (as addUserBtn opens it); `aberto` tells whether the form stayed.
        static List<string> Cadastrar(string login, string senha, out bool aberto)
        {
            bool ficou = false;
            var msgs = Ui.Modal<CadUsuarioForm>(() => new CadUsuarioForm().ShowDialog(), f =>
            {
                bool fechou = false;
                // If salvarBtn's handler closes the form, FormClosing sets fechou, so ficou ends
                // true only when the save was refused and the form stayed open.
                f.FormClosing += (s, e) => fechou = true;
                C<TextBox>(f, "nomeTxt").Text = "Operador 1";
                C<TextBox>(f, "loginTxt").Text = login;
                C<TextBox>(f, "senhaTxt").Text = senha;
                C<ComboBox>(f, "nivelCbo").SelectedItem = "Operador";
                C<Button>(f, "salvarBtn").PerformClick();
                ficou = !fechou;
                // Closing a refused form lets ShowDialog return, so Modal and the test can finish.
                if (ficou) f.Close();
            });
            aberto = ficou;
            return msgs;
        }

        // Opens ShowUsersForm, selects `login`, clicks `botao` (after `antes`) and returns the list as "login nivel".
        static List<string> NaLista(string login, string botao, System.Action<Form> antes = null)
        {
            var lista = new List<string>();
            // No message box is expected while listing, editing or deleting.
            Assert.Empty(Ui.Mensagens(() =>
            {
                using (var f = new ShowUsersForm())
                {
                    // Show is non-modal, so the selection and click below run straight away; the
                    // using block disposes the form afterwards.
                    f.Show();
                    var lv = C<ListView>(f, "usuariosList");
                    // Single throws unless exactly one row has this login; column 1 holds the
                    // login and column 2 the level.
                    lv.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == login).Selected = true;
                    if (antes != null) antes(f);
                    C<Button>(f, botao).PerformClick();
                    lista.AddRange(lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + " " + i.SubItems[2].Text));
                }
            }));
            return lista;
        }

        static User Novo()
        {
            var u = new User { nome = "Operador 1", login = "op1", pass = Cripto.GetMD5Hash("s3nha"), nivel = "Operador" };
            Assert.Empty(Ui.Mensagens(() => Assert.True(dal.InserirUsuario(u))));
            return u;
        }

        [Fact]
        public void AddedUserLogsIn()
        {
            bool aberto;
            Assert.Empty(Cadastrar("op1", "s3nha", out aberto));
            Assert.False(aberto);
            // On success ChecarUsuario fills nivel on the object passed in, which the next
            // assertion reads.
            var login = new User { login = "op1", pass = Cripto.GetMD5Hash("s3nha") };
            Assert.True(dal.ChecarUsuario(login));
            Assert.Equal("Operador", login.nivel);
            Assert.True(dal.ExcluirUsuario(login));
        }

        [Fact]
        public void DuplicateLoginRefused()
        {
            bool aberto;
            // admin already exists, so exactly one box is shown, the form stays open and the user
            // count stays at one.
            Assert.Contains("O login escolhido já se encontra cadastrado.", Assert.Single(Cadastrar("admin", "x", out aberto)));
            Assert.True(aberto);
            Assert.Single(dal.ObterColecaoDeUsuarios());
        }

        [Fact]
        public void EmptyFieldRefused()
        {
            bool aberto;
            Assert.Equal(new[] { "Preencha todos os campos." }, Cadastrar("op1", "", out aberto));
            Assert.True(aberto);
            Assert.Single(dal.ObterColecaoDeUsuarios());
        }

        [Fact]
        public void LevelEditedShowsInList()
        {
            var u = Novo();
            var lista = NaLista("op1", "salvarBtn", f => C<ComboBox>(f, "nivelCbo").SelectedItem = "Administrador");
            Assert.Contains("op1 Administrador", lista);
            // The blank new-password field keeps the old password.
            Assert.True(dal.ChecarUsuario(u));
            Assert.True(dal.ExcluirUsuario(u));
        }

        [Fact]
        public void UserDeleted()
        {
            Novo();
            Assert.Equal(new[] { "admin Administrador" }, NaLista("op1", "excluirBtn"));
            Assert.Single(dal.ObterColecaoDeUsuarios());
        }
    }
}
