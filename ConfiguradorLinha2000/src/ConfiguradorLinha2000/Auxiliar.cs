/*
 * Static helpers: a version constant, two parsers for semicolon-separated text, a modal error box
 * and a plain-text log appender, none keeping state between calls.
 */
using System;
using System.Collections.Generic;

namespace ConfiguradorLinha2000
{
    using System.Windows.Forms;
    using System.IO;

    public static class Auxiliar
    {
        public const string VERSAO = "3.3";

        #region Methods (4) 

        // Public Methods (4) 

        public static List<string> SepararDados(string val)
        {
           
            // Keeps every piece, empty ones included, so "a;;b;" yields four entries: "a", "", "b"
            // and "".
            List<string> vls = new List<string>();
            string[] separa = val.Split(';');

            foreach (string s in separa)
            {
                vls.Add(s);
            }

            return vls;
        }

        public static List<char> SepararDadosChar(string val)
        {
            List<char> vls = new List<char>();
            string[] separa = val.Split(';');

            foreach (string s in separa)
            {
                // Empty pieces are dropped, so "0;12;;3" gives three chars: '\0', '1', '1'.
                if (s != "")
                {
                    // Only the first character counts: a leading '0' maps to the null char,
                    // anything else to '1'.
                    if (s[0] == '0')
                    {
                        vls.Add('\0');
                    }
                    else
                    {
                        vls.Add('1');
                    }
                }
            }

            return vls;
        }
        public static void ShowError(string err)
        {
            MessageBox.Show("Ocorreu um erro...\r\nDetalhes do erro: " + err, "Erro...", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void WriteLog(string lg)
        {
            // log.dat is relative to the current working directory. An existing file gets a
            // timestamped line appended; a new file gets a header and then the message without
            // that prefix.
            if (File.Exists("log.dat"))
            {
                StreamWriter sr = new StreamWriter("log.dat", true);
                sr.WriteLine("System error time::" + System.DateTime.Now + "::" + lg);
                sr.Flush();
                sr.Close();
                sr = null;
            }
            else
            {
                StreamWriter sw = new StreamWriter("log.dat");
                sw.WriteLine("Log file created " + DateTime.Now);
                sw.WriteLine(lg);
                sw.Flush();
                sw.Close();
                sw = null;
            }
        }

        #endregion Methods 
    }
}
