/*
 * Wraps message boxes with fixed Portuguese captions and icons, so callers pass only the text.
 * Errors are passed on to Auxiliar.ShowError.
 */
using System.Windows.Forms;

namespace ConfiguradorLinha2000
{
    /// <summary>
    /// Caixas de mensagem do programa.
    /// </summary>
    public static class Mensageiro
    {
        public static void Show(string msg)
        {
            MessageBox.Show(msg, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowError(string err)
        {
            Auxiliar.ShowError(err);
        }

        /// <summary>
        /// Returns Yes or No, so callers compare the result with DialogResult.Yes.
        /// </summary>
        public static DialogResult Question(string msg)
        {
            return MessageBox.Show(msg, "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static void InsertFail()
        {
            ShowError("Não foi possível inserir o registro no banco de dados.");
        }
    }
}
