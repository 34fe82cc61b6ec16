/*
 * Plain data holder that ties a configuration id and a register id to a text value and an int
 * isCoil flag.
 */
namespace ConfiguradorLinha2000.Objetos
{
    public class ValConf
    {
        public int id { get; set; }
        public int idConfiguracao { get; set; }
        public int idRegistro { get; set; }
        public string valor { get; set; }
        public int isCoil { get; set; }
        
    }
}
