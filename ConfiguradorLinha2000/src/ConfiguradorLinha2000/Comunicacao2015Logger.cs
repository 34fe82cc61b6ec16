/*
 * Reads and writes the acquisition settings of a device through the Reader and Writer classes,
 * using fixed register and coil addresses. It turns numeric mode codes and six-register date
 * blocks into text, and writes mode codes, intervals and dates back. Most getters first write 5 to
 * register 530 and then read. The getters for the last acquisition write 4 to register 530, read
 * the 327xx block, and then write 5 again, which leaves register 530 at 5 for the next call. Each
 * method creates its own Reader and Writer, so no state is kept between calls.
 */
#region Using Directives
using System;


#endregion

namespace ConfiguradorLinha2000
{
    public static class Comunicacao2015Logger
    {
        /// <summary>
        /// Maps a mode code to a label. The codes are single powers of two, so a combined value
        /// such as 3, or any unlisted value, returns "Unk". The starters below write the same codes
        /// to register 500: 8 is written by SetarModoDataData and 32 by
        /// IniciarAquisicaoEntradaDigital.
        /// </summary>
        public static string ObterModoDeAquisicao(int modo)
        {
            switch (modo)
            {
                case 1: return "Serial-Serial";
                case 2: return "Serial-Intervalo";
                case 4: return "Serial-Data";
                case 8: return "Data";
                case 16: return "Data-Intervalo";
                case 32: return "Entrada Digital";
                default: return "Unk";
            }
        }
        public static string ObterDataProgramadaParaInicio() {
            Reader MyReader = new Reader();
            Writer MyWriter = new Writer();
            MyWriter.EscreverRegistro(530, 5);
            string data;
            ushort[] dados = new ushort[6];
            dados = MyReader.LerMultiplosRegistros(504, 6);
            // Six registers read from 504 are shown in the order index 2, 1, 0, then 3, 4, 5. For
            // example, {23, 7, 4, 9, 5, 0} becomes "04/07/23!09:05:00". A value above 99 prints in
            // full because "00" only pads.
            data = dados[2].ToString("00") + "/" + dados[1].ToString("00") + "/" + dados[0].ToString("00");
            data += "!" + dados[3].ToString("00") + ":" + dados[4].ToString("00") + ":" + dados[5].ToString("00");
            MyWriter = null;
            MyReader = null;
            return data;
        }
        public static bool[] RecuperarCanaisSetadosParaAquisicao() {
            Writer MyWriter = new Writer();
            Reader MyReader = new Reader();

            MyWriter.EscreverRegistro(530, 5);
            MyWriter = null;

            bool[] canais = new bool[12];
            // Reads 12 coils starting at 200 into the array, so element i holds coil 200+i.
            MyReader.LerMultiplosCoils(200, 12, ref canais);
            MyReader = null;
            return canais;
        }
        public static string RecuperarModoDeAquisicao() {
            Writer MyWriter = new Writer();
            Reader MyReader = new Reader();

            MyWriter.EscreverRegistro(530, 5);
            // The raw value in register 500 goes through ObterModoDeAquisicao, so any code not in
            // that switch comes back as "Unk".
            int modo = MyReader.LerRegistro(500);
            MyWriter = null;
            MyReader = null;

            return ObterModoDeAquisicao(modo);
        }
        public static ushort[] ObterIntervaloBase() {
            Reader MyReader = new Reader();
            Writer MyWriter = new Writer();
            MyWriter.EscreverRegistro(530, 5);
            ushort[] intervalos = new ushort[2];
            // Returns registers 502 and 503, which are the ones that
            // IniciarAquisicaoSerialIntervalo and IniciarAquisicaoDataIntervalo fill with the
            // interval time and count.
            intervalos = MyReader.LerMultiplosRegistros(502, 2);
            // Unlike the other getters, this one writes 1 to register 530 after reading.
            MyWriter.EscreverRegistro(530, 1);
            MyReader = null;
            MyWriter = null;
            return intervalos;
        }
        public static string ObterDataProgramadaParaFim() {
            Reader MyReader = new Reader();
            Writer MyWriter = new Writer();

            MyWriter.EscreverRegistro(530,5);
            string data;
            ushort[] dados = new ushort[6];
            // Uses the same layout as the start date, taken from the block at 510 that
            // EscreverDataFimAquisicao writes.
            dados = MyReader.LerMultiplosRegistros(510, 6);
            data = dados[2].ToString("00") + "/" + dados[1].ToString("00") + "/" + dados[0].ToString("00");
            data += "!" + dados[3].ToString("00") + ":" + dados[4].ToString("00") + ":" + dados[5].ToString("00");
            MyReader = null;
            return data;
        }
        public static string[] ObterDadosDaUltimaAquisicao() {
            Reader MyReader = new Reader();
            Writer MyWriter = new Writer();
            string dataFim, dataInicio;
            string[] datas = new string[2];

            MyWriter.EscreverRegistro(530,4);
            ushort[] dados = new ushort[42];
            // The 42 registers cover 32720 through 32761. Offsets 33..38 map to registers
            // 32753..32758, which are the same registers that ObterDataInicioDaUltimaAquisicao
            // reads at offsets 1..6 of its block starting at 32752.
            dados = MyReader.LerMultiplosRegistros(32720, 42);
            MyWriter.EscreverRegistro(530,5);

            // The end date sits at offsets 1..6 of the block and the start date at offsets 33..38,
            // each with the year first.
            dataFim = dados[3].ToString("00") + "/" + dados[2].ToString("00") + "/" + dados[1].ToString("00");
            dataFim += "!" + dados[4].ToString("00") + ":" + dados[5].ToString("00") + ":" + dados[6].ToString("00");
            dataInicio = dados[35].ToString("00") + "/" + dados[34].ToString("00") + "/" + dados[33].ToString("00");
            dataInicio += "!" + dados[36].ToString("00") + ":" + dados[37].ToString("00") + ":" + dados[38].ToString("00");

            // Order of the result is start date first, end date second; callers index it that way.
            datas[0] = dataInicio;
            datas[1] = dataFim;
 
            MyWriter = null;
            MyReader = null;
            return datas;
        }

