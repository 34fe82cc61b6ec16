/*
 * Exposes one static method, DitarAlarme, that callers hand an alarm text.
 */
using System;

namespace ConfiguradorLinha2000.Alarmes
{
    public static class AlarmSpeak
    {
        public static void DitarAlarme(String texto)
        {
        }
    }
}
