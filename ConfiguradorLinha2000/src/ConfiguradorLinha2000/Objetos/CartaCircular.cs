/*
 * Holds an integer Tempo together with its time unit as text.
 */
namespace ConfiguradorLinha2000.Objetos
{
    public class CartaCircular
    {
        public string UnidadeDeTempo { get; set; }
        public int Tempo { get; set; }
    }
}