        public static string ObterDataInicioDaUltimaAquisicao() {
            Reader MyReader = new Reader();
            Writer MyWriter = new Writer();
            string dataInicio;
            MyWriter.EscreverRegistro(530, 4);
            ushort[] dados = new ushort[10];
            dados = MyReader.LerMultiplosRegistros(32752, 10);
            MyWriter.EscreverRegistro(530, 5);
            dataInicio = dados[3].ToString("00") + "/" + dados[2].ToString("00") + "/" + dados[1].ToString("00");
            dataInicio += "!" + dados[4].ToString("00") + ":" + dados[5].ToString("00") + ":" + dados[6].ToString("00");
            MyWriter = null;
            MyReader = null;
            return dataInicio;
        }
        public static string ObterDataFinalDaUltimaAquisicao()
        {
            Reader MyReader = new Reader();
            Writer MyWriter = new Writer();
            string dataFim;
            MyWriter.EscreverRegistro(530, 4);
            // Writes 1 to register 32736 before reading the ten registers that begin at that same
            // address. The date is then taken from offsets 1..6, which are registers 32737..32742.
            MyWriter.EscreverRegistro(32736,1);
            ushort[] dados = new ushort[10];
            dados = MyReader.LerMultiplosRegistros(32736, 10);
            MyWriter.EscreverRegistro(530, 5);
            dataFim = dados[3].ToString("00") + "/" + dados[2].ToString("00") + "/" + dados[1].ToString("00");
            dataFim += "!" + dados[4].ToString("00") + ":" + dados[5].ToString("00") + ":" + dados[6].ToString("00");
            MyWriter = null;
            MyReader = null;
            return dataFim;

        }
        public static void IniciarAquisicaoEntradaDigital(int intervaloBase) {
            Writer MyWriter = new Writer();
            ushort[] values = new ushort[3];
            values[0] = 32;
            values[1] = 1;
            // The unchecked cast keeps only the low 16 bits. For example, 70000 becomes 4464 and
            // -1 becomes 65535.
            values[2] = unchecked((ushort)intervaloBase);
            // A single block write puts 32 in register 500, 1 in register 501 and the interval in
            // register 502.
            MyWriter.EscreverMultiplosRegistros(500, values, 3);
            MyWriter = null;
        }

