using System;
using System.Windows.Forms;
using ConfiguradorLinha2000.Properties;

namespace ConfiguradorLinha2000.Debug
{
    /// <summary>
    /// Form to show a minimalistic console, useful to debug.
    /// </summary>
    public partial class ConsoleForm : Form
    {
        #region construtor
        /// <summary>
        /// Constructor.
        /// </summary>
        public ConsoleForm()
        {
            InitializeComponent();
            // The banner ends with the prompt so that the first command has a "VR2000>" for
            // ObterComando to find.
            consoleTxt.Text = "Virtual Recorder 2000 -(C)2011Velsarix Instrumentos e Sistemas LTDA.\r\n"
                +"VR2000>";
            MoverCursorParaFim();
        }
        #endregion construtor

        #region funções próprias
        /// <summary>
        /// Gets the last 'user' input.
        /// </summary>
        /// <returns>last commando</returns>
        string ObterComando()
        {
            //após o caractere > até o fim da string        
            int i=consoleTxt.Text.LastIndexOf("VR2000>");
            // The command is everything after the last "VR2000>" prompt, which is 7 characters
            // long. Because Enter has already put a line break into the box, the result keeps its
            // trailing "\r\n". For example, "...VR2000>collect\r\n" gives "collect\r\n".
            string command = consoleTxt.Text.Substring(i + 7, consoleTxt.Text.Length - i -7);
            // Under Mono the Enter typed into the box is "\n"; the commands below expect "\r\n".
            command = command.Replace("\r\n", "\n").Replace("\n", "\r\n");
            consoleTxt.SelectionStart = consoleTxt.Text.Length;
            return command;
        }
        /// <summary>
        /// Executes the command on console. defined commands are:
        /// exit - closes the console.
        /// enable debug - enables the debug form.
        /// disable debug - disables the debug form.
        /// cancel aqq - cancels any acquisition in progress.
        /// collect - calls the garbage colector.
        /// show threads - lists all running threads.
        /// set max points N- sets and saves the max vector size of HMI record.
        /// show max points - shows the max vector size of HMI record.
        /// set flush time N - sets and saves the flush time.
        /// show flush time - shows the flush time.
        /// read register N - reads one modbus register from server.
        /// write register X Y - writes value Y on register X.
        /// mib - Shows the development team.
        /// eta - Shows when the system was started.
        /// clear - Clears the console text.
        /// copy - Copies the console text to the clipboard.
        /// active comm - Shows active comm number.
        /// </summary>
        void ExecutarComando()
        {
            string command = ObterComando();
            //msg EXIT
            if (command == "exit\r\n")
            {
                Close();
            }
            //msg enable debug
            else if (command == "enable debug\r\n")
            {
                SplashForm.dbg = new DebugForm();
                consoleTxt.Text += "Debug mode enabled.\r\nVR2000>";                
            }
            //msg disable debug
            else if (command == "disable debug\r\n")
            {
                SplashForm.dbg = null;
                consoleTxt.Text += "Debug mode disabled.\r\nVR2000>";
            }
            else if (command == "cancel aqq\r\n")
            {
                Principal._gr.loggerLoad.CancelAsync();
                Principal._gr.lg = null;
                consoleTxt.Text += "Canceled!.\r\nVR2000>";
            }
            //msg collect
            else if (command == "collect\r\n")
            {
                GC.Collect();
                consoleTxt.Text += "Garbage collected.\r\nVR2000>";
            }
            //msg show threads
            else if (command == "show threads\r\n")
            {
                GetThreads();
                consoleTxt.Text += "End of threads.\r\nVR2000>";
            }
            //msg set max points +valor
            else if (command.Contains("set max points"))
            {
                SalvarMaxPoints(command);         
            }
            //msg show max points
            else if (command == "show max points\r\n")
            {
                MostrarMaxPoints();
            }
            //msg set flush time +valor
            else if (command.Contains("set flush time"))
            {
                SalvarFlushTime(command);
            }
            //msg show flush time
            else if (command == "show flush time\r\n")
            {
                MostrarFlushTime();
            }
            //msg read register x
            else if (command.Contains("read register"))
            {
                LerRegistro(command);
            }
            //msg write register x y
            else if (command.Contains("write register"))
            {
                EscreverRegistro(command);
            }
            else if (command.Contains("mib\r\n"))
            {
                // Contains means any line ending in "mib" triggers this command.
                Egg();
            }
            else if (command.Contains("eta\r\n"))
            {
                Eta();
            }
            else if (command == "clear\r\n")
            {
                Clear();
            }
            else if (command == "copy\r\n")
            {
                Copy();
            }
            else if (command == "active comm\r\n")
            {
                MostrarComunicacoesAtivas();
            }
            else
            {
                consoleTxt.Text += "Invalid command.\r\nVR2000>";
            }
        }
        /// <summary>
        /// Shows the comms acquiring data simultaneosly.
        /// </summary>
        void MostrarComunicacoesAtivas()
        {
            try
            {
                consoleTxt.Text += "Active comm number: " + Reader.IS_ACQ + " ...\r\nVR2000>";
            }
            catch 
            {
                consoleTxt.Text += "error...\r\nVR2000>";
            }
        }
        /// <summary>
        /// Copy the console text to clibpoard.
        /// </summary>
        void Copy()
        {
            // The whole text is copied before it is reset. Reversing these steps would copy only
            // the banner. Mono's SelectAll selects nothing when the text ends with the Enter just typed.
            consoleTxt.Select(0, consoleTxt.Text.Length);
            consoleTxt.Copy();
            consoleTxt.Text = "Virtual Recorder 2000 -(C)2011Velsarix Instrumentos e Sistemas LTDA.\r\nVR2000>";
            MoverCursorParaFim();
            consoleTxt.Text += "2Clipboard...\r\nVR2000>";
        }
        void Eta()
        {
            consoleTxt.Text += "System started @" + SplashForm.eta.ToLongDateString() + "::" + SplashForm.eta.ToLongTimeString() + "\r\nVR2000>"; 
        }
        void Egg()
        {
            consoleTxt.Text = "Virtual Recorder 2000 -(C)2011Velsarix Instrumentos e Sistemas LTDA";
            consoleTxt.Text += "\r\nEquipe de desenvolvimento:\r\nAnalise do sistema: Fulano Exemplo\r\nDesenvolvimento: Fulano Exemplo, Beltrano Exemplo";          
            consoleTxt.Text += "\r\nVR2000>";
        }
        /// <summary>
        /// Always set the cursos to end text position
        /// </summary>
        void MoverCursorParaFim()
        {
            //seleciona o texto todo e move o cursor caractere após pula para fim            
            consoleTxt.Select(consoleTxt.Text.Length, 0);
        }
       /// <summary>
       /// Clear the console texto, leaving only the system name and version.
       /// </summary>
        void Clear()
        {
           // The console is reset to the same banner and prompt as the constructor sets, so
           // command parsing starts again from a known prompt.
           consoleTxt.Text = "Virtual Recorder 2000 -(C)2011Velsarix Instrumentos e Sistemas LTDA.\r\n"
              + "VR2000>";
           MoverCursorParaFim();
        }
        void ShowHelp()
        { 
       
        }
        #endregion funções próprias  
        #region eventos
        private void consoleTxt_TextChanged(object sender, EventArgs e)
        { 
        }
        private void consoleTxt_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyUp fires after the multiline box has taken in the Enter, so the typed line
            // already ends with "\r\n". Every exact match in ExecutarComando relies on that
            // suffix.
            if (e.KeyCode == Keys.Enter)
            {
                ExecutarComando();
            }
            // The caret goes back to the end after every key, so typing always lands after the
            // current prompt, where ObterComando reads it.
            MoverCursorParaFim();
        }
        #endregion eventos
        /// <summary>
        /// Save the number of max points used to store data in the Recover
        /// function.
        /// </summary>
        /// <param name="com">command</param>
        private void SalvarMaxPoints(string com)
        {
            try
            {
                //pega o valor
                string val = com.Substring(14, com.Length - 14);
                // "set max points" is 14 characters long, so the rest of the line, including its
                // leading space and "\r\n", is stored as text with no conversion. For example,
                // "set max points 500\r\n" saves " 500\r\n".
                Settings.Default.recover_max_points = val;
                Settings.Default.Save();
                consoleTxt.Text += "ok...\r\nVR2000>";
            }
            catch
            {
                consoleTxt.Text += "error...\r\nVR2000>";
            }
        }
        /// <summary>
        /// Read one register from server.
        /// </summary>
        /// <param name="com">register</param>
        private void LerRegistro(string com)
        {
            // -999 is printed whenever no read is made. This happens when the line holds other
            // than one word after the keyword.
            int val = -999;
            //remove a string de comando
            com = com.Replace("read register ",""); 
            com=com.Replace("\r\n", "");
            string[] words = com.Split(' ');
            Reader r = new Reader();

            try
            {
                // "read register" typed with no address never matches the "read register " text
                // that gets removed. It splits into two words, so -999 is shown.
                if (words.Length == 1)
                {
                    // A non-numeric address makes Convert.ToInt32 throw. The catch below turns
                    // that into the wrong-parameter message.
                    val = r.LerRegistro(Convert.ToInt32(words[0]));
                }
                consoleTxt.Text += "Value of register is " + val.ToString() + "\r\nVR2000>";
            }
            catch
            {
                consoleTxt.Text += "Wrong parameter(s). Try again...\r\nVR2000>";
            }
        }

