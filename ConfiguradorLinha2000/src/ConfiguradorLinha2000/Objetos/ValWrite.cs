/*
 * Adds a register address and name to ValConf, with no behavior of its own.
 */
namespace ConfiguradorLinha2000.Objetos
{
    public class ValWrite : ValConf
    {
        public int Endereco { get; set; }
        public string NomeDoRegistro { get; set; }
    }
}
