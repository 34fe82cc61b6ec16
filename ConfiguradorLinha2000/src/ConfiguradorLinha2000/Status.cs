namespace ConfiguradorLinha2000
{
    /// <summary>
    /// Status da leitura passado a SplashForm.AlterarStatusDaLeitura (os valores de Reader.ErroParaMostrarComoStatus).
    /// </summary>
    public static class Status
    {
        public const int Normal = (int)Reader.ErroParaMostrarComoStatus.Sucesso;
        public const int TimedOut = (int)Reader.ErroParaMostrarComoStatus.ErroRedeLocal;
        public const int FalhaNoEnvio = (int)Reader.ErroParaMostrarComoStatus.ErroConexaoCLP;
    }
}
