using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

// The tests share static state (settings, message boxes, port 502), so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ConfiguradorLinha2000.Tests
{
    // Drives modal windows from a test: each time the UI goes idle, the first visible window that `quem` accepts is
    // handed to `agir` (once per window). Message boxes are closed and their texts returned (not those another handler
    // has already answered). A window whose `agir` fails is closed, and the failure is thrown once acao returns.
    public static class Ui
    {
        // Idle comes on every thread that runs a message loop (a box shown from a worker too): handlers that answer
        // message boxes take this lock, so a box is answered once.
        internal static readonly object Vez = new object();

        public static List<string> Mensagens(Action acao, Func<Form, bool> quem = null, Action<Form> agir = null)
        {
            var textos = new List<string>();
            var vistos = new HashSet<Form>();
            ExceptionDispatchInfo falha = null;
            EventHandler tratar = (s, e) =>
            {
                List<Form> abertas;
                try { abertas = new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)); }
                catch (InvalidOperationException) { return; }
                foreach (Form f in abertas)
                {
                    if (!f.Visible || vistos.Contains(f)) continue;
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        lock (Vez)
                        {
                            if (f.DialogResult != DialogResult.None || !vistos.Add(f)) continue;
                            textos.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                            f.Close();
                        }
                        break;
                    }
                    if (quem != null && quem(f))
                    {
                        vistos.Add(f);
                        try { agir(f); }
                        catch (Exception ex) { falha = falha ?? ExceptionDispatchInfo.Capture(ex); f.Close(); }
                        break;
                    }
                }
            };
            Application.Idle += tratar;
            try { acao(); }
            finally { Application.Idle -= tratar; }
            if (falha != null) falha.Throw();
            return textos;
        }

        // Runs acao; when a modal window of type T shows, agir works on it (and should close it).
        public static List<string> Modal<T>(Action acao, Action<T> agir) where T : Form
        {
            return Mensagens(acao, f => f is T, f => agir((T)f));
        }
    }
}
