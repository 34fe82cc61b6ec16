/*
 * Plain data holder linking a named text value to a register through idRegistro.
 */
namespace ConfiguradorLinha2000.Objetos
{
    public class ValorPre
    {
        public int id { get; set; }
        public int idRegistro { get; set; }
        public string Valor { get; set; }
        public string Nome { get; set; }
    }
}
