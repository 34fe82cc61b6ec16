using System;
using ConfiguradorLinha2000.Objetos;

namespace ConfiguradorLinha2000
{
    public delegate void AltStatusLeitura(int status);
    public delegate void AtualizarBarGraph(UInt16[] valores);
    public delegate void alterar();
    public delegate void escreverNoDebug(String texto);

    public static class ConfiguradorGrafico
    {
        public static Syncfusion.Windows.Forms.Chart.ChartControl _chart = null;


    }






}