        public static void IniciarAquisicaoViaSerial(int intervaloBase) {
            Writer MyWriter = new Writer();
            Reader MyReader = new Reader();
            bool vaiTrocarDeModo = false;
            ushort[] modos = new ushort[2];
            // Writes mode 1 to register 500 and then reads registers 500 and 501 back.
            MyWriter.EscreverRegistro(500, 1);
            modos = MyReader.LerMultiplosRegistros(500, 2);
            // Only the pair 500 = 1 and 501 = 2 takes the branch that writes '\0' to coil 212 and
            // skips the interval write. Any other pair writes 1 and the truncated interval to
            // registers 501..502 and then writes '1' to coil 212.
            if (modos[0] == 1 && modos[1] == 2)
            {
                vaiTrocarDeModo = true;
            }
            if (!vaiTrocarDeModo) {
                MyWriter.EscreverMultiplosRegistros(501, new ushort[] { 1, unchecked((ushort)intervaloBase) }, 2);
                MyWriter.EscreverCoil(212, '1');
            }
            else {
                MyWriter.EscreverCoil(212, '\0');
            }
            MyWriter = null;
        }
        public static void IniciarAquisicaoSerialIntervalo(string numeroDeIntervalos, string tempoDoIntervalo) {
            Writer MyWriter = new Writer();
            Reader MyReader = new Reader();
            MyWriter.EscreverRegistro(500, 2);
            // Convert.ToInt16 throws FormatException for text that is not numeric and
            // OverflowException for values outside -32768..32767.
            MyWriter.EscreverRegistro(502, Convert.ToInt16(tempoDoIntervalo));
            MyWriter.EscreverRegistro(503, Convert.ToInt16(numeroDeIntervalos));
            // The order of writes is the mode code to 500, the parameters to 502 and 503, then 1
            // to 501, and last coil 212.
            MyWriter.EscreverRegistro(501, 1);
            MyWriter.EscreverCoil(212, '1');
            MyWriter = null;
        }
        public static void IniciarAquisicaoSerialData() {
            Writer MyWriter = new Writer();
            Reader MyReader = new Reader();
            MyWriter.EscreverRegistro(500, 4);
            MyWriter.EscreverRegistro(501, 1);
            MyWriter.EscreverCoil(212, '1');
            MyWriter = null;

        }
        public static void IniciarAquisicaoDataIntervalo(string numeroDeIntervalos, string tempoDoIntervalo) {
            Writer MyWriter = new Writer();
            Reader MyReader = new Reader();
            // Follows the same order as the serial-interval starter but with mode 16, and it does
            // not touch coil 212.
            MyWriter.EscreverRegistro(500, 16);
            MyWriter.EscreverRegistro(502,Convert.ToInt16(tempoDoIntervalo));
            MyWriter.EscreverRegistro(503,Convert.ToInt16(numeroDeIntervalos));
            MyWriter.EscreverRegistro(501, 1);
            MyWriter = null;
        }
        public static void SetarModoDataData(int intervaloBase) {
            Writer MyWriter = new Writer();
            ushort[] values = new ushort[3];
            values[0] = 8;
            values[1] = 1;
            values[2] = unchecked((ushort)intervaloBase);
            MyWriter.EscreverMultiplosRegistros(500, values, 3);
            MyWriter = null;
        }
        public static void EscreverDataInicioAquisicao(ushort[] values) {
            Writer MyWriter = new Writer();
            // Swaps elements 0 and 2 of the caller's own array before the write, so the caller
            // sees the swapped array afterwards. The array needs at least six elements. Because
            // ObterDataProgramadaParaInicio prints index 2 first, an input of {4, 7, 23, 9, 5, 0}
            // is stored as {23, 7, 4, 9, 5, 0} and reads back as "04/07/23!09:05:00".
            ushort valor = values[2];
            values[2] = values[0];
            values[0] = valor;
            MyWriter.EscreverMultiplosRegistros(504, values, 6);
            MyWriter = null;
        }
        public static void EscreverDataFimAquisicao(ushort[] values) {
            Writer MyWriter = new Writer();
            // Uses the same swap as the start date, but writes to registers 510..515, which
            // ObterDataProgramadaParaFim reads.
            ushort valor = values[2];
            values[2] = values[0];
            values[0] = valor;
            MyWriter.EscreverMultiplosRegistros(510, values, 6);
            MyWriter = null;
        }
    }
}
