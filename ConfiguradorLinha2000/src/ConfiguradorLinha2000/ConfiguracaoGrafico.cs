/*
 * Declares a serializable set of chart settings: axis and chart titles, colours, grid switches,
 * scale limits and intervals kept as strings, pen style and thickness, and an array of pens. It
 * also declares delegate types for status, bar-graph values, change and debug-text callbacks, and
 * a static holder for one shared Syncfusion chart control.
 */
using System;
using System.Drawing;
using ConfiguradorLinha2000.Objetos;

namespace ConfiguradorLinha2000
{
    /// <summary>
    /// Marked serializable so a formatter such as SoapFormatter can write the auto-property backing
    /// fields of an instance.
    /// </summary>
    [Serializable]
    public class ConfiguracaoGrafico
    {
        public string tituloEixoX { get; set; }
        public string tituloEixoY { get; set; }
        public string tituloGrafico { get; set; }
        public Color corDoFundo { get; set; }
        public Color corDoGrafico { get; set; }
        public Color corDoTexto { get; set; }
        public Boolean mostrarGrade { get; set; }
        public Boolean mostrarMinorGrade { get; set; }
        public String valorMaximo { get; set; }
        public String valorMinimo { get; set; }
        public string intervalo { get; set; }
        public string unidade { get; set; }
        public string nomeTags { get; set; }
        public string divisaoX { get; set; }
        public string intervaloX { get; set; }
        public int formatoX { get; set; }
        public string unidadeEngenharia { get; set; }
        public int estiloGrafico { get; set; }
        public int estiloPena { get; set; }
        public int espessuraPena { get; set; }
        public Pena[] penas { get; set; }
        public Boolean isCircular { get; set; }
        public int tempoDaCarta { get; set; }
    }

    public delegate void AltStatusLeitura(int status);
    public delegate void AtualizarBarGraph(UInt16[] valores);
    public delegate void alterar();
    public delegate void escreverNoDebug(String texto);

    public static class ConfiguradorGrafico
    {
        /// <summary>
        /// Static, so every caller shares this one chart; it stays null until some code assigns it.
        /// </summary>
        public static Syncfusion.Windows.Forms.Chart.ChartControl _chart = null;
    }
}