        /// <summary>
        /// Write one register on server.
        /// </summary>
        /// <param name="com">register</param>
        private void EscreverRegistro(string com)
        {
            int val = -999;
            //remove a string de comando
            com = com.Replace("write register ", "");
            com = com.Replace("\r\n", "");
            string[] words = com.Split(' ');
            Writer w = new Writer();

            try
            {
                if (words.Length == 2)
                {
                    // The value goes through Convert.ToInt16, so only -32768 to 32767 is accepted.
                    // Anything outside that range throws OverflowException and reaches the catch.
                    val = w.EscreverRegistro(
                        Convert.ToInt32(words[0]),
                        Convert.ToInt16(words[1]));
                    consoleTxt.Text += "OK..." + val.ToString() + "\r\nVR2000>";
                }
                else
                {
                    // Any word count other than two is sent to the same catch, so every bad input
                    // shows a single message.
                    throw new Exception("er4");
                }
            }
            catch
            {
                consoleTxt.Text += "Wrong parameter(s). Try again...\r\nVR2000>";
            }
        }
        /// <summary>
        /// Save the flush time.
        /// </summary>
        /// <param name="com">command</param>
        private void SalvarFlushTime(string com)
        {
            try
            {
                //pega o valor
                string val = com.Substring(14, com.Length - 14);
                // "set flush time" is also 14 characters long, so the same cut applies. The value
                // is saved as raw text, with no numeric check.
                Settings.Default.flush_time = val;
                Settings.Default.Save();
                consoleTxt.Text += "ok...\r\nVR2000>";
            }
            catch
            {
                consoleTxt.Text += "error...\r\nVR2000>";
            }
        }
        void MostrarFlushTime()
        {
            try
            {
                consoleTxt.Text += "flush time=" + Settings.Default.flush_time + "\r\nVR2000>";
            }
            catch
            { 
                consoleTxt.Text += "error...\r\nVR2000>";
            }        
        }

