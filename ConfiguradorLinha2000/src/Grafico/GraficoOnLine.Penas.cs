using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;
using ConfiguradorLinha2000;
using ConfiguradorLinha2000.Classes_Auxiliares;
using ConfiguradorLinha2000.Objetos;

namespace Grafico
{
    public partial class GraficoOnLine : Office2007Form
    {
        /// <summary>
        /// The default colours of the pens, in pen order.
        /// </summary>
        static readonly Color[] coresDasPenas = { Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple, Color.Brown, Color.DeepPink, Color.Teal, Color.Olive, Color.Navy, Color.Maroon, Color.Gray };

        /// <summary>
        /// Copies the rows acquired into the series, as the chart is not bound to the DataSets.
        /// </summary>
        System.Windows.Forms.Timer atualizadorDasPenas;

        /// <summary>
        /// One DataSet per pen, each with one table of the columns "Date" and "Load".
        /// </summary>
        List<DataSet> bindingsSources = new List<DataSet>();
        List<DataSet> tempBindingSources;
        List<Registro> bindingRegisters = new List<Registro>();
        /// <summary>
        /// The series of the pens, in pen order.
        /// </summary>
        List<ChartSeries> bindingSeries = new List<ChartSeries>();

        /// <summary>
        /// Adds the rows of the pen's DataSet as points, to a new series named after the pen when
        /// novaSerie is true, else to the pen's series.
        /// </summary>
        public void InserirDadosNoGrafico(bool novaSerie, DataSet ds, int idDaPena)
        {
            ChartSeries serie;
            if (novaSerie)
            {
                serie = new ChartSeries { Name = penas[idDaPena].nomeDaPena };
                if (!penas[idDaPena].corDaPena.IsEmpty)
                {
                    serie.Style.Interior = new BrushInfo(penas[idDaPena].corDaPena);
                }
                grafico.Series.Add(serie);
                bindingSeries.Add(serie);
                graficoConf.AdicionarPena(serie.Name);
            }
            else
            {
                serie = grafico.Series[idDaPena];
            }
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                serie.Points.Add(NovoPonto(row));
            }
        }

        static ChartPoint NovoPonto(DataRow row)
        {
            return new ChartPoint { DateX = Convert.ToDateTime(row["Date"]), YValues = new[] { Convert.ToDouble(row["Load"]) } };
        }

        /// <summary>
        /// Fits the X range to the dates of all the points.
        /// </summary>
        public void AutoRedimensionarGrafico()
        {
            DateTime inicio = DateTime.MaxValue, fim = DateTime.MinValue;
            foreach (ChartSeries s in grafico.Series)
            {
                foreach (ChartPoint p in s.Points)
                {
                    if (p.DateX < inicio) inicio = p.DateX;
                    if (p.DateX > fim) fim = p.DateX;
                }
            }
            if (inicio < fim)
            {
                grafico.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(inicio, fim, (fim - inicio).TotalMinutes / 8, ChartDateTimeIntervalType.Minutes);
            }
        }

        /// <summary>
        /// On-line: one DataSet per pen, named by its channel number as the history tables are
        /// (historian_ch1, …), each started with a (now, 0) row as a flush leaves them. Off-line: one
        /// pen per DataSet of bindingsSources, named as GraficoLoad names them.
        /// </summary>
        private void AdicionarPenas()
        {
            if (!modoOffline)
            {
                bindingsSources.Clear();
                for (int i = 0; i < penas.Count; i++)
                {
                    DataSet ds = new DataSet((i + 1).ToString());
                    DataTable tabela = ds.Tables.Add();
                    tabela.Columns.Add("Date", typeof(DateTime));
                    tabela.Columns.Add("Load", typeof(double));
                    tabela.Rows.Add(DateTime.Now, 0);
                    bindingsSources.Add(ds);
                    InserirDadosNoGrafico(true, ds, i);
                }
                return;
            }
            penas.Clear();
            for (int i = 0; i < bindingsSources.Count; i++)
            {
                Pena pen = new Pena();
                pen.numPena = bindingRegisters.Count;
                pen.nomeDaPena = "Canal" + bindingsSources[i].DataSetName;
                penas.Add(pen);
                InserirDadosNoGrafico(true, bindingsSources[i], i);
            }
        }

