namespace ConfiguradorLinha2000
{
    /// <summary>
    /// Um bargraph da janela de bargraphs (BGConf guarda a lista).
    /// </summary>
    public class BarGraph
    {
    }
}
