using System;

namespace Velsarix.CommSuper
{
    /// <summary>
    /// Classe que implementa a camada de interpretação do protocolo Modbus ASCII (MbL).
    /// <br/>
    /// Fornece acesso direto aos comandos de leitura e escrita de coils e registros internos
    /// do equipamento presente no campo.
    /// </summary>
    public class ModbusASCII: Modbus
    {
        /// <summary>
        /// Construtor que utiliza como padrões 9600, Sem Paridade e usa
        /// como timeout 1000 ms.
        /// </summary>
        public ModbusASCII()
            : base(0, 0)
        {
            /* Configurar Padrões */
            this.Porta = 0;
            // Baud index 5, the same default as RTU.
            this.Baud = 5;  //9600 
            // Parity index 0, passed as is to OpenConnection.
            this.Paridade = 0;  //Sem Paridade
            // The ASCII default uses StopBit index 1, while RTU uses 0.
            this.StopBit = 1;  //Um Stop Bits
            // Must stay within the 0..5000 ms range that OpenConnection checks.
            this.TimeOut = 1000; //1000 ms
            // The inter-character gap allowed for ASCII is wider than RTU's 200 ms. It must also
            // stay ≤ 5000.
            this.TimeInterChar = 1000; //1000 ms 

        }
        /// <summary>
        /// Construtor de objeto ModbusASCII que recebe os parâmetros da 
        /// porta serial como parâmetro.
        /// </summary>
        /// <param name="Port">Número da porta serial (0 = COM1)</param>
        /// <param name="BaudRate">Baudrate</param>
        /// <param name="Parity">Paridade da Porta</param> 
        /// <param name="StopBit">Stop Bit</param>
        /// <param name="TimeOut">Timeout de recepcao</param>
        /// <param name="TimeInterChar">Temporizao entre Caractere</param>
        public ModbusASCII(Int32 Port, Int32 BaudRate, Int32 Parity, Int32 StopBit,
                        Int32 TimeOut, Int32 TimeInterChar)
            : this()  /* Instancia com configuração padrão primeiro */
        {
            /* Configurar Dados */
            this.Porta = Port;
            // Values are stored without checking. OpenConnection validates them.
            this.Baud = BaudRate;
            this.Paridade = Parity;
            this.StopBit = StopBit;
            this.TimeOut = TimeOut;
            this.TimeInterChar = TimeInterChar;
        }

        /// <summary>
        /// Construtor de objeto ModbusASCII que recebe o número da porta serial
        /// como parâmetro e adota os padrões descritos no construtor vazio.
        /// </summary>
        /// <param name="Port">Número da porta serial (0 = COM1)</param> 
        public ModbusASCII(Int32 Port)
            : this()  /* Instancia com configuração padrão primeiro */
        {
            /* Configurar Dados */
            this.Porta = Port;
        }

        /// <summary>
        /// Construtor de objeto ModbusASCII que recebe o número da porta serial,
        /// o Baudrate e a paridade como parâmetro.
        /// Adota os padrões descritos no construtor vazio para os demais parâmetros.
        /// </summary>
        /// <param name="Port">Número da porta serial (0 = COM1)</param>
        /// <param name="BaudRate">Baudrate</param>
        /// <param name="Parity">Paridade da Porta</param> 
        public ModbusASCII(Int32 Port, Int32 BaudRate, Int32 Parity)
            : this()  /* Instancia com configuração padrão primeiro */
        {
            /* Configurar Dados */
            this.Porta = Port;
            // The defaults from this() remain for StopBit, TimeOut and TimeInterChar.
            this.Baud = BaudRate;
            this.Paridade = Parity;
        }

        /// <summary>
        /// Calcula o byte de LRC de uma mensagem Modbus ASCII
        /// </summary>
        /// <param name="Str">Vetor do qual será calculado o LRC.</param>
        /// <param name="Tam">Posição do vetor de origem onde terminatam os dados considerados.</param>
        /// <param name="CRC">Byte do LRC calculado</param>
        /// <returns>Codigo de erro</returns>
        public static int CalcCRC(byte[] Str, int Tam, out byte CRC)
        {
            /* Release de retorno */
            CRC = 0;

            /* Verificar Tamanho */
            if (Tam > Str.Length) return 1;
            // The 550 limit allows the longer length of data after ASCII decoding plus its LRC.
            if (Tam > 550) return 2;

            /* Efetuar Cálculo */
            CRC = Modbusraw.CalcCRCAscii(Str, Tam);

            /* Carcular com sucesso! */
            return 0;
        }

        /// <summary>
        /// Calcula o byte de LRC de uma mensagem Modbus ASCII
        /// </summary>
        /// <param name="Str">Vetor do qual será calculado o LRC.</param>
        /// <param name="CRC">Byte do LRC calculado</param>
        /// <returns>Codigo de erro</returns>
        public static int CalcCRC(byte[] Str, out byte CRC)
        {
            // Uses the whole array, so the array must contain only the message bytes.
            return CalcCRC(Str, Str.Length, out CRC);
        }

    }
}
