/*
 * Checks for a newer program version by downloading a remote version text file into the temp
 * folder beside the executable and comparing its full text with a locally stored version file. If
 * the texts differ and the user answers yes, it starts a background download of the executable
 * into that same folder.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.IO;

namespace ConfiguradorLinha2000
{
    public class Updater
    {
        public void VerificarAtualizacao()
        {
            //Registra o objeto WebClient em uma variavel
            WebClient client = new WebClient();
            //Registra os eventos da classe
            client.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(Completed);
            client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(ProgressChanged);

            // Blocks until the file is saved; the temp folder must already exist, as nothing here
            // creates it.
            client.DownloadFile(new Uri("http://www.updates.example/arquivos/VR2000/versao.txt"), Application.StartupPath + "\\temp\\versao.txt");
            client.Dispose();
            client = null;
            // Runs only after the download returns, so the comparison reads the freshly saved
            // file.
            LerAtualizacao();
        }

        private void LerAtualizacao()
        {
            string Versao, VersaoAtual;
            StreamReader reader = new StreamReader(Application.StartupPath + "\\temp\\versao.txt");
            Versao = reader.ReadToEnd();
            reader.Close();
            reader = new StreamReader(Application.StartupPath + "\\temp\\versao_atual.txt");
            VersaoAtual = reader.ReadToEnd();
            reader.Close();
            // Exact text comparison, not newer-than: any difference, even a trailing newline,
            // counts as an update.
            if (Versao != VersaoAtual)
            {
                if (Mensageiro.Question("Foi encontrada uma versão mais recente. Atualizar agora?") == DialogResult.Yes)
                {
                    WebClient client = new WebClient();
                    //Registra os eventos da classe
                    client.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(Completed);
                    client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(ProgressChanged);

                    // Returns at once; Completed runs when the transfer ends, whether it succeeded
                    // or not.
                    client.DownloadFileAsync(new Uri("http://www.updates.example/arquivos/VR2000/VR2000.exe"), Application.StartupPath + "\\temp\\VR2000.exe");
                }
            }
        }

        #region "Eventos Classe"

        private void ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
        }

        private void Completed(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            //Avisa que o download foi completado
            MessageBox.Show("Download completed!");
        }

        #endregion

    }
}
