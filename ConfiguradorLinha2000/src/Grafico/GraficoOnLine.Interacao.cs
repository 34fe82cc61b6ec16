/*
 * Keeps the chart form's alarm gallery, keyboard shortcuts, window mode and ribbon layout in step
 * with shared application state. Fired alarms come from SplashForm.alarmesDisparados and are shown
 * in a gallery whose background turns red or blinks. Clicking a gallery item acknowledges its
 * alarm, writes the event through AlarmesDAL and rebuilds the gallery. Shortcuts and window
 * controls are only active while SplashForm.nivelUsuario is true. The list bindingsSources holds
 * one DataSet per pen; it is used by the clear-data shortcut and the cursor statistics, and
 * getDataSets exposes it. Ribbon strip order and expand state are saved as semicolon-separated
 * strings through SplashForm.frm and read back to restore the layout.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ConfiguradorLinha2000;
using ConfiguradorLinha2000.DAL.SQLCE;
using Syncfusion.Windows.Forms.Tools;
using ConfiguradorLinha2000.Graficos;
using Syncfusion.Windows.Forms;

namespace Grafico
{
    /// <summary>
    /// Interação
    /// 
    /// 's' stops the graph
    /// 'c' puts a cursor at the mouse X position
    /// 'l' changes the visibility of the legend
    /// 'p' stops or starts the graph, start it leaving the chart in it's limits
    /// 
    /// 
    /// </summary>
    public partial class GraficoOnLine : Office2007Form
    {
        #region Inicializadores de alarmes
        /// <summary>
        /// Rebuilds the gallery from the fired-alarm list, updates the last-event label and sets
        /// the chart background. If any listed alarm is still not normalized, the background is
        /// solid red. If every listed alarm is normalized and only waiting for acknowledgement,
        /// each call flips the background between red and padrao, so repeated calls make it blink.
        /// An empty gallery restores padrao. Example: one alarm with Reconhecido false and
        /// Normalizado true is listed, naoNormalizado stays false, and the color toggles.
        /// </summary>
        void InserirAlarmeNaGaleria()
        {
            // The gallery is rebuilt from scratch on every call, so items never pile up when this
            // runs repeatedly.
            galeriaDeAlarmes.Items.Clear();
            bool naoNormalizado = false;
            try
            {

                ToolStripGalleryItem tsgi;
                foreach (Alarme al in SplashForm.alarmesDisparados)
                {
                    // An alarm is hidden only when it is both acknowledged and normalized. An
                    // acknowledged alarm that is still active stays listed, and so does a
                    // normalized one not yet acknowledged.
                    if (!(al.Reconhecido && al.Normalizado))
                    {
                        if (!al.Normalizado)
                            naoNormalizado = true;
                        tsgi = new ToolStripGalleryItem();
                        tsgi.Text = al.NomeDoAlarme;

                        try
                        {
                            // The icon is read from disk for every item. If the file is missing or
                            // unreadable, the item has no image and the error is swallowed.
                            tsgi.Image = Image.FromFile(Application.StartupPath + @"\ICO\alarm.png");
                        }
                        catch { }
                        // TratarCliqueNaGaleria unboxes this Tag as long to find the alarm again,
                        // so the stored value must be a boxed long.
                        tsgi.Tag = al.TAG;

                        galeriaDeAlarmes.Items.Add(tsgi);
                        // The ultimaOcorrencia field survives between calls and is not reset here.
                        // The label therefore changes only when an alarm newer than any seen
                        // before appears, and keeps showing the most recent event across rebuilds.
                        if (al.UltimaOcorrencia > ultimaOcorrencia)
                        {
                            ultimoAlarmeLabel.Text = "Último evento:\nNome: " + al.NomeDoAlarme + "\nSet-point: " + al.SetPoint + "\nOcorrido: " + al.UltimaOcorrencia;

                            ultimaOcorrencia = al.UltimaOcorrencia;
                        }
                    }
                }

            }
            catch { }
            // If the loop above failed partway, the coloring below works only from the items added
            // before the failure.
            if (galeriaDeAlarmes.Items.Count > 0)
            {
                if (!naoNormalizado)
                {
                    // Toggling here instead of assigning a color produces the blinking for alarms
                    // that are normalized but not yet acknowledged.
                    if (grafico.BackColor != Color.Red)
                        grafico.BackColor = Color.Red;
                    else
                        grafico.BackColor = padrao;
                }
                else
                {
                    grafico.BackColor = Color.Red;
                }
            }
            else
                grafico.BackColor = padrao;
        }

        /// <summary>
        /// Finds the alarm whose TAG matches the clicked item and stops at the first match. An
        /// unacknowledged alarm is marked acknowledged and recorded. An already acknowledged one
        /// only has its details shown. The gallery is then rebuilt either way.
        /// </summary>
        void TratarCliqueNaGaleria(object sender, ToolStripGalleryItemEventArgs e)
        {
            foreach (Alarme al in SplashForm.alarmesDisparados)
            {
                if (al.TAG == (long)e.GalleryItem.Tag)
                {
                    if (!al.Reconhecido)
                    {
                        reconhecimentoAlarmeLabel.Text = "Reconhecimento:\nNome: " + al.NomeDoAlarme + "\nSet-point: " + al.SetPoint + "\nOcorrido: " + al.UltimaOcorrencia;
                        AlarmesDAL dal = new AlarmesDAL();
                        // The flag and event type are set before the insert, so the stored record
                        // carries the acknowledged state and type 2. If the insert fails, the
                        // error is swallowed but the in-memory alarm stays acknowledged.
                        al.Reconhecido = true;
                        al.TipoDoEvento = 2;
                        try
                        {
                            dal.InserirAlarme(al);
                        }
                        catch { }
                    }
                    else
                    {
                        // An acknowledged alarm is only listed while it is not normalized, so in
                        // this branch it is reported as still active.
                        reconhecimentoAlarmeLabel.Text = "Não normalizado:\nNome: " + al.NomeDoAlarme + "\nSet-point: " + al.SetPoint + "\nOcorrido: " + al.UltimaOcorrencia;
                    }

                    // Rebuilding drops an alarm that is now both acknowledged and normalized. When
                    // all remaining alarms are normalized, this call also flips the blinking
                    // background once more.
                    InserirAlarmeNaGaleria();
                    // Without the break, the loop would go on over a list whose alarms may have
                    // just changed.
                    break;
                }
            }
        }

        /// <summary>
        /// ShowDialog is modal, so this form waits until the alarm viewer is closed.
        /// </summary>
        void MostrarAnunciadorAlarmeLauncher(object sender, EventArgs e)
        {
            ConfiguradorLinha2000.Alarmes.AlarmesViewForm frm = new ConfiguradorLinha2000.Alarmes.AlarmesViewForm();
            frm.ShowDialog();
        }
        #endregion

        #region Eventos de Alarme
        /// <summary>
        /// Thread para carregar alarmes
        /// </summary>
        void carregadorAlarmesThread_DoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork runs on a worker thread, so the gallery rebuild is marshalled to the UI
            // thread with Invoke. Invoke blocks the worker until the rebuild finishes.
            // ChartImageSave is used here only as a parameterless void delegate type matching
            // InserirAlarmeNaGaleria.
            this.Invoke(new ChartImageSave(InserirAlarmeNaGaleria));
        }

        /// <summary>
        /// Each call rebuilds the gallery, so if this is raised repeatedly it also drives the
        /// background blink.
        /// </summary>
        void ChecarAlarmes(object sender, EventArgs e)
        {
            InserirAlarmeNaGaleria();
        }
        #endregion

        #region Interação com o usuário
        #region Teclado, nível do usuário, janela e cursores
        /// <summary>
        /// A shortcut key is reported as handled. Other keys, all keys when the user level is
        /// false, and letters typed into a text box go on to the child controls.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Shortcuts run only at the elevated user level. A bare letter typed into a text box
            // is excluded so it reaches the box. Function keys, End and PageUp/PageDown are still
            // caught there. keyData includes modifier bits, so Shift+C is outside the A–Z range
            // and never equals Keys.C, and no shortcut below fires for a modified key.
            if (SplashForm.nivelUsuario == true && !(keyData >= Keys.A && keyData <= Keys.Z && Control.FromHandle(msg.HWnd) is TextBoxBase))
            {
                // ctr is null while the form is docked in the MDI parent (see unDockBtn_Click), so
                // T has no effect then and falls through to base.
                if (keyData == Keys.T && ctr != null)
                {
                    ctr.Visible = !ctr.Visible;
                    return true;
                }
                if (keyData == Keys.C)
                {
                    // PerformClick reuses the button's own handler, so the shortcut and the button
                    // always behave the same.
                    this.graficoConf.addCursorBtn.PerformClick();
                    return true;
                }


                #region Pen hotkeys

                // F1 through F12 map to pens 0 through 11. Each key selects that pen and flips its
                // check state. For example, F3 acts on index 2 only when the list holds more than
                // 2 pens. The key is consumed even when that pen does not exist.
                if (keyData == Keys.F1)
                {
                    if (graficoConf.penasCheckedListBox.Items.Count > 0)
                    {
                        graficoConf.penasCheckedListBox.SelectedIndex = 0;
                        if (graficoConf.penasCheckedListBox.GetItemCheckState(0) == CheckState.Unchecked)
                            graficoConf.penasCheckedListBox.SetItemCheckState(0, CheckState.Checked);
                        else
                            graficoConf.penasCheckedListBox.SetItemCheckState(0, CheckState.Unchecked);
                    }
                    return true;
                }
                if (keyData == Keys.F2)
                {
                    if (graficoConf.penasCheckedListBox.Items.Count > 1)
                    {
                        graficoConf.penasCheckedListBox.SelectedIndex = 1;
                        if (graficoConf.penasCheckedListBox.GetItemCheckState(1) == CheckState.Unchecked)
                            graficoConf.penasCheckedListBox.SetItemCheckState(1, CheckState.Checked);
                        else
                            graficoConf.penasCheckedListBox.SetItemCheckState(1, CheckState.Unchecked);
                    }
                    return true;
                }
                if (keyData == Keys.F3)
                {
                    if (graficoConf.penasCheckedListBox.Items.Count > 2)
                    {
                        graficoConf.penasCheckedListBox.SelectedIndex = 2;
                        if (graficoConf.penasCheckedListBox.GetItemCheckState(2) == CheckState.Unchecked)
                            graficoConf.penasCheckedListBox.SetItemCheckState(2, CheckState.Checked);
                        else
                            graficoConf.penasCheckedListBox.SetItemCheckState(2, CheckState.Unchecked);
                    }
                    return true;
                }
                if (keyData == Keys.F4)
                {
                    if (graficoConf.penasCheckedListBox.Items.Count > 3)
                    {
                        graficoConf.penasCheckedListBox.SelectedIndex = 3;
                        if (graficoConf.penasCheckedListBox.GetItemCheckState(3) == CheckState.Unchecked)
                            graficoConf.penasCheckedListBox.SetItemCheckState(3, CheckState.Checked);
                        else
                            graficoConf.penasCheckedListBox.SetItemCheckState(3, CheckState.Unchecked);
                    }
                    return true;
                }
                if (keyData == Keys.F5)
                {
                    if (graficoConf.penasCheckedListBox.Items.Count > 4)
                    {
                        graficoConf.penasCheckedListBox.SelectedIndex = 4;
                        if (graficoConf.penasCheckedListBox.GetItemCheckState(4) == CheckState.Unchecked)
                            graficoConf.penasCheckedListBox.SetItemCheckState(4, CheckState.Checked);
                        else
                            graficoConf.penasCheckedListBox.SetItemCheckState(4, CheckState.Unchecked);
                    }
                    return true;
                }
                if (keyData == Keys.F6)
                {
                    if (graficoConf.penasCheckedListBox.Items.Count > 5)
                    {
                        graficoConf.penasCheckedListBox.SelectedIndex = 5;
                        if (graficoConf.penasCheckedListBox.GetItemCheckState(5) == CheckState.Unchecked)
                            graficoConf.penasCheckedListBox.SetItemCheckState(5, CheckState.Checked);
                        else
                            graficoConf.penasCheckedListBox.SetItemCheckState(5, CheckState.Unchecked);
                    }
                    return true;
                }

                if (keyData == Keys.F7)
                {
                    if (graficoConf.penasCheckedListBox.Items.Count > 6)
                    {
                        graficoConf.penasCheckedListBox.SelectedIndex = 6;
                        if (graficoConf.penasCheckedListBox.GetItemCheckState(6) == CheckState.Unchecked)
                            graficoConf.penasCheckedListBox.SetItemCheckState(6, CheckState.Checked);
                        else
                            graficoConf.penasCheckedListBox.SetItemCheckState(6, CheckState.Unchecked);
                    }
                    return true;
                }
                if (keyData == Keys.F8)
                {
                    if (graficoConf.penasCheckedListBox.Items.Count > 7)
                    {
                        graficoConf.penasCheckedListBox.SelectedIndex = 7;
                        if (graficoConf.penasCheckedListBox.GetItemCheckState(7) == CheckState.Unchecked)
                            graficoConf.penasCheckedListBox.SetItemCheckState(7, CheckState.Checked);
                        else
                            graficoConf.penasCheckedListBox.SetItemCheckState(7, CheckState.Unchecked);
                    }
                    return true;
                }
                if (keyData == Keys.F9)
                {
                    if (graficoConf.penasCheckedListBox.Items.Count > 8)
                    {
                        graficoConf.penasCheckedListBox.SelectedIndex = 8;
                        if (graficoConf.penasCheckedListBox.GetItemCheckState(8) == CheckState.Unchecked)
                            graficoConf.penasCheckedListBox.SetItemCheckState(8, CheckState.Checked);
                        else
                            graficoConf.penasCheckedListBox.SetItemCheckState(8, CheckState.Unchecked);
                    }
                    return true;
                }
                if (keyData == Keys.F10)
                {
                    if (graficoConf.penasCheckedListBox.Items.Count > 9)
                    {
                        graficoConf.penasCheckedListBox.SelectedIndex = 9;
                        if (graficoConf.penasCheckedListBox.GetItemCheckState(9) == CheckState.Unchecked)
                            graficoConf.penasCheckedListBox.SetItemCheckState(9, CheckState.Checked);
                        else
                            graficoConf.penasCheckedListBox.SetItemCheckState(9, CheckState.Unchecked);
                    }
                    return true;
                }
                if (keyData == Keys.F11)
                {
                    if (graficoConf.penasCheckedListBox.Items.Count > 10)
                    {
                        graficoConf.penasCheckedListBox.SelectedIndex = 10;
                        if (graficoConf.penasCheckedListBox.GetItemCheckState(10) == CheckState.Unchecked)
                            graficoConf.penasCheckedListBox.SetItemCheckState(10, CheckState.Checked);
                        else
                            graficoConf.penasCheckedListBox.SetItemCheckState(10, CheckState.Unchecked);
                    }
                    return true;
                }
                if (keyData == Keys.F12)
                {
                    if (graficoConf.penasCheckedListBox.Items.Count > 11)
                    {
                        graficoConf.penasCheckedListBox.SelectedIndex = 11;
                        if (graficoConf.penasCheckedListBox.GetItemCheckState(11) == CheckState.Unchecked)
                            graficoConf.penasCheckedListBox.SetItemCheckState(11, CheckState.Checked);
                        else
                            graficoConf.penasCheckedListBox.SetItemCheckState(11, CheckState.Unchecked);
                    }
                    return true;
                }
                #endregion

                // Toggles the legend through the legend button's handler.
                if (keyData == Keys.L)
                {
                    legendaBtn.PerformClick();
                    return true;
                }
                // Start and pause have no effect in offline mode. The key then falls through to
                // base processing.
                if (keyData == Keys.S && !this.modoOffline)
                {
                    startBtn.PerformClick();
                    return true;
                }
                if (keyData == Keys.P && !this.modoOffline)
                {
                    pauseBtn.PerformClick();
                    return true;
                }
                if (keyData == Keys.End)
                {
                    // After confirmation, the chart is paused and each pen's table is emptied and
                    // seeded with one row of the current time and zero. The two values fill the
                    // first two columns in order, which the statistics below read as Date and
                    // Load.
                    if (ConfiguradorLinha2000.Mensageiro.Question("::ATENÇÃO::\nDeseja parar o gráfico e limpar os dados?\nA operação não poderá ser revertida!\n\nConfirmar?") == DialogResult.Yes)
                    {
                        pauseBtn.PerformClick();
                        try
                        {
                            object[] o = new object[2];
                            o[0] = DateTime.Now;
                            o[1] = 0;

                            // The same value array is reused for every table. Rows.Add builds a
                            // new row from the values each time, so no row is shared between
                            // tables.
                            foreach (DataSet ds in bindingsSources)
                            {
                                ds.Tables[0].Clear();
                                ds.Tables[0].Rows.Add(o);
                            }
                        }
                        catch
                        {
                            ConfiguradorLinha2000.Logging.Log.EscreverErro("Erro 0088: Falha ao parar o gráfico(Não foi possível completar a limpeza do buffer).");
                        }
                        // The pause button is left unchecked whatever state the click above put it
                        // in.
                        pauseBtn.Checked = false;
                        TrayNotification.MensagemTray("A aquisição foi finalizada! Todos os dados foram removidos do gráfico...");
                    }
                    // End is consumed whether or not the user confirmed.
                    return true;
                }


                if (keyData == Keys.O)
                {
                    circularChartBtn.PerformClick();
                    return true;
                }
                // Flips automatic scrolling, which only exists while acquiring online.
                if (keyData == Keys.A && !this.modoOffline)
                {
                    autoScrollCheckBox.Checked = !autoScrollCheckBox.Checked;
                    return true;
                }
                if (keyData == Keys.PageUp)
                {
                    // The period text is parsed as an integer, changed by one and written back.
                    // For example, 10 becomes 11 here, and PageDown makes it 9.
                    periodoXTextBox.Text = (Convert.ToInt32(periodoXTextBox.Text) + 1).ToString();
                    return true;
                }
                if (keyData == Keys.PageDown)
                {
                    periodoXTextBox.Text = (Convert.ToInt32(periodoXTextBox.Text) - 1).ToString();
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Applies the current user level to the window. The low level hides configuration and pen
        /// controls, fixes the border and removes wheel zoom and double-click. The elevated level
        /// restores the sizable window and those handlers. Removing a handler with a new delegate
        /// instance works because delegate equality compares target and method.
        /// </summary>
        private void frm_UserChanged(object sender, EventArgs e)
        {
            if (SplashForm.nivelUsuario == false)
            {
                setPenasBtnCheck(false);
                this.graficoConf.Visible = false;
                // ctr exists only while the form floats outside the MDI parent, so it is hidden
                // only in that case.
                if (this.MdiParent == null)
                    this.ctr.Visible = false;
                // The folder and selector panels belong to the circular-chart mode and are touched
                // only there.
                if (isCircularChart == true)
                {
                    cartasFolderPanel.Visible = false;
                    chartSelectorPanel.Visible = false;
                }

                this.FormBorderStyle = FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                grafico.MouseWheel -= new MouseEventHandler(this.MouseWheelZoom);
                grafico.DoubleClick -= new EventHandler(this.grafico_DoubleClick);
            }
            else
            {
                if (isCircularChart == true)
                {
                    cartasFolderPanel.Visible = true;
                    this.cartasFolderButton.Checked = false;
                    cartasFolderPanel.BringToFront();
                    cartasFolderPanel.Show();
                }
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.MaximizeBox = true;
                this.MinimizeBox = true;
                grafico.MouseWheel += new MouseEventHandler(this.MouseWheelZoom);
                grafico.DoubleClick += new EventHandler(this.grafico_DoubleClick);
            }
        }

        /// <summary>
        /// At the elevated level, switches between docked and floating. Docking discards the
        /// floating GraficoControl and attaches the form to SplashForm.frm. Floating detaches the
        /// form and creates a new GraficoControl bound to it.
        /// </summary>
        private void unDockBtn_Click(object sender, EventArgs e)
        {
            if (SplashForm.nivelUsuario)
            {
                if (this.MdiParent == null)
                {
                    // The control is hidden before its reference is dropped, so it does not stay
                    // on screen after the form docks.
                    ctr.Visible = false;
                    ctr = null;
                    this.MdiParent = SplashForm.frm;
                    this.WindowState = FormWindowState.Normal;
                }
                else
                {
                    this.MdiParent = null;
                    ctr = new GraficoControl(this);
                    ctr.Show();
                    // Docks the alarm ribbon to the top of the form when it floats.
                    alarmControlRibbon.Dock = DockStyle.Top;
                }
            }
        }

        /// <summary>
        /// Método que efetuará cálculos estatísticos entre as linhas do cursor
        /// </summary>
        private void EfetuarCalculosEstatisticosEntreCursores(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // idDaPenaAtual is -1 when no pen is selected. Statistics need a pen's table, so the
            // user is told to pick one.
            if (idDaPenaAtual > -1)
            {
                try
                {
                    this.cursorLimiteInfoLabel.Text = "";

                    double maximoErro;
                    double minimoErro;
                    double mediaErro;

                    // The work runs on a copy of the pen's table, so rows added during acquisition
                    // cannot change it mid-calculation.
                    DataTable dt = bindingsSources[idDaPenaAtual].Tables[0].Copy();

                    maximoErro = Convert.ToDouble(dt.Compute("Max(Load)", "Date > #" + cursorDoGrafico.Point.DateX.ToString("MM-dd-yyyy HH:mm:ss") + "# AND Date <#" + cursorDoGraficoLimite.Point.DateX.ToString("MM-dd-yyyy HH:mm:ss") + "#"));
                    minimoErro = Convert.ToDouble(dt.Compute("Min(Load)", "Date > #" + cursorDoGrafico.Point.DateX.ToString("MM-dd-yyyy HH:mm:ss") + "# AND Date <#" + cursorDoGraficoLimite.Point.DateX.ToString("MM-dd-yyyy HH:mm:ss") + "#"));
                    mediaErro = Convert.ToDouble(dt.Compute("Avg(Load)", "Date > #" + cursorDoGrafico.Point.DateX.ToString("MM-dd-yyyy HH:mm:ss") + "# AND Date <#" + cursorDoGraficoLimite.Point.DateX.ToString("MM-dd-yyyy HH:mm:ss") + "#"));
                    // Results are appended after a newline to the label cleared above.
                    cursorLimiteInfoLabel.Text += "\nMáximo: " + maximoErro.ToString() + "\nMédia: " + mediaErro.ToString() + "\nMinimo: " + minimoErro.ToString();
                }
                catch
                {
                    cursorLimiteInfoLabel.Text += "\nUnable to run STA";
                }
            }
            else
                ConfiguradorLinha2000.Mensageiro.ShowError("Selecione uma pena para executar a função!");
        }

        /// <summary>
        /// Método que calculará o tempo decorrido entre as linhas do cursor
        /// </summary>
        private void CalcularTempoEntreCursores(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The elapsed time is the limit cursor minus the first cursor, so it is negative when
            // the limit lies to the left.
            if (idDaPenaAtual > -1)
            {
                try
                {
                    cursorLimiteInfoLabel.Text = "";
                    DataTable dt = bindingsSources[idDaPenaAtual].Tables[0].Copy();
                    DateTime c = cursorDoGrafico.Point.DateX;
                    DateTime cl = cursorDoGraficoLimite.Point.DateX;
                    TimeSpan ts;
                    ts = cl - c;
                    // Milliseconds are dropped. For example, 1 day, 2 h, 3 min, 4.09 s shows as 1
                    // dias, 2 horas, 3 minutos e 4 segundos.
                    cursorLimiteInfoLabel.Text += "\nTempo decorrido: " + ts.Days + " dias, " + ts.Hours + " horas, " + ts.Minutes + " minutos e " + ts.Seconds + " segundos.";
                }
                catch
                {
                    cursorLimiteInfoLabel.Text += "\nUnable to run ETA";
                }
            }
            else
                ConfiguradorLinha2000.Mensageiro.ShowError("Selecione uma pena para executar a função!");
        }
        #endregion

        #endregion

        /// <summary>
        /// Only ribbon strips of type ToolStripEx may be dropped. Any other payload shows the
        /// no-drop cursor.
        /// </summary>
        void DragEnterToolStrip(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(ToolStripEx)))
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Moves the dragged strip into the drop target's position among graficoRibbon's children,
        /// then saves the new order. Both strips are found by Name, so they must be direct children
        /// of graficoRibbon with distinct names.
        /// </summary>
        void ExecuteDragDropToolStrip(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(ToolStripEx)))
            {
                ToolStripEx ts2 = (ToolStripEx)e.Data.GetData(typeof(ToolStripEx));
                ToolStripEx ts1 = (ToolStripEx)sender;
                int ts1Index = graficoRibbon.Controls.IndexOfKey(ts1.Name);
                int ts2Index = graficoRibbon.Controls.IndexOfKey(ts2.Name);
                Control ctrl = graficoRibbon.Controls[ts2Index];
                // SetChildIndex shifts the other children to make room, so only the dragged strip
                // is repositioned on purpose.
                graficoRibbon.Controls.SetChildIndex(ctrl, ts1Index);
                GerarStringDeOrdem();
            }
        }

        void aparenciaGraficoToolStrip_MouseDown(object sender, MouseEventArgs e)
        {
            // No drag starts while the strip reports LauncherSelected, so a press on its launcher
            // is left to the launcher.
            if (!aparenciaGraficoToolStrip.LauncherSelected)
            {
                aparenciaGraficoToolStrip.DoDragDrop(sender, DragDropEffects.All);
            }
        }

        void controleGraficoToolStrip_MouseDown(object sender, MouseEventArgs e)
        {
            if (!controleGraficoToolStrip.LauncherSelected)
            {
                controleGraficoToolStrip.DoDragDrop(sender, DragDropEffects.All);
            }
        }

        /// <summary>
        /// These strips start a drag on any mouse press, with no launcher check.
        /// </summary>
        void eixosGraficoRibbon_MouseDown(object sender, MouseEventArgs e)
        {
            eixosGraficoRibbon.DoDragDrop(sender, DragDropEffects.All);
        }

        void intervalosToolStrip_MouseDown(object sender, MouseEventArgs e)
        {
            intervalosToolStrip.DoDragDrop(sender, DragDropEffects.All);
        }

        void penasToolStrip_MouseDown(object sender, MouseEventArgs e)
        {
            penasToolStrip.DoDragDrop(sender, DragDropEffects.All);
        }

        void legendasToolStrip_MouseDown(object sender, MouseEventArgs e)
        {
            legendasToolStrip.DoDragDrop(sender, DragDropEffects.All);
        }

        /// <summary>
        /// Saves the current strip order as names ending in semicolons, for example "a;b;c;". The
        /// foreach casts every child of graficoRibbon to ToolStripEx, so a child of another type
        /// throws.
        /// </summary>
        private void GerarStringDeOrdem()
        {
            string ordem = "";
            foreach (ToolStripEx item in graficoRibbon.Controls)
            {
                ordem += item.Name + ";";
            }
            SplashForm.frm.SetToolOrderGrafico(ordem);
        }

        /// <summary>
        /// Restores the saved order by moving each named strip to its position in the string. The
        /// trailing semicolon yields a final empty name. IndexOfKey returns -1 for it, the indexer
        /// throws, and the catch ends the loop after every real name has been placed. Example:
        /// "b;a;" puts b at 0 and a at 1. An unknown name stops the restore at that point.
        /// </summary>
        private void ReordenarTools()
        {
            try
            {
                String[] order = SplashForm.frm.GetToolOrderGrafico().Split(';');
                int index;
                int i;
                Control ctrl;
                for (i = 0; i < order.Length; i++)
                {
                    index = this.graficoRibbon.Controls.IndexOfKey(order[i]);
                    ctrl = this.graficoRibbon.Controls[index];
                    this.graficoRibbon.Controls.SetChildIndex(ctrl, i);
                }
            }
            catch { }
        }

        /// <summary>
        /// Saves each strip's name with the Checked state of its button whose name contains
        /// "EsconderExpandir", for example "a;True;b;False;". Each strip must have such a button,
        /// or tsb stays null and reading Checked throws. If several match, the last one wins.
        /// </summary>
        private void GerarStringExpardirEsconder()
        {
            string s = "";
            ToolStripButton tsb;
            foreach (ToolStripEx b in this.graficoRibbon.Controls)
            {
                tsb = null;
                foreach (ToolStripItem item in b.Items)
                {
                    if (item.Name.Contains("EsconderExpandir"))
                    {
                        tsb = (ToolStripButton)item;
                    }
                }
                s = s + b.Name + ";" + tsb.Checked + ";";
            }
            SplashForm.frm.SetExpandir_Esconder(s);
        }

        /// <summary>
        /// Reads the saved pairs and clicks the expand/hide button once for every strip stored as
        /// True. Other strips are left as built. The bound Length - 1 skips the trailing empty
        /// entry. Example: "a;True;b;False;" splits into 5 entries, i takes 0 and 2, and only strip
        /// a's button is clicked.
        /// </summary>
        private void InicializarExpandirEsconder()
        {
            string[] temp = SplashForm.frm.GetExpandir_Esconder().Split(';');
            ToolStripEx ts;
            for (int i = 0; i < temp.Length - 1; i += 2)
            {
                if (temp[i + 1] == "True")
                {
                    ts = (ToolStripEx)this.graficoRibbon.Controls[temp[i]];
                    foreach (ToolStripItem item in ts.Items)
                    {
                        if (item.Name.Contains("EsconderExpandir"))
                        {
                            item.PerformClick();
                            break;
                        }
                    }
                }
            }
        }

        private void GraficoOnLine_ResizeBegin(object sender, EventArgs e)
        {

        }
        private void GraficoOnLine_ResizeEnd(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns the form's own list, not a copy, so changes a caller makes to it also affect the
        /// data this form draws and clears.
        /// </summary>
        public List<DataSet> getDataSets
        {
            get { return bindingsSources; }
        }
    }
}
