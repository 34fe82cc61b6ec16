// THROWAWAY placeholders (issue 6 only, to get the build past these names): the real forms are written
// by issues 7 (CadUsuarioForm, ShowUsersForm), 8 (ModelosForm, LoadingForm) and 9 (ReadingForm, WriteRegForm,
// LogViewForm). Delete this whole folder when those are merged.
using System.Windows.Forms;
using ConfiguradorLinha2000.Objetos;

namespace ConfiguradorLinha2000
{
    public class ModelosForm : Form { }
    public class LoadingForm : Form
    {
        public LoadingForm() { }
        public LoadingForm(string texto) { }
        public void EnableProgressBar(int maximo, int passo) { }
        public void ChangeText(string texto) { }
        public void PerformStep() { }
    }
}
