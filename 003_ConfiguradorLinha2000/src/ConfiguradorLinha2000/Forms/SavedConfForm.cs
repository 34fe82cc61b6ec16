using System.Windows.Forms;

namespace ConfiguradorLinha2000.Forms
{
    /// <summary>
    /// Configurações salvas (Configuração Rápida). Só os construtores que o código chama; o trabalho é de outra issue.
    /// </summary>
    public class SavedConfForm : Syncfusion.Windows.Forms.Office2007Form
    {
        public SavedConfForm()
        {
        }

        public SavedConfForm(string registros, string coils, string nome, string modelo, string comentario, string local)
        {
        }
    }
}
