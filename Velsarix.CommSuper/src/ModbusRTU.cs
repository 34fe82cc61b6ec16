using System;

namespace Velsarix.CommSuper
{
    /// <summary>
    /// Classe que implementa a camada de interpretação do protocolo Modbus RTU (MbL).
    /// <br/>
    /// Fornece acesso direto aos comandos de leitura e escrita de coils e registros internos
    /// do equipamento presente no campo.
    /// </summary>
    public class ModbusRTU: Modbus
    {
        /// <summary>
        /// Construtor que utiliza como padrões 9600, Sem Paridade e usa
        /// como timeout 1000 ms.
        /// </summary>
        public ModbusRTU()
            : base(1, 1)
        {
            /* Configurar Padrões */
            this.Porta = 0;
            // Baud is an index into the range 0..6 that OpenConnection validates.
            this.Baud = 5;  //9600 
            // Paridade 0 is passed as is to OpenConnection as the parity index.
            this.Paridade = 0;  //Sem Paridade
            // StopBit 0 is the RTU default, while ModbusASCII uses 1.
            this.StopBit = 0;
            // Must stay within the 0..5000 ms range that OpenConnection checks.
            this.TimeOut = 1000; //1000 ms
            // Limit in ms between received bytes. It must also stay within 0..5000.
            this.TimeInterChar = 200; //200 ms 

        }

        /// <summary>
        /// Construtor de objeto ModbusRTU que recebe os parâmetros da 
        /// porta serial como parâmetro.
        /// </summary>
        /// <param name="Port">Número da porta serial (0 = COM1)</param>
        /// <param name="BaudRate">Baudrate</param>
        /// <param name="Parity">Paridade da Porta</param>
        /// <param name="StopBit">Stop Bit</param>
        /// <param name="TimeOut">Timeout de recepcao</param>
        /// <param name="TimeInterChar">Temporizao entre Caractere</param>
        public ModbusRTU(Int32 Port, Int32 BaudRate, Int32 Parity, Int32 StopBit,
                        Int32 TimeOut, Int32 TimeInterChar)
            : this()  /* Instancia com configuração padrão primeiro */
        {
            /* Configurar Dados */
            this.Porta = Port;
            // Values are stored without checking. OpenConnection validates them and reports each
            // out-of-range field with its own Status code.
            this.Baud = BaudRate;
            this.Paridade = Parity;
            this.StopBit = StopBit;
            this.TimeOut = TimeOut;
            this.TimeInterChar = TimeInterChar;
        }

        /// <summary>
        /// Construtor de objeto ModbusRTU que recebe o número da porta serial
        /// como parâmetro e adota os padrões descritos no construtor vazio.
        /// </summary>
        /// <param name="Port">Número da porta serial (0 = COM1)</param>
        public ModbusRTU(Int32 Port)
            : this()  /* Instancia com configuração padrão primeiro */
        {
            /* Configurar Dados */
            this.Porta = Port;
        }

        /// <summary>
        /// Construtor de objeto ModbusRTU que recebe o número da porta serial,
        /// o Baudrate e a paridade como parâmetro.
        /// Adota os padrões descritos no construtor vazio para os demais parâmetros.
        /// </summary>
        /// <param name="Port">Número da porta serial (0 = COM1)</param>
        /// <param name="BaudRate">Baudrate</param>
        /// <param name="Parity">Paridade da Porta</param>
        public ModbusRTU(Int32 Port, Int32 BaudRate, Int32 Parity)
            : this()  /* Instancia com configuração padrão primeiro */
        {
            /* Configurar Dados */
            this.Porta = Port;
            // The defaults from this() remain for StopBit, TimeOut and TimeInterChar.
            this.Baud = BaudRate;
            this.Paridade = Parity;
        }

        /// <summary>
        /// Construtor de objeto ModbusRTU que recebe o número da porta serial,
        /// o Baudrate, paridade e timeout como parâmetro.
        /// Adota os padrões descritos no construtor vazio para os demais parâmetros.
        /// </summary>
        /// <param name="Port">Número da porta serial (0 = COM1)</param>
        /// <param name="BaudRate">Baudrate</param>
        /// <param name="Parity">Paridade da Porta</param>
        /// <param name="TimeOut">Timeout de recepcao</param>
        public ModbusRTU(Int32 Port, Int32 BaudRate, Int32 Parity, Int32 TimeOut)
            : this()  /* Instancia com configuração padrão primeiro */
        {
            /* Configurar Dados */
            this.Porta = Port;
            // The defaults from this() remain for StopBit and TimeInterChar.
            this.Baud = BaudRate;
            this.Paridade = Parity;
            this.TimeOut = TimeOut;
        }

        /// <summary>
        /// Calcula os bytes de CRC de uma mensagem Modbus RTU
        /// </summary>
        /// <param name="Str">Vetor do qual será calculado o CRC.</param>
        /// <param name="Tam">Posição do vetor de origem onde terminatam os dados considerados.</param>
        /// <param name="MSB">Byte do MSB do CRC calculado</param>
        /// <param name="LSB">Byte do LSB do CRC calculado</param>
        /// <returns>Codigo de erro</returns>
        public static int CalcCRC(byte[] Str, int Tam, out byte MSB, out byte LSB)
        {
            /* Release de retorno */
            MSB = LSB = 0;

            /* Verificar Tamanho */
            if (Tam > Str.Length) return 1;
            // The 255-byte limit means a caller can check at most 255 bytes, which is the payload
            // of a framed message.
            if (Tam > 255) return 2;

            /* Efetuar Cálculo */
            Modbusraw.CalcCRCRTU(Str, Tam, out MSB, out LSB);

            /* Carcular com sucesso! */
            return 0;
        }

        /// <summary>
        /// Calcula os bytes de CRC de uma mensagem Modbus RTU
        /// </summary>
        /// <param name="Str">Vetor do qual será calculado o CRC.</param>
        /// <param name="CRC1">Byte do MSB do CRC calculado</param>
        /// <param name="CRC2">Byte do LSB do CRC calculado</param>
        /// <returns>Codigo de erro</returns>
        public static int CalcCRC(byte[] Str, out byte CRC1, out byte CRC2)
        {
            // Uses the whole array, so the array must contain only the message with no unused
            // space after it.
            return CalcCRC(Str, Str.Length, out CRC1, out CRC2);
        }
    }
}
