/*
 * Holds start and stop bounds plus the caller's int array, kept by reference so both sides share
 * its contents.
 */
namespace ConfiguradorLinha2000
{
   public class ThreadReg
    {
        public int start { get; set; }
        public int stop { get; set; }
        int[] values;

        public ThreadReg(ref int[] valores)
        {
            values = valores;

        }

        public void ObterValoresDosRegistros()
        {

            

        }
    }
}
