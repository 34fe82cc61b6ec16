using System;
using System.IO.Ports;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ConfiguradorLinha2000.Tests")]

namespace Velsarix.CommSuper
{
    /// <summary>
    /// Camada de transporte serial do Modbus (RTU e ASCII): abertura das portas,
    /// formatação das mensagens, checksums, transmissão e recepção de frames.
    /// </summary>
    static class Modbusraw
    {
        /// <summary>
        /// Porta serial aberta por número de porta (0..7 = COM1..COM8). Todas as instâncias
        /// de Modbus que usam o mesmo número compartilham a mesma porta.
        /// </summary>
        private static SerialPort[] portas = new SerialPort[8];

        /// <summary>
        /// Modo de cada porta: true para ASCII (tamanho 0 = 7 bits), false para RTU.
        /// </summary>
        private static bool[] ascii = new bool[8];

        /// <summary>
        /// Tempo máximo (ms) de resposta e entre caracteres de cada porta.
        /// </summary>
        private static int[] timeOut = new int[8], timeInterChar = new int[8];

        /// <summary>
        /// Baud-rates pelo índice {0..6}.
        /// </summary>
        private static readonly int[] bauds = { 300, 600, 1200, 2400, 4800, 9600, 19200 };

        /* Códigos de falha da porta (Reader reconecta com Status < -20000) */
        public const int PORTA_FECHADA = -20001;
        public const int ERRO_TX = -20002;
        public const int ERRO_RX = -20003;

        /// <summary>
        /// Abre a porta serial COM(porta+1).
        /// </summary>
        /// <param name="porta">Número da porta (0 = COM1)</param>
        /// <param name="baud">Índice do baud-rate (5 = 9600)</param>
        /// <param name="par">Paridade {0,1,2} = {Nenhuma, Ímpar, Par}</param>
        /// <param name="len">Tamanho do caractere {0,1} = {7 bits (ASCII), 8 bits (RTU)}</param>
        /// <param name="stop">Stop-bits {0,1} = {2 bits, 1 bit}</param>
        /// <param name="t">Time-out de resposta em ms</param>
        /// <param name="tc">Tempo máximo entre caracteres em ms</param>
        /// <returns>1 = aberta, 2 = já estava aberta, 3 = falha (a porta deve ser fechada)</returns>
        public static int OpenConnection(byte porta, byte baud, byte par, byte len, byte stop, ushort t, ushort tc)
        {
            /* Porta já aberta por outra instância: compartilhar */
            if (portas[porta] != null && portas[porta].IsOpen) return 2;

            ascii[porta] = len == 0;
            timeOut[porta] = t;
            timeInterChar[porta] = tc;
            portas[porta] = new SerialPort("COM" + (porta + 1), bauds[baud], (Parity)par,
                                           len == 0 ? 7 : 8, stop == 0 ? StopBits.Two : StopBits.One);
            try
            {
                portas[porta].Open();
            }
            catch (Exception)
            {
                /* Falha ao abrir: quem chamou fecha a porta */
                return 3;
            }
            return 1;
        }

        /// <summary>
        /// Fecha a porta serial e libera o número da porta.
        /// </summary>
        public static void CloseConnection(byte porta)
        {
            if (portas[porta] == null) return;
            portas[porta].Close();
            portas[porta] = null;
        }

        /// <summary>
        /// Formata mensagem RTU: dados + CRC (byte baixo primeiro).
        /// </summary>
        public static void FormaMsgRTU(byte[] s, int n, byte[] d, out int m)
        {
            Array.Copy(s, d, n);
            CalcCRCRTU(s, n, out d[n], out d[n + 1]);
            m = n + 2;
        }

        /// <summary>
        /// Formata mensagem ASCII: ':' + dados em hexa + LRC em hexa + CR LF.
        /// </summary>
        public static void FormaMsgASCII(byte[] s, int n, byte[] d, out int m)
        {
            string hex = ":" + BitConverter.ToString(s, 0, n).Replace("-", "")
                       + CalcCRCAscii(s, n).ToString("X2") + "\r\n";
            for (m = 0; m < hex.Length; ++m)
                d[m] = (byte)hex[m];
        }

