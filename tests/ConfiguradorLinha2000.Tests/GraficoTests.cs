using System;
using System.Collections.Generic;
using System.Data;
using Grafico;
using Syncfusion.Windows.Forms.Chart;
using Xunit;

namespace ConfiguradorLinha2000.Tests
{
    [Collection("Database")]
    public class GraficoTests
    {
        /// <summary>A stored acquisition opened as a chart (as AquisicaoSaveForm opens it): one pen per DataSet.</summary>
        [Fact]
        public void AquisicaoSalvaAbreComUmaPenaPorDataSet()
        {
            var ds = new DataSet("1");
            DataTable t = ds.Tables.Add();
            t.Columns.Add("Date", typeof(DateTime));
            t.Columns.Add("Load", typeof(double));
            DateTime d = new DateTime(2024, 3, 3, 14, 0, 0);
            t.Rows.Add(d, 1.5);
            t.Rows.Add(d.AddMinutes(10), 2.5);
            SplashForm.frm = new Principal();
            SplashForm.nivelUsuario = true;
            var g = new GraficoOnLine(true, new List<DataSet> { ds });
            g.Show();
            ChartSeries s = g.grafico.Series[0];
            Assert.Equal("Canal1", s.Name);
            Assert.Equal(new[] { 1.5, 2.5 }, new[] { s.Points[0].YValues[0], s.Points[1].YValues[0] });
            Assert.Equal(d.AddMinutes(10), g.grafico.PrimaryXAxis.DateTimeRange.End);
            g.Close();
            Assert.True(g.IsDisposed);
            SplashForm.frm.Dispose();
        }
    }
}
