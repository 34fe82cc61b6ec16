using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;
using ConfiguradorLinha2000;
using ConfiguradorLinha2000.Graficos;

namespace Grafico
{
    public partial class GraficoOnLine : Office2007Form
    {
        /// <summary>
        /// Made on the first print, with ImprimirGrafico drawing its page.
        /// </summary>
        PrintDocument impressao;

        #region Eixo Y e grade
        private void divisoesYTextBox_TextChanged(object sender, EventArgs e)
        {
            minTxt_TextChanged(sender, e);
        }

        private void maxTxt_TextChanged(object sender, EventArgs e)
        {
            minTxt_TextChanged(sender, e);
        }

        /// <summary>
        /// Sets the Y range from the "Y Mínimo" and "Y Máximo" boxes, in the divisions of the "Y"
        /// box (10 while it is empty). Left as it was while the boxes do not hold a range, as while
        /// a number is being typed.
        /// </summary>
        private void minTxt_TextChanged(object sender, EventArgs e)
        {
            double min, max;
            int divisoes;
            if (double.TryParse(minTxt.Text, out min) && double.TryParse(maxTxt.Text, out max) && max > min)
            {
                if (!int.TryParse(gradeYTextBox.Text, out divisoes) || divisoes < 1)
                {
                    divisoes = 10;
                }
                grafico.PrimaryYAxis.Range = new MinMaxInfo(min, max, (max - min) / divisoes);
            }
        }

        /// <summary>
        /// Puts the lowest and highest values of the selected pen in the Y limit boxes.
        /// </summary>
        private void autoScaleBtn_Click(object sender, EventArgs e)
        {
            double min = double.MaxValue, max = double.MinValue;
            try
            {
                foreach (ChartPoint p in grafico.Series[idDaPenaAtual].Points)
                {
                    min = Math.Min(min, p.YValues[0]);
                    max = Math.Max(max, p.YValues[0]);
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                Mensageiro.ShowError("Selecione uma pena.");
                return;
            }
            if (min < max)
            {
                maxTxt.Text = max.ToString();
                minTxt.Text = min.ToString();
            }
        }

        private void mostraGradeChk_Click(object sender, EventArgs e)
        {
            mostraGradeBtn.Checked = !mostraGradeBtn.Checked;
            grafico.PrimaryXAxis.DrawGrid = mostraGradeBtn.Checked;
            grafico.PrimaryYAxis.DrawGrid = mostraGradeBtn.Checked;
        }

        private void mostraMinorGradeChk_CheckedChanged(object sender, EventArgs e)
        {
            grafico.PrimaryXAxis.DrawMinorGrid = mostraMinorGradeChk.Checked;
            grafico.PrimaryYAxis.DrawMinorGrid = mostraMinorGradeChk.Checked;
        }

        private void gridColorAlternateBtn_Click(object sender, EventArgs e)
        {
            gridColorAlternateBtn.Checked = !gridColorAlternateBtn.Checked;
            grafico.PrimaryYAxis.InterlacedGrid = gridColorAlternateBtn.Checked;
        }
        #endregion

        #region Estilo e disposição
        private void estiloGraficoComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            grafico.BorderAppearance.SkinStyle = (ChartBorderSkinStyle)Enum.Parse(typeof(ChartBorderSkinStyle), estiloGraficoComboBox.Text);
        }

