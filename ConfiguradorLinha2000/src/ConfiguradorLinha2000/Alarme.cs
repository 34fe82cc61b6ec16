/*
 * Holds one alarm's state: a set point, a pen number, one of the four TIPOALARME levels, an
 * acknowledged flag, last occurrence and acknowledgement times, a normalized flag and an event
 * type. The constructor sets TAG from the clock ticks and fills in default values. Clone builds a
 * new instance through that constructor and then copies fields across.
 */
using System;

namespace ConfiguradorLinha2000
{
    public class Alarme 
    {
        public Alarme()
        {
            TAG = DateTime.Now.Ticks;
            // Parsed with the current culture; day and month are both 01, so day-first and
            // month-first orders give the same date.
            this.UltimoReconhecimento = Convert.ToDateTime("01/01/1980 00:00:00");
            this.Normalizado = true;
            this.TagPena = "";


        }
        public Alarme Clone()
        {
            Alarme item = new Alarme();
            item.NomeDoAlarme = this.NomeDoAlarme;
            item.Pena = this.Pena;
            item.Reconhecido = this.Reconhecido;
            item.SetPoint = this.SetPoint;
            item.TipoDoAlarme = this.TipoDoAlarme;
            item.UltimaOcorrencia = this.UltimaOcorrencia;
            item.UltimoReconhecimento = this.UltimoReconhecimento;
            item.Normalizado = this.Normalizado;
            item.TipoDoEvento = this.TipoDoEvento;
            // Copied last so it replaces the tick value the constructor just set, giving the clone
            // the same TAG as the source.
            item.TAG = this.TAG;
            return item;
        }
        
        public Int64 TAG { get; set; }
        public double SetPoint { get; set; }
        public int Pena { get; set; }
        public enum TIPOALARME { HIHI, HI, LO, LOLO}
        public TIPOALARME TipoDoAlarme { get; set; }
        public string NomeDoAlarme { get; set; }
        public bool Reconhecido { get; set; }
        public System.DateTime UltimaOcorrencia { get; set; }
        public DateTime UltimoReconhecimento { get; set; }
        public bool Normalizado { get; set; }
        public int TipoDoEvento { get; set; }
        public string TagPena { get; set; }
    }

   
}
