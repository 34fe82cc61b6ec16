// THROWAWAY placeholders (issue 6 only, to get the build past these names): the real forms are written
// by issues 7 (CadUsuarioForm, ShowUsersForm), 8 (ModelosForm, LoadingForm) and 9 (ReadingForm, WriteRegForm,
// LogViewForm). Delete this whole folder when those are merged.
using System.Windows.Forms;
using ConfiguradorLinha2000.Objetos;

namespace ConfiguradorLinha2000
{
    public class CadUsuarioForm : Form { }
    public class ShowUsersForm : Form { }
    public class ModelosForm : Form { }
    public class LoadingForm : Form
    {
        public LoadingForm() { }
        public LoadingForm(string texto) { }
        public void EnableProgressBar(int maximo, int passo) { }
        public void ChangeText(string texto) { }
        public void PerformStep() { }
    }
    public class ReadingForm : Form
    {
        public bool FATAL_ERROR = true;
        public ReadingForm(ref int[] valores) { }
        public ReadingForm(ref bool[] valores) { }
    }
    public class WriteRegForm : Form
    {
        public string valorPre = "";
        public int ValorFinal;
        public WriteRegForm() { }
        public WriteRegForm(Registro registro) { }
        public WriteRegForm(ref Registro registro, bool b) { }
        public WriteRegForm(Coil coil) { }
    }
    public class LogViewForm : Form
    {
        public LogViewForm(string texto) { }
    }
}
