using System;
using System.Drawing;
using ConfiguradorLinha2000.Forms;

namespace ConfiguradorLinha2000.Classes_Auxiliares
{
    public static class DateSelect
    {
        public static DateTime ObterData(Point ponto)
        {
            DateTime dt;
            CalendarioForm cmf = new CalendarioForm(ponto);
            cmf.ShowDialog();
            dt = cmf.dataSelecionada;
            cmf.Dispose();
            return dt;
        }
    }
}
