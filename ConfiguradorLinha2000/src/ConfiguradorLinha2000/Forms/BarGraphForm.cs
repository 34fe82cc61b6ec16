/*
 * Builds one column per input of the model named in the settings, each holding a name label, a bar
 * and a value label, then drives the bars from a background timer. The bars list is the only link
 * to Aquisitor, which receives it with the shared AutoResetEvent when the window loads.
 * Reader.IS_ACQ is raised on load and lowered on close, so the count includes this window for as
 * long as its timer runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ConfiguradorLinha2000.Classes_Auxiliares;
using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.Objetos;
using ConfiguradorLinha2000.Properties;

namespace ConfiguradorLinha2000.Forms
{
    /// <summary>
    /// One vertical bar per input of the current model, moved by Aquisitor's bar-graph path on the
    /// scan timer while the window is open. The title holds "BAR", which keeps the logger setup
    /// window from opening meanwhile.
    /// </summary>
    public partial class BarGraphForm : Syncfusion.Windows.Forms.Office2007Form
    {
        System.Threading.Timer stateTimer;
        AutoResetEvent autoEvent = new AutoResetEvent(false);
        Aquisitor aq;
        List<VerticalProgressBar> barras = new List<VerticalProgressBar>();

        public BarGraphForm()
        {
            InitializeComponent();
            Modelo modelo = new ModeloDal().ObterModelosPorNome(Settings.Default.modelo_atual);
            for (int i = 0; i < modelo.Entradas; i++)
            {
                Panel canal = new Panel();
                canal.Size = new Size(60, 260);
                Label nomeLbl = new Label();
                nomeLbl.Dock = DockStyle.Top;
                nomeLbl.Text = "CA" + (i + 1);
                nomeLbl.TextAlign = ContentAlignment.MiddleCenter;
                Label valorLbl = new Label();
                valorLbl.Dock = DockStyle.Bottom;
                valorLbl.Text = "0";
                valorLbl.TextAlign = ContentAlignment.MiddleCenter;
                VerticalProgressBar barra = new VerticalProgressBar();
                barra.Dock = DockStyle.Fill;
                // Aquisitor leaves the scaled value in the bar's Text.
                barra.TextChanged += delegate { valorLbl.Text = barra.Text; };
                // The bar is added before the labels because docking lays out the later controls
                // first, so the labels take the top and bottom and the Fill bar gets the space
                // between them.
                canal.Controls.Add(barra);
                canal.Controls.Add(nomeLbl);
                canal.Controls.Add(valorLbl);
                barrasPanel.Controls.Add(canal);
                barras.Add(barra);
            }
        }

        private void BarGraphForm_Load(object sender, EventArgs e)
        {
            aq = new Aquisitor(barras, autoEvent);
            Reader.IS_ACQ++;
            // The first scan comes 10 ms after loading and the next ones every scan_min_time
            // milliseconds, on a pool thread, with autoEvent as the callback state.
            stateTimer = new System.Threading.Timer(new TimerCallback(aq.LerBlocoDeRegistros), autoEvent, 10, Convert.ToInt32(Settings.Default.scan_min_time));
        }

        private void BarGraphForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping the timer before lowering the count keeps new scans from starting after
            // this window no longer counts.
            stateTimer.Dispose();
            Reader.IS_ACQ--;
        }
    }
}
