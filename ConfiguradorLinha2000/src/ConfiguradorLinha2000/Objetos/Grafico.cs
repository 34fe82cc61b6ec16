/*
 * Carries a chart name and is marked Serializable for serialization.
 */
using System;

namespace ConfiguradorLinha2000.Objetos
{
    [Serializable]
    public class Grafico
    {
        public string nomeDoGrafico { get; set; }
    }
}