        /// <summary>
        /// Removes the series and their cursors from the chart.
        /// </summary>
        private void Cleaner()
        {
            grafico.ChartArea.InteractiveCursors.Clear();
            grafico.Series.Clear();
            bindingSeries.Clear();
            graficoConf.penasCheckedListBox.Items.Clear();
        }

        /// <summary>
        /// Gives every pen the width chosen in "Espessura Pena".
        /// </summary>
        private void ConfigurarEspessuraDaLinha()
        {
            float espessura;
            if (float.TryParse(espessuraPenaComboBox.Text, out espessura))
            {
                foreach (ChartSeries s in grafico.Series)
                {
                    s.Style.Border.Width = espessura;
                }
            }
        }

        /// <summary>
        /// Gives every pen the line style (a DashStyle name) chosen in "Estilo Pena".
        /// </summary>
        private void ConfigurarEstiloDaLinha()
        {
            if (estiloPenasComboBox.SelectedItem != null)
            {
                DashStyle estilo = (DashStyle)Enum.Parse(typeof(DashStyle), estiloPenasComboBox.SelectedItem.ToString());
                foreach (ChartSeries s in grafico.Series)
                {
                    s.Style.Border.DashStyle = estilo;
                }
            }
        }

        /// <summary>
        /// The chart as it opens with no configuration file: a 10-minute window in 10 divisions,
        /// thin solid lines, today's whole day in the history period boxes and, on-line, auto scroll
        /// on and one pen per input of the current model with the decimal places the instrument
        /// gave (SetarMaxPenas).
        /// </summary>
        private void InicializarGraficoDefault()
        {
            unidadeTempoCombo.SelectedIndex = 1;
            gradeXTextBox.Text = "10";
            periodoXTextBox.Text = "10";
            espessuraPenaComboBox.SelectedIndex = 0;
            estiloPenasComboBox.SelectedIndex = 0;
            dataInicialTextBox.Text = DateTime.Today.ToShortDateString();
            horaInicialTextBox.Text = "00:00:00";
            dataFinalTextBox.Text = DateTime.Today.ToShortDateString();
            horaFinalTextBox.Text = "23:59:59";
            mostraGradeBtn.Checked = grafico.PrimaryXAxis.DrawGrid;
            penas.Clear();
            for (int i = 0; i < maxPenasPorModelo; i++)
            {
                Pena pena = new Pena(i);
                pena.nomeDaPena = "Canal" + (i + 1);
                pena.NumeroDeCasasDecimais = i < CASAS_DECIMAIS.Length ? CASAS_DECIMAIS[i] : 0;
                pena.corDaPena = coresDasPenas[i % coresDasPenas.Length];
                penas.Add(pena);
            }
            if (!modoOffline)
            {
                autoScrollCheckBox.Checked = true;
                atualizadorDasPenas = new System.Windows.Forms.Timer(components);
                atualizadorDasPenas.Tick += AtualizarPenas;
                atualizadorDasPenas.Interval = 500;
                atualizadorDasPenas.Start();
            }
        }

        /// <summary>
        /// The default chart with the saved configuration over it.
        /// </summary>
        private void ReconfigurarGrafico(ConfiguracaoGrafico conf)
        {
            InicializarGraficoDefault();
            AplicarConfiguracao(conf);
        }

