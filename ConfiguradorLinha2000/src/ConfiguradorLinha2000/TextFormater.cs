/*
 * Converts and checks time and date text entered as fixed-width digits. The Formatar methods take
 * six digits and insert separators only when every two-digit field is in range; otherwise they
 * return the input unchanged, so text that doesn't qualify passes through as typed. The Verificar
 * methods take text that already has separators, read each field from a fixed position, and return
 * whether all fields are in range.
 */
using System;

namespace ConfiguradorLinha2000
{
    public static class TextFormater
    {
        /// <summary>
        /// Turns hhmmss into hh:mm:ss, e.g. "093005" gives "09:30:05", while "250000" comes back
        /// unchanged because 25 is not a valid hour; hora must not be null.
        /// </summary>
        public static string FormatarComoHora(string hora)
        {
            if (hora.Length != 6) { return hora; } //nao modificar

            int[] horarioAjustado = new int[3];
            try
            {
                // A non-numeric pair makes Convert throw, and the catch returns the input as is.
                horarioAjustado[0] = Convert.ToInt32(hora.Substring(0, 2));
                horarioAjustado[1] = Convert.ToInt32(hora.Substring(2, 2));
                horarioAjustado[2] = Convert.ToInt32(hora.Substring(4, 2));
            }
            catch { return hora; } //nao modificar

            if ((horarioAjustado[0] >= 0 && horarioAjustado[0] < 24) &&
                (horarioAjustado[1] >= 0 && horarioAjustado[1] < 60) &&
                (horarioAjustado[2] >= 0 && horarioAjustado[2] < 60))
            {
                // ToString("00") pads each field, so a pair such as " 9", which Convert accepts,
                // is written back as "09".
                return (horarioAjustado[0].ToString("00") + ":" +
                        horarioAjustado[1].ToString("00") + ":" +
                        horarioAjustado[2].ToString("00"));
            }

            return hora; //nao modificar
        }

        /// <summary>
        /// Accepts only eight-character text and reads fields at positions 0, 3 and 6, e.g.
        /// "23:59:59" is true and "24:00:00" false.
        /// </summary>
        public static bool VerificarHora(string hora)
        {
            if (hora.Length == 8)
            {
                int[] horarioAjustado = new int[3];
                int.TryParse(hora.Substring(0, 2), out horarioAjustado[0]);
                int.TryParse(hora.Substring(3, 2), out horarioAjustado[1]);
                int.TryParse(hora.Substring(6, 2), out horarioAjustado[2]);

                if ((horarioAjustado[0] >= 0 && horarioAjustado[0] < 24) &&
                    (horarioAjustado[1] >= 0 && horarioAjustado[1] < 60) &&
                    (horarioAjustado[2] >= 0 && horarioAjustado[2] < 60))
                {
                    return true;
                }
                return false;
            }
            else { return false; } //nao modificar
        }

        /// <summary>
        /// Turns ddmmyy into dd/mm/yy, e.g. "310199" gives "31/01/99". The day is checked only
        /// against 1 to 31, not against the month, so "310299" is also formatted, while "000199" is
        /// returned unchanged.
        /// </summary>
        public static string FormatarComoData(string data)
        {
            if (data.Length != 6) { return data; } //nao modificar

            int[] dataAjustado = new int[3];
            try
            {
                dataAjustado[0] = Convert.ToInt32(data.Substring(0, 2));
                dataAjustado[1] = Convert.ToInt32(data.Substring(2, 2));
                dataAjustado[2] = Convert.ToInt32(data.Substring(4, 2));
            }
            catch { return data; } //nao modificar

            if ((dataAjustado[0] >= 1 && dataAjustado[0] < 32) &&
                (dataAjustado[1] >= 1 && dataAjustado[1] < 13) &&
                (dataAjustado[2] >= 0 && dataAjustado[2] < 100))
            {
                //formatar só os decimais com 00 para 2 digitos
                return (dataAjustado[0].ToString("00") + "/" +
                        dataAjustado[1].ToString("00") + "/" +
                        dataAjustado[2].ToString("00"));
            }

            return data; //nao modificar
        }

        /// <summary>
        /// Checks dd/mm/yy text of length 8, or dd/mm/yyyy text of length 10; any other length is
        /// false.
        /// </summary>
        public static bool VerificarData(string data)
        {
            if (data.Length == 8)
            {
                int[] dataAjustado = new int[3];
                int.TryParse(data.Substring(0, 2), out dataAjustado[0]);
                int.TryParse(data.Substring(3, 2), out dataAjustado[1]);
                int.TryParse(data.Substring(6, 2), out dataAjustado[2]);

                if ((dataAjustado[0] >= 1 && dataAjustado[0] < 32) &&
                    (dataAjustado[1] >= 1 && dataAjustado[1] < 13) &&
                    (dataAjustado[2] >= 0 && dataAjustado[2] < 100))
                {
                    return true;
                }
                return false;
            }
            else if (data.Length == 10)
            {
                int[] dataAjustado = new int[3];
                int.TryParse(data.Substring(0, 2), out dataAjustado[0]);
                int.TryParse(data.Substring(3, 2), out dataAjustado[1]);
                int.TryParse(data.Substring(6, 4), out dataAjustado[2]);

                // The four-digit year must fall from 2000 to 2099, e.g. "15/08/2023" is true and
                // "15/08/1999" false, while the two-digit form accepts any year from 00 to 99.
                if ((dataAjustado[0] >= 1 && dataAjustado[0] < 32) &&
                    (dataAjustado[1] >= 1 && dataAjustado[1] < 13) &&
                    (dataAjustado[2] >= 2000 && dataAjustado[2] < 2100))
                {
                    return true;
                }
                return false;
            }
            return false;
        }
    }
}
