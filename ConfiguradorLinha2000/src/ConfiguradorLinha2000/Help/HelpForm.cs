/*
 * Shows one fixed summary of where each function of the program is found, in a read-only multiline
 * text box that fills the window.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ConfiguradorLinha2000.Help
{
    /// <summary>
    /// Ajuda (Tutoriais): um resumo de onde fica cada função.
    /// </summary>
    public class HelpForm : Syncfusion.Windows.Forms.Office2007Form
    {
        /// <summary>
        /// Public const, so other code can reuse the same text. Each "\r\n\r\n" leaves a blank line
        /// between topics in the multiline box.
        /// </summary>
        public const string AJUDA =
            "Geral: Configurador (ler, alterar e salvar as configurações do instrumento), Modelos, gráficos e eventos.\r\n\r\n" +
            "Configurações: porta serial e endereço, TCP/IP e timeout, modo de comunicação, modelo atual, " +
            "tipo de dado (com ou sem sinal), backup do banco e usuários.\r\n\r\n" +
            "Janelas: lista as janelas abertas; clique em uma para trazê-la à frente.\r\n\r\n" +
            "Menu: Sobre, Configurações Avançadas, Logoff, Bloquear e Sair.";

        public HelpForm()
        {
            Text = "Tutoriais";
            ClientSize = new Size(460, 260);
            StartPosition = FormStartPosition.CenterParent;
            // Dock Fill makes the box grow with the window. ReadOnly still lets the user select
            // and copy the text.
            Controls.Add(new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, Text = AJUDA });
        }
    }
}
