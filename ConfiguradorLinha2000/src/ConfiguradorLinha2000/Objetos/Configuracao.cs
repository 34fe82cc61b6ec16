/*
 * Plain data record for one saved configuration: its id, the model it belongs to, name,
 * description, location, date, responsible person's id and comment.
 */
using System;

namespace ConfiguradorLinha2000.Objetos
{
    public class Configuracao
    {
        public int id { get; set; }
        public String idModelo {get; set;}
        public String Nome {get;set;}
        public String Descricao { get; set; }
        public String Local { get; set; }
        public DateTime Data { get; set; }
        public int idResponsavel { get; set; }
        public String Comentario { get; set; }
    }
}
