/*
 * Keeps a legend of entries, each a short label (sigla) with a comment text and a tag object used
 * as its key. Inserir and Remover change the list and return the legend rebuilt as text: a LEGENDA
 * header, then one "sigla: comentario" line per entry, sorted by sigla. One class serves as the
 * entry type, the container holding the list and its own comparer.
 */
using System.Collections.Generic;

namespace ConfiguradorLinha2000.Objetos
{
    public class Comentario:IComparer<Comentario>
    {
        private string sigla;
        private string comentario;
        private object tag;

        /* iniciando legenda */
        private List<Comentario> legenda;

       
        public Comentario()
        {
            legenda = new List<Comentario>();
        }


        public Comentario Clone()
        {
            Comentario cloned = new Comentario();
            cloned.sigla = this.sigla;
            cloned.comentario = this.comentario;
            cloned.tag = this.tag;

            return cloned; 
        }


        public string Inserir(string sigla,string comentario, object tag)
        {
            
            this.sigla = sigla;
            this.comentario = comentario;
            this.tag = tag;

            // The instance's fields are overwritten and a copy is stored, so later Inserir calls
            // leave entries already in the list unchanged.
            this.legenda.Add(Clone());

            return this.GerarLegenda();
        
        }

        public string Remover(object id)
        {
            foreach (Comentario c in this.legenda)
            {
                // Tags are compared by reference, so two separately boxed equal numbers never
                // match. The break stops the loop after removing, because continuing to enumerate
                // a changed list throws; only the first match goes.
                if (c.tag == id)
                {
                    this.legenda.Remove(c);
                    break;   
                }
            }

            return this.GerarLegenda();
        
        }

        public int TotalComentarios()
        {
            return this.legenda.Count;
        
        }

        public string GetComentario(object tag)
        {
            foreach (Comentario c in this.legenda)
            {
                if (c.tag == tag)
                {
                    return c.comentario;
                }
            }

            return string.Empty;
        }

        private string GerarLegenda()
        {
            string s = "LEGENDA";
    
            // A fresh Comentario serves only as the comparer, which orders entries by sigla.
            this.legenda.Sort(new Comentario());
            
            foreach (Comentario c in this.legenda)
            {
                s = s + "\r\n" + c.sigla + ": " + c.comentario;

            }

            return s;
        }

        #region IComparer<Comentario> Members

        public int Compare(Comentario x, Comentario y)
        {
            // Throws if x.sigla is null, which makes sorting fail after an Inserir with a null
            // sigla.
            return x.sigla.CompareTo(y.sigla);
        }

        #endregion
    }
}
