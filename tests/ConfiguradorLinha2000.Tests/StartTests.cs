using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.Debug;
using ConfiguradorLinha2000.EULA;
using ConfiguradorLinha2000.Forms;
using ConfiguradorLinha2000.Help;
using ConfiguradorLinha2000.Objetos;
using ConfiguradorLinha2000.Properties;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace ConfiguradorLinha2000.Tests
{
    // Issue 6: EULA, licence check, login, the main window's jobs; behind the check LoginForm and Principal are
    // made directly (no licence file is ever made).
    [Collection("Database")]
    public class StartTests
    {
        static readonly MethodInfo Main = typeof(SplashForm).Assembly.EntryPoint;
        const BindingFlags Todos = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        internal static T C<T>(object o, string nome) { return (T)o.GetType().GetField(nome, Todos).GetValue(o); }
        internal static void Clicar(object p, string item) { C<ToolStripItem>(p, item).PerformClick(); }
        static string Texto(object p, string item) { return C<ToolStripItem>(p, item).Text; }
        static DataRow[] Eventos() { return new AlarmesDAL().ObterAlarmes().Tables[0].Rows.Cast<DataRow>().Reverse().ToArray(); }

        // Answers Yes to the questions (Mensageiro.Question) asked while acao runs.
        internal static void Sim(Action acao)
        {
            EventHandler sim = (s, e) =>
            {
                lock (Ui.Vez)
                    foreach (Form m in Application.OpenForms.Cast<Form>().ToList())
                        if (m.GetType().Name == "MessageBoxForm" && m.Text == "Confirmação") m.DialogResult = DialogResult.Yes;
            };
            Application.Idle += sim;
            try { acao(); } finally { Application.Idle -= sim; }
        }

        // Answers each Mono file dialog shown while acao runs with the next path.
        internal static List<string> Arquivos(Action acao, params string[] caminhos)
        {
            var fila = new Queue<string>(caminhos);
            return Ui.Mensagens(acao, f => f.GetType().Name == "DialogForm", f =>
            {
                object fd = f.GetType().GetField("owner", Todos).GetValue(f);
                // The dialog opens in its last folder (~/.mono/mwf_config), else ~/Desktop, and refuses either if it is gone.
                object vista = typeof(FileDialog).GetField("mwfFileView", Todos).GetValue(fd);
                // Each folder is listed by a worker thread that answers through the dialog, then its image files get
                // thumbnails from another thread that answers through it holding a lock the dialog takes to stop it:
                // both end, their answers let in, before the dialog changes folder or closes (else it waits for
                // ever, or a thread answering a closed dialog ends the process).
                object vfs = vista.GetType().GetField("vfs", Todos).GetValue(vista);
                Action listado = () =>
                {
                    var listando = (System.Threading.Thread)vfs.GetType().GetField("worker", Todos).GetValue(vfs);
                    if (listando != null) listando.Join(10000);
                    for (var ate = DateTime.Now.AddMilliseconds(300); DateTime.Now < ate; System.Threading.Thread.Sleep(10))
                    {
                        Application.DoEvents();
                        object miniaturas = vista.GetType().GetField("thumbCreator", Todos).GetValue(vista);
                        if (miniaturas != null) miniaturas.GetType().GetField("stopped", Todos).SetValue(miniaturas, true);
                    }
                };
                listado();
                vista.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(vista, new object[] { null, Path.GetDirectoryName(fila.Peek()) });
                listado();
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Todos).GetValue(fd)).Text = fila.Dequeue();
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Todos).Invoke(fd, new object[] { null, EventArgs.Empty });
            });
        }

        // The admin logged in, the main window open while acao runs (its gallery timer outlives it: stopped).
        internal static void ComPrincipal(Action<Principal> acao)
        {
            var admin = new User { login = "admin", pass = Cripto.GetMD5Hash("admin") };
            Assert.True(new UserDAL().ChecarUsuario(admin));
            SplashForm._usr = admin;
            var p = new Principal();
            try { Assert.Empty(Ui.Mensagens(p.Show)); acao(p); }
            finally { C<Timer>(p, "atualizadorJanelas").Stop(); p.Dispose(); }
        }

        // What aplicar saves is read back from disk by the next main window.
        static void Guardado(Action<Principal> aplicar, Action<Principal> conferir)
        {
            ComPrincipal(aplicar);
            Settings.Default.Reload();
            ComPrincipal(conferir);
        }

        static void AbaConfiguracoes(Principal p) { Assert.Empty(Ui.Mensagens(() => Clicar(p, "configTab"))); }

        [Fact]
        public void EulaRecusadaEncerraAceitaSegueParaOSplash()
        {
            Settings.Default.first_run = "";
            Assert.Empty(Ui.Modal<EulaForm>(() => Main.Invoke(null, null), f => f.naoAceitoBtn.PerformClick()));
            Assert.Equal("", Settings.Default.first_run);
            var msgs = Ui.Modal<EulaForm>(() => Main.Invoke(null, null), f => f.aceitoBtn.PerformClick());
            Settings.Default.Reload();
            Assert.Equal("no", Settings.Default.first_run);
            Assert.Single(msgs);
        }

        [Fact]
        public void SemLicPilOProgramaTermina()
        {
            File.Delete(Path.Combine(Application.StartupPath, "lic.pil"));
            Settings.Default.first_run = "no";
            bool login = false;
            var msgs = Ui.Mensagens(() => Main.Invoke(null, null), f => f is LoginForm, f => { login = true; f.Close(); });
            Assert.Contains("Licença não encontrada ou inválida (lic.pil)", Assert.Single(msgs));
            Assert.False(login);
        }

        [Fact]
        public void LoginConfereASenhaERegistraOEvento()
        {
            bool ficou = false;
            DialogResult r = DialogResult.None;
            var msgs = Ui.Modal<LoginForm>(() => r = new LoginForm(false).ShowDialog(), f =>
            {
                f.loginTxt.Text = "admin";
                f.entrarBtn.PerformClick();
                f.senhaTxt.Text = "errada";
                f.entrarBtn.PerformClick();
                ficou = f.Visible && f.DialogResult == DialogResult.None;
                f.senhaTxt.Text = "admin";
                f.entrarBtn.PerformClick();
            });
            Assert.Equal(new[] { "Preencha o login e a senha.", "Login ou senha inválidos." }, msgs.Select(m => m.Split(':').Last().Trim()));
            Assert.True(ficou && r == DialogResult.OK && SplashForm.nivelUsuario);
            DataRow ev = Eventos()[0];
            Assert.Equal("Login 3 " + SplashForm._usr.id, ev["nome_alarme"] + " " + ev["id_evento"] + " " + ev["id_usuario"]);
        }

        [Fact]
        public void StatusDaLeituraEDebugPassamAoPrincipal()
        {
            ComPrincipal(p =>
            {
                SplashForm.frm = p;
                SplashForm.AlterarStatusDaLeitura(Status.TimedOut);
                Assert.True(Texto(p, "readLabel") == "COMM TIMEOUT" && SplashForm.acqOnError);
                SplashForm.AlterarStatusDaLeitura(Status.Normal);
                Assert.True(Texto(p, "readLabel") == "COMM OK" && !SplashForm.acqOnError);
                SplashForm.dbg = new DebugForm();
                SplashForm.EscreverNoModoDebug("R[1] = 5");
                Assert.Equal("R[1] = 5", C<TextBox>(SplashForm.dbg, "debugTxt").Text);
                SplashForm.dbg = null;
                SplashForm.frm = null;
            });
        }

        [Fact]
        public void PrincipalAbreSoComAsFaixasDoInicio()
        {
            ComPrincipal(p =>
            {
                Assert.Equal("Comfys - Configurador Velsarix", p.Text);
                Assert.DoesNotContain(new[] { "comunicTab", "logoffBtn", "lockSystemBtn", "configBtnEx" }, b => C<ToolStripItem>(p, b).Available);
                var portas = C<ToolStripComboBox>(p, "comPortsCombo");
                Assert.Equal(System.IO.Ports.SerialPort.GetPortNames().Length, portas.Items.Count);
                Assert.True(portas.Items.Count > 0 || portas.Text == "NaN");
                Assert.Equal(new ModeloDal().ObterModelosCadastrados().Select(m => m.Model).OrderBy(m => m), C<ToolStripComboBox>(p, "modeloCombo").Items.Cast<string>());
                Assert.True(Directory.Exists(Path.Combine(Application.StartupPath, "temp")));
            });
        }

        // Under Mono no MdiChildActivate comes when a child closes, so only opening updates the gallery.
        [Fact]
        public void GaleriaDeJanelas()
        {
            ComPrincipal(p =>
            {
                var a = new Form { Text = "A", MdiParent = p };
                new Form { Text = "B", MdiParent = p }.Show();
                a.Show();
                var galeria = C<ToolStripGallery>(p, "janelasGallery");
                for (int i = 0; i < 300 && galeria.Items.Count < 2; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                Assert.Equal(new[] { "A", "B" }, galeria.Items.Select(i => i.Text).OrderBy(t => t));
                Clicar(p, "janelasTab");
                a.SendToBack();
                galeria.Control.Controls.OfType<Button>().First(c => c.Text == "A").PerformClick();
                Assert.Equal(0, a.Parent.Controls.GetChildIndex(a));
            });
        }

        // Issue 37: activations that come before the gallery's tick rebuild it once.
        [Fact]
        public void GaleriaRefeitaUmaVezPorTick()
        {
            ComPrincipal(p =>
            {
                new Form { Text = "A", MdiParent = p }.Show();
                var galeria = C<ToolStripGallery>(p, "janelasGallery");
                GraficoTests.Espera(() => galeria.Items.Count == 1);
                int botoes = 0;
                galeria.Control.ControlAdded += (s, e) => botoes++;
                for (int i = 0; i < 3; i++)
                    typeof(Principal).GetMethod("Principal_MdiChildActivate", Todos).Invoke(p, new object[] { null, EventArgs.Empty });
                GraficoTests.Espera(() => false, 600);
                Assert.Equal(1, botoes);
            });
        }

        [Fact]
        public void SairFechaTodasAsJanelas()
        {
            var solta = new Form();
            ComPrincipal(p =>
            {
                Ui.Mensagens(() => Application.Run(p), f => f == p, f => { solta.Show(); Clicar(p, "exitBtn"); });
                Assert.True(p.IsDisposed && solta.IsDisposed);
            });
        }

        [Fact]
        public void LogoffPedeNovoLoginERegistraOEvento()
        {
            ComPrincipal(p =>
            {
                bool semCancelar = false;
                Sim(() => Ui.Modal<LoginForm>(() => Clicar(p, "logoffBtn"), f =>
                {
                    semCancelar = !f.ControlBox && !f.cancelarBtn.Visible;
                    f.loginTxt.Text = f.senhaTxt.Text = "admin";
                    f.entrarBtn.PerformClick();
                }));
                Assert.True(semCancelar);
                Assert.Equal(new[] { "Login 3", "Logoff 4" }, Eventos().Take(2).Select(r => r["nome_alarme"] + " " + r["id_evento"]));
                Assert.Equal("Usuário: Administrador", Texto(p, "userLabel"));
            });
        }

        [Fact]
        public void BloqueioSoSaiComASenhaDoUsuario()
        {
            ComPrincipal(p =>
            {
                bool presa = false;
                var msgs = Ui.Modal<LockScreenForm>(() => Clicar(p, "lockSystemBtn"), f =>
                {
                    f.senhaTxt.Text = "errada";
                    f.desbloquearBtn.PerformClick();
                    f.Close();
                    presa = f.Visible;
                    f.senhaTxt.Text = "admin";
                    f.desbloquearBtn.PerformClick();
                });
                Assert.True(presa);
                Assert.Contains("Senha inválida.", Assert.Single(msgs));
                Assert.Empty(Application.OpenForms.OfType<LockScreenForm>());
            });
        }

        [Fact]
        public void OperadorFicaComOMenuTravado()
        {
            ComPrincipal(p =>
            {
                new Form { MdiParent = p }.Show();
                SplashForm._usr = new User { nivel = "Operador" };
                p.BloquearTabItensParaOperador();
                var ribbon = C<RibbonControlAdv>(p, "RibbonPrincipal");
                Assert.True(!SplashForm.nivelUsuario && !p.ControlBox && !C<ToolStripItem>(p, "exitBtn").Enabled && ribbon.MinimizePanel);
                Assert.DoesNotContain(ribbon.Header.MainItems.Cast<ToolStripTabItem>(), t => t.Panel.Enabled);
                SplashForm.nivelUsuario = true;
            });
        }

        [Fact]
        public void SobreMostraVersaoELicenca()
        {
            SplashForm.registeredOwner = "ACME";
            SplashForm.serialNumber = "123";
            string texto = null;
            ComPrincipal(p => Ui.Modal<AboutForm>(() => Clicar(p, "aboutBtn"), f => { texto = f.infoLabel.Text; f.Close(); }));
            Assert.Contains("Versão 3.3\r\n\r\nLicenciado para: ACME\r\nNúmero de série: 123", texto);
        }

        [Fact]
        public void ConfiguracoesAvancadasSalvas()
        {
            ComPrincipal(p => Ui.Modal<OptionsForm>(() => Clicar(p, "configBtnEx"), f =>
            {
                f.commErrorTypeCombo.SelectedIndex = 2;
                f.commErrorValueTxt.Text = "-1";
                f.commErrorDbSaveChk.Checked = true;
                f.scanMinTimeTxt.Text = "500";
                f.dbSaveTimeTxt.Text = "5";
                f.flushTimeTxt.Text = "60000";
                f.recoverMaxPointsTxt.Text = "100";
                f.salvarBtn.PerformClick();
            }));
            Settings.Default.Reload();
            var s = Settings.Default;
            Assert.Equal(new[] { "2", "-1", "1", "500", "5", "60000", "100" },
                new[] { s.comm_error_type, s.comm_error_value, s.comm_error_dbsave, s.scan_min_time, s.db_save_time, s.flush_time, s.recover_max_points });
        }

        [Fact]
        public void AjudaEscureceAJanelaEnquantoAberta()
        {
            double durante = 0;
            ComPrincipal(p =>
            {
                Ui.Modal<HelpForm>(() => Clicar(p, "helpBtn"), f => { durante = p.Opacity; f.Close(); });
                Assert.Equal(1, p.Opacity);
            });
            Assert.Equal(0.75, durante);
        }

        [Fact]
        public void GerarPilCifraAPrimeiraLinha()
        {
            string txt = Path.GetTempFileName(), pil = txt + ".pil";
            File.WriteAllText(txt, "primeira linha\nsegunda");
            ComPrincipal(p => Assert.Empty(Arquivos(() => Clicar(p, "licBtn"), txt, pil)));
            Assert.Equal("primeira linha", new CriptoAES().DeCifra(File.ReadAllText(pil)));
            File.Delete(txt);
            File.Delete(pil);
        }

        [Fact]
        public void PortaSerialEEnderecoGuardados()
        {
            Action<Principal> com3 = p => C<ToolStripComboBox>(p, "comPortsCombo").Items.Add("COM3");
            Guardado(p =>
            {
                com3(p);
                C<ToolStripComboBox>(p, "comPortsCombo").SelectedItem = "COM3";
                C<ToolStripItem>(p, "endTxt").Text = "7";
                Assert.Empty(Ui.Mensagens(() => Clicar(p, "saveConfBtn")));
                Assert.Equal("Porta: COM3 Endereço: 7", Texto(p, "portaLbl"));
            }, p =>
            {
                com3(p);
                AbaConfiguracoes(p);
                Assert.Equal(new[] { "2", "7", "COM3", "7" }, new[] { Settings.Default.com, Settings.Default.ender, Texto(p, "comPortsCombo"), Texto(p, "endTxt") });
            });
        }

        [Fact]
        public void EnderecoTcpGuardado()
        {
            Guardado(p =>
            {
                C<ToolStripItem>(p, "ipTxt").Text = "127.0.0.1";
                C<ToolStripItem>(p, "timeoutTcpTxt").Text = "1000";
                Clicar(p, "tcpIpApplyBtn");
            }, p =>
            {
                AbaConfiguracoes(p);
                Assert.Equal(new[] { "127.0.0.1", "1000" }, new[] { Texto(p, "ipTxt"), Texto(p, "timeoutTcpTxt") });
            });
        }

        [Fact]
        public void ModoTcpOuSerialGuardado()
        {
            Func<Principal, bool[]> faixas = p => new[] { "comunicToolStrip", "tcpIpConfigStrip" }.Select(t => C<ToolStrip>(p, t).Visible).ToArray();
            Guardado(p => Clicar(p, "modoTcpBtn"), p =>
            {
                AbaConfiguracoes(p);
                Assert.True(Settings.Default.modo_com == "tcp" && C<ToolStripButton>(p, "modoTcpBtn").Checked);
                Assert.Equal(new[] { false, true }, faixas(p));
                Clicar(p, "modoRsBtn");
                Assert.True(Settings.Default.modo_com == "rs");
                Assert.Equal(new[] { true, false }, faixas(p));
            });
        }

        [Fact]
        public void ModeloAtualGuardado()
        {
            var dal = new ModeloDal();
            foreach (var n in new[] { "MA-1", "MB-2" })
                dal.InserirModelo(new Modelo { Model = n, Descricao = "", IgnorarRegistros = "" });
            try
            {
                Guardado(p =>
                {
                    C<ToolStripItem>(p, "modeloCombo").Text = "MB-2";
                    Clicar(p, "modeloAplicarBtn");
                }, p => Assert.True(Settings.Default.modelo_atual == "MB-2" && Texto(p, "modeloCombo") == "MB-2"));
            }
            finally
            {
                foreach (var n in new[] { "MA-1", "MB-2" }) dal.ExcluirModelo(dal.ObterModelosPorNome(n));
            }
        }

        [Fact]
        public void TipoDeDadoGuardado()
        {
            Guardado(p => { Clicar(p, "int16Radio"); Clicar(p, "applyInt"); }, p =>
            {
                // Only the signed radio is checked: the Designer's default (unsigned) is unchecked by it.
                Assert.True(Settings.Default.tipo_dado == "0" && C<ToolStripButton>(p, "int16Radio").Checked && !C<ToolStripButton>(p, "uint16Radio").Checked);
                Clicar(p, "uint16Radio");
                Clicar(p, "applyInt");
                Assert.Equal("1", Settings.Default.tipo_dado);
            });
        }

        [Fact]
        public void BackupDoBancoEmPbk()
        {
            string pbk = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pbk");
            List<string> msgs = null;
            ComPrincipal(p => Sim(() => msgs = Arquivos(() => Clicar(p, "dbBackupBtn"), pbk)));
            Assert.Equal("Backup realizado.", Assert.Single(msgs));
            var copia = new MemoryStream();
            using (var gz = new GZipStream(File.OpenRead(pbk), CompressionMode.Decompress))
                gz.CopyTo(copia);
            File.Delete(pbk);
            Assert.Equal(File.ReadAllBytes(Path.Combine(PastaDoPrograma.Db, "VR2000.sdf")), copia.ToArray());
        }
    }
}
