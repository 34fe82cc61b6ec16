using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;
using ConfiguradorLinha2000;
using ConfiguradorLinha2000.Objetos;

namespace Grafico
{
    public partial class GraficoOnLine : Office2007Form
    {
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
                grafico.Series.Add(serie);
                bindingSeries.Add(serie);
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
        /// One pen per DataSet of bindingsSources, named as GraficoLoad names them.
        /// </summary>
        private void AdicionarPenas2()
        {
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
        }

        private void ConfigurarEspessuraDaLinha()
        {
        }

        private void ConfigurarEstiloDaLinha()
        {
        }

        private void InicializarGraficoDefault()
        {
        }

        private void ReconfigurarGrafico(ConfiguracaoGrafico conf)
        {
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
        /// Runs every second while auto scroll is on: the series are not bound to the DataSets, so it
        /// copies the rows acquired since the last tick (all of them again after a flush restarted
        /// the tables) and moves the X range up to now.
        /// </summary>
        private void Tick(object sender, EventArgs e)
        {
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
            catch
            {
                // The acquisition thread changed a table meanwhile; the next tick catches up.
            }
            dataNow = DateTime.Now;
            AlterarDateTimeRange();
        }

        private void AjusteData(int campo, ToolStripTextBox caixa)
        {
        }

        private void AjusteData_DoubleClick(int campo, ToolStripTextBox caixa)
        {
        }

        private void AjusteHora(int campo, ToolStripTextBox caixa)
        {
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
        }

        private void CarregarDadosHistoricosPeriodo(object sender, EventArgs e)
        {
            // The items are "1 hora" to "5 horas": the last index + 1 hours up to now.
            DateTime agora = DateTime.Now;
            aquisitarDados(agora.AddHours(-(loadByTimeCombo.SelectedIndex + 1)).ToString(), agora.ToString());
        }

        private void estiloPenasComboBox_SelectedIndexChanged(object sender, EventArgs e) { }
        private void espessuraPenaComboBox_SelectedIndexChanged(object sender, EventArgs e) { }
        #endregion
    }
}