        void MostrarMaxPoints()
        {
            try
            {
                consoleTxt.Text += "max points=" + Settings.Default.recover_max_points + "\r\nVR2000>";
            }
            catch
            { 
                consoleTxt.Text += "error...\r\nVR2000>";
            }
        }

        private void ConsoleForm_Activated(object sender, EventArgs e)
        {
            this.Opacity = 1;
        }

        private void ConsoleForm_Deactivate(object sender, EventArgs e)
        {
            // The window dims to half opacity when it loses focus and returns to fully opaque when
            // it is activated again.
            this.Opacity = 0.5;
        }

        void GetThreads()
        {
            // Process.Threads lists the operating-system threads of the process, not managed
            // Thread objects.
            System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
            System.Diagnostics.ProcessThreadCollection ltc = currentProcess.Threads;

            foreach (System.Diagnostics.ProcessThread th in ltc)
            {
                // Mono on Linux counts the threads but leaves every entry null.
                if (th == null)
                    continue;
                DateTime DtStart = th.StartTime;
                TimeSpan TmCPU = th.TotalProcessorTime;
                int iCurPriority = th.BasePriority;
                System.Diagnostics.ThreadState ts = th.ThreadState;
                // Each thread is written as its own block between line breaks. No prompt is added
                // here, since the caller appends it afterwards.
                consoleTxt.Text += "\r\n";
                consoleTxt.Text += "thread:" + th.Id;
                consoleTxt.Text += "    started: " + DtStart.ToString();
                consoleTxt.Text += "    CPU time: }" + TmCPU;
                consoleTxt.Text += "    thread state: " + ts.ToString();
                consoleTxt.Text += "\r\n";
            }
        }
    }
}
