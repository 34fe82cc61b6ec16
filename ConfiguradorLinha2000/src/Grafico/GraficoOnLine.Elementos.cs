/*
 * Handles the user's actions on the elements of the Syncfusion chart in this form: editing and
 * deleting comment titles through a mini toolbar, writing a PNG backup of the chart, showing one
 * or two interactive cursors with floating value panels, showing, hiding and recoloring pens,
 * collapsing toolbar groups, and choosing the time span of the circular chart by button or drag
 * and drop. MostrarEditorLegenda stores the clicked title in legendaEmEdicao, and the toolbar's
 * ok, delete and color handlers work on that stored title later. Adicionar_RemoverCursor must
 * create cursorDoGrafico before Adicionar_RemoverCursorMarcacao can add the second, red cursor on
 * the same series. Most edits end with SalvarImagemBackup, which uses ultimoBackup to decide
 * whether to delete the previous picture before saving a new one.
 */
using Syncfusion.Windows.Forms.Chart;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using System.Text;
using System.Windows.Forms;
using ConfiguradorLinha2000;
using ConfiguradorLinha2000.Alarmes;
using ConfiguradorLinha2000.Logging;
using ConfiguradorLinha2000.Objetos;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms;

namespace Grafico
{
    /// <summary>
    /// Classe que inicializa o gráfico, os dispositivos auxiliares e contém a lógica do programa supervisório
    /// </summary>
    public partial class GraficoOnLine : Office2007Form
    {
        #region Método para editar a legenda (comentário) do gráfico
        /// <summary>
        /// Método que mostra o minitoolbar para edição de comentários ao clicar no comentário
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MostrarEditorLegenda(object sender, MouseEventArgs e)
        {
            // The title's Tag must be an object[]. tag[0] is compared with the logged user's id,
            // and tag[1] is the key into listaComentarios. A Tag of another type throws here, and
            // this handler has no try block.
            object[] tag = (object[])((Control)sender).Tag;
            // se o comentário editado não foi feito por um usuário administrador e esse comentário não é do usuário logado.
            if (!SplashForm.nivelUsuario && Convert.ToInt32(tag[0]) != SplashForm._usr.id)
            {
                ((ChartTitle)sender).Location = this.localLegenda;
            }
            // The permission check above runs for every mouse button. If it fails, the title is
            // put back at localLegenda, so any change to its position is undone. A right click
            // goes on to the editor, a left click only saves the picture again, and other buttons
            // do nothing more.
            if (e.Button == MouseButtons.Right)
            {
                // se o comentário não foi feito pelo usuário logado e o usuário logado não é usuário administrador
                if (!SplashForm.nivelUsuario && Convert.ToInt32(tag[0]) != SplashForm._usr.id)
                {
                    // This is the same test as the position reset above, so a user who fails it
                    // gets this message and the editor stays closed.
                    Mensageiro.ShowError("Não é permitido a edição de comentários de outros usuários.");
                }
                else if (((ChartDockControl)((ChartTitle)sender)).Name == string.Empty)
                {
                    // Only titles with an empty Name reach this branch. A title that has a Name,
                    // such as the one looked up as "legendaComentario", never opens the editor.
                    // The clicked title is kept in legendaEmEdicao for the ok, delete and color
                    // handlers, which read its Tag again.
                    legendaEmEdicao = ((ChartTitle)sender);
                    // MousePosition is in screen coordinates, so the toolbar opens where the click
                    // happened.
                    legendaMiniToolbar.Show(MousePosition);
                    // The short box gets the title's own text. The long box gets the full comment,
                    // fetched from listaComentarios by the tag[1] key.
                    siglaTextBox.Text = legendaEmEdicao.Text;
                    legendaText.Text = listaComentarios.GetComentario(tag[1]);
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                // A left click saves the chart picture again, so the backup shows the titles where
                // they are at that moment.
                SalvarImagemBackup();
            }
        }

        /// <summary>
        /// método para excluir comentários
        /// </summary>
        private void excluirComentarioBtn_Click(object sender, System.EventArgs e)
        {
            // Nothing is removed unless the user answers Yes. The toolbar is closed in either
            // case.
            if (Mensageiro.Question("Deseja excluir este comentário?") == DialogResult.Yes)
            {
                // The title is removed from the chart first. legendaEmEdicao still holds the
                // object, so its Tag can be read on the next line.
                grafico.Titles.Remove(legendaEmEdicao);
                object[] tag =  (object[])((Control)legendaEmEdicao).Tag;
                // Remover takes the comment out by its tag[1] key. Its return value becomes the
                // new text of the summary title named "legendaComentario".
                grafico.Titles["legendaComentario"].Text = listaComentarios.Remover(tag[1]);
                // When the list has no comments left, the summary title is removed from the chart
                // as well.
                if (listaComentarios.TotalComentarios() < 1)
                {
                    grafico.Titles.Remove(legendaComentarios);
                }

                SalvarImagemBackup();
            }
            // After a confirmed delete, SalvarImagemBackup runs twice in a row. After a refusal,
            // it runs only once, here.
            legendaMiniToolbar.Close();
            SalvarImagemBackup();
        }

        /// <summary>
        /// método para alterar a cor do texto do comentário
        /// </summary>
        private void corComentarioButton_Click(object sender, System.EventArgs e)
        {
            // A new picker is created for each click and opens at the mouse position.
            ColorPickerEx colorPickerEx1 = new ColorPickerEx();
            Color c = colorPickerEx1.ShowColorPicker(MousePosition);
            // Color.Transparent is taken as "no color chosen", so the title keeps its color. The
            // picker is passed on at the next step and the picture is saved whatever the choice.
            if (c != Color.Transparent)
            {
                ((Control)legendaEmEdicao).ForeColor = c;
                SalvarImagemBackup();
            }
            ConfiguradorLinha2000.Lixeiro.CatadorDeLixo.Lixo(colorPickerEx1);
            SalvarImagemBackup();
        }

        /// <summary>
        /// método para confirmar a edição do comentário
        /// </summary>
        private void okLegendaButton_Click(object sender, System.EventArgs e)
        {
            // The edit is done as a removal followed by an insertion under the same tag[1] key.
            // Inserir receives the short text and the full text, and its return value becomes the
            // summary title's text.
            object[] tag = (object[])((Control)legendaEmEdicao).Tag;
            listaComentarios.Remover(tag[1]);
            this.grafico.Titles["legendaComentario"].Text = listaComentarios.Inserir(this.siglaTextBox.Text,this.legendaText.Text, tag[1]);
            // The title on the chart shows only the short text. The full text lives in
            // listaComentarios.
            this.legendaEmEdicao.Text = this.siglaTextBox.Text;
            this.legendaMiniToolbar.Close();
            SalvarImagemBackup();
        }

        /// <summary>
        /// editar comentário - fechar o editor da legenda se clicar no botão "X"
        /// </summary>
        private void fecharLegendaButton_Click(object sender, System.EventArgs e)
        {
            // Closing with X discards the edits: neither the title nor listaComentarios is
            // changed.
            this.legendaMiniToolbar.Close();
        }
        #endregion
        #region Método para salvar imagem em disco
        /// <summary>
        /// //Salvar imagem do comentário em disco
        /// </summary>
        private void SalvarImagemBackup()
        {
            // The three checks create Saved\Imagens, then the year folder, then the month folder,
            // under the program's startup folder. The month folder name is the month number
            // without a leading zero, from 1 to 12. These steps sit outside the try, so a failure
            // to create a folder reaches the caller.
            if (!Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\Saved\\Imagens"))
            {
                Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\Saved\\Imagens");
            }
            if (!Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\Saved\\Imagens\\" + DateTime.Now.Year))
            {
                Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\Saved\\Imagens\\" + DateTime.Now.Year);
            }
            if (!Directory.Exists(Application.StartupPath + "\\Saved\\Imagens\\" + DateTime.Now.Year + "\\" + DateTime.Now.Month))
            {
                Directory.CreateDirectory(Application.StartupPath + "\\Saved\\Imagens\\" + DateTime.Now.Year + "\\" + DateTime.Now.Month);
            }
            try
            {
                // On the first call only a file name is chosen and nothing is deleted. Later calls
                // go through the age check below.
                if (ultimoBackup == string.Empty)
                {
                    // The name includes the time only to the minute, in the form "Backup
                    // dd-MM-yyyy HH.mm.png". Two saves in the same minute therefore use the same
                    // path.
                    ultimoBackup = System.Windows.Forms.Application.StartupPath + "\\Saved\\Imagens\\" + DateTime.Now.Year + "\\" + DateTime.Now.Month + "\\" + "Backup " + DateTime.Now.ToString("dd-MM-yyyy HH.mm") + ".png";
                }
                else
                {
                    // An ArgumentOutOfRangeException (no first table) or IndexOutOfRangeException (no
                    // first row) is caught below, and the old file is still deleted there.
                    if (File.GetCreationTime(ultimoBackup).CompareTo(Convert.ToDateTime(bindingsSources[0].Tables[0].Rows[0][0])) > 0)
                    {
                        // The previous picture is deleted only if its creation time is later than
                        // the value in the first cell of the first row of bindingsSources[0]. If
                        // the first row holds 10:00 and the file was made at 10:05, the file is
                        // deleted. A file made at 09:50 is kept and stays on disk.
                        File.Delete(ultimoBackup);
                    }
                    // The new name is chosen after any deletion. It can equal the old one when
                    // both fall in the same minute.
                    ultimoBackup = Application.StartupPath + "\\Saved\\Imagens\\" + DateTime.Now.Year + "\\" + DateTime.Now.Month + "\\" + "Backup " + DateTime.Now.ToString("dd-MM-yyyy HH.mm") + ".png";
                }
                // The chart as it looks now is written to the chosen path.
                grafico.SaveImage(ultimoBackup);
            }
            catch (SystemException ex) when (ex is ArgumentOutOfRangeException || ex is IndexOutOfRangeException)
            {
                // With no first table or row the age check cannot run, so the previous picture is
                // removed without comparing dates.
                File.Delete(ultimoBackup);
                // Exceptions thrown here are not handled by the catch that follows, because a
                // catch block's own failures leave the method. Failures elsewhere in the try, such
                // as a failed SaveImage, reach the last catch and are dropped.
                ultimoBackup = Application.StartupPath + "\\Saved\\Imagens\\" + DateTime.Now.Year + "\\" + DateTime.Now.Month + "\\" + "Backup " + DateTime.Now.ToString("dd-MM-yyyy HH.mm") + ".png";
                grafico.SaveImage(ultimoBackup);
            }
            catch
            {
                //não conseguiu salvar a imagem
            }
        }
        #endregion
        #region Getters and Setters
        /// <summary>
        /// método para obter o texto da txtBox da velocidade
        /// </summary>
        /// <returns></returns>
        public string getIntervaloTextBox()
        {
            return periodoXTextBox.Text.ToString();
        }

        /// <summary>
        /// método para setar a velocidade do gráfico
        /// </summary>
        /// <param name="x"></param>
        public void setIntervaloTextBox(string x) {
            this.periodoXTextBox.Text = x;
        }
      /// <summary>
        /// método para obter a unidade de tempo selecionada no combo
        /// </summary>
        /// <returns></returns>

        public int getUnidadeTempoCombo()
        {
            // SelectedIndex is -1 when no entry of the combo is selected.
            return unidadeTempoCombo.SelectedIndex;
        
        }

/// <summary>
        /// Muda a unidade de tempo no combo box
        /// </summary>
        /// <param name="i"></param>

        public void setUnidadeTempoCombo(int i) {
            // WinForms throws ArgumentOutOfRangeException for an index below -1 or beyond the last
            // entry.
            unidadeTempoCombo.SelectedIndex = i;
        }


        /// <summary>
        /// método para setar octexto da txt box da Grade
        /// </summary>
        /// <param name="x"></param>
        public void setGradeXTextBox( string x) {
            this.gradeXTextBox.Text = x;
        }

        /// <summary>
        /// método para obter o estado do checkbox de mostrar ou não as legendas
        /// </summary>
        /// <returns></returns>
        public bool getLegendaCheckBox()
        {
            return legendaBtn.Checked;
        }



        /// <summary>
        /// método para setar o estado do checkbox de mostrar ou não as penas
        /// </summary>
        /// <param name="x"></param>
        public void setPenasBtnCheck(bool x)
        {
            penasButton.Checked = x;
        }



        /// <summary>
        /// propriedade que obtém ou seta o checkbox de auto scroll.
        /// </summary>


        public bool autoScrollCheckBoxChecked
        {
            get
            {
                return this.autoScrollCheckBox.Checked;
            }
            set
            {
                this.autoScrollCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// método para desabilitar o timer que monitora os porcessos do gráfico
        /// </summary>
        public void desabilitaTimer()
        {
            // In offline mode the timer is left as it is.
            if (!this.modoOffline)
            {
                this.tmr.Stop();
                this.tmr.Enabled = false;
            }             
        }

        /// <summary>
        /// método para obter a lista de penas
        /// </summary>
        /// <returns></returns>
        public List<ConfiguradorLinha2000.Objetos.Pena> getListaDePenas()
        {
            // The form's own list is returned, not a copy, so changes made by callers change the
            // pens the form uses.
            return penas;
        }
        #endregion
        #region Métodos para interagir com os elementos do gráfico
        /// <summary>
        ///  cursor para o item do gráfico selecionado
        /// </summary>
        /// <param name="idDaSerie">id da pena</param>
        public void Adicionar_RemoverCursor(int idDaSerie)
        {
            try
            {
                // This method toggles the cursors. With no cursor on the chart it creates the main
                // cursor; with any cursor present it clears them all, including the red limit
                // cursor. idDaSerie is an index into grafico.Series. An index out of range throws,
                // and the catch logs the error as "Erro 0006".
                if (this.grafico.ChartArea.InteractiveCursors.Count == 0)
                {
                    cursorDoGrafico = new ChartInteractiveCursor(grafico.Series[idDaSerie], grafico.Series[idDaSerie].BackColor);
                    // Each move of the cursor calls AtualizarValorDoCursor, which refreshes the
                    // floating value panel.
                    cursorDoGrafico.Changed += new EventHandler(this.AtualizarValorDoCursor);
                    grafico.ChartArea.InteractiveCursors.Clear();
                    grafico.ChartArea.InteractiveCursors.Add(cursorDoGrafico);
                    // The cursor takes the color of its series, which is the same color
                    // AlterarCorDaPena later keeps in step.
                    grafico.ChartArea.InteractiveCursors[0].Color = grafico.Series[idDaSerie].BackColor;
                    cursorInfoPanel.Visible = true;

                    // Desabilita o AutoScroll caso esteja ativo, por questão de segurança.
                    if (autoScrollCheckBoxChecked)
                    {
                        // Turning off autoscroll and stopping the timer, which only happens
                        // online, keeps the data from moving under the cursor.
                        autoScrollCheckBoxChecked = false;
                        desabilitaTimer();
                    }

                    
                    if (this.modoOffline)
                    {
                        // Offline, the start position scales the point count by the zoom position.
                        // For example, 1000 points with ZoomPositionX 0.25 gives XPosition 250,
                        // and the (int) cast drops any fraction. Online, the full point count is
                        // used.
                        cursorDoGrafico.XPosition = (int)(grafico.Series[idDaSerie].Points.Count * grafico.ZoomPositionX);
                    }
                    else
                    {
                        cursorDoGrafico.XPosition = grafico.Series[idDaSerie].Points.Count;
                    }
                    
                }
                else
                {
                    // Both info panels are hidden, and Clear also removes the limit cursor added
                    // by Adicionar_RemoverCursorMarcacao.
                    cursorInfoPanel.Visible = false;
                    cursorInfoLimite.Visible = false;
                    grafico.ChartArea.InteractiveCursors.Clear();
                }
            }
            catch (Exception e)
            {
                Log.EscreverErro("Erro 0006: Falha ao inserir cursor.\n" + e.Message);
                Console.WriteLine(e.Message);
            }
        }
        /// <summary>
        /// método que mostra os limites dos alarmes da pena selecionada com um cursor
        /// </summary>
        /// <param name="idDaSerie"></param>
        public void Adicionar_RemoverCursorMarcacao(int idDaSerie)
        {
            try
            {
                // The limit cursor is added only when exactly one cursor, the main one, exists. It
                // is built on the series of cursorDoGrafico, looked up by that series' Name. With
                // no cursor or with two cursors, the else branch removes cursorDoGraficoLimite
                // instead.
                if (this.grafico.ChartArea.InteractiveCursors.Count == 1)
                {
                    cursorDoGraficoLimite = new ChartInteractiveCursor(grafico.Series[cursorDoGrafico.Series.Name], grafico.Series[cursorDoGrafico.Series.Name].BackColor);
                    // Moves of this cursor refresh cursorInfoLimite through
                    // AtualizarValorDoCursorLimite.
                    cursorDoGraficoLimite.Changed += new EventHandler(this.AtualizarValorDoCursorLimite);
                    grafico.ChartArea.InteractiveCursors.Add(cursorDoGraficoLimite);
                    // Index 1 is the cursor just added, since the list held only the main cursor
                    // before it. It is drawn in red.
                    grafico.ChartArea.InteractiveCursors[1].Color = Color.Red;
                    cursorInfoPanel.Visible = true;

                    // Desabilita o AutoScroll caso esteja ativo, por questão de segurança.
                    if (autoScrollCheckBoxChecked)
                    {
                        autoScrollCheckBoxChecked = false;
                        cursorInfoLimite.Visible = false; 
                        desabilitaTimer();
                    }

                    if (this.modoOffline)
                    {
                        // The start position follows the same rule as the main cursor: the point
                        // count scaled by the zoom position offline, and the full count online.
                        cursorDoGraficoLimite.XPosition = (int)(grafico.Series[cursorDoGrafico.Series.Name].Points.Count * grafico.ZoomPositionX);
                    }
                    else
                    {
                        cursorDoGraficoLimite.XPosition = grafico.Series[cursorDoGrafico.Series.Name].Points.Count;
                    }
                }
                else
                {
                    // Leaving the main cursor in place, only the limit cursor and its panel are
                    // taken away.
                    grafico.ChartArea.InteractiveCursors.Remove(cursorDoGraficoLimite);
                    cursorInfoLimite.Visible = false;
                }
            }
            catch (Exception e)
            {
                Log.EscreverErro("Erro 0006: Falha ao inserir cursor.\n" + e.Message);
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// método que mostra ou oculta uma pena no gráfico
        /// </summary>
        /// <param name="idDaPena"></param>
        public void Mostrar_OcultarPena(int idDaPena)
        {
            try
            {
                // The series' visibility is flipped. An index out of range is silently ignored by
                // the empty catch.
                this.grafico.Series[idDaPena].Visible = !this.grafico.Series[idDaPena].Visible;
                // The legend item is hidden only when it was visible and the series has just
                // become hidden. In every other case it is set visible.
                if (this.grafico.Series[idDaPena].LegendItem.Visible == true && this.grafico.Series[idDaPena].Visible == false) {
                    this.grafico.Series[idDaPena].LegendItem.Visible = false;
                }else 
                {
                     this.grafico.Series[idDaPena].LegendItem.Visible = true;

                }
        
            }
            catch
            {
            }
        }

        /// <summary>
        /// sobrecarga do método para mostrar ou ocultar uma pena no gráfico
        /// </summary>
        /// <param name="idDaPena"></param>
        /// <param name="visivel"></param>
        public void Mostrar_OcultarPena(int idDaPena, bool visivel)
        {
            try
            {
                // A negative index leaves the chart and the settings unchanged.
                if (idDaPena >= 0)
                {
                    this.grafico.Series[idDaPena].Visible = visivel;
                    this.grafico.Series[idDaPena].LegendItem.Visible = visivel;
                    // One entry per series is written, in series order: "1;" for visible and "0;"
                    // for hidden. Three series with the middle one hidden give "1;0;1;". The
                    // result is stored in the show_penas setting.
                    StringBuilder pennasVisible = new StringBuilder();
                    for (int i = 0; i < grafico.Series.Count; i++)
                        pennasVisible.Append((grafico.Series[i].Visible) ? "1;" : "0;");
                    ConfiguradorLinha2000.Properties.Settings.Default.show_penas = pennasVisible.ToString();
                }           
            }
            catch
            {
            }
        }

        /// <summary>
        /// método pra alterar a cor da da pena selecionada
        /// </summary>
        /// <param name="cor"></param>
        /// <param name="idDaPena"></param>
        public void AlterarCorDaPena(Color cor, int idDaPena)
        {
            // Color.Transparent means no color was chosen, so the method returns before changing
            // anything.
            if (cor == Color.Transparent)
            {
                return;
            }
            try
            {
                // On the line chart the series interior takes the color. On the circular chart the
                // interior becomes transparent, and the border of the matching item in
                // bindingSeries takes the color instead.
                if (!isCircularChart)
                {
                    this.grafico.Series[idDaPena].Style.Interior = new BrushInfo(cor);
                }
                else
                {
                    this.grafico.Series[idDaPena].Style.Interior = new BrushInfo(Color.Transparent);
                    this.bindingSeries[idDaPena].Style.Border.Color = cor;
                }
                try
                {
                    // The main cursor follows the pen's new color. The inner catch drops the
                    // failure when no cursor has been created yet.
                    this.cursorDoGrafico.Color = cor;
                }
                catch
                { 
                }
            }
            catch
            {
                // Any failure of the color change, such as an index of -1 or one out of range, is
                // shown as a request to select a pen.
                Mensageiro.ShowError("Selecione uma pena.");
            }

        }
        #endregion
        #region Métodos para alterar a visualização dos botões da interface do gráfico
        /// <summary>
        /// Inverte o estado do checkBox de autoScroll
        /// </summary>
        /// <returns></returns>
        public bool SetarAutoScroll()
        {
            // The assignment yields the new value, so the caller receives the checkbox state after
            // the flip.
            return this.autoScrollCheckBox.Checked = !this.autoScrollCheckBox.Checked;
        }

        /// <summary>
        /// Inverte o estado do checkBox de Grades
        /// </summary>
        /// <returns></returns>
        public bool SetarGrade()
        {
            // The grid click handler is reused, with null sender and event arguments, and the
            // button's state after it runs is returned.
            this.mostraGradeChk_Click(null,null);
            return this.mostraGradeBtn.Checked;
        }

        /// <summary>
        /// Inverte o estado do checkBox de Legendas
        /// </summary>
        /// <returns></returns>
        public bool SetarLegenda()
        {
            // Like SetarGrade, this reuses the click handler with null arguments and returns the
            // button's state afterward.
            this.legendaBtn_Click(null, null);
            return this.legendaBtn.Checked;
        }

        /// <summary>
        /// Determina se as legendas serão visíveis ou não
        /// </summary>
        /// <returns></returns>
        public bool getStatusLegendas()
        {
            return this.legendaBtn.Checked;
        }

        /// <summary>
        ///  Determina se as grades serão visíveis ou não
        /// </summary>
        /// <returns></returns>
        public bool getStatusGrade()
        {
            return this.mostraGradeBtn.Checked;
        }

        /// <summary>
        /// retorna o estado/valor do botão de Pause
        /// </summary>
        /// <returns></returns>
        public bool getStatusPauseBtn()
        {
            return this.pauseBtn.Checked;
        }
        /// <summary>
        /// método para visualizar ou ocultar os botões para expandir ou ocultar elementos da interface
        /// </summary>
        /// <param name="visualizar"></param>
        private void VisualizarBotoesExpandirEsconder(bool visualizar)
        {
            if (visualizar)
            {
                // Before the buttons are shown, every group that is collapsed (Checked) is clicked
                // once, so its controls reappear. Hiding the buttons does not change any group's
                // state.
                if (EsconderExpandir1.Checked)
                    EsconderExpandir1.PerformClick();
                if (EsconderExpandir2.Checked)
                    EsconderExpandir2.PerformClick();
                if (EsconderExpandir3.Checked)
                    EsconderExpandir3.PerformClick();
                if (EsconderExpandir4.Checked)
                    EsconderExpandir4.PerformClick();
                if (EsconderExpandir5.Checked)
                    EsconderExpandir5.PerformClick();
                if (EsconderExpandir6.Checked)
                    EsconderExpandir6.PerformClick();

                EsconderExpandir1.Visible = true;
                EsconderExpandir2.Visible = true;
                EsconderExpandir3.Visible = true;
                EsconderExpandir4.Visible = true;
                EsconderExpandir5.Visible = true;
                EsconderExpandir6.Visible = true;
            }
            else
            {
                EsconderExpandir1.Visible = false;
                EsconderExpandir2.Visible = false;
                EsconderExpandir3.Visible = false;
                EsconderExpandir4.Visible = false;
                EsconderExpandir5.Visible = false;
                EsconderExpandir6.Visible = false;
            }
        }

        private void EsconderExpandir1_Click(object sender, EventArgs e)
        {
            try
            {
                // Checked false means the group is expanded, so a click collapses it, and Checked
                // true means it expands again. Image.FromFile runs first, so if the icon file is
                // missing, the catch swallows the error before any state or visibility changes.
                if (EsconderExpandir1.Checked == false)
                {
                    EsconderExpandir1.Image = Image.FromFile(Path.Combine(Application.StartupPath, "ICO", "Expandir.png"));
                    EsconderExpandir1.Checked = true;
                    EsconderExpandir1.Text = "Expandir";
                    startBtn.Visible = false;
                    pauseBtn.Visible = false;
                }
                else
                {
                    EsconderExpandir1.Image = Image.FromFile(Path.Combine(Application.StartupPath, "ICO", "Esconder.png"));
                    EsconderExpandir1.Checked = false;
                    EsconderExpandir1.Text = "Esconder";
                    startBtn.Visible = true;
                    pauseBtn.Visible = true;
                }
                // This call runs after every toggle of a group, in each of the six handlers.
                GerarStringExpardirEsconder();
            }
            catch
            {

            }
        }

        private void EsconderExpandir2_Click(object sender, EventArgs e)
        {
            try
            {
                if (EsconderExpandir2.Checked == false)
                {
                    // Group 2 covers the axes strip, the chart name and their separator. Loading
                    // the icon first again leaves the state unchanged if the file is missing.
                    EsconderExpandir2.Image = Image.FromFile(Path.Combine(Application.StartupPath, "ICO", "Expandir.png"));
                    EsconderExpandir2.Checked = true;
                    EsconderExpandir2.Text = "Expandir";
                    eixosToolStrip.Visible = false;
                    graficoNome.Visible = false;
                    toolStripSeparator1.Visible = false;
                }
                else
                {
                    EsconderExpandir2.Image = Image.FromFile(Path.Combine(Application.StartupPath, "ICO", "Esconder.png"));
                    EsconderExpandir2.Checked = false;
                    EsconderExpandir2.Text = "Esconder";
                    eixosToolStrip.Visible = true;
                    graficoNome.Visible = true;
                    toolStripSeparator1.Visible = true;
                }
                GerarStringExpardirEsconder();
            }
            catch
            {

            }
        }

        private void EsconderExpandir3_Click(object sender, EventArgs e)
        {
            try
            {
                if (EsconderExpandir3.Checked == false)
                {
                    // Group 3 covers the grid controls, the grid strip, two separators and the
                    // orientation panel.
                    EsconderExpandir3.Image = Image.FromFile(Path.Combine(Application.StartupPath, "ICO", "Expandir.png"));
                    EsconderExpandir3.Checked = true;
                    EsconderExpandir3.Text = "Expandir";
                    controleDaGrade.Visible = false;
                    gradeToolStrip.Visible = false;
                    toolStripSeparator3.Visible = false;
                    toolStripSeparator6.Visible = false;
                    orientacaoPanelItem.Visible = false;
                }
                else
                {
                    EsconderExpandir3.Image = Image.FromFile(Path.Combine(Application.StartupPath, "ICO", "Esconder.png"));
                    EsconderExpandir3.Checked = false;
                    EsconderExpandir3.Text = "Esconder";
                    controleDaGrade.Visible = true;
                    gradeToolStrip.Visible = true;
                    toolStripSeparator3.Visible = true;
                    toolStripSeparator6.Visible = true;
                    orientacaoPanelItem.Visible = true;
                }
                GerarStringExpardirEsconder();
            }
            catch
            {

            }
        }

        private void EsconderExpandir4_Click(object sender, EventArgs e)
        {
            try
            {
                if (EsconderExpandir4.Checked == false)
                {
                    // Group 4 covers the axis range panels and their separator.
                    EsconderExpandir4.Image = Image.FromFile(Path.Combine(Application.StartupPath, "ICO", "Expandir.png"));
                    EsconderExpandir4.Checked = true;
                    EsconderExpandir4.Text = "Expandir";
                    intervalosDosEixosPanel.Visible = false;
                    intervaloPanel.Visible = false;
                    toolStripSeparator5.Visible = false;
                }
                else
                {
                    EsconderExpandir4.Image = Image.FromFile(Path.Combine(Application.StartupPath, "ICO", "Esconder.png"));
                    EsconderExpandir4.Checked = false;
                    EsconderExpandir4.Text = "Esconder";
                    intervalosDosEixosPanel.Visible = true;
                    intervaloPanel.Visible = true;
                    toolStripSeparator5.Visible = true;
                }
                GerarStringExpardirEsconder();
            }
            catch
            {

            }
        }

        private void EsconderExpandir5_Click(object sender, EventArgs e)
        {
            try
            {
                if (EsconderExpandir5.Checked == false)
                {
                    // Group 5 covers the pens button and the pen style panel.
                    EsconderExpandir5.Image = Image.FromFile(Path.Combine(Application.StartupPath, "ICO", "Expandir.png"));
                    EsconderExpandir5.Checked = true;
                    EsconderExpandir5.Text = "Expandir";
                    penasButton.Visible = false;
                    penasStylePanel.Visible = false;
                }
                else
                {
                    EsconderExpandir5.Image = Image.FromFile(Path.Combine(Application.StartupPath, "ICO", "Esconder.png"));
                    EsconderExpandir5.Checked = false;
                    EsconderExpandir5.Text = "Esconder";
                    penasButton.Visible = true;
                    penasStylePanel.Visible = true;
                }
                GerarStringExpardirEsconder();
            }
            catch
            {

            }
        }

        private void EsconderExpandir6_Click(object sender, EventArgs e)
        {
            try
            {
                if (EsconderExpandir6.Checked == false)
                {
                    // Group 6 covers only the legend panel.
                    EsconderExpandir6.Image = Image.FromFile(Path.Combine(Application.StartupPath, "ICO", "Expandir.png"));
                    EsconderExpandir6.Checked = true;
                    EsconderExpandir6.Text = "Expandir";
                    legendaPanel.Visible = false;
                }
                else
                {
                    EsconderExpandir6.Image = Image.FromFile(Path.Combine(Application.StartupPath, "ICO", "Esconder.png"));
                    EsconderExpandir6.Checked = false;
                    EsconderExpandir6.Text = "Esconder";
                    legendaPanel.Visible = true;
                }
                GerarStringExpardirEsconder();
            }
            catch
            {

            }
        }

        private void AtualizarValorDoCursor(object sender, EventArgs e)
        {
            this.cursorInfoLabel.Visible = true;
            this.cursorInfoPanel.Visible = true;
            this.cursorInfoPanel.Show();
            this.cursorInfoPanel.BringToFront();
            // The text shows the date of the cursor's point and its first Y value. The unit comes
            // from penas[idDaPenaAtual], the current pen index, not from the cursor's series.
            this.cursorInfoLabel.Text = "Data: " + this.cursorDoGrafico.Point.DateX.ToString()+"\nValor: "+this.cursorDoGrafico.Point.YValues.GetValue(0).ToString()+" "+penas[idDaPenaAtual].unidadeEngenharia.ToString();
            // The panel's top follows the mouse, converted to the chart's client coordinates.
            this.cursorInfoPanel.Top = this.grafico.PointToClient(MousePosition).Y;
            // In the left half, the panel opens to the right of the mouse; otherwise it opens to
            // the left. With a chart 800 wide at X 0, a mouse at X 600 puts the panel's left edge
            // at 600 minus the panel width.
            if (this.grafico.PointToClient(MousePosition).X < this.grafico.Bounds.Location.X + this.grafico.Bounds.Width / 2)
            {
                this.cursorInfoPanel.Left = this.grafico.PointToClient(MousePosition).X;
            }
            else
            {
                this.cursorInfoPanel.Left = this.grafico.PointToClient(MousePosition).X - this.cursorInfoPanel.Size.Width;
            }

        }

        private void AtualizarValorDoCursorLimite(object sender, EventArgs e)
        {
            this.cursorInfoLimite.Visible = true;
            this.cursorInfoLimite.Show();
            this.cursorInfoLimite.BringToFront();
            // This mirrors AtualizarValorDoCursor, but uses the limit cursor's point and the
            // cursorInfoLimite panel and label.
            this.cursorLimiteInfoLabel.Text = "Data: " + this.cursorDoGraficoLimite.Point.DateX.ToString() + "\nValor: " + this.cursorDoGraficoLimite.Point.YValues.GetValue(0).ToString() + " " + penas[idDaPenaAtual].unidadeEngenharia.ToString();
            this.cursorInfoLimite.Top = this.grafico.PointToClient(MousePosition).Y;
            if (this.grafico.PointToClient(MousePosition).X < this.grafico.Bounds.Location.X + this.grafico.Bounds.Width / 2)
            {
                this.cursorInfoLimite.Left = this.grafico.PointToClient(MousePosition).X;
            }
            else
            {
                this.cursorInfoLimite.Left = this.grafico.PointToClient(MousePosition).X - this.cursorInfoLimite.Size.Width;
            }
        }


        private void cartasFolderButton_Click(object sender, EventArgs e)
        {
            // The button's Checked state and the selector panel's visibility are toggled together.
            if (cartasFolderButton.Checked == false)
            {
                cartasFolderButton.Checked = true;
                chartSelectorPanel.Visible = true;
                chartSelectorPanel.BringToFront();
            }
            else
            {
                cartasFolderButton.Checked = false;
                chartSelectorPanel.Visible = false;
            }
        }

        private void seletorCartasToolStrip_MouseEnter(object sender, EventArgs e)
        {
            // On hover the strip and its panel grow to 60. On leave they shrink back to 15 only
            // while the chart selector is closed, so an open selector stays reachable.
            this.seletorCartasToolStrip.Height = 60;
            cartasFolderPanel.Height = 60;

        }

        private void seletorCartasToolStrip_MouseLeave(object sender, EventArgs e)
        {
            if (cartasFolderButton.Checked == false)
            {
                this.seletorCartasToolStrip.Height = 15;
                cartasFolderPanel.Height = 15;
            }

        }


        /// <summary>
        /// método para diminuir o tempo em que a linha vai circulando a carta
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void downTimeButton_Click(object sender, EventArgs e)
        {
            // The downward steps are 24, 12, 8, 4, 2, 1, and from 1 the value wraps to 24. For
            // example, 8 becomes 4. Any value outside these six becomes 1.
            switch (cartaCircular.Tempo)
            {
                case 1:
                    {
                        // 24h
                        cartaCircular.Tempo = 24;
                        break;
                    }
                case 2:
                    {
                        // 1h
                        cartaCircular.Tempo = 1;
                        break;
                    }
                case 4:
                    {
                        // 2h
                        cartaCircular.Tempo = 2;
                        break;
                    }
                case 8:
                    {
                        // 4h
                        cartaCircular.Tempo = 4;
                        break;
                    }
                case 12:
                    {
                        // 8h
                        cartaCircular.Tempo = 8;
                        break;
                    }
                case 24:
                    {
                        // 12h
                        cartaCircular.Tempo = 12;
                        break;
                    }
                default:
                    {
                        // default 1h
                        cartaCircular.Tempo = 1;
                        break;
                    }
            }
        }

        /// <summary>
        /// método para aumentar o tempo na carta circular
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void upTimeButton_Click(object sender, EventArgs e)
        {
            // The upward steps are 1, 2, 4, 8, 12, 24, and 24 wraps to 1. For example, 4 becomes
            // 8. Any value outside these six also becomes 1.
            switch (cartaCircular.Tempo)
            {
                case 1:
                    {
                        //2h
                        cartaCircular.Tempo = 2;
                        break;
                    }
                case 2:
                    {
                        //4h
                        cartaCircular.Tempo = 4;
                        break;
                    }
                case 4:
                    {
                        //8h
                        cartaCircular.Tempo = 8;
                        break;
                    }
                case 8:
                    {
                        //12h
                        cartaCircular.Tempo = 12;
                        break;
                    }
                case 12:
                    {
                        //24h
                        cartaCircular.Tempo = 24;
                        break;
                    }
                case 24:
                    {
                        //default 1h
                        cartaCircular.Tempo = 1;
                        break;
                    }
                default:
                    {
                        //default 1h
                        cartaCircular.Tempo = 1;
                        break;
                    }
            }
        }

        private void grafico_DragEnter(object sender, DragEventArgs e)
        {
            // Only data carrying a CartaCircular may be dropped. Anything else is refused with
            // DragDropEffects.None.
            if (e.Data.GetDataPresent(typeof(CartaCircular)))
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }

        private void grafico_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // The confirmation is asked only when the data is a CartaCircular, and the chart
                // changes only after a Yes.
                if (e.Data.GetDataPresent(typeof(CartaCircular)) && Mensageiro.Question("Deseja substituir a carta atual?") == DialogResult.Yes)
                {
                    // The start time is the first cell of the first row of bindingsSources[0].
                    // With no table or row, the exception is caught below and only logged, and the
                    // chart keeps its current setup.
                    DateTime dtInicio = Convert.ToDateTime(bindingsSources[0].Tables[0].Rows[0][0]);
                    Object data = e.Data.GetData(typeof(CartaCircular));
                    // The flush time is Tempo multiplied by 3,600,000, the number of milliseconds
                    // in an hour. A Tempo of 4 gives 14,400,000.
                    circularChartFlushTime = ((CartaCircular)data).Tempo * 3600000;

                    // The axis runs from the start time to the start plus Tempo hours, with an
                    // interval of 8. The interval unit is hours when UnidadeDeTempo is "Horas" and
                    // minutes otherwise.
                    grafico.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(dtInicio, dtInicio.AddHours(((CartaCircular)data).Tempo), 8, ((CartaCircular)data).UnidadeDeTempo ==
 "Horas" ? ChartDateTimeIntervalType.Hours : ChartDateTimeIntervalType.Minutes);
                    cartaAtual = (CartaCircular)data;
                    TrayNotification.MensagemTray("Nova carta selecionada!\nTempo atual: " + cartaAtual.Tempo + " " + cartaAtual.UnidadeDeTempo);

                    // A Tempo of 1 or less uses the singular "hora"; larger values use "horas".
                    if (((CartaCircular)data).Tempo <= 1)
                    {
                        this.seletorCartasToolStrip.Text = "Carta Atual: " + ((CartaCircular)data).Tempo.ToString() + " hora.";
                    }
                    else
                    {
                        this.seletorCartasToolStrip.Text = "Carta Atual: " + ((CartaCircular)data).Tempo.ToString() + " horas.";
                    }

                    // Online, the worker thread is stopped and started again after the new chart
                    // is set. Offline, it is not touched.
                    if (!this.modoOffline)
                    {
                        this.FinalizarThread();
                        this.IniciarThread();
                    }
                }
            }
            catch (Exception)
            {
                Log.EscreverErro("Erro de drag'n'drop no gráfico");
            }
        }

        private void cartaCircular_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing on the chart icon starts a drag. grafico_DragEnter accepts the drop only
            // when the data is a CartaCircular.
            cartaCircular.DoDragDrop(cartaCircular.c, DragDropEffects.All);
        }

        private void addAlarmBtn_Click(object sender, EventArgs e)
        {
            // The alarm list is created on first use. The same list and the pens list are passed
            // to the dialog, which is modal and is disposed after it closes.
            if (al == null)
            {
                al = new List<Alarme>();
            }
            AlarmeConfForm conf = new AlarmeConfForm(al, penas);
            conf.ShowDialog();
            conf.Dispose();
        }
        #endregion
    }
}
