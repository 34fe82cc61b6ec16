/*
 * Property bag for one acquisition record: an id, a name, start and end DateTimes, and responsavel
 * and tag strings, with no logic.
 */
using System;

namespace ConfiguradorLinha2000.Objetos
{
    public class Aquisicao
    {
        public int id { get; set; }
        public string nome{ get; set; }
        public DateTime dataInicio{ get; set; }
        public DateTime dataFim { get; set; }
        public string responsavel{ get; set; }
        public string tag { get; set; }
    }
}