        /// <summary>
        /// Converte um frame ASCII (':' hexa CR LF) em bytes, LRC incluído.
        /// </summary>
        /// <returns>0 em caso de sucesso, 1 em frame inválido</returns>
        public static int Transf2RTU(byte[] s, int n, byte[] d, out int m)
        {
            m = 0;
            if (n < 3 || s[0] != ':' || s[n - 2] != '\r' || s[n - 1] != '\n' || n % 2 == 0) return 1;
            for (int i = 1; i < n - 2; i += 2)
            {
                int a = Uri.IsHexDigit((char)s[i]) ? Uri.FromHex((char)s[i]) : -1;
                int b = Uri.IsHexDigit((char)s[i + 1]) ? Uri.FromHex((char)s[i + 1]) : -1;
                if (a < 0 || b < 0) return 1;
                d[m++] = (byte)(a * 16 + b);
            }
            return 0;
        }

        /// <summary>
        /// LRC Modbus ASCII (complemento de 2 da soma). Sobre dados + LRC resulta 0.
        /// </summary>
        public static byte CalcCRCAscii(byte[] b, int n)
        {
            byte soma = 0;
            for (int i = 0; i < n; ++i) soma += b[i];
            return (byte)-soma;
        }

        /// <summary>
        /// CRC-16 Modbus (polinômio 0xA001, inicial 0xFFFF).
        /// </summary>
        /// <param name="a">Primeiro byte no fio (byte baixo do CRC)</param>
        /// <param name="c">Segundo byte no fio (byte alto do CRC)</param>
        public static void CalcCRCRTU(byte[] b, int n, out byte a, out byte c)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < n; ++i)
            {
                crc ^= b[i];
                for (int j = 0; j < 8; ++j)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            a = (byte)crc;
            c = (byte)(crc >> 8);
        }

        /// <summary>
        /// Transmite n bytes. Com f != 0 descarta antes o que houver na recepção (espera resposta).
        /// </summary>
        /// <returns>Bytes enviados ou código de erro negativo</returns>
        public static int MasterComTx(byte p, byte[] b, int n, byte f)
        {
            if (portas[p] == null || !portas[p].IsOpen) return PORTA_FECHADA;
            try
            {
                if (f != 0) portas[p].DiscardInBuffer();
                portas[p].Write(b, 0, n);
            }
            catch (Exception)
            {
                return ERRO_TX;
            }
            return n;
        }

        /// <summary>
        /// Recebe um frame: espera o primeiro byte até o time-out; o frame termina no
        /// intervalo entre caracteres (RTU) ou no CR LF (ASCII).
        /// </summary>
        /// <returns>Bytes recebidos, 0 se nada chegou, ou código de erro negativo</returns>
        public static int MasterComRx(byte p, byte[] b)
        {
            if (portas[p] == null || !portas[p].IsOpen) return PORTA_FECHADA;
            SerialPort sp = portas[p];
            int n = 0;
            try
            {
                sp.ReadTimeout = timeOut[p];
                while (n < b.Length)
                {
                    b[n++] = (byte)sp.ReadByte();
                    if (ascii[p] && n > 1 && b[n - 2] == '\r' && b[n - 1] == '\n') break;
                    sp.ReadTimeout = timeInterChar[p];
                }
            }
            catch (TimeoutException)
            {
                /* Fim do frame (ou nada recebido) */
            }
            catch (Exception)
            {
                return ERRO_RX;
            }
            return n;
        }

        /// <summary>
        /// Descarta o buffer de recepção das portas abertas.
        /// </summary>
        public static void PurgeRx()
        {
            foreach (SerialPort sp in portas)
            {
                if (sp != null && sp.IsOpen) sp.DiscardInBuffer();
            }
        }
    }
}
