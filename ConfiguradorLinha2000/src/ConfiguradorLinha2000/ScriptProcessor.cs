using System.Windows.Forms;

namespace ConfiguradorLinha2000
{
    /// <summary>
    /// Linguagem de Script que aceita comandos para o processador de scrpit. Aqueles adcionados na configuração da linha 2000
    /// </summary>
    public class ScriptProcessor
    {
        /// <summary>
        /// Objeto que instanciou o scriptProcessor, usado como formulário pai dos gráficos
        /// </summary>
        object _papa;
        /// <summary>
        /// ScriptProcessor recebe por parametro um objeto
        /// </summary>
        /// <param name="pai">objeto que instanciou o scriptProcessor</param>
        public ScriptProcessor(object pai)
        {
            _papa = pai;
        }

        /// <summary>
        /// Exectuta um script que contenha comandos para o processador de script
        /// comandos são demilitados por ponto e virgula  
        /// quebras de linha são tratadas como espaços
        /// <para>Exemplo</para>
        /// <para>open console;</para>
        /// <para>open online chart</para>
        /// </summary>
        /// <param name="sc"></param>
        public void ExecutarScript(string sc)
        {
            // Line breaks become spaces before splitting, so a command spread over two lines, such
            // as "open\nconsole", is rebuilt as "open console".
            sc = sc.Replace('\n', ' ');
            sc = sc.Replace('\r', ' ');

            // A trailing ';' or an empty script produces empty entries, which match no command and
            // are ignored.
            string[] instrucoes = sc.Split(';');

            //processa as instruções
            foreach (string inst in instrucoes)
            {
                // Trimming lets the exact comparisons below ignore surrounding spaces, but
                // comparison is still case-sensitive.
                ProcessarInstrucao(inst.Trim());
            }
        }
        /// <summary>
        /// Processa as instruções do script
        /// </summary>
        /// <param name="inst">recebe a instrução do scrip</param>
        void ProcessarInstrucao(string inst)
        {
            //Abrir o Console
            if (inst == "open console")
            {
                ConfiguradorLinha2000.Debug.ConsoleForm cf = new ConfiguradorLinha2000.Debug.ConsoleForm();
                cf.Show();
            }
            //Abrir gráfico online
            if (inst == "open online chart")
            {
                Grafico.GraficoOnLine g = new Grafico.GraficoOnLine();
                g.Show();
            }
            //Abrir um gráfico salvo pelo nome informado após o '*'
            if (inst.Contains("load graph*"))
            {
                string[] s = inst.Split('*');
                // Only s[1] is used, so any text after a second '*' is dropped.
                Grafico.GraficoOnLine g = new Grafico.GraficoOnLine(s[1]);
                // The cast throws if the object passed to the constructor is not a Form. Only this
                // command sets an MDI parent.
                g.MdiParent = (Form)_papa;
                g.Show();
            }
        }
    }
}
