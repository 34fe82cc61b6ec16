namespace ConfiguradorLinha2000.Graficos
{
    /// <summary>
    /// The painter of the circular chart (the chart only declares a field of this type so far).
    /// </summary>
    public class CircularGraphRenderer
    {
    }
}
