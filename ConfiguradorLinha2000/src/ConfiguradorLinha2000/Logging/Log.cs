namespace ConfiguradorLinha2000.Logging
{
    /// <summary>
    /// Registro de erros e avisos no arquivo de log (Auxiliar.WriteLog).
    /// </summary>
    public static class Log
    {
        public static void EscreverErro(string msg)
        {
            Auxiliar.WriteLog("ERRO::" + msg);
        }

        public static void EscreverAviso(string msg)
        {
            Auxiliar.WriteLog("AVISO::" + msg);
        }
    }
}