        /// <summary>
        /// The saved configuration over the chart as it is. The pens keep the decimal places the
        /// instrument gave and take the rest of their settings from the file, by index; a pen
        /// already drawn takes its colour.
        /// </summary>
        private void AplicarConfiguracao(ConfiguracaoGrafico conf)
        {
            eixoXTxt.Text = conf.tituloEixoX;
            eixoYTxt.Text = conf.tituloEixoY;
            nomeGraficoTxt.Text = conf.tituloGrafico;
            grafico.BackColor = conf.corDoFundo;
            grafico.ChartInterior = new BrushInfo(conf.corDoGrafico);
            ColorirTextos(conf.corDoTexto);
            if (mostraGradeBtn.Checked != conf.mostrarGrade)
            {
                mostraGradeChk_Click(null, null);
            }
            mostraMinorGradeChk.Checked = conf.mostrarMinorGrade;
            maxTxt.Text = conf.valorMaximo;
            minTxt.Text = conf.valorMinimo;
            unidadeTempoCombo.Text = conf.unidade;
            gradeXTextBox.Text = conf.divisaoX;
            periodoXTextBox.Text = conf.intervalo;
            formatoDataComboBox.SelectedIndex = conf.formatoX;
            unidEngComboBox.Text = conf.unidadeEngenharia;
            estiloGraficoComboBox.SelectedIndex = conf.estiloGrafico;
            estiloPenasComboBox.SelectedIndex = conf.estiloPena;
            espessuraPenaComboBox.SelectedIndex = conf.espessuraPena;
            for (int i = 0; conf.penas != null && i < conf.penas.Length && i < penas.Count; i++)
            {
                conf.penas[i].NumeroDeCasasDecimais = penas[i].NumeroDeCasasDecimais;
                penas[i] = conf.penas[i];
                if (i < grafico.Series.Count && !penas[i].corDaPena.IsEmpty)
                {
                    grafico.Series[i].Style.Interior = new BrushInfo(penas[i].corDaPena);
                }
            }
        }

        /// <summary>
        /// Sets the visible X range from the period, unit and divisions boxes.
        /// </summary>
        private void AjusteZoomFactorX()
        {
            AlterarDateTimeRange();
        }

        /// <summary>
        /// Nothing to do: the range AjusteZoomFactorX sets already places the window.
        /// </summary>
        private void AjusteZoomPositionX()
        {
        }

        /// <summary>
        /// Raised whenever the X range is set, so it must not set the range itself. Keeps
        /// ZoomPositionX at the fraction of the first pen's data where the visible range starts,
        /// which the off-line cursors start from.
        /// </summary>
        private void AlterarZoom(object sender, EventArgs e)
        {
            ChartDateTimeRange faixa = grafico.PrimaryXAxis.DateTimeRange;
            if (faixa == null || grafico.Series.Count == 0 || grafico.Series[0].Points.Count < 2)
            {
                return;
            }
            ChartPointIndexer pontos = grafico.Series[0].Points;
            DateTime inicio = pontos[0].DateX, fim = pontos[pontos.Count - 1].DateX;
            if (fim > inicio)
            {
                grafico.ZoomPositionX = Math.Max(0, Math.Min(1, (faixa.Start - inicio).Ticks / (double)(fim - inicio).Ticks));
            }
        }

