/*
 * Serializable holder for bar-graph data in an untyped array field.
 */
using System;
using System.Collections.Generic;

namespace ConfiguradorLinha2000
{
    [Serializable]
    public class BGConf
    {
        #region Methods (2) 

        // Public Methods (2) 

        public void setBarGraphs(List<BarGraph> b)
        {
            // Allocates one null slot per list item; the items themselves are not stored.
            _b = new BarGraph[b.Count];
        }


        public List<BarGraph> getBargraphs()
        {
            // Returns a new empty list on each call, independent of _b.
            List<BarGraph> bars = new List<BarGraph>();

            return bars;
        }

        #endregion Methods 
        #region Fields (1) 

        public Array _b;


        #endregion Fields 
    }
}