        /// <summary>
        /// The items follow formatos, from the whole date down to the hour.
        /// </summary>
        private void formatoDataComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formatoDataComboBox.SelectedIndex >= 0)
            {
                grafico.PrimaryXAxis.DateTimeFormat = formatos[formatoDataComboBox.SelectedIndex];
            }
        }

        /// <summary>
        /// Left to right (anticlockwise on the circular chart) or right to left (clockwise).
        /// </summary>
        private void orientacaoButton_Click(object sender, EventArgs e)
        {
            orientacaoButton.Checked = !orientacaoButton.Checked;
            grafico.PrimaryXAxis.Inversed = orientacaoButton.Checked;
        }

        /// <summary>
        /// Each click turns the X labels 45 degrees more, back to level after 90.
        /// </summary>
        private void rotacaoButton_Click(object sender, EventArgs e)
        {
            angulo = angulo >= 90 ? 0 : angulo + 45;
            grafico.PrimaryXAxis.LabelRotate = angulo != 0;
            grafico.PrimaryXAxis.LabelRotateAngle = angulo;
        }

        private void bloqCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            grafico.Legend.Behavior = bloqCheckBox.Checked ? ChartDockingFlags.None : ChartDockingFlags.Movable;
        }

        /// <summary>
        /// Switches between the line chart and the round chart paper (CircularGraphRenderer), whose
        /// period is the current card's (1 hour until one is dragged in) from the first point of the
        /// data. On-line the acquisition restarts, as the flush then comes at the end of each paper.
        /// </summary>
        private void circularChartBtn_Click(object sender, EventArgs e)
        {
            isCircularChart = !isCircularChart;
            circularChartBtn.Checked = isCircularChart;
            cartasFolderPanel.Visible = isCircularChart && SplashForm.nivelUsuario;
            cartasFolderButton.Checked = false;
            chartSelectorPanel.Visible = false;
            if (isCircularChart)
            {
                cartasFolderPanel.BringToFront();
                if (cartaAtual == null)
                {
                    cartaAtual = cartaCircular.c;
                    circularChartFlushTime = cartaAtual.Tempo * 3600000;
                }
                DateTime inicio = dataInicio;
                if (bindingsSources.Count > 0 && bindingsSources[0].Tables[0].Rows.Count > 0)
                {
                    inicio = Convert.ToDateTime(bindingsSources[0].Tables[0].Rows[0][0]);
                }
                grafico.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(inicio, inicio.AddHours(cartaAtual.Tempo), 8, ChartDateTimeIntervalType.Hours);
                renderer = new CircularGraphRenderer(grafico);
                grafico.ChartAreaPaint += renderer.Desenhar;
            }
            else
            {
                grafico.ChartAreaPaint -= renderer.Desenhar;
                renderer = null;
                if (modoOffline)
                {
                    AutoRedimensionarGrafico();
                }
                else
                {
                    AlterarDateTimeRange();
                }
            }
            if (!modoOffline && stateTimer != null)
            {
                FinalizarThread();
                IniciarThread();
            }
        }

        /// <summary>
        /// The launcher of "Aparência" offers saving and recovering the chart configuration.
        /// </summary>
        private void aparenciaGraficoToolStrip_LauncherClick(object sender, EventArgs e)
        {
            Point pos = aparenciaGraficoToolStrip.PointToClient(Control.MousePosition);
            saveGrafConfMiniToolbar.Show(aparenciaGraficoToolStrip, pos);
        }
        #endregion

        #region Cores
        private void coresButton_Click(object sender, EventArgs e)
        {
            coresToolBar.Show(Control.MousePosition);
        }

        /// <summary>
        /// The window's background; padrao too, the colour the alarm blinking returns to.
        /// </summary>
        private void corGraficoBtn_Click(object sender, EventArgs e)
        {
            Color c = new ColorPickerEx().ShowColorPicker(MousePosition);
            if (c != Color.Transparent)
            {
                padrao = c;
                grafico.BackColor = c;
            }
        }

        /// <summary>
        /// The background of the plot area.
        /// </summary>
        private void corFundoGraficoBtn_Click(object sender, EventArgs e)
        {
            Color c = new ColorPickerEx().ShowColorPicker(MousePosition);
            if (c != Color.Transparent)
            {
                grafico.ChartInterior = new BrushInfo(c);
            }
        }

        /// <summary>
        /// The texts of the chart: title, axes, their labels and the legend.
        /// </summary>
        private void corFonteBtn_Click(object sender, EventArgs e)
        {
            Color c = new ColorPickerEx().ShowColorPicker(MousePosition);
            if (c != Color.Transparent)
            {
                ColorirTextos(c);
            }
        }

        /// <summary>
        /// The colour of the texts, as "Cor da fonte" and a recovered configuration set it.
        /// </summary>
        private void ColorirTextos(Color c)
        {
            grafico.Title.ForeColor = c;
            grafico.Legend.ForeColor = c;
            grafico.PrimaryXAxis.TitleColor = c;
            grafico.PrimaryYAxis.TitleColor = c;
            grafico.PrimaryXAxis.ForeColor = c;
            grafico.PrimaryYAxis.ForeColor = c;
            grafico.ForeColor = c;
        }

        private void graphBackgroundImageBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog abrir = new OpenFileDialog();
            abrir.Filter = "Imagens (*.jpg;*.png;*.bmp;*.gif)|*.jpg;*.png;*.bmp;*.gif";
            if (abrir.ShowDialog() == DialogResult.OK)
            {
                grafico.BackgroundImage = Image.FromFile(abrir.FileName);
            }
        }
        #endregion

        #region Arquivos, exportação e impressão
        /// <summary>
        /// Saves the chart's settings to a .vr3 file, or with Shift held as the chart's default
        /// (conf\default.vr3).
        /// </summary>
        private void saveGrafConfBtn_Click(object sender, EventArgs e)
        {
            ConfiguracaoGrafico conf = new ConfiguracaoGrafico();
            conf.tituloEixoX = eixoXTxt.Text;
            conf.tituloEixoY = eixoYTxt.Text;
            conf.tituloGrafico = nomeGraficoTxt.Text;
            conf.corDoFundo = padrao;
            conf.corDoGrafico = grafico.ChartInterior.BackColor;
            conf.corDoTexto = grafico.ForeColor;
            conf.mostrarGrade = mostraGradeBtn.Checked;
            conf.mostrarMinorGrade = mostraMinorGradeChk.Checked;
            conf.valorMaximo = maxTxt.Text;
            conf.valorMinimo = minTxt.Text;
            conf.intervalo = periodoXTextBox.Text;
            conf.unidade = unidadeTempoCombo.Text;
            conf.divisaoX = gradeXTextBox.Text;
            conf.formatoX = formatoDataComboBox.SelectedIndex;
            conf.unidadeEngenharia = unidEngComboBox.Text;
            conf.estiloGrafico = estiloGraficoComboBox.SelectedIndex;
            conf.estiloPena = estiloPenasComboBox.SelectedIndex;
            conf.espessuraPena = espessuraPenaComboBox.SelectedIndex;
            conf.penas = penas.ToArray();
            conf.isCircular = isCircularChart;
            conf.tempoDaCarta = cartaAtual == null ? cartaCircular.Tempo : cartaAtual.Tempo;
            Serializador ser = new Serializador();
            if (Control.ModifierKeys == Keys.Shift)
            {
                ser.serializarObjeto(conf, true);
            }
            else
            {
                ser.serializarObjeto(conf);
            }
        }

        private void openGrafConfBtn_Click(object sender, EventArgs e)
        {
            ConfiguracaoGrafico conf = (ConfiguracaoGrafico)new Serializador().DeserializarObjeto();
            if (conf != null)
            {
                AplicarConfiguracao(conf);
                padrao = grafico.BackColor;
            }
        }

        /// <summary>
        /// The pens' data, as dates in column A and a column per pen.
        /// </summary>
        private void saveXlsBtn_Click(object sender, EventArgs e)
        {
            new Planilha().ExportarXLS(bindingsSources, penas);
        }

        private void saveImageBtn_Click(object sender, EventArgs e)
        {
            SaveFileDialog salvar = new SaveFileDialog();
            salvar.Filter = "Imagem PNG (*.png)|*.png";
            if (salvar.ShowDialog() == DialogResult.OK)
            {
                grafico.SaveImage(salvar.FileName);
            }
        }

        /// <summary>
        /// The pens' data to a .vrd file, compressed to .vrz if the user wants.
        /// </summary>
        private void saveDataSetBtn_Click(object sender, EventArgs e)
        {
            GravadorXML.Serializar(bindingsSources);
        }

        /// <summary>
        /// Prints the chart on one page of the default printer.
        /// </summary>
        private void printImageBtn_Click(object sender, EventArgs e)
        {
            if (impressao == null)
            {
                impressao = new PrintDocument();
                impressao.PrintPage += ImprimirGrafico;
            }
            impressao.DocumentName = Text;
            try
            {
                impressao.Print();
            }
            catch (Exception ex)
            {
                Mensageiro.ShowError("Ocorreu um erro durante a operação.\r\n\r\nDetalhes: " + ex.Message);
            }
        }

        /// <summary>
        /// The chart as it is on the screen, as large as the margins allow.
        /// </summary>
        private void ImprimirGrafico(object sender, PrintPageEventArgs e)
        {
            using (Bitmap imagem = new Bitmap(grafico.Width, grafico.Height))
            {
                grafico.DrawToBitmap(imagem, new Rectangle(0, 0, imagem.Width, imagem.Height));
                float escala = Math.Min((float)e.MarginBounds.Width / imagem.Width, (float)e.MarginBounds.Height / imagem.Height);
                e.Graphics.DrawImage(imagem, e.MarginBounds.X, e.MarginBounds.Y, imagem.Width * escala, imagem.Height * escala);
            }
        }
        #endregion

        #region Comentários
        /// <summary>
        /// Puts a new comment on the chart, by the logged-in user, and opens its editor (right-click
        /// opens it again). The comment shows its short code ("C1", …) and the "legendaComentario"
        /// title lists the codes with their texts.
        /// </summary>
        private void comentarioButton_Click(object sender, EventArgs e)
        {
            ChartTitle comentario = new ChartTitle();
            // The author's user id and the key of the text in listaComentarios, as
            // MostrarEditorLegenda reads them.
            object[] tag = { SplashForm._usr.id, new object() };
            comentario.Tag = tag;
            comentario.Text = "C" + (listaComentarios.TotalComentarios() + 1);
            comentario.MouseUp += MostrarEditorLegenda;
            if (!grafico.Titles.Contains(legendaComentarios))
            {
                legendaComentarios.Name = "legendaComentario";
                grafico.Titles.Add(legendaComentarios);
            }
            grafico.Titles.Add(comentario);
            legendaComentarios.Text = listaComentarios.Inserir(comentario.Text, "", tag[1]);
            legendaEmEdicao = comentario;
            siglaTextBox.Text = comentario.Text;
            legendaText.Text = "";
            legendaMiniToolbar.Show(MousePosition);
            SalvarImagemBackup();
        }
        #endregion

        #region Mouse e teclado no gráfico
        /// <summary>
        /// Back to the whole data (off-line) or the period window (on-line) after a zoom or a drag.
        /// </summary>
        private void grafico_DoubleClick(object sender, EventArgs e)
        {
            if (isCircularChart)
            {
                return;
            }
            if (modoOffline)
            {
                AutoRedimensionarGrafico();
            }
            else
            {
                AlterarDateTimeRange();
            }
        }

        /// <summary>
        /// Dragging with the left button moves the X range, unless a cursor is there to be dragged,
        /// auto scroll moves it or the paper of the circular chart sets it. The right button shows
        /// the toolbar of files, exports, printing and comments at the mouse.
        /// </summary>
        private void grafico_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && grafico.ChartArea.InteractiveCursors.Count == 0 && !autoScrollCheckBox.Checked && !isCircularChart && grafico.PrimaryXAxis.DateTimeRange != null)
            {
                movimentoDoGrafico = true;
                lastMousePosition = e.X;
            }
            else if (e.Button == MouseButtons.Right)
            {
                graficosControlMiniToolbar.Show(MousePosition);
            }
        }

        private void grafico_MouseMove(object sender, MouseEventArgs e)
        {
            if (movimentoDoGrafico)
            {
                ChartDateTimeRange faixa = grafico.PrimaryXAxis.DateTimeRange;
                TimeSpan deslocamento = TimeSpan.FromTicks((long)((lastMousePosition - e.X) / (double)grafico.Width * (faixa.End - faixa.Start).Ticks));
                grafico.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(faixa.Start + deslocamento, faixa.End + deslocamento, faixa.Interval, faixa.Type);
                lastMousePosition = e.X;
            }
        }

        private void grafico_MouseUp(object sender, MouseEventArgs e)
        {
            movimentoDoGrafico = false;
        }

        /// <summary>
        /// Never raised: ProcessCmdKey takes every key before the chart gets it.
        /// </summary>
        private void ZoomOut_KeyPress(object sender, KeyPressEventArgs e) { }
        #endregion
    }
}
