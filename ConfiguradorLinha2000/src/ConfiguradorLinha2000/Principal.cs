/*
 * Runs the main MDI window: a ribbon with Geral, Comunicação, Configurações and Janelas tabs plus
 * a status strip, built in InitializeComponent and cut down in LoadDoForm. Ribbon buttons open
 * tool windows as MDI children, reuse an open one whose upper-case title matches, and refuse chart
 * or logger windows that would clash. Serial, TCP, model and data-type choices are written to
 * Settings.Default and read back into the ribbon fields. Public status methods use Invoke so other
 * threads can repaint the communication labels. Register and coil reads fill a buffer sized from
 * the current model and show the result as a log window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using ConfiguradorLinha2000.DAL.SQLCE;
using Syncfusion.Windows.Forms.Tools;
using ConfiguradorLinha2000.Alarmes;
using ConfiguradorLinha2000.Debug;
using ConfiguradorLinha2000.Especial;
using ConfiguradorLinha2000.Forms;
using ConfiguradorLinha2000.Help;
using ConfiguradorLinha2000.Lixeiro;
using ConfiguradorLinha2000.Objetos;
using ConfiguradorLinha2000.Properties;
using Velsarix.ZIP;
using Grafico;

namespace ConfiguradorLinha2000
{
    /// <summary>
    /// Form principal do VR2000.
    /// </summary>
    public class Principal : RibbonForm
    {
        /// <summary>
        /// Public and static, so other code can reach this chart reference through the class name
        /// without holding the main form.
        /// </summary>
        public static GraficoOnLine _gr;
        #region Inicialização, menu e status
        private bool isLogoff;
        private bool closingSystem;
        /// <summary>
        /// Método construtor.
        /// </summary>
        /// <returns>Instancia da classe Principal.</returns>
        public Principal()
        {
            // InitializeComponent builds every ribbon and status control and wires the designer
            // handlers, including FinalizacaoDoForm on FormClosing, LoadDoForm on Load and
            // Principal_MdiChildActivate.
            InitializeComponent();
            // InitializeComponent has already subscribed FinalizacaoDoForm, so with this line the
            // handler is attached twice and runs twice for each close.
            FormClosing += FinalizacaoDoForm;
            // Runs after InitializeComponent, because the ribbon must exist before its saved
            // layout can be applied to it.
            RibbonPrincipal.LoadState();
        }
        /// <summary>
        /// This overload sets modoDemo to true whatever value is passed in. Apart from that and the
        /// single FormClosing subscription, it builds the form the same way as the parameterless
        /// constructor.
        /// </summary>
        public Principal(bool demoMode)
        {
            InitializeComponent();
            // Demo mode does not add the extra FormClosing handler that the default constructor
            // attaches.
            modoDemo = true;
            RibbonPrincipal.LoadState();
        }
        /// <summary>
        /// Evento que ocorre na inicialização do Form Principal;
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        void LoadDoForm(object sender, EventArgs e)
        {
            // Hides the charts, logger, communication tab, advanced options, console, logoff,
            // lock, user and event groups, and the whole status strip. This happens on every load,
            // whatever the user level, so later calls such as BloquearTabItensParaOperador only
            // enable or disable what is left.
            graficosStrip.Visible = false;
            loggerToolStrip.Visible = false;
            comunicTab.Visible = false;
            // Replaces the caption that InitializeComponent set, so the title seen at run time
            // comes from this line.
            Text = @"Comfys - Configurador Velsarix";
            configBtnEx.Visible = false;
            systemConsoleBtn.Visible = false;
            logoffBtn.Visible = false;
            // Overrides the designer text of the exit button. The button still runs exitBtn_Click,
            // which closes the form and, through FinalizacaoDoForm, the whole application.
            exitBtn.Text = @"Sair do Comfys";
            lockSystemBtn.Visible = false;
            usuariosToolStrip.Visible = false;
            eventosToolStrip.Visible = false;
            bloquearButton2.Visible = false;
            // Hides the quick access panel. BloquearTabItensParaOperador later only toggles its
            // dropdown button.
            RibbonPrincipal.QuickPanelVisible = false;
            statusStripPrincipal.Visible = false;
            // Installs the application-wide message filter once, at load.
            Application.AddMessageFilter(new MessageFilter());

            // The background is optional and is loaded only when the file exists under
            // conf\images. Image.FromFile keeps the file open for as long as the image is in use.
            if (File.Exists(Application.StartupPath + @"\conf\images\back.jpg"))
                BackgroundImage = Image.FromFile(Application.StartupPath + @"\conf\images\back.jpg");

            // The menu button logo is likewise optional and is read from the ICO folder next to
            // the executable.
            if (File.Exists(Application.StartupPath + @"\ICO\logo.png"))
                RibbonPrincipal.MenuButtonImage = Image.FromFile(Application.StartupPath + @"\ICO\logo.png");

            // Fills the port list before any code tries to select a port, and does this before the
            // model list and the data-type radios are restored from settings.
            PreencherComboPortasCOM();
            // Reads the registered models from the database, so a database failure here surfaces
            // while the form is loading.
            PopulateComboDeModelos();
            // Must run after InitializeComponent has set the designer default, which checks the
            // unsigned radio, so a stored "0" can override it.
            MarcarTipoDeDados();
           

            // The backup copies the database here, so the folder must exist beforehand.
            if (!Directory.Exists(Application.StartupPath + @"\temp"))
                Directory.CreateDirectory(Application.StartupPath + @"\temp");
        }
        /// <summary>
        /// Método que ocorre quando o form de fecha
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        void FinalizacaoDoForm(object sender, FormClosingEventArgs e)
        {
            // Ends the whole application, including chart windows opened outside the MDI area.
            // Application.Exit closes this form again (ApplicationExitCall); under Mono calling
            // Exit once more from there recurses without end.
            if (e.CloseReason != CloseReason.ApplicationExitCall)
                Application.Exit();   
        }
        /// <summary>
        /// Libera a trava de alarmes do form principal
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        void LiberarTrava(object sender, EventArgs e)
        {
            // Releases the event lock and drops the timer, so a new timer must be created before
            // the next lock.
            trava = false;
            // The timer is stopped before the reference is cleared so it cannot fire again after
            // the lock is released.
            ttl.Stop();
            ttl = null;
        }
        /// <summary>
        /// Método que ocorre depois que o form termina de se fechar;
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Principal_FormClosed(object sender, FormClosedEventArgs e)
        {
            
        }
        /// <summary>
        /// Ocorre quando uma janela-filho muda de ponto.
        /// </summary>
        /// <param name="sender">Instancia do objeto que disparou o evento.</param>
        /// <param name="e">Parametros do objeto que disparou o evento.</param>
        private void Principal_MdiChildActivate(object sender, EventArgs e)
        {
            // The gallery is rebuilt 200 ms after the activation instead of at once.
            // AtualizarJanelas stops the timer after a single tick.
            atualizadorJanelas.Interval = 200;
            // Removing the handler before adding it keeps exactly one subscription, however many
            // times activation fires. Without the removal, every activation would add another
            // handler and the gallery would be rebuilt once per stacked handler.
            atualizadorJanelas.Tick -= AtualizarJanelas;
            atualizadorJanelas.Tick += AtualizarJanelas;
            // Each MDI activation re-arms the same timer instead of creating a new one, so rapid
            // activations share one pending rebuild.
            atualizadorJanelas.Start();
        }
        /// <summary>
        /// Método que atualiza a galeria de janelas abertas
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void AtualizarJanelas(object sender, EventArgs e)
        {
            // The gallery is rebuilt from scratch on every tick, so closed windows disappear and
            // titles changed since the last rebuild are picked up.
            janelasGallery.Items.Clear();
            // The remove-then-add pattern keeps one click subscription on the gallery, even though
            // this method runs after every activation.
            janelasGallery.GalleryItemClicked -= CliqueNaJanela;
            janelasGallery.GalleryItemClicked += CliqueNaJanela;
            // MdiChildren lists only windows whose MdiParent is this form, so charts opened with
            // Ctrl held are never listed.
            foreach (Form item in MdiChildren)
            {
                // Each item shows the window title both as text and as tooltip, so long titles cut
                // off in the 150-pixel item stay readable.
                ToolStripGalleryItem it = new ToolStripGalleryItem();
                it.Text = item.Text;
                // The window handle is stored as Int64 so CliqueNaJanela can match the item back
                // to its MDI child.
                it.Tag = item.Handle.ToInt64();
                it.ToolTipText = it.Text;
                // The icon file is read again for every window on every rebuild. If the file is
                // missing, Image.FromFile throws before Stop runs, so the timer keeps ticking.
                it.Image = Image.FromFile(Path.Combine(Application.StartupPath, "ICO", "Window.png"));
                janelasGallery.Items.Add(it);
            }
            // When no MDI child is left, the ribbon returns to the Geral tab.
            if (janelasGallery.Items.Count < 1)
                MostrarTabGeral();
            // Stopping here turns the periodic timer into a single delayed call, as
            // Principal_MdiChildActivate expects.
            atualizadorJanelas.Stop();
        }
        /// <summary>
        /// Evento que ocorre quando o usuario clica em um item da galeria
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void CliqueNaJanela(object sender, ToolStripGalleryItemEventArgs e)
        {
            // Walks the current MDI children rather than a saved list, so a closed window cannot
            // be reactivated.
            foreach (var item in MdiChildren)
            {
                // Compares against the handle saved in the gallery item's Tag. If the window has
                // since closed, nothing is found and nothing happens.
                if (item.Handle.ToInt64() == Convert.ToInt64(e.GalleryItem.Tag))
                {
                    // Show makes a hidden child visible again before BringToFront moves it above
                    // the other children.
                    item.Show();
                    item.BringToFront();
                    // Stops at the first child whose handle matches. Handles are unique among live
                    // windows, so at most one can match.
                    return;
                }
            }
        }
        /// <summary>
        /// Método que ocorre quando o botão de console é clicado
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void systemConsoleBtn_Click(object sender, EventArgs e)
        {
            // The console opens as a free, always-on-top window that is not an MDI child, so it
            // never appears in the window gallery.
            ConsoleForm cf = new ConsoleForm();
            cf.TopMost = true;
            cf.Show();
        }
        /// <summary>
        /// Método que ocorre quando o botão sobre é clicado
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void aboutBtn_Click(object sender, EventArgs e)
        {
            // Shown modally, so the main window stays blocked until the About dialog closes.
            AboutForm abt = new AboutForm();
            abt.ShowDialog();
        }
        /// <summary>
        /// Método que ocorre quando o botão de configurações avançadas é clicado
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void configBtnEx_Click(object sender, EventArgs e)
        {
            // The advanced options dialog is modal as well. Its button is hidden in LoadDoForm and
            // only enabled or disabled by BloquearTabItensParaOperador.
            OptionsForm of = new OptionsForm();
            of.ShowDialog();
        }
        /// <summary>
        /// Método que ocorre ao se clicar no botão de saida do VR2000
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void exitBtn_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, whose FinalizacaoDoForm handler calls Application.Exit
            // and so also closes chart windows opened outside the MDI area.
            this.Close();
        }
        /// <summary>
        /// Método que ocorre quando o botão de gerar licença é clicado
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void licBtn_Click(object sender, EventArgs e)
        {
            // The source file can be of any type. No filter is set on the open dialog.
            OpenFileDialog ofd = new OpenFileDialog();
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Only the first line of the chosen file is encrypted into the license file.
                StreamReader sr = new StreamReader(ofd.FileName);
                // ReadLine returns null for an empty file, and that null is what gets handed to
                // Cifra.
                string txt = sr.ReadLine();
                sr.Close();
                //generate license
                SaveFileDialog sfd = new SaveFileDialog();
                CriptoAES cr = new CriptoAES();
                // The save dialog offers only .pil files, but a user can still type another
                // extension.
                sfd.Filter = @"Arquivos de licença | *.pil";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // StreamWriter opened this way replaces an existing file instead of appending
                    // to it.
                    StreamWriter sw = new StreamWriter(sfd.FileName);
                    sw.Write(cr.Cifra(txt));
                    sw.Flush();
                    sw.Close();
                }
            }
        }
        /// <summary>
        /// Método que ocorre quando se apertar o botão de logoff
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void logoffBtn_Click(object sender, EventArgs e)
        {
            // Nothing is logged and the login dialog does not open unless the user answers Yes.
            if (Mensageiro.Question("Efetuar logoff?") == DialogResult.Yes)
            {

                // Logs the logoff as an event of type 4, marked as normalized, before the login
                // dialog opens.
                Alarme Logoff = new Alarme();
                // A setpoint and penalty of zero and Normalizado true mark this as an
                // informational entry rather than an active alarm. UltimaOcorrencia stamps the
                // moment of the logoff.
                Logoff.SetPoint = 0;
                Logoff.Normalizado = true;
                Logoff.UltimaOcorrencia = DateTime.Now;
                Logoff.TipoDoEvento = 4;
                Logoff.Pena = 0;
                Logoff.NomeDoAlarme = "Logoff";
                // The DAL is created for this one insert. The reference is cleared right after it,
                // and the object is not kept.
                AlarmesDAL alarDal = new AlarmesDAL();
                alarDal.InserirAlarme(Logoff);
                alarDal = null;



                // The login form runs modally, so the lines below wait until a user has logged in
                // or the dialog has closed.
                LoginForm loginf = new LoginForm(true);
                loginf.ShowDialog();
                // Runs after the modal login closes and reads whichever user SplashForm._usr holds
                // at that point. UserChanged then lets subscribers react.
                userLabel.Text = @"Usuário: " + SplashForm._usr.nome;
                
                // Subscribers of UserChanged run only after the label shows the new name, so they
                // see the updated user state.
                OnUserChanges();
            }
        }
        /// <summary>
        /// Método que mostra o erro de timeout
        /// </summary>
        public void MostrarErroTimeout()
        {
            // Status updates may come from other threads, so each public method marshals to the UI
            // thread with Invoke. The private worker swallows errors raised while the form is
            // closing.
            Invoke(new alterar(MostrarErroTimeoutLabel));
        }
        /// <summary>
        /// Método que de fato mostra o erro no statsp
        /// </summary>
        private void MostrarErroTimeoutLabel()
        {
            try
            {
                // Red text and hiding the read icon stop the OK blink, so the label stays fixed on
                // the timeout message.
                readLabel.ForeColor = Color.Red;
                readLabel.Text = @"COMM TIMEOUT";
                leuLabel.Visible = false;
            }
            catch {}
        }
        /// <summary>
        /// Método que mostra o erro fatal
        /// </summary>
        public void MostrarErroFatal()
        {
            // Invoke blocks the calling thread until the UI thread has updated the label. Invoke
            // needs the form's handle, and an exception from Invoke itself reaches the caller,
            // outside the worker's try.
            Invoke(new alterar(MostrarErroFatalLabel));
        }
        /// <summary>
        /// Método que de fato mostra o erro fatal no status
        /// </summary>
        private void MostrarErroFatalLabel()
        {
            try
            {
                // Uses the same red label as the timeout message, and differs only in the text, so
                // both errors leave the label visible.
                readLabel.ForeColor = Color.Red;
                readLabel.Text = @"ERRO DE I/O";
                leuLabel.Visible = false;
            }
            catch { }
        }
        /// <summary>
        /// Método que oculta erros
        /// </summary>
        public void OcultarErro()
        {
            // Goes through Invoke so background code can clear the status after a communication
            // session ends.
            Invoke(new alterar(OcultarErroLabel));
       
        }
        /// <summary>
        /// Método que de fato oculta os erros
        /// </summary>
        private void OcultarErroLabel()
        {
            try
            {
                // Unlike the error methods, this hides readLabel completely. MostrarOKLabel is the
                // only method here that makes it visible again.
                readLabel.Visible = false;
                leuLabel.Visible = false;
                dbSaveLabel.Visible = false;
            }
            catch { }
        }
        /// <summary>
        /// Mostra o aviso de evento na statusbar
        /// </summary>
        /// <param name="texto"></param>
        public void MostrarUltimoAlarme(string texto)
        {
            // This runs on the caller's thread without Invoke, so callers must already be on the
            // UI thread.
            try
            {
                // The label text is replaced, not appended, so only the last event text is shown.
                alarmLabel.Text = texto;
            }
            catch { }
        }
        /// <summary>
        /// Mostra o ok no status
        /// </summary>
        public void MostrarOK()
        {
            // The lambda wraps the private worker so Invoke can run it on the UI thread, just as
            // the delegate-based calls above do.
            Invoke(new System.Action(() => { MostrarOKLabel(); }));
        }
        /// <summary>
        /// mostra o ok no status (de fato)
        /// </summary>
        private void MostrarOKLabel()
        {
            try
            {
                // Visibility is restored here because OcultarErroLabel may have hidden the label.
                readLabel.Visible = true;
                readLabel.ForeColor = Color.SeaGreen;
                readLabel.Text = @"COMM OK";
                // Flips the read indicator on each successful read, so a blinking icon means reads
                // keep arriving.
                leuLabel.Visible = !leuLabel.Visible;
            }
            catch (Exception) { }
        }
        public void MostrarEscritaDB()
        {
            // Called for each database write. Each call flips the indicator once through
            // MostrarEscritaDBLabel.
            Invoke(new System.Action(() => { MostrarEscritaDBLabel(); }));
        }
        private void MostrarEscritaDBLabel()
        {
            try
            {
                // Flips the save indicator on each database write, so it blinks while writes
                // continue.
                dbSaveLabel.Visible = !dbSaveLabel.Visible;
            }
            catch { }
        }
        public void OcultarEscritaDB()
        {
            // Ends the blink by forcing the save indicator hidden, however many times it was
            // flipped before.
            Invoke(new System.Action(() => { OcultarEscritaDBLabel(); }));
        }
        private void OcultarEscritaDBLabel()
        {
            try
            {
                // Setting Visible to false, rather than flipping it, leaves the icon hidden
                // whatever state the blinking left it in.
                dbSaveLabel.Visible = false;
            }
            catch { }
        }
        /// <summary>
        /// Mostra o stop no status
        /// </summary>
        public void MostrarStop()
        {
            // Like the other public status methods, this waits on the UI thread through Invoke.
            Invoke(new System.Action(() => { MostrarStopLabel(); }));
        }
        /// <summary>
        /// Mostra o stop no status (de fato)
        /// </summary>
        private void MostrarStopLabel()
        {
            try
            {
                // Yellow text marks a stopped link, as opposed to red for failures and sea green
                // for OK.
                readLabel.ForeColor = Color.Yellow;
                readLabel.Text = @"COMM PARADA";
                leuLabel.Visible = false;
            }
            catch { }
        }
        /// <summary>
        /// Seta a visivilidade do readLabel
        /// </summary>
        /// <param name="visivel"></param>
        public void setReadLabelVisibility(bool visivel)
        {
            // There is no Invoke here, so a call from a worker thread would touch the control off
            // the UI thread.
            readLabel.Visible = visivel;
        }
        #endregion

        #region Ribbon
        /// <summary>
        /// tooltip para a ordem de ferramentas do gráfico
        /// </summary>
        /// <param name="val">ordem para ser salva;</param>
        public void SetToolOrderGrafico(string val)
        {
            // Saved immediately, so the order persists between sessions.
            Settings.Default.ordem_tools = val;
            // Save writes the user settings file, so every call costs a disk write.
            Settings.Default.Save();
        }
        /// <summary>
        /// tooltip para a ordem de ferramentas do gráfico
        /// </summary>
        /// <returns>ordem salva de ferramentas do gráfico</returns>
        public string GetToolOrderGrafico()
        {
            // Returns whatever string was last saved, or the settings default when nothing has
            // been saved.
            return Settings.Default.ordem_tools;
        }
        /// <summary>
        /// Salva a ordem de retrair/expandir as toolbars nas janelas de gráfico
        /// </summary>
        /// <param name="s"></param>
        public void SetExpandir_Esconder(string s)
        {
            // Saved at once, like the tool order, so the collapse state of each chart toolbar
            // persists between sessions.
            Settings.Default.expandir_esconder = s;
            Settings.Default.Save();
        }
         /// <summary>
        /// Pega a ordem de retrair/expandir as toolbars nas janelas de gráfico
        /// </summary>
        /// <returns></returns>
        public string GetExpandir_Esconder()
        {
            // The string format is owned by the chart windows that call this method. Nothing here
            // parses it.
            return Settings.Default.expandir_esconder;
        }
        /// <summary>
        /// Método que mostra a tab geral do ribbon
        /// </summary>
        public void MostrarTabGeral()
        {
            // PerformClick selects the Geral tab just as a user click would, including any
            // tab-change handlers the ribbon raises.
            geralTab.PerformClick();

        }
        /// <summary>
        /// Retrair o ribbon
        /// </summary>
        public void RetrairRibbon()
        {
            // A minimized ribbon shows only tab headers. For operators this is combined with
            // disabled panels.
            RibbonPrincipal.MinimizePanel = true;
        }
        /// <summary>
        /// Expandir o ribbon
        /// </summary>
        public void MostrarRibbon()
        {
            // Reverses RetrairRibbon, so non-operator users always get the expanded ribbon after
            // this check.
            RibbonPrincipal.MinimizePanel = false;
        }
        /// <summary>
        /// Bloquar itens baseando-se na authority;
        /// </summary>
        public void BloquearTabItensParaOperador()
        {
            // The level is compared with the exact string "Operador". Any other level gets the
            // full menu back.
            if (SplashForm._usr.nivel == @"Operador")
            {
                // SplashForm.nivelUsuario is set to false for operators and true for every other
                // level, so other code can test the flag instead of comparing the level string.
                SplashForm.nivelUsuario = false;
                RetrairRibbon();
                // Removing the control box also removes the window's close button, and exitBtn is
                // disabled below, so an operator has no menu path out of the program.
                ControlBox = false;
                MaximizeBox = false;
                exitBtn.Enabled = false;
                aboutBtn.Enabled = false;
                configBtnEx.Enabled = false;
                RibbonPrincipal.ShowQuickItemsDropDownButton = false;
                // An operator with no open window starts on the online chart.
                if (MdiChildren.Length < 1)
                    MostrarGraficoOnLine(null,null);
                // Each main tab's panel is disabled, so the ribbon headers stay visible but none
                // of their buttons respond.
                foreach (ToolStripTabItem tab in RibbonPrincipal.Header.MainItems)
                {
                    tab.Panel.Enabled = false;
                }
            }
            else
            {
                SplashForm.nivelUsuario = true;
                MostrarRibbon();
                ControlBox = true;
                MaximizeBox = true;
                exitBtn.Enabled = true;
                aboutBtn.Enabled = true;
                configBtnEx.Enabled = true;
                RibbonPrincipal.ShowQuickItemsDropDownButton = true;
                // Every tab panel is re-enabled, which undoes an earlier operator lockdown when a
                // different user logs in.
                foreach (ToolStripTabItem tab in RibbonPrincipal.Header.MainItems)
                {
                    tab.Panel.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Método que mostra uma notificação simples no tray
        /// </summary>
        /// <param name="msg">mensagem a ser mostrada no tray</param>
        public void MostrarMensagemTray(string msg)
        {

            // The 5000 ms value is only a hint to Windows. The balloon always uses the Info title
            // and icon.
            iconeDeNotificacao.ShowBalloonTip(5000, @"Info", msg, ToolTipIcon.Info);
        }
        /// <summary>
        /// Método que olha o click do botão menu do ribbon 
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void RibbonPrincipal_MenuButtonClick(object sender, EventArgs e)
        {
            // A right click on the menu button is passed on as a left-button mouse click on the
            // form.
            if (Control.MouseButtons == MouseButtons.Right)
            {
                // The synthetic event has a click count of 0 and a wheel delta of X minus Y. For
                // example, a cursor at (300, 100) gives a delta of 200.
                MouseEventArgs mouseArgs = new MouseEventArgs(MouseButtons.Left, 0,
                    MousePosition.X, MousePosition.Y, (MousePosition.X - MousePosition.Y));
                // OnMouseClick raises this form's MouseClick event, so any handler attached to it
                // sees the right click as a left one.
                OnMouseClick(mouseArgs);
            }
        }
        /// <summary>
        /// Método que ocorre quando o usuario clica no botão de bloquear o sistema
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        void BloquearSistema(object sender, EventArgs e)
        {
            // Both the status-strip lock button and the menu's Bloquear item run this handler.
            LockScreenForm system = new LockScreenForm();
            // The taskbar is hidden before the modal lock screen opens.
            WindowsUtils.Hide();
            // ShowDialog blocks here until the lock screen closes.
            system.ShowDialog();
        }
        #endregion

        /// <summary>
        /// Evento que ocorre quando o form é redmensionado em tela cheia
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Principal_Resize(object sender, EventArgs e)
        {
            // Keeps the ribbon as wide as the form after each resize.
            RibbonPrincipal.Width = Width;
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Every key goes on to the base handling unchanged, so this override intercepts no
            // shortcut.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #region Botoes
        /// <summary>
        /// Método que salva a configuração de porta serial
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void saveConfBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // com receives the port number and p receives the instrument address. TryParse
                // leaves either one at 0 when its text is not a number.
                int com;
                int p;
                // Substring(3) is skipped entirely when the list is empty, which avoids slicing
                // the "NaN" placeholder.
                if (comPortsCombo.Items.Count > 0)
                {
                    // Takes the number after the "COM" prefix of the port name, so "COM3" gives 3.
                    // If no port is listed, com stays 0.
                    int.TryParse(comPortsCombo.Text.Substring(3), out com);
                }
                else 
                {
                    com = 0;
                }
                // endTxt accepts at most two characters, so the address ranges from 0 to 99. An
                // empty or non-numeric entry is stored as 0.
                int.TryParse(endTxt.Text, out p);
                // The port is saved zero-based, so COM3 is stored as "2". Every reader adds 1
                // back, as the label below and LerConfiguracoes do. With no port listed the stored
                // value is "-1".
                Settings.Default.com = Convert.ToString(com - 1);
                // The address is stored as the parsed number, so "07" is saved as "7".
                Settings.Default.ender = p.ToString();
                // Timeout and character interval are always reset to 300 and 100 on apply. The
                // panel has no fields for them.
                Settings.Default.timeout = Convert.ToString(300);
                Settings.Default.charinterval = Convert.ToString(100);
                // One Save persists all four values together, after each has been assigned.
                Settings.Default.Save();
                // Adding 1 back shows the name the user picked, for example a stored "2" is shown
                // as COM3.
                portaLbl.Text = string.Format(@"Porta: COM{0} Endereço: {1}", Convert.ToInt32(Settings.Default.com) + 1, Settings.Default.ender);
            }
            catch (ArgumentOutOfRangeException)
            {
                // Substring(3) throws when the port text has fewer than three characters, for
                // example an empty selection, and that exception lands here.
                Mensageiro.ShowError(@"Certifique-se de selecionar uma porta COM.");
            }
            catch (Exception)
            {
                Mensageiro.ShowError(@"Ocorreu um erro.");
            }
        }
        /// <summary>
        /// Método que salva as configurações TCPIP
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void tcpIpApplyBtn_Click(object sender, EventArgs e)
        {
            // The IP and timeout text are stored exactly as typed, with no parsing or range check.
            // The text boxes only limit their length to 16 and 4 characters.
            Settings.Default.ip = ipTxt.Text;
            Settings.Default.timeout_tcp = timeoutTcpTxt.Text;
            Settings.Default.Save();
        }
        /// <summary>
        /// Método que muda o modo de comunicação para TCP/IP
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void modoTcpBtn_Click(object sender, EventArgs e)
        {
            // Only the mode flag and panel visibility change here. The TCP address and timeout are
            // saved separately by tcpIpApplyBtn_Click.
            Settings.Default.modo_com = "tcp";
            Settings.Default.Save();
            // comunicToolStrip runs LerConfiguracoes on VisibleChanged, so toggling it can reload
            // both panels from the saved settings and discard unsaved edits.
            comunicToolStrip.Visible = false;
            tcpIpConfigStrip.Visible = true;
            // The two mode buttons are kept mutually exclusive by hand, because they are plain
            // buttons rather than a radio group.
            modoTcpBtn.Checked = true;
            modoRsBtn.Checked = false;
        }
        /// <summary>
        /// Método que modifica o modo de comunicação para serial
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void modoRsBtn_Click(object sender, EventArgs e)
        {
            // "rs" is one of the two values tested in LerConfiguracoes. Any value other than "tcp"
            // selects serial there.
            Settings.Default.modo_com = "rs";
            Settings.Default.Save();
            // Showing the serial strip can raise VisibleChanged and reload its fields from
            // settings through LerConfiguracoes.
            comunicToolStrip.Visible = true;
            tcpIpConfigStrip.Visible = false;
            modoTcpBtn.Checked = false;
            modoRsBtn.Checked = true;
        }
        /// <summary>
        /// Método que sobe o form de cadastro de usuario
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void addUserBtn_Click(object sender, EventArgs e)
        {
            // The new-user form is modal, while the user list below opens as an MDI child.
            CadUsuarioForm newUser = new CadUsuarioForm();
            newUser.ShowDialog();
        }
        /// <summary>
        /// Método que sobe o form de edição de usuários
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void editUserBtn_Click(object sender, EventArgs e)
        {
            // No title check is made here, so each click opens another user list window.
            ShowUsersForm f = new ShowUsersForm();
            f.MdiParent = this;
            f.Show();
        }
        /// <summary>
        /// Método que popula a combobox de modelos cadastrados
        /// </summary>
        public void PopulateComboDeModelos()
        {
            // The combo is rebuilt from the database on every call, so models added elsewhere show
            // up when this method is called again.
            ModeloDal dal = new ModeloDal();
            List<Modelo> a = dal.ObterModelosCadastrados();
            // Clearing before adding keeps repeated calls from listing each model twice.
            if (modeloCombo.Items.Count > 0)
                modeloCombo.Items.Clear();
            foreach (Modelo item in a)
            {
                modeloCombo.Items.Add(item.Model);
            }
            // Sorting is applied after the items are added, so the whole list ends up ordered, and
            // index 0 below is the first name in sort order.
            modeloCombo.Sorted = true;
            try
            {
                // Restores the saved model. If that fails, the first model in sorted order is
                // selected and saved as current.
                modeloCombo.Text = Settings.Default.modelo_atual;
            }
            catch
            {
                // With no models registered, SelectedIndex = 0 throws inside this catch and the
                // exception leaves the method.
                modeloCombo.SelectedIndex = 0;
                Settings.Default.modelo_atual = modeloCombo.Text;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// Método que salva a configuração do modelo
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void SalvarConfiguracaoDoModelo(object sender, EventArgs e)
        {
            // The model is saved only when Aplicar is clicked. Changing the combo selection alone
            // does not change modelo_atual.
            Settings.Default.modelo_atual = modeloCombo.Text;
            Settings.Default.Save();
        }
        
        /// <summary>
        /// Método que faz o backup do banco de dados do VR2000
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void dbBackupBtn_Click(object sender, EventArgs e)
        {
            if (Mensageiro.Question("Efetuar backup do banco de dados principal?") == DialogResult.Yes)
            {
                // The dialog suggests a .pbk name, but Compactador writes to whatever path the
                // user confirms.
                SaveFileDialog sfb = new SaveFileDialog();
                sfb.Filter = @"Backup file | *.pbk";
                if (sfb.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Any stale temp copy is removed first, because File.Copy without
                        // overwrite throws when the target exists. Deleting a missing file does
                        // not throw.
                        File.Delete(Application.StartupPath + @"\temp\VR2000.sdf");
                        // The database is compressed from a copy in temp, never from the live file
                        // under db. The temp folder is created in LoadDoForm.
                        File.Copy(Application.StartupPath + @"\db\VR2000.sdf",
                                  Application.StartupPath + @"\temp\VR2000.sdf");
                        // The temp copy is the source and the user's chosen path is the target.
                        Compactador.CompressToFile(Application.StartupPath + @"\temp\VR2000.sdf", sfb.FileName);
                        // The temp copy is removed only when compression succeeds. On failure it
                        // stays until the next backup deletes it.
                        File.Delete(Application.StartupPath + @"\temp\VR2000.sdf");
                        // This is reached only when the copy and the compression both succeed. Any
                        // failure above goes to the generic error message.
                        Mensageiro.Show(@"Backup realizado.");
                    }
                    catch
                    {
                        Mensageiro.ShowError(@"Não foi possível completar a operação.");
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Método que salva o tipo de dado de leitura e calculo de registros
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void SaveIntType(object sender, EventArgs e)
        {
            // A click with neither radio checked stores "99", and MarcarTipoDeDados then leaves
            // the designer default on the next load.
            Settings.Default.tipo_dado = ObterTipoDeDado();
            Settings.Default.Save();
        }
        /// <summary>
        /// Método que devolve o tipo de dado selecionado
        /// </summary>
        /// <returns>tipo de dado de leitura e calculo</returns>
        private string ObterTipoDeDado()
        {
            // "0" means signed 16-bit and "1" unsigned 16-bit. "99" is stored when neither radio
            // is checked.
            if (int16Radio.Checked) 
                return "0";
            // The checks run in order, so the signed choice wins if both radios are somehow
            // checked.
            if (uint16Radio.Checked) 
                return "1";
            return "99";
        }
        /// <summary>
        /// Método que marca a radiobox do tipo de dado escolhido
        /// </summary>
        private void MarcarTipoDeDados()
        {
            // Any other stored value leaves the designer default, which has unsigned checked.
            if (Settings.Default.tipo_dado == "0") 
                int16Radio.Checked = true;
            // Both checks are independent ifs, so a value of "1" sets unsigned even though it is
            // already the designer default.
            if (Settings.Default.tipo_dado == "1") 
                uint16Radio.Checked = true;
        }
        /// <summary>
        /// Método que preenche o combobox de portas COM
        /// </summary>
        private void PreencherComboPortasCOM()
        {
            // GetPortNames returns only the names present at the time of the call, and this list
            // is not refreshed while the form stays open.
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            foreach (string port in ports)
            {
                comPortsCombo.Items.Add(port);
            }
            // With no serial ports, the combo shows "NaN" and has no items. saveConfBtn_Click then
            // stores port 0.
            if (comPortsCombo.Items.Count==0)
            {
                comPortsCombo.Text = @"NaN";
            }
            // Sorting is text-based, so "COM10" sorts before "COM2".
            comPortsCombo.Sorted = true;
        }
        /// <summary>
        /// Lê as configurações da porta COM do VR2000
        /// </summary>
        private void LerConfiguracoes()
        {
            try
            {
                // Rebuilds the port name from the zero-based setting, so a stored "2" selects
                // COM3.
                comPortsCombo.Text = @"COM" + (Convert.ToInt32(Settings.Default.com) + 1);
                // A non-numeric stored address throws FormatException here. The catch below then
                // shows the not-found message, and the fields already set keep their new values.
                endTxt.Text = Convert.ToInt32(Settings.Default.ender).ToString();
                // IP and timeout are copied back as plain strings, the same form in which
                // tcpIpApplyBtn_Click saved them.
                ipTxt.Text = Settings.Default.ip;
                timeoutTcpTxt.Text = Settings.Default.timeout_tcp;
                // Only the exact string "tcp" selects TCP. An empty or unknown mode falls back to
                // serial.
                if (Settings.Default.modo_com == "tcp")
                {
                    modoTcpBtn.Checked = true;
                    // This hides the strip whose VisibleChanged handler is running this method.
                    comunicToolStrip.Visible = false;
                }
                else
                {
                    // The serial branch only hides the TCP strip and checks the serial button. It
                    // does not uncheck the TCP button.
                    tcpIpConfigStrip.Visible = false;
                    modoRsBtn.Checked = true;
                }
            }
            catch
            {
                // The message appears each time the strip's visibility changes while the settings
                // are unreadable.
                Mensageiro.ShowError(@"Não foram encontradas as configurações");
            }
        }
        /// <summary>
        /// Método qual lê as configurações quando o strip de configurações fica visível
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void comunicToolStrip_VisibleChanged(object sender, EventArgs e)
        {
            // Reloads the serial, TCP and mode settings each time the serial strip is shown or
            // hidden, including when the mode buttons toggle it.
            LerConfiguracoes();
        }
        #region USER MANAGER
        /// <summary>
        /// Same signature as EventHandler, so any method that takes (object, EventArgs) can
        /// subscribe.
        /// </summary>
        public delegate void UserChangesHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised through OnUserChanges after logoffBtn_Click has shown the login dialog and
        /// updated the user label.
        /// </summary>
        public event UserChangesHandler UserChanged;
        /// <summary>
        /// Evento que ocorre quando o usuario faz login/logoff.
        /// </summary>
        private void OnUserChanges()
        {
            // The null check skips raising the event when there are no subscribers.
            if (UserChanged != null)
                UserChanged(this, new EventArgs());
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            // components owns the notify icon and the tooltip, so disposing it also removes the
            // tray icon.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #region Designer
        /// <summary>
        /// Variável usada para atualizar as janelas.
        /// </summary>
        private System.Windows.Forms.Timer atualizadorJanelas = new System.Windows.Forms.Timer();
        /// <summary>
        /// Lock timer used by LiberarTrava. After that handler runs the field is null, and a new
        /// timer must be assigned before it can be stopped again.
        /// </summary>
        private System.Windows.Forms.Timer ttl;
        /// <summary>
        /// Model record loaded by ObterDadosDoModelo. Its Registros and Coils counts size the read
        /// buffers.
        /// </summary>
        private Modelo _md;
        /// <summary>
        /// Registers of the current model. The register log looks up each buffer index here by
        /// address.
        /// </summary>
        private List<Registro> rg;
        /// <summary>
        /// Coils of the current model, used the same way as rg for the coil log.
        /// </summary>
        private List<Coil> coio;
        /// <summary>
        /// Event lock flag that LiberarTrava sets back to false.
        /// </summary>
        private bool trava;
        /// <summary>
        /// Set only by the demo constructor. The default constructor leaves it false.
        /// </summary>
        private bool modoDemo;

        private ToolStripTabItem geralTab;
        private ToolStripTabItem comunicTab;
        private ToolStripEx comunicacaoStrip;
        private ToolStripButton registrosBtn;
        private ToolStripButton coilsBtn;
        private ToolStripTabItem configTab;
        private ToolStripButton configBtnEx;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripEx graficosStrip;
        private ToolStripButton tendenciaOnLineBtn;
        private ToolStripEx lerConfiguracoesToolStrip;
        private ToolStripButton configReadBtn;
        private ToolStripButton configRapidaBtn;
        private ToolStripButton onlineChartBtn;
        private ToolStripEx comunicToolStrip;
        private System.ComponentModel.IContainer components;
        private ToolStripPanelItem comunicacaoToolStrip;
        private ToolStripLabel portaCOMLabel;
        /// <summary>
        /// Holds the port names from PreencherComboPortasCOM. Its text is parsed in
        /// saveConfBtn_Click and rebuilt in LerConfiguracoes.
        /// </summary>
        private ToolStripComboBoxEx comPortsCombo;
        private ToolStripEx modelosToolStrip;
        private ToolStripButton modeloBtn;
        private ToolStripLabel endLabel;
        private ToolStripButton saveConfBtn;
        private ToolStripTextBox endTxt;
        private MiniToolBar saveGrafConfMiniToolbar;
        private ToolStripButton saveGrafConfBtn;
        private ToolStripButton openGrafConfBtn;
        private NotifyIcon iconeDeNotificacao;
        private BackgroundWorker backgroundWorker1;
        private ToolStripEx loggerToolStrip;
        private ToolStripButton aquisicoesConfBtn;
        private ToolStripEx helpStrip;
        private ToolStripButton helpBtn;
        private ToolStripButton aboutBtn;
        private ToolTip principalToolTip;
        private MiniToolBar coresToolBar;
        private ToolStripButton corGraficoBtn;
        private ToolStripButton corFundoGraficoBtn;
        private ToolStripButton corFonte;
        private ToolStripEx tcpIpConfigStrip;
        private ToolStripPanelItem tcpIpPanel;
        private ToolStripLabel ipLabel;
        private ToolStripTextBox ipTxt;
        private ToolStripLabel timeoutTcpLabel;
        private ToolStripTextBox timeoutTcpTxt;
        private ToolStripButton tcpIpApplyBtn;
        private ToolStripEx modoDeOperacaoComunicacaoToolStrip;
        private ToolStripButton modoTcpBtn;
        private ToolStripButton modoRsBtn;
        private ToolStripButton exitBtn;
        private ToolStripButton systemConsoleBtn;
        private ToolStripButton gerenciaAqBtn;
        private ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Public so code outside the form can read or change the communication status label
        /// directly.
        /// </summary>
        public ToolStripLabel readLabel;
        private ToolStripLabel lastFailLabel;
        private MiniToolBar advMiniToolbar;
        private ToolStripButton enableDbBtn;
        /// <summary>
        /// A button used purely as a blinking indicator. MostrarEscritaDBLabel flips its visibility
        /// on each write.
        /// </summary>
        private ToolStripButton dbSaveLabel;
        private ToolStripEx usuariosToolStrip;
        private ToolStripButton addUserBtn;
        private ToolStripButton editUserBtn;
        private MyToolStripEx statusStripPrincipal;
        private ToolStripButton bargraphsBtn;
        private ToolStripButton lockSystemBtn;
        private ToolStripButton logoffBtn;
        /// <summary>
        /// Public read indicator. MostrarOKLabel flips it on each successful read and the error
        /// methods hide it.
        /// </summary>
        public ToolStripButton leuLabel;
        private ToolStripEx modeloInstConfToolstrip;
        private ToolStripComboBox modeloCombo;
        private ToolStripButton modeloAplicarBtn;
        private ToolStripLabel userLabel;
        private ToolStripLabel modeloSetadoLabel;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripLabel alarmLabel;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripEx testeComToolStrip;
        private ToolStripPanelItem testeComPanel;
        private ToolStripLabel enderecoLabel;
        private ToolStripTextBox endRegTxt;
        private ToolStripButton lerRegistroBtn;
        private ToolStripButton lerCoilBtn;
        private ToolStripLabel testecomInfoLabel;
        private ToolStripTabItem janelasTab;
        private ToolStripEx janelasAbertasToolStrip;
        private ToolStripGallery janelasGallery;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripEx eventosToolStrip;
        private ToolStripButton eventViewBtn;
        private ToolStripButton licBtn;
        private ToolStripEx backupToolStrip;
        private ToolStripButton dbBackupBtn;
        private ToolStripEx dataTypeToolstrip;
        private ToolStripPanelItem dataTypesPanel;
        /// <summary>
        /// Designer default is unchecked. MarcarTipoDeDados checks it when the stored type is "0".
        /// </summary>
        private ToolStripRadioButton int16Radio;
        private ToolStripRadioButton uint16Radio;
        private ToolStripButton bloquearButton2;
        private ToolStripLabel portaLbl;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton applyInt;
        /// <summary>
        /// The ribbon that hosts all four tabs. LoadState restores its layout and Principal_Resize
        /// keeps it as wide as the form.
        /// </summary>
        private RibbonControlAdv RibbonPrincipal;
        /// <summary>
        /// Builds the ribbon tabs, the office menu, the status strip and the tray icon, and wires
        /// every click, closing, load, activation and resize handler. It sets the limits the
        /// handlers rely on: endTxt holds two characters, endRegTxt three, ipTxt sixteen and
        /// timeoutTcpTxt four, with unsigned 16-bit checked by default.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Principal));
            this.RibbonPrincipal = new Syncfusion.Windows.Forms.Tools.RibbonControlAdv();
            this.geralTab = new Syncfusion.Windows.Forms.Tools.ToolStripTabItem();
            this.lerConfiguracoesToolStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.configReadBtn = new System.Windows.Forms.ToolStripButton();
            this.configRapidaBtn = new System.Windows.Forms.ToolStripButton();
            this.graficosStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tendenciaOnLineBtn = new System.Windows.Forms.ToolStripButton();
            this.onlineChartBtn = new System.Windows.Forms.ToolStripButton();
            this.bargraphsBtn = new System.Windows.Forms.ToolStripButton();
            this.eventosToolStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.eventViewBtn = new System.Windows.Forms.ToolStripButton();
            this.modelosToolStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.modeloBtn = new System.Windows.Forms.ToolStripButton();
            this.loggerToolStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.aquisicoesConfBtn = new System.Windows.Forms.ToolStripButton();
            this.gerenciaAqBtn = new System.Windows.Forms.ToolStripButton();
            this.helpStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.helpBtn = new System.Windows.Forms.ToolStripButton();
            this.comunicTab = new Syncfusion.Windows.Forms.Tools.ToolStripTabItem();
            this.comunicacaoStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.registrosBtn = new System.Windows.Forms.ToolStripButton();
            this.coilsBtn = new System.Windows.Forms.ToolStripButton();
            this.testeComToolStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.testeComPanel = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.enderecoLabel = new System.Windows.Forms.ToolStripLabel();
            this.endRegTxt = new System.Windows.Forms.ToolStripTextBox();
            this.testecomInfoLabel = new System.Windows.Forms.ToolStripLabel();
            this.lerRegistroBtn = new System.Windows.Forms.ToolStripButton();
            this.lerCoilBtn = new System.Windows.Forms.ToolStripButton();
            this.configTab = new Syncfusion.Windows.Forms.Tools.ToolStripTabItem();
            this.comunicToolStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.comunicacaoToolStrip = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.portaCOMLabel = new System.Windows.Forms.ToolStripLabel();
            this.comPortsCombo = new Syncfusion.Windows.Forms.Tools.ToolStripComboBoxEx();
            this.endLabel = new System.Windows.Forms.ToolStripLabel();
            this.endTxt = new System.Windows.Forms.ToolStripTextBox();
            this.saveConfBtn = new System.Windows.Forms.ToolStripButton();
            this.tcpIpConfigStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tcpIpPanel = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.ipLabel = new System.Windows.Forms.ToolStripLabel();
            this.ipTxt = new System.Windows.Forms.ToolStripTextBox();
            this.timeoutTcpLabel = new System.Windows.Forms.ToolStripLabel();
            this.timeoutTcpTxt = new System.Windows.Forms.ToolStripTextBox();
            this.tcpIpApplyBtn = new System.Windows.Forms.ToolStripButton();
            this.modoDeOperacaoComunicacaoToolStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.modoTcpBtn = new System.Windows.Forms.ToolStripButton();
            this.modoRsBtn = new System.Windows.Forms.ToolStripButton();
            this.usuariosToolStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.addUserBtn = new System.Windows.Forms.ToolStripButton();
            this.editUserBtn = new System.Windows.Forms.ToolStripButton();
            this.modeloInstConfToolstrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.modeloCombo = new System.Windows.Forms.ToolStripComboBox();
            this.modeloAplicarBtn = new System.Windows.Forms.ToolStripButton();
            this.backupToolStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.dbBackupBtn = new System.Windows.Forms.ToolStripButton();
            this.dataTypeToolstrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.dataTypesPanel = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.int16Radio = new Syncfusion.Windows.Forms.Tools.ToolStripRadioButton();
            this.uint16Radio = new Syncfusion.Windows.Forms.Tools.ToolStripRadioButton();
            this.applyInt = new System.Windows.Forms.ToolStripButton();
            this.janelasTab = new Syncfusion.Windows.Forms.Tools.ToolStripTabItem();
            this.janelasAbertasToolStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.janelasGallery = new Syncfusion.Windows.Forms.Tools.ToolStripGallery();
            this.systemConsoleBtn = new System.Windows.Forms.ToolStripButton();
            this.licBtn = new System.Windows.Forms.ToolStripButton();
            this.configBtnEx = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutBtn = new System.Windows.Forms.ToolStripButton();
            this.exitBtn = new System.Windows.Forms.ToolStripButton();
            this.logoffBtn = new System.Windows.Forms.ToolStripButton();
            this.bloquearButton2 = new System.Windows.Forms.ToolStripButton();
            this.iconeDeNotificacao = new System.Windows.Forms.NotifyIcon(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.saveGrafConfMiniToolbar = new Syncfusion.Windows.Forms.Tools.MiniToolBar();
            this.saveGrafConfBtn = new System.Windows.Forms.ToolStripButton();
            this.openGrafConfBtn = new System.Windows.Forms.ToolStripButton();
            this.principalToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.coresToolBar = new Syncfusion.Windows.Forms.Tools.MiniToolBar();
            this.corGraficoBtn = new System.Windows.Forms.ToolStripButton();
            this.corFundoGraficoBtn = new System.Windows.Forms.ToolStripButton();
            this.corFonte = new System.Windows.Forms.ToolStripButton();
            this.advMiniToolbar = new Syncfusion.Windows.Forms.Tools.MiniToolBar();
            this.enableDbBtn = new System.Windows.Forms.ToolStripButton();
            this.statusStripPrincipal = new ConfiguradorLinha2000.MyToolStripEx();
            this.lockSystemBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.userLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.portaLbl = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.modeloSetadoLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.alarmLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.readLabel = new System.Windows.Forms.ToolStripLabel();
            this.lastFailLabel = new System.Windows.Forms.ToolStripLabel();
            this.dbSaveLabel = new System.Windows.Forms.ToolStripButton();
            this.leuLabel = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonPrincipal)).BeginInit();
            this.RibbonPrincipal.SuspendLayout();
            this.geralTab.Panel.SuspendLayout();
            this.lerConfiguracoesToolStrip.SuspendLayout();
            this.graficosStrip.SuspendLayout();
            this.eventosToolStrip.SuspendLayout();
            this.modelosToolStrip.SuspendLayout();
            this.loggerToolStrip.SuspendLayout();
            this.helpStrip.SuspendLayout();
            this.comunicTab.Panel.SuspendLayout();
            this.comunicacaoStrip.SuspendLayout();
            this.testeComToolStrip.SuspendLayout();
            this.configTab.Panel.SuspendLayout();
            this.comunicToolStrip.SuspendLayout();
            this.tcpIpConfigStrip.SuspendLayout();
            this.modoDeOperacaoComunicacaoToolStrip.SuspendLayout();
            this.usuariosToolStrip.SuspendLayout();
            this.modeloInstConfToolstrip.SuspendLayout();
            this.backupToolStrip.SuspendLayout();
            this.dataTypeToolstrip.SuspendLayout();
            this.janelasTab.Panel.SuspendLayout();
            this.janelasAbertasToolStrip.SuspendLayout();
            this.saveGrafConfMiniToolbar.SuspendLayout();
            this.coresToolBar.SuspendLayout();
            this.advMiniToolbar.SuspendLayout();
            this.statusStripPrincipal.SuspendLayout();
            this.SuspendLayout();
            // 
            // RibbonPrincipal
            // 
            this.RibbonPrincipal.AutoSize = true;
            this.RibbonPrincipal.CaptionFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RibbonPrincipal.ForeColor = System.Drawing.Color.Black;
            // 
            // 
            // 
            this.RibbonPrincipal.Header.AddMainItem(this.geralTab);
            this.RibbonPrincipal.Header.AddMainItem(this.comunicTab);
            this.RibbonPrincipal.Header.AddMainItem(this.configTab);
            this.RibbonPrincipal.Header.AddMainItem(this.janelasTab);
            this.RibbonPrincipal.Location = new System.Drawing.Point(1, 0);
            this.RibbonPrincipal.Name = "RibbonPrincipal";
            this.RibbonPrincipal.OfficeColorScheme = Syncfusion.Windows.Forms.Tools.ToolStripEx.ColorScheme.Managed;
            // 
            // 
            // 
            this.RibbonPrincipal.OfficeMenu.AuxPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.systemConsoleBtn,
            this.licBtn});
            this.RibbonPrincipal.OfficeMenu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RibbonPrincipal.OfficeMenu.BackgroundImage")));
            this.RibbonPrincipal.OfficeMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.RibbonPrincipal.OfficeMenu.MainPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configBtnEx,
            this.toolStripSeparator4,
            this.aboutBtn});
            this.RibbonPrincipal.OfficeMenu.Name = "OfficeMenu";
            this.RibbonPrincipal.OfficeMenu.ShowItemToolTips = true;
            this.RibbonPrincipal.OfficeMenu.Size = new System.Drawing.Size(293, 95);
            this.RibbonPrincipal.OfficeMenu.SystemPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitBtn,
            this.logoffBtn,
            this.bloquearButton2});
            this.RibbonPrincipal.ShowLauncher = false;
            this.RibbonPrincipal.Size = new System.Drawing.Size(1278, 160);
            // 
            // 
            // 
            this.RibbonPrincipal.SystemText.QuickAccessAddItemText = "&Adicionar";
            this.RibbonPrincipal.SystemText.QuickAccessCustomizeCaptionText = "Personalizar";
            this.RibbonPrincipal.SystemText.QuickAccessCustomizeMenuText = "&Personalizar barra de acesso rápido...";
            this.RibbonPrincipal.SystemText.QuickAccessDialogAddText = "&Adicionar>>";
            this.RibbonPrincipal.SystemText.QuickAccessDialogCancelText = "Cancelar";
            this.RibbonPrincipal.SystemText.QuickAccessDialogCommandsText = "&Escolher comandos de:";
            this.RibbonPrincipal.SystemText.QuickAccessDialogDropDownName = "Iniciar";
            this.RibbonPrincipal.SystemText.QuickAccessDialogRemoveText = "<<&Remover";
            this.RibbonPrincipal.SystemText.QuickAccessDialogResetText = "Reiniciar";
            this.RibbonPrincipal.SystemText.QuickAccessMinimizeRibbon = "Ocultar barra de ferramentas...";
            this.RibbonPrincipal.SystemText.QuickAccessPlaceAboveText = "&Barra de acesso rápido acima";
            this.RibbonPrincipal.SystemText.QuickAccessPlaceBelowText = "&Barra de acesso rápido abaixo...";
            this.RibbonPrincipal.SystemText.QuickAccessRemoveItemText = "&Remover da barra de acesso rápido";
            this.RibbonPrincipal.TabIndex = 8;
            this.RibbonPrincipal.Text = "ribbonControlAdv1";
            this.RibbonPrincipal.TitleAlignment = Syncfusion.Windows.Forms.Tools.TextAlignment.Center;
            this.RibbonPrincipal.TitleFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // geralTab
            // 
            // 
            // 
            // 
            this.geralTab.Name = "geralTab";
            this.geralTab.Panel.Controls.Add(this.lerConfiguracoesToolStrip);
            this.geralTab.Panel.Controls.Add(this.graficosStrip);
            this.geralTab.Panel.Controls.Add(this.eventosToolStrip);
            this.geralTab.Panel.Controls.Add(this.modelosToolStrip);
            this.geralTab.Panel.Controls.Add(this.loggerToolStrip);
            this.geralTab.Panel.Controls.Add(this.helpStrip);
            this.geralTab.Panel.Name = "ribbonPanel1";
            this.geralTab.Panel.ScrollPosition = 0;
            this.geralTab.Panel.TabIndex = 2;
            this.geralTab.Panel.Text = "Geral";
            this.geralTab.Position = 0;
            this.geralTab.Size = new System.Drawing.Size(38, 19);
            this.geralTab.Text = "Geral";
            // 
            // lerConfiguracoesToolStrip
            // 
            this.lerConfiguracoesToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.lerConfiguracoesToolStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lerConfiguracoesToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.lerConfiguracoesToolStrip.Image = null;
            this.lerConfiguracoesToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configReadBtn,
            this.configRapidaBtn});
            this.lerConfiguracoesToolStrip.Location = new System.Drawing.Point(0, 1);
            this.lerConfiguracoesToolStrip.Name = "lerConfiguracoesToolStrip";
            this.lerConfiguracoesToolStrip.ShowItemToolTips = true;
            this.lerConfiguracoesToolStrip.Size = new System.Drawing.Size(231, 98);
            this.lerConfiguracoesToolStrip.TabIndex = 3;
            this.lerConfiguracoesToolStrip.Text = "Configurador";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.lerConfiguracoesToolStrip, false);
            // 
            // configReadBtn
            // 
            this.configReadBtn.AutoToolTip = false;
            this.RibbonPrincipal.SetDescription(this.configReadBtn, "Ler Configuração");
            this.configReadBtn.Image = ((System.Drawing.Image)(resources.GetObject("configReadBtn.Image")));
            this.configReadBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.configReadBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.configReadBtn.Name = "configReadBtn";
            this.configReadBtn.Size = new System.Drawing.Size(102, 77);
            this.configReadBtn.Text = "Ler Configuração";
            this.configReadBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.configReadBtn.ToolTipText = "Inicializar Configurador da Linha-2000.\r\nUtilize para criar, modificar e salvar c" +
                "onfigurações on-line.";
            this.configReadBtn.Click += new System.EventHandler(this.configReadBtn_Click);
            // 
            // configRapidaBtn
            // 
            this.configRapidaBtn.AutoToolTip = false;
            this.configRapidaBtn.Image = ((System.Drawing.Image)(resources.GetObject("configRapidaBtn.Image")));
            this.configRapidaBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.configRapidaBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.configRapidaBtn.Name = "configRapidaBtn";
            this.configRapidaBtn.Size = new System.Drawing.Size(122, 77);
            this.configRapidaBtn.Text = "Configuração Rápida";
            this.configRapidaBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.configRapidaBtn.ToolTipText = "Inicializar Configuração Rápida.\r\nUtilize para gerenciar, carregar e comparar co" +
                "nfigurações. ";
            this.configRapidaBtn.Click += new System.EventHandler(this.configRapidaBtn_Click);
            // 
            // graficosStrip
            // 
            this.graficosStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.graficosStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.graficosStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.graficosStrip.Image = null;
            this.graficosStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tendenciaOnLineBtn,
            this.onlineChartBtn,
            this.bargraphsBtn});
            this.graficosStrip.Location = new System.Drawing.Point(233, 1);
            this.graficosStrip.Name = "graficosStrip";
            this.graficosStrip.ShowItemToolTips = true;
            this.graficosStrip.Size = new System.Drawing.Size(297, 98);
            this.graficosStrip.TabIndex = 2;
            this.graficosStrip.Text = "Gráficos";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.graficosStrip, false);
            // 
            // tendenciaOnLineBtn
            // 
            this.tendenciaOnLineBtn.Image = ((System.Drawing.Image)(resources.GetObject("tendenciaOnLineBtn.Image")));
            this.tendenciaOnLineBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tendenciaOnLineBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tendenciaOnLineBtn.Name = "tendenciaOnLineBtn";
            this.tendenciaOnLineBtn.Size = new System.Drawing.Size(109, 77);
            this.tendenciaOnLineBtn.Text = "Tendência On-line";
            this.tendenciaOnLineBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tendenciaOnLineBtn.ToolTipText = "Inicializar Gráfico de Tendência On-line";
            this.tendenciaOnLineBtn.Click += new System.EventHandler(this.MostrarGraficoOnLine);
            // 
            // onlineChartBtn
            // 
            this.onlineChartBtn.Image = ((System.Drawing.Image)(resources.GetObject("onlineChartBtn.Image")));
            this.onlineChartBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.onlineChartBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.onlineChartBtn.Name = "onlineChartBtn";
            this.onlineChartBtn.Size = new System.Drawing.Size(116, 77);
            this.onlineChartBtn.Text = "Tendência Histórica";
            this.onlineChartBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.onlineChartBtn.ToolTipText = "Inicializar Tendência Histórica";
            this.onlineChartBtn.Click += new System.EventHandler(this.MostrarGraficoOffLine);
            // 
            // bargraphsBtn
            // 
            this.bargraphsBtn.Image = ((System.Drawing.Image)(resources.GetObject("bargraphsBtn.Image")));
            this.bargraphsBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bargraphsBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bargraphsBtn.Name = "bargraphsBtn";
            this.bargraphsBtn.Size = new System.Drawing.Size(65, 77);
            this.bargraphsBtn.Text = "BarGraphs";
            this.bargraphsBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bargraphsBtn.ToolTipText = "Inicializar BarGraphs";
            this.bargraphsBtn.Click += new System.EventHandler(this.AbrirBargraphs);
            // 
            // eventosToolStrip
            // 
            this.eventosToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.eventosToolStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.eventosToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.eventosToolStrip.Image = null;
            this.eventosToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eventViewBtn});
            this.eventosToolStrip.Location = new System.Drawing.Point(532, 1);
            this.eventosToolStrip.Name = "eventosToolStrip";
            this.eventosToolStrip.ShowItemToolTips = true;
            this.eventosToolStrip.Size = new System.Drawing.Size(80, 98);
            this.eventosToolStrip.TabIndex = 7;
            this.eventosToolStrip.Text = "Eventos";
            // 
            // eventViewBtn
            // 
            this.eventViewBtn.Image = ((System.Drawing.Image)(resources.GetObject("eventViewBtn.Image")));
            this.eventViewBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.eventViewBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.eventViewBtn.Name = "eventViewBtn";
            this.eventViewBtn.Size = new System.Drawing.Size(73, 77);
            this.eventViewBtn.Text = "Anunciador";
            this.eventViewBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.eventViewBtn.ToolTipText = "Iniciar visualizador de eventos.\r\nUtilize para ver, reconhecer e exportar eventos" +
                ".";
            this.eventViewBtn.Click += new System.EventHandler(this.eventViewBtn_Click);
            // 
            // modelosToolStrip
            // 
            this.modelosToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.modelosToolStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.modelosToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.modelosToolStrip.Image = null;
            this.modelosToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modeloBtn});
            this.modelosToolStrip.Location = new System.Drawing.Point(614, 1);
            this.modelosToolStrip.Name = "modelosToolStrip";
            this.modelosToolStrip.ShowItemToolTips = true;
            this.modelosToolStrip.Size = new System.Drawing.Size(64, 98);
            this.modelosToolStrip.TabIndex = 4;
            this.modelosToolStrip.Text = "Cadastros";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.modelosToolStrip, false);
            // 
            // modeloBtn
            // 
            this.modeloBtn.AutoToolTip = false;
            this.RibbonPrincipal.SetDescription(this.modeloBtn, "Modelos");
            this.modeloBtn.Image = ((System.Drawing.Image)(resources.GetObject("modeloBtn.Image")));
            this.modeloBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.modeloBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.modeloBtn.Name = "modeloBtn";
            this.modeloBtn.Size = new System.Drawing.Size(57, 77);
            this.modeloBtn.Text = "Modelos";
            this.modeloBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.modeloBtn.ToolTipText = "Cadastro de Modelos";
            this.modeloBtn.Click += new System.EventHandler(this.modelBtn_Click);
            // 
            // loggerToolStrip
            // 
            this.loggerToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.loggerToolStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.loggerToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.loggerToolStrip.Image = null;
            this.loggerToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aquisicoesConfBtn,
            this.gerenciaAqBtn});
            this.loggerToolStrip.Location = new System.Drawing.Point(680, 1);
            this.loggerToolStrip.Name = "loggerToolStrip";
            this.loggerToolStrip.ShowItemToolTips = true;
            this.loggerToolStrip.Size = new System.Drawing.Size(136, 98);
            this.loggerToolStrip.TabIndex = 5;
            this.loggerToolStrip.Text = "Logger";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.loggerToolStrip, false);
            // 
            // aquisicoesConfBtn
            // 
            this.aquisicoesConfBtn.AutoToolTip = false;
            this.aquisicoesConfBtn.Image = ((System.Drawing.Image)(resources.GetObject("aquisicoesConfBtn.Image")));
            this.aquisicoesConfBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.aquisicoesConfBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.aquisicoesConfBtn.Name = "aquisicoesConfBtn";
            this.aquisicoesConfBtn.Size = new System.Drawing.Size(68, 77);
            this.aquisicoesConfBtn.Text = "Configurar";
            this.aquisicoesConfBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.aquisicoesConfBtn.ToolTipText = "Inicializar configurador do Logger";
            this.aquisicoesConfBtn.Click += new System.EventHandler(this.aquisicoesConfBtn_Click);
            // 
            // gerenciaAqBtn
            // 
            this.gerenciaAqBtn.AutoToolTip = false;
            this.gerenciaAqBtn.Image = ((System.Drawing.Image)(resources.GetObject("gerenciaAqBtn.Image")));
            this.gerenciaAqBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.gerenciaAqBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.gerenciaAqBtn.Name = "gerenciaAqBtn";
            this.gerenciaAqBtn.Size = new System.Drawing.Size(61, 77);
            this.gerenciaAqBtn.Text = "Gerenciar";
            this.gerenciaAqBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.gerenciaAqBtn.ToolTipText = "Gerenciar aquisições do Logger";
            this.gerenciaAqBtn.Click += new System.EventHandler(this.gerenciaAqBtn_Click);
            // 
            // helpStrip
            // 
            this.helpStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.helpStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.helpStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.helpStrip.Image = null;
            this.helpStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpBtn});
            this.helpStrip.Location = new System.Drawing.Point(818, 1);
            this.helpStrip.Name = "helpStrip";
            this.helpStrip.Size = new System.Drawing.Size(112, 98);
            this.helpStrip.TabIndex = 6;
            this.helpStrip.Text = "Ajuda";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.helpStrip, false);
            // 
            // helpBtn
            // 
            this.helpBtn.Image = ((System.Drawing.Image)(resources.GetObject("helpBtn.Image")));
            this.helpBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.helpBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpBtn.Name = "helpBtn";
            this.helpBtn.Size = new System.Drawing.Size(105, 77);
            this.helpBtn.Text = "Tutoriais";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.helpBtn, false);
            this.helpBtn.Click += new System.EventHandler(this.helpBtn_Click);
            // 
            // comunicTab
            // 
            // 
            // 
            // 
            this.comunicTab.Name = "comunicTab";
            this.comunicTab.Panel.Controls.Add(this.comunicacaoStrip);
            this.comunicTab.Panel.Controls.Add(this.testeComToolStrip);
            this.comunicTab.Panel.Name = "ribbonPanel2";
            this.comunicTab.Panel.ScrollPosition = 0;
            this.comunicTab.Panel.TabIndex = 4;
            this.comunicTab.Panel.Text = "Comunicação";
            this.comunicTab.Position = 1;
            this.comunicTab.Size = new System.Drawing.Size(78, 19);
            this.comunicTab.Text = "Comunicação";
            // 
            // comunicacaoStrip
            // 
            this.comunicacaoStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.comunicacaoStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.comunicacaoStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.comunicacaoStrip.Image = null;
            this.comunicacaoStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.registrosBtn,
            this.coilsBtn});
            this.comunicacaoStrip.Location = new System.Drawing.Point(0, 1);
            this.comunicacaoStrip.Name = "comunicacaoStrip";
            this.comunicacaoStrip.ShowItemToolTips = true;
            this.comunicacaoStrip.Size = new System.Drawing.Size(141, 0);
            this.comunicacaoStrip.TabIndex = 0;
            this.comunicacaoStrip.Text = "Leitura";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.comunicacaoStrip, false);
            // 
            // registrosBtn
            // 
            this.registrosBtn.AutoToolTip = false;
            this.registrosBtn.Image = ((System.Drawing.Image)(resources.GetObject("registrosBtn.Image")));
            this.registrosBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.registrosBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.registrosBtn.Name = "registrosBtn";
            this.registrosBtn.Size = new System.Drawing.Size(78, 0);
            this.registrosBtn.Text = "Ler Registros";
            this.registrosBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.registrosBtn.ToolTipText = "Leitor de registros";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.registrosBtn, false);
            this.registrosBtn.Click += new System.EventHandler(this.registrosBtn_Click);
            // 
            // coilsBtn
            // 
            this.coilsBtn.Image = ((System.Drawing.Image)(resources.GetObject("coilsBtn.Image")));
            this.coilsBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.coilsBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.coilsBtn.Name = "coilsBtn";
            this.coilsBtn.Size = new System.Drawing.Size(56, 0);
            this.coilsBtn.Text = "Ler Coils";
            this.coilsBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.coilsBtn.ToolTipText = "Leitor de coils";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.coilsBtn, false);
            this.coilsBtn.Click += new System.EventHandler(this.coilsBtn_Click);
            // 
            // testeComToolStrip
            // 
            this.testeComToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.testeComToolStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.testeComToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.testeComToolStrip.Image = null;
            this.testeComToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testeComPanel,
            this.lerRegistroBtn,
            this.lerCoilBtn});
            this.testeComToolStrip.Location = new System.Drawing.Point(143, 1);
            this.testeComToolStrip.Name = "testeComToolStrip";
            this.testeComToolStrip.Size = new System.Drawing.Size(259, 0);
            this.testeComToolStrip.TabIndex = 1;
            this.testeComToolStrip.Text = "TesteCOM";
            this.principalToolTip.SetToolTip(this.testeComToolStrip, "Utilize estas opções para realizar teste de comunicação.");
            // 
            // testeComPanel
            // 
            this.testeComPanel.CausesValidation = false;
            this.testeComPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.testeComPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enderecoLabel,
            this.endRegTxt,
            this.testecomInfoLabel});
            this.testeComPanel.Name = "testeComPanel";
            this.testeComPanel.Size = new System.Drawing.Size(144, 0);
            this.testeComPanel.Transparent = true;
            // 
            // enderecoLabel
            // 
            this.enderecoLabel.Name = "enderecoLabel";
            this.enderecoLabel.Size = new System.Drawing.Size(56, 15);
            this.enderecoLabel.Text = "Endereço";
            // 
            // endRegTxt
            // 
            this.endRegTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.endRegTxt.Margin = new System.Windows.Forms.Padding(0);
            this.endRegTxt.MaxLength = 3;
            this.endRegTxt.Name = "endRegTxt";
            this.endRegTxt.Size = new System.Drawing.Size(100, 16);
            // 
            // testecomInfoLabel
            // 
            this.testecomInfoLabel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.testecomInfoLabel.Name = "testecomInfoLabel";
            this.testecomInfoLabel.Size = new System.Drawing.Size(140, 39);
            this.testecomInfoLabel.Text = "Digite o endereço e \r\nclique em registro ou coil.\r\n";
            this.testecomInfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lerRegistroBtn
            // 
            this.lerRegistroBtn.Image = ((System.Drawing.Image)(resources.GetObject("lerRegistroBtn.Image")));
            this.lerRegistroBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lerRegistroBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lerRegistroBtn.Name = "lerRegistroBtn";
            this.lerRegistroBtn.Size = new System.Drawing.Size(54, 0);
            this.lerRegistroBtn.Text = "Registro";
            this.lerRegistroBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.lerRegistroBtn.Click += new System.EventHandler(this.lerRegistroBtn_Click);
            // 
            // lerCoilBtn
            // 
            this.lerCoilBtn.Image = ((System.Drawing.Image)(resources.GetObject("lerCoilBtn.Image")));
            this.lerCoilBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lerCoilBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lerCoilBtn.Name = "lerCoilBtn";
            this.lerCoilBtn.Size = new System.Drawing.Size(52, 0);
            this.lerCoilBtn.Text = "Coil";
            this.lerCoilBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.lerCoilBtn.Click += new System.EventHandler(this.lerCoilBtn_Click);
            // 
            // configTab
            // 
            // 
            // 
            // 
            this.configTab.Name = "configTab";
            this.configTab.Panel.Controls.Add(this.comunicToolStrip);
            this.configTab.Panel.Controls.Add(this.tcpIpConfigStrip);
            this.configTab.Panel.Controls.Add(this.modoDeOperacaoComunicacaoToolStrip);
            this.configTab.Panel.Controls.Add(this.usuariosToolStrip);
            this.configTab.Panel.Controls.Add(this.modeloInstConfToolstrip);
            this.configTab.Panel.Controls.Add(this.backupToolStrip);
            this.configTab.Panel.Controls.Add(this.dataTypeToolstrip);
            this.configTab.Panel.Name = "ribbonPanel3";
            this.configTab.Panel.ScrollPosition = 0;
            this.configTab.Panel.TabIndex = 5;
            this.configTab.Panel.Text = "Configurações";
            this.configTab.Position = 2;
            this.configTab.Size = new System.Drawing.Size(81, 19);
            this.configTab.Text = "Configurações";
            // 
            // comunicToolStrip
            // 
            this.comunicToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.comunicToolStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.comunicToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.comunicToolStrip.Image = null;
            this.comunicToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.comunicacaoToolStrip,
            this.saveConfBtn});
            this.comunicToolStrip.Location = new System.Drawing.Point(0, 1);
            this.comunicToolStrip.Name = "comunicToolStrip";
            this.comunicToolStrip.ShowItemToolTips = true;
            this.comunicToolStrip.Size = new System.Drawing.Size(153, 98);
            this.comunicToolStrip.TabIndex = 0;
            this.comunicToolStrip.Text = "Comunicação Serial";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.comunicToolStrip, false);
            this.comunicToolStrip.VisibleChanged += new System.EventHandler(this.comunicToolStrip_VisibleChanged);
            // 
            // comunicacaoToolStrip
            // 
            this.comunicacaoToolStrip.CausesValidation = false;
            this.comunicacaoToolStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.comunicacaoToolStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.comunicacaoToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.portaCOMLabel,
            this.comPortsCombo,
            this.endLabel,
            this.endTxt});
            this.comunicacaoToolStrip.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.comunicacaoToolStrip.Name = "comunicacaoToolStrip";
            this.comunicacaoToolStrip.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.comunicacaoToolStrip.RowCount = 4;
            this.comunicacaoToolStrip.ShowItemToolTips = true;
            this.comunicacaoToolStrip.Size = new System.Drawing.Size(90, 80);
            this.comunicacaoToolStrip.Text = "Configurações ";
            this.comunicacaoToolStrip.Transparent = true;
            // 
            // portaCOMLabel
            // 
            this.portaCOMLabel.Margin = new System.Windows.Forms.Padding(0);
            this.portaCOMLabel.Name = "portaCOMLabel";
            this.portaCOMLabel.Size = new System.Drawing.Size(59, 13);
            this.portaCOMLabel.Text = "Porta COM";
            // 
            // comPortsCombo
            // 
            this.comPortsCombo.AutoSize = false;
            this.RibbonPrincipal.SetDescription(this.comPortsCombo, "Porta COM");
            this.comPortsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comPortsCombo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.comPortsCombo.Margin = new System.Windows.Forms.Padding(0);
            this.comPortsCombo.Name = "comPortsCombo";
            this.comPortsCombo.Size = new System.Drawing.Size(90, 23);
            this.comPortsCombo.ToolTipText = "Porta COM conectada ao instrumento";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.comPortsCombo, false);
            // 
            // endLabel
            // 
            this.endLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.endLabel.Name = "endLabel";
            this.endLabel.Size = new System.Drawing.Size(53, 13);
            this.endLabel.Text = "Endereço";
            // 
            // endTxt
            // 
            this.endTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.endTxt.MaxLength = 2;
            this.endTxt.Name = "endTxt";
            this.endTxt.Size = new System.Drawing.Size(50, 16);
            this.endTxt.ToolTipText = "Endereço do instrumento";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.endTxt, false);
            // 
            // saveConfBtn
            // 
            this.saveConfBtn.Image = ((System.Drawing.Image)(resources.GetObject("saveConfBtn.Image")));
            this.saveConfBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.saveConfBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveConfBtn.Name = "saveConfBtn";
            this.saveConfBtn.Size = new System.Drawing.Size(52, 77);
            this.saveConfBtn.Text = "Aplicar";
            this.saveConfBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.saveConfBtn.ToolTipText = "Salvar alterações";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.saveConfBtn, false);
            this.saveConfBtn.Click += new System.EventHandler(this.saveConfBtn_Click);
            // 
            // tcpIpConfigStrip
            // 
            this.tcpIpConfigStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.tcpIpConfigStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.tcpIpConfigStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tcpIpConfigStrip.Image = null;
            this.tcpIpConfigStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tcpIpPanel,
            this.tcpIpApplyBtn});
            this.tcpIpConfigStrip.Location = new System.Drawing.Point(155, 1);
            this.tcpIpConfigStrip.Name = "tcpIpConfigStrip";
            this.tcpIpConfigStrip.ShowItemToolTips = true;
            this.tcpIpConfigStrip.Size = new System.Drawing.Size(167, 98);
            this.tcpIpConfigStrip.TabIndex = 1;
            this.tcpIpConfigStrip.Text = "TCP/IP v4";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.tcpIpConfigStrip, false);
            // 
            // tcpIpPanel
            // 
            this.tcpIpPanel.CausesValidation = false;
            this.tcpIpPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.tcpIpPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ipLabel,
            this.ipTxt,
            this.timeoutTcpLabel,
            this.timeoutTcpTxt});
            this.tcpIpPanel.Name = "tcpIpPanel";
            this.tcpIpPanel.RowCount = 4;
            this.tcpIpPanel.ShowItemToolTips = true;
            this.tcpIpPanel.Size = new System.Drawing.Size(106, 80);
            this.tcpIpPanel.Text = "toolStripPanelItem2";
            this.tcpIpPanel.Transparent = true;
            // 
            // ipLabel
            // 
            this.ipLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ipLabel.Name = "ipLabel";
            this.ipLabel.Size = new System.Drawing.Size(69, 15);
            this.ipLabel.Text = "Endereço IP";
            // 
            // ipTxt
            // 
            this.ipTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ipTxt.MaxLength = 16;
            this.ipTxt.Name = "ipTxt";
            this.ipTxt.Size = new System.Drawing.Size(100, 16);
            this.ipTxt.ToolTipText = "Endereço IP do conversor....(COMPLETAR) ";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.ipTxt, false);
            // 
            // timeoutTcpLabel
            // 
            this.timeoutTcpLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.timeoutTcpLabel.Name = "timeoutTcpLabel";
            this.timeoutTcpLabel.Size = new System.Drawing.Size(55, 15);
            this.timeoutTcpLabel.Text = "Time out";
            // 
            // timeoutTcpTxt
            // 
            this.timeoutTcpTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.timeoutTcpTxt.MaxLength = 4;
            this.timeoutTcpTxt.Name = "timeoutTcpTxt";
            this.timeoutTcpTxt.Size = new System.Drawing.Size(100, 16);
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.timeoutTcpTxt, false);
            // 
            // tcpIpApplyBtn
            // 
            this.tcpIpApplyBtn.AutoToolTip = false;
            this.tcpIpApplyBtn.Image = ((System.Drawing.Image)(resources.GetObject("tcpIpApplyBtn.Image")));
            this.tcpIpApplyBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tcpIpApplyBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tcpIpApplyBtn.Name = "tcpIpApplyBtn";
            this.tcpIpApplyBtn.Size = new System.Drawing.Size(52, 77);
            this.tcpIpApplyBtn.Text = "Aplicar";
            this.tcpIpApplyBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tcpIpApplyBtn.ToolTipText = "Salvar alterações";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.tcpIpApplyBtn, false);
            this.tcpIpApplyBtn.Click += new System.EventHandler(this.tcpIpApplyBtn_Click);
            // 
            // modoDeOperacaoComunicacaoToolStrip
            // 
            this.modoDeOperacaoComunicacaoToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.modoDeOperacaoComunicacaoToolStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.modoDeOperacaoComunicacaoToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.modoDeOperacaoComunicacaoToolStrip.Image = null;
            this.modoDeOperacaoComunicacaoToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modoTcpBtn,
            this.modoRsBtn});
            this.modoDeOperacaoComunicacaoToolStrip.Location = new System.Drawing.Point(324, 1);
            this.modoDeOperacaoComunicacaoToolStrip.Name = "modoDeOperacaoComunicacaoToolStrip";
            this.modoDeOperacaoComunicacaoToolStrip.ShowItemToolTips = true;
            this.modoDeOperacaoComunicacaoToolStrip.Size = new System.Drawing.Size(111, 98);
            this.modoDeOperacaoComunicacaoToolStrip.TabIndex = 2;
            this.modoDeOperacaoComunicacaoToolStrip.Text = "Modo";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.modoDeOperacaoComunicacaoToolStrip, false);
            // 
            // modoTcpBtn
            // 
            this.modoTcpBtn.AutoToolTip = false;
            this.modoTcpBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.modoTcpBtn.Image = ((System.Drawing.Image)(resources.GetObject("modoTcpBtn.Image")));
            this.modoTcpBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.modoTcpBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.modoTcpBtn.Name = "modoTcpBtn";
            this.modoTcpBtn.Size = new System.Drawing.Size(52, 77);
            this.modoTcpBtn.Text = "Ethernet";
            this.modoTcpBtn.ToolTipText = "Alterar comunicação para TCP/IP";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.modoTcpBtn, false);
            this.modoTcpBtn.Click += new System.EventHandler(this.modoTcpBtn_Click);
            // 
            // modoRsBtn
            // 
            this.modoRsBtn.AutoToolTip = false;
            this.modoRsBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.modoRsBtn.Image = ((System.Drawing.Image)(resources.GetObject("modoRsBtn.Image")));
            this.modoRsBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.modoRsBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.modoRsBtn.Name = "modoRsBtn";
            this.modoRsBtn.Size = new System.Drawing.Size(52, 77);
            this.modoRsBtn.Text = "modoRsBtn";
            this.modoRsBtn.ToolTipText = "Alterar comunicação para Serial";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.modoRsBtn, false);
            this.modoRsBtn.Click += new System.EventHandler(this.modoRsBtn_Click);
            // 
            // usuariosToolStrip
            // 
            this.usuariosToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.usuariosToolStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.usuariosToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.usuariosToolStrip.Image = null;
            this.usuariosToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addUserBtn,
            this.editUserBtn});
            this.usuariosToolStrip.Location = new System.Drawing.Point(437, 1);
            this.usuariosToolStrip.Name = "usuariosToolStrip";
            this.usuariosToolStrip.ShowItemToolTips = true;
            this.usuariosToolStrip.Size = new System.Drawing.Size(111, 98);
            this.usuariosToolStrip.TabIndex = 3;
            this.usuariosToolStrip.Text = "Usuários";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.usuariosToolStrip, false);
            // 
            // addUserBtn
            // 
            this.addUserBtn.AutoToolTip = false;
            this.addUserBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addUserBtn.Image = ((System.Drawing.Image)(resources.GetObject("addUserBtn.Image")));
            this.addUserBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.addUserBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addUserBtn.Name = "addUserBtn";
            this.addUserBtn.Size = new System.Drawing.Size(52, 77);
            this.addUserBtn.Text = "addUserBtn";
            this.addUserBtn.ToolTipText = "Adicionar novo usuário";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.addUserBtn, false);
            this.addUserBtn.Click += new System.EventHandler(this.addUserBtn_Click);
            // 
            // editUserBtn
            // 
            this.editUserBtn.AutoToolTip = false;
            this.editUserBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editUserBtn.Image = ((System.Drawing.Image)(resources.GetObject("editUserBtn.Image")));
            this.editUserBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.editUserBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editUserBtn.Name = "editUserBtn";
            this.editUserBtn.Size = new System.Drawing.Size(52, 77);
            this.editUserBtn.Text = "editUserBtn";
            this.editUserBtn.ToolTipText = "Editar lista de usuários";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.editUserBtn, false);
            this.editUserBtn.Click += new System.EventHandler(this.editUserBtn_Click);
            // 
            // modeloInstConfToolstrip
            // 
            this.modeloInstConfToolstrip.Dock = System.Windows.Forms.DockStyle.None;
            this.modeloInstConfToolstrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.modeloInstConfToolstrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.modeloInstConfToolstrip.Image = null;
            this.modeloInstConfToolstrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modeloCombo,
            this.modeloAplicarBtn});
            this.modeloInstConfToolstrip.Location = new System.Drawing.Point(550, 1);
            this.modeloInstConfToolstrip.Name = "modeloInstConfToolstrip";
            this.modeloInstConfToolstrip.ShowItemToolTips = true;
            this.modeloInstConfToolstrip.Size = new System.Drawing.Size(241, 98);
            this.modeloInstConfToolstrip.TabIndex = 4;
            this.modeloInstConfToolstrip.Text = "Modelo Atual";
            // 
            // modeloCombo
            // 
            this.modeloCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modeloCombo.Name = "modeloCombo";
            this.modeloCombo.Size = new System.Drawing.Size(180, 80);
            this.modeloCombo.Sorted = true;
            this.modeloCombo.ToolTipText = "Selecione o modelo do\r\n instrumento conectado";
            // 
            // modeloAplicarBtn
            // 
            this.modeloAplicarBtn.AutoToolTip = false;
            this.modeloAplicarBtn.Image = ((System.Drawing.Image)(resources.GetObject("modeloAplicarBtn.Image")));
            this.modeloAplicarBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.modeloAplicarBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.modeloAplicarBtn.Name = "modeloAplicarBtn";
            this.modeloAplicarBtn.Size = new System.Drawing.Size(52, 77);
            this.modeloAplicarBtn.Text = "Aplicar";
            this.modeloAplicarBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.modeloAplicarBtn.ToolTipText = "Salvar alterações";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.modeloAplicarBtn, false);
            this.modeloAplicarBtn.Click += new System.EventHandler(this.SalvarConfiguracaoDoModelo);
            // 
            // backupToolStrip
            // 
            this.backupToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.backupToolStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.backupToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.backupToolStrip.Image = null;
            this.backupToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dbBackupBtn});
            this.backupToolStrip.Location = new System.Drawing.Point(793, 1);
            this.backupToolStrip.Name = "backupToolStrip";
            this.backupToolStrip.Size = new System.Drawing.Size(64, 98);
            this.backupToolStrip.TabIndex = 5;
            this.backupToolStrip.Text = "Backup";
            // 
            // dbBackupBtn
            // 
            this.dbBackupBtn.Image = ((System.Drawing.Image)(resources.GetObject("dbBackupBtn.Image")));
            this.dbBackupBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dbBackupBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dbBackupBtn.Name = "dbBackupBtn";
            this.dbBackupBtn.Size = new System.Drawing.Size(57, 77);
            this.dbBackupBtn.Text = "Principal";
            this.dbBackupBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dbBackupBtn.Click += new System.EventHandler(this.dbBackupBtn_Click);
            // 
            // dataTypeToolstrip
            // 
            this.dataTypeToolstrip.Dock = System.Windows.Forms.DockStyle.None;
            this.dataTypeToolstrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.dataTypeToolstrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dataTypeToolstrip.Image = null;
            this.dataTypeToolstrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dataTypesPanel,
            this.applyInt});
            this.dataTypeToolstrip.Location = new System.Drawing.Point(859, 1);
            this.dataTypeToolstrip.Name = "dataTypeToolstrip";
            this.dataTypeToolstrip.Size = new System.Drawing.Size(202, 98);
            this.dataTypeToolstrip.TabIndex = 6;
            this.dataTypeToolstrip.Text = "Tipo de visualização dos dados";
            // 
            // dataTypesPanel
            // 
            this.dataTypesPanel.CausesValidation = false;
            this.dataTypesPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.dataTypesPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.int16Radio,
            this.uint16Radio});
            this.dataTypesPanel.Name = "dataTypesPanel";
            this.dataTypesPanel.Size = new System.Drawing.Size(141, 80);
            this.dataTypesPanel.Text = "toolStripPanelItem1";
            this.dataTypesPanel.Transparent = true;
            // 
            // int16Radio
            // 
            this.int16Radio.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.int16Radio.Name = "int16Radio";
            this.int16Radio.Size = new System.Drawing.Size(114, 19);
            this.int16Radio.Text = "Inteiro sinalizado";
            this.int16Radio.ToolTipText = "Inteiro sinalizado de 16 bits";
            // 
            // uint16Radio
            // 
            this.uint16Radio.Checked = true;
            this.uint16Radio.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uint16Radio.Name = "uint16Radio";
            this.uint16Radio.Size = new System.Drawing.Size(137, 19);
            this.uint16Radio.Text = "Inteiro não sinalizado";
            this.uint16Radio.ToolTipText = "Inteiro não sinalizado de 16 bits";
            // 
            // applyInt
            // 
            this.applyInt.AutoToolTip = false;
            this.applyInt.Image = ((System.Drawing.Image)(resources.GetObject("applyInt.Image")));
            this.applyInt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.applyInt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.applyInt.Name = "applyInt";
            this.applyInt.Size = new System.Drawing.Size(52, 77);
            this.applyInt.Text = "Aplicar";
            this.applyInt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.applyInt.ToolTipText = "Salvar alterações";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.applyInt, false);
            this.applyInt.Click += new System.EventHandler(this.SaveIntType);
            // 
            // janelasTab
            // 
            // 
            // 
            // 
            this.janelasTab.Name = "janelasTab";
            this.janelasTab.Panel.Controls.Add(this.janelasAbertasToolStrip);
            this.janelasTab.Panel.Name = "ribbonPanel4";
            this.janelasTab.Panel.ScrollPosition = 0;
            this.janelasTab.Panel.TabIndex = 7;
            this.janelasTab.Panel.Text = "Janelas";
            this.janelasTab.Position = 3;
            this.janelasTab.Size = new System.Drawing.Size(49, 19);
            this.janelasTab.Text = "Janelas";
            // 
            // janelasAbertasToolStrip
            // 
            this.janelasAbertasToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.janelasAbertasToolStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.janelasAbertasToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.janelasAbertasToolStrip.Image = null;
            this.janelasAbertasToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.janelasGallery});
            this.janelasAbertasToolStrip.Location = new System.Drawing.Point(0, 1);
            this.janelasAbertasToolStrip.Name = "janelasAbertasToolStrip";
            this.janelasAbertasToolStrip.Size = new System.Drawing.Size(478, 0);
            this.janelasAbertasToolStrip.Stretch = true;
            this.janelasAbertasToolStrip.TabIndex = 0;
            this.janelasAbertasToolStrip.Text = "Janelas Abertas";
            // 
            // janelasGallery
            // 
            this.janelasGallery.BorderStyle = Syncfusion.Windows.Forms.Tools.ToolstripGalleryBorderStyle.SolidFlat;
            this.janelasGallery.CaptionText = "";
            this.janelasGallery.ItemBackColor = System.Drawing.Color.Empty;
            this.janelasGallery.ItemImageSize = new System.Drawing.Size(48, 48);
            this.janelasGallery.ItemSize = new System.Drawing.Size(150, 60);
            this.janelasGallery.ItemTextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.janelasGallery.Name = "janelasGallery";
            this.janelasGallery.ScrollerType = Syncfusion.Windows.Forms.Tools.ToolStripGalleryScrollerType.OneLine;
            this.janelasGallery.ShowToolTip = true;
            this.janelasGallery.Size = new System.Drawing.Size(471, 62);
            this.janelasGallery.Text = "toolStripGallery1";
            // 
            // systemConsoleBtn
            // 
            this.systemConsoleBtn.Image = ((System.Drawing.Image)(resources.GetObject("systemConsoleBtn.Image")));
            this.systemConsoleBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.systemConsoleBtn.Name = "systemConsoleBtn";
            this.systemConsoleBtn.Size = new System.Drawing.Size(131, 20);
            this.systemConsoleBtn.Text = "Console do Sistema";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.systemConsoleBtn, false);
            this.systemConsoleBtn.Visible = false;
            this.systemConsoleBtn.Click += new System.EventHandler(this.systemConsoleBtn_Click);
            // 
            // licBtn
            // 
            this.licBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.licBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.licBtn.Name = "licBtn";
            this.licBtn.Size = new System.Drawing.Size(131, 19);
            this.licBtn.Text = "Gerar Licença";
            this.licBtn.Visible = false;
            this.licBtn.Click += new System.EventHandler(this.licBtn_Click);
            // 
            // configBtnEx
            // 
            this.configBtnEx.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.configBtnEx.Name = "configBtnEx";
            this.configBtnEx.Size = new System.Drawing.Size(148, 19);
            this.configBtnEx.Text = "Configurações Avançadas";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.configBtnEx, false);
            this.configBtnEx.Click += new System.EventHandler(this.configBtnEx_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(132, 2);
            // 
            // aboutBtn
            // 
            this.aboutBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.aboutBtn.Image = ((System.Drawing.Image)(resources.GetObject("aboutBtn.Image")));
            this.aboutBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.aboutBtn.Name = "aboutBtn";
            this.aboutBtn.Size = new System.Drawing.Size(148, 19);
            this.aboutBtn.Text = "Sobre";
            this.RibbonPrincipal.SetUseInCustomQuickAccessDialog(this.aboutBtn, false);
            this.aboutBtn.Click += new System.EventHandler(this.aboutBtn_Click);
            // 
            // exitBtn
            // 
            this.exitBtn.Image = ((System.Drawing.Image)(resources.GetObject("exitBtn.Image")));
            this.exitBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exitBtn.Name = "exitBtn";
            this.exitBtn.Size = new System.Drawing.Size(104, 20);
            this.exitBtn.Text = "Sair do VR2000";
            this.exitBtn.ToolTipText = "Sair do VR2000";
            this.exitBtn.Click += new System.EventHandler(this.exitBtn_Click);
            // 
            // logoffBtn
            // 
            this.logoffBtn.Image = ((System.Drawing.Image)(resources.GetObject("logoffBtn.Image")));
            this.logoffBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.logoffBtn.Name = "logoffBtn";
            this.logoffBtn.Size = new System.Drawing.Size(71, 20);
            this.logoffBtn.Text = "Logoff...";
            this.logoffBtn.ToolTipText = "Trocar de usuário";
            this.logoffBtn.Click += new System.EventHandler(this.logoffBtn_Click);
            // 
            // bloquearButton2
            // 
            this.bloquearButton2.AutoToolTip = false;
            this.bloquearButton2.Image = ((System.Drawing.Image)(resources.GetObject("bloquearButton2.Image")));
            this.bloquearButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bloquearButton2.Name = "bloquearButton2";
            this.bloquearButton2.Size = new System.Drawing.Size(83, 20);
            this.bloquearButton2.Text = "Bloquear...";
            this.bloquearButton2.ToolTipText = "Bloquear Sistema";
            this.bloquearButton2.Click += new System.EventHandler(this.BloquearSistema);
            // 
            // iconeDeNotificacao
            // 
            this.iconeDeNotificacao.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.iconeDeNotificacao.BalloonTipText = "Bem vindo ao VR2000.";
            this.iconeDeNotificacao.BalloonTipTitle = "Velsarix Virtual Recorder 2000";
            this.iconeDeNotificacao.Icon = ((System.Drawing.Icon)(resources.GetObject("iconeDeNotificacao.Icon")));
            this.iconeDeNotificacao.Text = "VR2000 3.3";
            this.iconeDeNotificacao.Visible = true;
            // 
            // saveGrafConfMiniToolbar
            // 
            this.saveGrafConfMiniToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveGrafConfBtn,
            this.openGrafConfBtn});
            this.saveGrafConfMiniToolbar.Name = "saveGrafConfMiniToolbar";
            this.saveGrafConfMiniToolbar.Size = new System.Drawing.Size(345, 27);
            // 
            // saveGrafConfBtn
            // 
            this.saveGrafConfBtn.Image = ((System.Drawing.Image)(resources.GetObject("saveGrafConfBtn.Image")));
            this.saveGrafConfBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveGrafConfBtn.Name = "saveGrafConfBtn";
            this.saveGrafConfBtn.Size = new System.Drawing.Size(188, 20);
            this.saveGrafConfBtn.Text = "Salvar configuração do gráfico";
            // 
            // openGrafConfBtn
            // 
            this.openGrafConfBtn.Image = ((System.Drawing.Image)(resources.GetObject("openGrafConfBtn.Image")));
            this.openGrafConfBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openGrafConfBtn.Name = "openGrafConfBtn";
            this.openGrafConfBtn.Size = new System.Drawing.Size(155, 20);
            this.openGrafConfBtn.Text = "Recuperar Configuração";
            // 
            // principalToolTip
            // 
            this.principalToolTip.ShowAlways = true;
            // 
            // coresToolBar
            // 
            this.coresToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.corGraficoBtn,
            this.corFundoGraficoBtn,
            this.corFonte});
            this.coresToolBar.Name = "coresToolBar";
            this.coresToolBar.Size = new System.Drawing.Size(136, 26);
            // 
            // corGraficoBtn
            // 
            this.corGraficoBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.corGraficoBtn.Image = ((System.Drawing.Image)(resources.GetObject("corGraficoBtn.Image")));
            this.corGraficoBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.corGraficoBtn.Name = "corGraficoBtn";
            this.corGraficoBtn.Size = new System.Drawing.Size(45, 19);
            this.corGraficoBtn.Text = "Fundo";
            // 
            // corFundoGraficoBtn
            // 
            this.corFundoGraficoBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.corFundoGraficoBtn.Image = ((System.Drawing.Image)(resources.GetObject("corFundoGraficoBtn.Image")));
            this.corFundoGraficoBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.corFundoGraficoBtn.Name = "corFundoGraficoBtn";
            this.corFundoGraficoBtn.Size = new System.Drawing.Size(49, 19);
            this.corFundoGraficoBtn.Text = "Gráfico";
            // 
            // corFonte
            // 
            this.corFonte.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.corFonte.Image = ((System.Drawing.Image)(resources.GetObject("corFonte.Image")));
            this.corFonte.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.corFonte.Name = "corFonte";
            this.corFonte.Size = new System.Drawing.Size(40, 19);
            this.corFonte.Text = "Texto";
            // 
            // advMiniToolbar
            // 
            this.advMiniToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enableDbBtn});
            this.advMiniToolbar.Name = "advMiniToolbar";
            this.advMiniToolbar.Size = new System.Drawing.Size(104, 27);
            // 
            // enableDbBtn
            // 
            this.enableDbBtn.Image = ((System.Drawing.Image)(resources.GetObject("enableDbBtn.Image")));
            this.enableDbBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.enableDbBtn.Name = "enableDbBtn";
            this.enableDbBtn.Size = new System.Drawing.Size(102, 20);
            this.enableDbBtn.Text = "Salvar para DB";
            // 
            // statusStripPrincipal
            // 
            this.statusStripPrincipal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusStripPrincipal.ForeColor = System.Drawing.Color.MidnightBlue;
            this.statusStripPrincipal.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusStripPrincipal.Image = null;
            this.statusStripPrincipal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lockSystemBtn,
            this.toolStripSeparator9,
            this.userLabel,
            this.toolStripSeparator2,
            this.portaLbl,
            this.toolStripSeparator1,
            this.modeloSetadoLabel,
            this.toolStripSeparator7,
            this.alarmLabel,
            this.toolStripSeparator8,
            this.readLabel,
            this.lastFailLabel,
            this.dbSaveLabel,
            this.leuLabel});
            this.statusStripPrincipal.LauncherStyle = Syncfusion.Windows.Forms.Tools.LauncherStyle.Office2007;
            this.statusStripPrincipal.Location = new System.Drawing.Point(6, 406);
            this.statusStripPrincipal.Name = "statusStripPrincipal";
            this.statusStripPrincipal.ShowCaption = false;
            this.statusStripPrincipal.ShowItemToolTips = true;
            this.statusStripPrincipal.ShowLauncher = false;
            this.statusStripPrincipal.Size = new System.Drawing.Size(1268, 25);
            this.statusStripPrincipal.TabIndex = 10;
            // 
            // lockSystemBtn
            // 
            this.lockSystemBtn.Image = ((System.Drawing.Image)(resources.GetObject("lockSystemBtn.Image")));
            this.lockSystemBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lockSystemBtn.Name = "lockSystemBtn";
            this.lockSystemBtn.Size = new System.Drawing.Size(118, 22);
            this.lockSystemBtn.Text = "Bloquear Sistema";
            this.lockSystemBtn.Click += new System.EventHandler(this.BloquearSistema);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // userLabel
            // 
            this.userLabel.Name = "userLabel";
            this.userLabel.Size = new System.Drawing.Size(100, 22);
            this.userLabel.Text = "Nome do Usuário";
            this.userLabel.ToolTipText = "Nome do usuário de login";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // portaLbl
            // 
            this.portaLbl.Name = "portaLbl";
            this.portaLbl.Size = new System.Drawing.Size(35, 22);
            this.portaLbl.Text = "Porta";
            this.portaLbl.ToolTipText = "Modelo atual configurado";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // modeloSetadoLabel
            // 
            this.modeloSetadoLabel.Name = "modeloSetadoLabel";
            this.modeloSetadoLabel.Size = new System.Drawing.Size(87, 22);
            this.modeloSetadoLabel.Text = "Modelo Setado";
            this.modeloSetadoLabel.ToolTipText = "Modelo atual configurado";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // alarmLabel
            // 
            this.alarmLabel.Name = "alarmLabel";
            this.alarmLabel.Size = new System.Drawing.Size(56, 22);
            this.alarmLabel.Text = "No alarm";
            this.alarmLabel.ToolTipText = "Mostra a ocorrência do último evento";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // readLabel
            // 
            this.readLabel.ForeColor = System.Drawing.Color.LawnGreen;
            this.readLabel.Name = "readLabel";
            this.readLabel.Size = new System.Drawing.Size(57, 22);
            this.readLabel.Text = "Starting...";
            this.readLabel.Visible = false;
            // 
            // lastFailLabel
            // 
            this.lastFailLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lastFailLabel.Name = "lastFailLabel";
            this.lastFailLabel.Size = new System.Drawing.Size(64, 22);
            this.lastFailLabel.Text = "Sem falhas";
            this.lastFailLabel.Visible = false;
            // 
            // dbSaveLabel
            // 
            this.dbSaveLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.dbSaveLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dbSaveLabel.Image = ((System.Drawing.Image)(resources.GetObject("dbSaveLabel.Image")));
            this.dbSaveLabel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dbSaveLabel.Name = "dbSaveLabel";
            this.dbSaveLabel.Size = new System.Drawing.Size(23, 22);
            this.dbSaveLabel.Text = "toolStripButton3";
            this.dbSaveLabel.Visible = false;
            // 
            // leuLabel
            // 
            this.leuLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.leuLabel.Image = ((System.Drawing.Image)(resources.GetObject("leuLabel.Image")));
            this.leuLabel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.leuLabel.Name = "leuLabel";
            this.leuLabel.Size = new System.Drawing.Size(23, 22);
            this.leuLabel.ToolTipText = "Comunicação OK!";
            this.leuLabel.Visible = false;
            // 
            // Principal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 437);
            this.Controls.Add(this.statusStripPrincipal);
            this.Controls.Add(this.RibbonPrincipal);
            this.ForeColor = System.Drawing.Color.Black;
            this.HelpButtonImage = ((System.Drawing.Image)(resources.GetObject("$this.HelpButtonImage")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "Principal";
            this.Text = "Velsarix Virtual Recorder 2000";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FinalizacaoDoForm);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Principal_FormClosed);
            this.Load += new System.EventHandler(this.LoadDoForm);
            this.MdiChildActivate += new System.EventHandler(this.Principal_MdiChildActivate);
            this.Resize += new System.EventHandler(this.Principal_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonPrincipal)).EndInit();
            this.RibbonPrincipal.ResumeLayout(false);
            this.RibbonPrincipal.PerformLayout();
            this.geralTab.Panel.ResumeLayout(false);
            this.geralTab.Panel.PerformLayout();
            this.lerConfiguracoesToolStrip.ResumeLayout(false);
            this.lerConfiguracoesToolStrip.PerformLayout();
            this.graficosStrip.ResumeLayout(false);
            this.graficosStrip.PerformLayout();
            this.eventosToolStrip.ResumeLayout(false);
            this.eventosToolStrip.PerformLayout();
            this.modelosToolStrip.ResumeLayout(false);
            this.modelosToolStrip.PerformLayout();
            this.loggerToolStrip.ResumeLayout(false);
            this.loggerToolStrip.PerformLayout();
            this.helpStrip.ResumeLayout(false);
            this.helpStrip.PerformLayout();
            this.comunicTab.Panel.ResumeLayout(false);
            this.comunicTab.Panel.PerformLayout();
            this.comunicacaoStrip.ResumeLayout(false);
            this.comunicacaoStrip.PerformLayout();
            this.testeComToolStrip.ResumeLayout(false);
            this.testeComToolStrip.PerformLayout();
            this.configTab.Panel.ResumeLayout(false);
            this.configTab.Panel.PerformLayout();
            this.comunicToolStrip.ResumeLayout(false);
            this.comunicToolStrip.PerformLayout();
            this.tcpIpConfigStrip.ResumeLayout(false);
            this.tcpIpConfigStrip.PerformLayout();
            this.modoDeOperacaoComunicacaoToolStrip.ResumeLayout(false);
            this.modoDeOperacaoComunicacaoToolStrip.PerformLayout();
            this.usuariosToolStrip.ResumeLayout(false);
            this.usuariosToolStrip.PerformLayout();
            this.modeloInstConfToolstrip.ResumeLayout(false);
            this.modeloInstConfToolstrip.PerformLayout();
            this.backupToolStrip.ResumeLayout(false);
            this.backupToolStrip.PerformLayout();
            this.dataTypeToolstrip.ResumeLayout(false);
            this.dataTypeToolstrip.PerformLayout();
            this.janelasTab.Panel.ResumeLayout(false);
            this.janelasTab.Panel.PerformLayout();
            this.janelasAbertasToolStrip.ResumeLayout(false);
            this.janelasAbertasToolStrip.PerformLayout();
            this.saveGrafConfMiniToolbar.ResumeLayout(false);
            this.coresToolBar.ResumeLayout(false);
            this.advMiniToolbar.ResumeLayout(false);
            this.statusStripPrincipal.ResumeLayout(false);
            this.statusStripPrincipal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// Método que ocorre quando se clica no botão ler configurações. Inicializa o editor Configurador.
        /// </summary>
        /// <param name="sender">Instancia do objeto que disparou o evento.</param>
        /// <param name="e">Parametros do objeto que disparou o evento.</param>
        private void configReadBtn_Click(object sender, EventArgs e)
        {
            // Only one configurator window is kept. Titles are compared in upper case, and an
            // existing window is brought forward instead of opening a second one.
            if (MdiChildren.Any(x => x.Text.ToUpper().Equals(@"CONFIGURADOR ON-LINE")))
            {
                // Any has already guaranteed at least one match, so index 0 is always valid. When
                // several windows share the title, the first in MdiChildren order is used.
                Form form = MdiChildren.Where(i => i.Text.ToUpper().Equals(@"CONFIGURADOR ON-LINE")).ToList()[0];
                form.BringToFront();
                return;
            }
            // This is reached only when no configurator window exists, so at most one is open at a
            // time.
            ValuesTreeViewForm fe = new ValuesTreeViewForm();
            fe.MdiParent = this;
            fe.Show();
        }
        /// <summary>
        /// Método que ocorre quando se clica no botão ler configuração rápida.
        /// Inicializa o editor de configurações salvas.
        /// </summary>
        /// <param name="sender">Instancia do objeto que disparou o evento.</param>
        /// <param name="e">Parametros do objeto que disparou o evento.</param>
        private void configRapidaBtn_Click(object sender, EventArgs e)
        {
            // Configurações Salvas is also kept to a single window, matched by its exact
            // upper-case title.
            if (MdiChildren.Any(x => x.Text.ToUpper().Equals(@"CONFIGURAÇÕES SALVAS")))
            {
                Form form = MdiChildren.Where(i => i.Text.ToUpper().Equals(@"CONFIGURAÇÕES SALVAS")).ToList()[0];
                form.BringToFront();
                return;
            }
            // A new saved-configurations window becomes an MDI child, so it appears in the window
            // gallery after the next activation.
            SavedConfForm sff = new SavedConfForm();
            sff.MdiParent = this;
            sff.Show();
        }
        /// <summary>
        /// Método que ocorre no click do botão gráfico on-line
        /// </summary>
        /// <param name="sender">Instancia do objeto que disparou o evento.</param>
        /// <param name="e">Parametros do objeto que disparou o evento.</param>
        private void MostrarGraficoOnLine(object sender, EventArgs e)
        {
            // The online chart and the logger setup window ("SETAR AQUISIÇÃO") are never open
            // together. aquisicoesConfBtn_Click enforces the other direction.
            if (MdiChildren.Any(x => x.Text.ToUpper().Contains(@"SETAR AQUISIÇÃO")))
            {
                // Contains is used, so any title that includes the logger setup text blocks the
                // chart, not only an exact match.
                Mensageiro.ShowError(@"Não é possível abrir o gráfico enquanto existir janela de configuração do logger aberta!");
                return;
            }
            // Several online charts can be open at once, because no title check limits their
            // number.
            GraficoOnLine grfOn = new GraficoOnLine();            
            // Holding Ctrl opens the chart as a free window outside the MDI area, so it does not
            // appear in the window gallery.
            if (ModifierKeys != Keys.Control)
                grfOn.MdiParent = this;
            // With Ctrl held the chart has no MdiParent, so it is an independent top-level window.
            grfOn.Show();
        }
        /// <summary>
        /// Método que ocorre quando alguém clica em tendência histórica
        /// </summary>
        /// <param name="sender">Instancia do objeto que disparou o evento.</param>
        /// <param name="e">Parametros do objeto que disparou o evento.</param>
        private void MostrarGraficoOffLine(object sender, EventArgs e)
        {
            // The same chart class is built with true as its argument. No logger conflict check or
            // single-instance check runs, so any number can be open.
            GraficoOnLine grfGen = new GraficoOnLine(true);
            grfGen.MdiParent = this;
            grfGen.Show();
        }
        /// <summary>
        /// Método que ocorre quando se clica no botão de bargraphs
        /// </summary>
        /// <param name="sender">Instancia do objeto que disparou o evento.</param>
        /// <param name="e">Parametros do objeto que disparou o evento.</param>
        private void AbrirBargraphs(object sender, EventArgs e)
        {
            // Bargraphs follow the same rule as the online chart, refusing to open while any
            // logger setup window is open.
            if (MdiChildren.Any(x => x.Text.ToUpper().Contains("SETAR AQUISIÇÃO")))
            {
                Mensageiro.ShowError(@"Não é possível abrir os bargraphs enquanto existir janela de configuração do logger aberta!");
                return;             
            }
            // Multiple bargraph windows are allowed. No title check limits them.
            BarGraphForm bgf = new BarGraphForm();
            bgf.MdiParent = this;
            bgf.Show();
        }
        /// <summary>
        /// Método que ocorre quando alguem aperta o botão de Anunciador
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void eventViewBtn_Click(object sender, EventArgs e)
        {
            // Each click opens a new event viewer, because no existing one is reused.
            AlarmesViewForm alarme = new AlarmesViewForm();
            alarme.MdiParent = this;
            alarme.Show();
        }
        /// <summary>
        /// Método que ocorre quando alguém clica em modelo. Inicializa o Modelos.
        /// </summary>
        /// <param name="sender">Instancia do objeto que disparou o evento.</param>
        /// <param name="e">Parametros do objeto que disparou o evento.</param>
        private void modelBtn_Click(object sender, EventArgs e)
        {
            // The model register window is single-instance. Its exact upper-case title is the key.
            if (MdiChildren.Any(x => x.Text.ToUpper().Equals(@"CADASTRO DE MODELOS")))
            {
                Form form = MdiChildren.Where(i => i.Text.ToUpper().Equals(@"CADASTRO DE MODELOS")).ToList()[0];
                form.BringToFront();
                return;
            }
            // After models are edited here, the model combo in Configurações lists them only when
            // PopulateComboDeModelos runs again.
            ModelosForm frmm = new ModelosForm();
            frmm.MdiParent = this;
            frmm.Show();
        }
        /// <summary>
        /// Método que ocorre quando alguem clica em aquisições. Inicializa o Logger.
        /// </summary>
        /// <param name="sender">Instancia do objeto que disparou o evento.</param>
        /// <param name="e">Parametros do objeto que disparou o evento.</param>
        private void aquisicoesConfBtn_Click(object sender, EventArgs e)
        {
            // An existing logger setup window is reused by exact upper-case title before the
            // conflict check runs.
            if (MdiChildren.Any(x => x.Text.ToUpper().Equals("SETAR AQUISIÇÃO")))
            {
                // The reuse check compares whole titles, while the conflict check below uses
                // Contains.
                Form form = MdiChildren.Where(i => i.Text.ToUpper().Equals("SETAR AQUISIÇÃO")).ToList()[0];
                form.BringToFront();
                return;
            }
            // Refuses while any online trend is open or any window title contains "BAR" in upper
            // case.
            if (MdiChildren.Any(x => x.Text.ToUpper().Contains(@"TENDÊNCIA ON-LINE")) || MdiChildren.Any(x => x.Text.ToUpper().Contains(@"BAR")))
            {
                // The "BAR" test matches titles such as BARGRAPHS, but also any other title
                // containing those letters, for example BARRA.
                Mensageiro.ShowError(@"Gráficos on-line ou bargraphs devem ser fechados para usar esta função!");
                return;
            }
            // Only reached when no online trend or bar window is open, which is the opposite
            // direction of the check in MostrarGraficoOnLine.
            AquisicaoConfForm acs = new AquisicaoConfForm();
            acs.MdiParent = this;
            acs.Show();            
        }
        /// <summary>
        /// Método que ocorre quando alguem clica em gerenciamento de aquisições. Inicializa o Gerenciador de Aquisições.
        /// </summary>
        /// <param name="sender">Instancia do objeto que disparou o evento.</param>
        /// <param name="e">Parametros do objeto que disparou o evento.</param>
        private void gerenciaAqBtn_Click(object sender, EventArgs e)
        {
            // The acquisition manager is single-instance and is found by its exact upper-case
            // title.
            if (MdiChildren.Any(x => x.Text.ToUpper().Equals("GERENCIAMENTO DE AQUISIÇÕES")))
            {
                Form form = MdiChildren.Where(i => i.Text.ToUpper().Equals("GERENCIAMENTO DE AQUISIÇÕES")).ToList()[0];
                form.BringToFront();
                return;
            }
            // Opens as an MDI child with no conflict check against charts or the logger setup
            // window.
            AquisicaoSaveForm save = new AquisicaoSaveForm();
            save.MdiParent = this;
            save.Show();                  
        }
        /// <summary>
        /// Método que entra em ação com as ações do botão ajuda
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void helpBtn_Click(object sender, EventArgs e)
        {
            // The help form is created before the dimming, so its constructor runs while the
            // window is still fully opaque.
            HelpForm hpf = new HelpForm();
            // The main window is dimmed while the modal help is open and restored after it closes.
            Opacity = 0.75;
            hpf.ShowDialog();
            Opacity = 1;
        }
        /// <summary>
        /// Loads the model named in modelo_atual together with its registers and coils into _md, rg
        /// and coio. The DALs are handed to CatadorDeLixo right after.
        /// </summary>
        private void ObterDadosDoModelo ()
        {
            // Three DALs are created for this single load. The model must be read first, because
            // the register and coil queries take it as their argument.
            ModeloDal _db = new ModeloDal();
            RegistroDal dal = new RegistroDal();
            CoilDal cdal = new CoilDal();
            // The lookup uses modelo_atual as saved by SalvarConfiguracaoDoModelo, not whatever
            // the combo currently shows.
            _md = _db.ObterModelosPorNome(Settings.Default.modelo_atual);
            rg = dal.ObterRegistrosPorModelo(_md);
            coio = cdal.ObterRegistrosPorModelo(_md);
            // The DALs are passed on right after their queries. The loaded lists stay in the
            // fields.
            CatadorDeLixo.Lixo(_db);
            CatadorDeLixo.Lixo(dal);
            CatadorDeLixo.Lixo(cdal);
        }
        /// <summary>
        /// Action que ocorre quando se pede para fazer a leitura dos registros
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void registrosBtn_Click(object sender, EventArgs e)
        {
            // Reloads the model, registers and coils from the database on every click, so a model
            // changed in Configurações is used right away.
            ObterDadosDoModelo();
            Reader rs = new Reader();
            // ret is declared without a value here. The array is created just below once the model
            // is known.
            int[] ret;
            // The buffer is sized from the current model's register count, and ReadingForm fills
            // it by reference. Each index is matched to its register by address when the log is
            // built.
            ret = new int[_md.Registros];
            ReadingForm rf = new ReadingForm(ref ret);
            // The dialog is modal, so the log below is built only after the reading form closes.
            rf.ShowDialog();
            // After a fatal error no message or log is shown. The click simply ends.
            if (!rf.FATAL_ERROR)
            {
                // The completion message is modal and appears before the log window opens.
                Mensageiro.Show(@"Leitura finalizada");
                StringBuilder sb = new StringBuilder();
                sb.Append("Velsarix VR2000 V3.3 - Leitura dos registros");
                sb.Append("\r\n==========================================");
                sb.Append("\r\nLog da leitura de registros gerado em " + DateTime.Now);
                // ret.Length is the model's register count, so the total shown is that count. For
                // example, a model with 40 registers reports 40.
                sb.AppendLine("\r\nTotal de registros lidos: " + ret.Length);
                sb.AppendLine("\r\nNUM\tVALOR\tREGISTRO\r\n");
                // Each log line pairs index i, the value read at i, and the register whose address
                // is i.
                for (int i = 0; i < ret.Length; i++)
                {
                    // Addresses are taken to be the buffer indices 0 to Length − 1.
                    Registro registro = GetRegister.ObterRegistroPeloEndereco(rg, i);
                    // A line reads index, value, then name and description, for example "3", a
                    // tab, "120", a tab, then the register's name and description.
                    sb.AppendLine(i + "\t" + Convert.ToString(ret[i]) + "\t" + registro.nome + " - " + registro.descricao);
                }
                sb.AppendLine(@"----------Fim do arquivo log");
                // The object initializer makes the log an MDI child titled for registers, so it
                // appears in the window gallery.
                LogViewForm lvf = new LogViewForm(sb.ToString()) { Text = @"Log de leitura dos registros", MdiParent = this };
                lvf.Show();
            }
        }
        /// <summary>
        /// Método que ocorre quando se aperta em coils. Inicializa o form de COILS.
        /// </summary>
        /// <param name="sender">Instancia do objeto que disparou o evento.</param>
        /// <param name="e">Parametros do objeto que disparou o evento.</param>
        private void coilsBtn_Click(object sender, EventArgs e)
        {
            // The model is reloaded before each coil read as well, so a changed current model
            // takes effect at once.
            ObterDadosDoModelo();
            Reader rs = new Reader();
            bool[] ret;
            // The buffer is sized from the current model's coil count and filled by ReadingForm.
            // Index i is logged against the coil whose address is i.
            ret = new bool[_md.Coils];
            // The bool[] overload of ReadingForm is chosen here, as opposed to the int[] overload
            // used for registers.
            ReadingForm rf = new ReadingForm(ref ret);
            rf.ShowDialog();
            // As with registers, a fatal error ends the click with no log.
            if (!rf.FATAL_ERROR)
            {
                Mensageiro.Show(@"Leitura finalizada");
                StringBuilder sb = new StringBuilder();
                sb.Append("Velsarix VR2000 V3.3 - Leitura dos coils");
                sb.Append("\r\n==========================================");
                sb.Append("\r\nLog da leitura de coils gerado em " + DateTime.Now);
                sb.AppendLine("\r\nTotal de coils lidos: " + ret.Length);
                sb.AppendLine("\r\nNUM\tVALOR\tCOIL\r\n");
                for (int i = 0; i < ret.Length; i++)
                {
                    Coil coil = GetRegister.ObterCoilPeloEndereco(coio, i);
                    // Coil states are written as the words TRUE and FALSE instead of the default
                    // Boolean text.
                    string bol = ret[i] ? @"TRUE" : @"FALSE";
                    sb.AppendLine(i + "\t" + bol + "\t" + coil.nome + " - " + coil.descricao);
                }
                sb.AppendLine(@"----------Fim do arquivo log");
                // The coil log is an MDI child with its own title, separate from the register log.
                LogViewForm lvf = new LogViewForm(sb.ToString()) { Text = @"Log de leitura dos coils", MdiParent = this };
                lvf.Show();
            }
        }
        /// <summary>
        /// Método que ocorre quando se clica em teste de comunicação.
        /// </summary>
        /// <param name="sender">Instancia do objeto que disparou o evento.</param>
        /// <param name="e">Parametros do objeto que disparou o evento.</param>
        private void testeComBtn_Click(object sender, EventArgs e)
        {
            // The form is shown without a register and without MdiParent, so it is a free window.
            WriteRegForm wrf = new WriteRegForm();
            wrf.Show();
        }
        private void lerRegistroBtn_Click(object sender, EventArgs e)

        {
            int res;
            // endRegTxt takes at most three characters, so the address ranges from 0 to 999. Empty
            // or non-numeric input does nothing.
            if ( endRegTxt.Text==""  || !int.TryParse(endRegTxt.Text, out res)) { return; }
            Registro reg = new Registro();
            // Convert.ToInt32 parses the same text a second time and yields the same value that
            // TryParse already put in res.
            reg.endereco = Convert.ToInt32(endRegTxt.Text);
            // "TesteCOM" is used as both description and category to mark the object as a one-off
            // test register.
            reg.descricao = "TesteCOM";
            reg.Categoria = "TesteCOM";
            // The dialog is modal, so the register is handed on only after the test window closes.
            WriteRegForm ww1 = new WriteRegForm(reg);
            ww1.ShowDialog();
            CatadorDeLixo.Lixo(reg);
            CatadorDeLixo.Lixo(ww1);
        }

        private void lerCoilBtn_Click(object sender, EventArgs e)
        {
            // Validation matches the register test: an empty or non-numeric address returns before
            // any form opens.
            int res;
            // The same address box serves both register and coil tests.
            if (endRegTxt.Text == "" || !int.TryParse(endRegTxt.Text, out res)) { return; }
            // A fresh Coil carries only the address and the test labels. Everything else keeps the
            // Coil defaults.
            Coil coil = new Coil();
            coil.endereco = Convert.ToInt32(endRegTxt.Text);
            coil.descricao = "TesteCOM";
            coil.Categoria = "TesteCOM";
            // The Coil overload of WriteRegForm is chosen here, as opposed to the Registro one in
            // lerRegistroBtn_Click.
            WriteRegForm ww1 = new WriteRegForm(coil);
            ww1.ShowDialog();
            CatadorDeLixo.Lixo(coil);
            CatadorDeLixo.Lixo(ww1);
        }
        /// <summary>
        /// A parameterless delegate type with the same shape as the private label workers, such as
        /// MostrarErroFatalLabel.
        /// </summary>
        public delegate void alterarStatusParaErro();
        /// <summary>
        /// Also parameterless, so any method that takes no arguments and returns void can be
        /// wrapped in it.
        /// </summary>
        public delegate void alterarStatusParaOK();
    }
}
