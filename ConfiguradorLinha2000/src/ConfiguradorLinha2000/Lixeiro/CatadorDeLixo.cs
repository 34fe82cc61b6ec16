using System;

namespace ConfiguradorLinha2000.Lixeiro
{
    /// <summary>
    /// Libera o objeto que não será mais usado.
    /// </summary>
    public static class CatadorDeLixo
    {
        public static void Lixo(object o)
        {
            IDisposable d = o as IDisposable;
            if (d != null)
                d.Dispose();
        }
    }
}
