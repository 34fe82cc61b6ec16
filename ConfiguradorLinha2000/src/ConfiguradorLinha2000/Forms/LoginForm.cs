using System;
using System.Drawing;
using System.Windows.Forms;
using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.Objetos;

namespace ConfiguradorLinha2000.Forms
{
    /// <summary>
    /// Login do sistema. No logoff (logoff = true) não há como cancelar: alguém tem de entrar.
    /// </summary>
    public class LoginForm : Syncfusion.Windows.Forms.Office2007Form
    {
        public TextBox loginTxt = new TextBox { Location = new Point(80, 12), Size = new Size(160, 20) };
        public TextBox senhaTxt = new TextBox { Location = new Point(80, 42), Size = new Size(160, 20), PasswordChar = '*' };
        public Button entrarBtn = new Button { Text = "Entrar", Location = new Point(84, 75) };
        public Button cancelarBtn = new Button { Text = "Cancelar", Location = new Point(165, 75), DialogResult = DialogResult.Cancel };

        public LoginForm(bool logoff)
        {
            Text = "Login";
            ClientSize = new Size(255, 110);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Controls.AddRange(new Control[] {
                new Label { Text = "Login:", Location = new Point(10, 15), AutoSize = true }, loginTxt,
                new Label { Text = "Senha:", Location = new Point(10, 45), AutoSize = true }, senhaTxt,
                entrarBtn, cancelarBtn });
            entrarBtn.Click += Entrar;
            AcceptButton = entrarBtn;
            if (logoff)
            {
                ControlBox = false;
                cancelarBtn.Visible = false;
            }
            else
                CancelButton = cancelarBtn;
        }

        void Entrar(object sender, EventArgs e)
        {
            if (loginTxt.Text == "" || senhaTxt.Text == "")
            {
                Mensageiro.ShowError("Preencha o login e a senha.");
                return;
            }
            User usr = new User();
            usr.login = loginTxt.Text;
            usr.pass = Cripto.GetMD5Hash(senhaTxt.Text);
            if (!new UserDAL().ChecarUsuario(usr))
            {
                Mensageiro.ShowError("Login ou senha inválidos.");
                senhaTxt.Clear();
                return;
            }
            SplashForm._usr = usr;
            SplashForm.nivelUsuario = usr.nivel != "Operador";

            // Logged like the logoff (Principal.logoffBtn_Click), as an event of type 3.
            Alarme login = new Alarme();
            login.SetPoint = 0;
            login.Normalizado = true;
            login.UltimaOcorrencia = DateTime.Now;
            login.TipoDoEvento = 3;
            login.Pena = 0;
            login.NomeDoAlarme = "Login";
            new AlarmesDAL().InserirAlarme(login);

            DialogResult = DialogResult.OK;
        }
    }
}