        /// <summary>
        /// The wheel forward halves the visible range and backward doubles it, around its middle.
        /// </summary>
        private void MouseWheelZoom(object sender, MouseEventArgs e)
        {
            ChartDateTimeRange faixa = grafico.PrimaryXAxis.DateTimeRange;
            if (faixa == null)
            {
                return;
            }
            try
            {
                DateTime meio = faixa.Start + TimeSpan.FromTicks((faixa.End - faixa.Start).Ticks / 2);
                TimeSpan metade = TimeSpan.FromTicks((long)((faixa.End - faixa.Start).Ticks * (e.Delta > 0 ? 0.25 : 1)));
                if (metade.Ticks >= TimeSpan.TicksPerSecond)
                {
                    grafico.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(meio - metade, meio + metade, metade.TotalMinutes / 4, ChartDateTimeIntervalType.Minutes);
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                // Zoomed out past the dates a DateTime holds.
            }
        }

        /// <summary>
        /// Runs every second while auto scroll is on and moves the X range up to now.
        /// </summary>
        private void Tick(object sender, EventArgs e)
        {
            dataNow = DateTime.Now;
            AlterarDateTimeRange();
        }

        /// <summary>
        /// Copies the rows acquired since the last tick into the series (all of them again after a
        /// flush or End restarted the tables). It skips the tick while the acquisition, the flush or
        /// the alarm check holds the tables.
        /// </summary>
        private void AtualizarPenas(object sender, EventArgs e)
        {
            if (!autoEvent.WaitOne(0))
            {
                return;
            }
            try
            {
                for (int i = 0; i < bindingsSources.Count && i < grafico.Series.Count; i++)
                {
                    DataTable tabela = bindingsSources[i].Tables[0];
                    ChartPointIndexer pontos = grafico.Series[i].Points;
                    if (tabela.Rows.Count < pontos.Count)
                    {
                        pontos.Clear();
                    }
                    for (int r = pontos.Count; r < tabela.Rows.Count; r++)
                    {
                        pontos.Add(NovoPonto(tabela.Rows[r]));
                    }
                }
            }
            finally
            {
                autoEvent.Set();
            }
        }

        /// <summary>
        /// Marks a date box of the history period: red text while it holds no valid date. campo is
        /// its slot in correto (3 start date, 2 end date, 1 start time, 0 end time).
        /// </summary>
        private void AjusteData(int campo, ToolStripTextBox caixa)
        {
            DateTime data;
            MarcarCampo(campo, caixa, DateTime.TryParse(caixa.Text, out data));
        }

        /// <summary>
        /// A double-click fills the box with the date picked in the calendar.
        /// </summary>
        private void AjusteData_DoubleClick(int campo, ToolStripTextBox caixa)
        {
            DateTime data = DateSelect.ObterData(Control.MousePosition);
            // MinValue means no date was picked, and the box is left as it was.
            if (data != DateTime.MinValue)
            {
                caixa.Text = data.ToShortDateString();
            }
        }

        private void AjusteHora(int campo, ToolStripTextBox caixa)
        {
            TimeSpan hora;
            MarcarCampo(campo, caixa, TimeSpan.TryParse(caixa.Text, out hora) && hora < TimeSpan.FromDays(1));
        }

        private void MarcarCampo(int campo, ToolStripTextBox caixa, bool valido)
        {
            correto[campo] = valido;
            caixa.ForeColor = valido ? Color.Black : Color.Red;
        }

        #region Handlers wired in InitializeComponent
        private void nomeGraficoTxt_TextChanged(object sender, EventArgs e)
        {
            // The title is added again when SalvarImagem cleared the titles.
            grafico.Title.Text = nomeGraficoTxt.Text;
            if (!grafico.Titles.Contains(grafico.Title))
            {
                grafico.Titles.Add(grafico.Title);
            }
        }

        private void eixoXTxt_TextChanged(object sender, EventArgs e)
        {
            grafico.PrimaryXAxis.Title = eixoXTxt.Text;
        }

        private void eixoYTxt_TextChanged(object sender, EventArgs e)
        {
            grafico.PrimaryYAxis.Title = eixoYTxt.Text;
        }

        private void unidEngComboBox_TextChanged(object sender, EventArgs e)
        {
            // The unit belongs to the selected pen; with no pen yet there is nothing to change.
            try
            {
                penas[idDaPenaAtual].unidadeEngenharia = unidEngComboBox.Text;
            }
            catch (ArgumentOutOfRangeException)
            {
            }
        }

        private void periodoXTextBox_TextChanged(object sender, EventArgs e)
        {
            AlterarDateTimeRange();
        }

        private void unidadeTempoCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            AlterarDateTimeRange();
        }

        private void divisoesXTextBox_TextChanged(object sender, EventArgs e)
        {
            AlterarDateTimeRange();
        }

        private void autoScrollCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (autoScrollCheckBox.Checked)
            {
                tmr.Start();
            }
            else
            {
                desabilitaTimer();
            }
        }

        private void penasButton_Click(object sender, EventArgs e)
        {
            setPenasBtnCheck(!penasButton.Checked);
            graficoConf.Visible = penasButton.Checked;
        }

        private void legendaBtn_Click(object sender, EventArgs e)
        {
            legendaBtn.Checked = !legendaBtn.Checked;
            grafico.Legend.Visible = legendaBtn.Checked;
            bloqCheckBox.Enabled = legendaBtn.Checked;
        }

        private void CarregarDadosHistoricosPeriodo(object sender, EventArgs e)
        {
            // The items are "1 hora" to "5 horas": the last index + 1 hours up to now.
            DateTime agora = DateTime.Now;
            aquisitarDados(agora.AddHours(-(loadByTimeCombo.SelectedIndex + 1)).ToString(), agora.ToString());
        }

        private void estiloPenasComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ConfigurarEstiloDaLinha();
        }

        private void espessuraPenaComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ConfigurarEspessuraDaLinha();
        }
        #endregion
    }
}
