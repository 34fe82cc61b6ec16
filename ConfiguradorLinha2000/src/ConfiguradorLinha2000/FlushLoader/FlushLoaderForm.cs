/*
 * Scans the Saved folder beside the executable for .vrz files whose names parse as a long. Each
 * name becomes a DateTime through FromBinary, and the files are listed by that time. Three lists
 * are kept in step: datas, arquivos and the list box items. A row's index is therefore its file's
 * index in arquivos, which Carregar uses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ConfiguradorLinha2000.FlushLoader
{
    /// <summary>
    /// Lists the auto-flush files (Saved\*.vrz, named by GravadorXML.SerializarAuto after the time
    /// of the flush as DateTime.ToBinary) by that time, newest first and selected. "Carregar" or a
    /// double-click puts the chosen file's path in selectedFile and closes; closed without a
    /// choice, selectedFile stays empty.
    /// </summary>
    public class FlushLoaderForm : Form
    {
        public string selectedFile = "";
        public ListBox arquivosListBox = new ListBox { Dock = DockStyle.Fill };
        public Button carregarBtn = new Button { Text = "Carregar", Dock = DockStyle.Bottom };
        List<string> arquivos = new List<string>();

        public FlushLoaderForm()
        {
            Text = "Auto Flushs";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(220, 260);
            Controls.Add(arquivosListBox);
            Controls.Add(carregarBtn);
            List<DateTime> datas = new List<DateTime>();
            // Without the folder the list stays empty, nothing is selected and Carregar does
            // nothing.
            if (Directory.Exists(Application.StartupPath + "\\Saved"))
            {
                foreach (string arquivo in Directory.GetFiles(Application.StartupPath + "\\Saved", "*.vrz"))
                {
                    long binario;
                    // Files whose name is not a whole number are skipped.
                    if (long.TryParse(Path.GetFileNameWithoutExtension(arquivo), out binario))
                    {
                        DateTime data = DateTime.FromBinary(binario);
                        int i = 0;
                        // Insertion sort, newest first: the loop steps past every later date. With
                        // datas [10:00, 08:00] and a new 09:00, i stops at 1, giving [10:00,
                        // 09:00, 08:00]. A time equal to an existing one goes before it.
                        while (i < datas.Count && datas[i] > data)
                        {
                            i++;
                        }
                        datas.Insert(i, data);
                        arquivos.Insert(i, arquivo);
                        // The row shows the time in the current culture's format.
                        arquivosListBox.Items.Insert(i, data.ToString());
                    }
                }
            }
            if (arquivos.Count > 0)
            {
                arquivosListBox.SelectedIndex = 0;
            }
            carregarBtn.Click += Carregar;
            arquivosListBox.DoubleClick += Carregar;
        }

        void Carregar(object sender, EventArgs e)
        {
            if (arquivosListBox.SelectedIndex >= 0)
            {
                selectedFile = arquivos[arquivosListBox.SelectedIndex];
                Close();
            }
        }
    }
}
