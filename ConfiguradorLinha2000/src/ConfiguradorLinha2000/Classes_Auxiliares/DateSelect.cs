/*
 * Opens a modal CalendarioForm at the given screen point, waits for it to close, reads its
 * dataSelecionada, then disposes the form.
 */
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
            CalendarioForm form = new CalendarioForm(ponto);
            form.ShowDialog();
            dt = form.dataSelecionada;
            form.Dispose();
            return dt;
        }
    }
}
