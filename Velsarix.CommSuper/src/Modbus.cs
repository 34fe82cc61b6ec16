using System;

namespace Velsarix.CommSuper
{
    /// <summary>
    /// Classe Abstrata que implementa a camada de interpretação do protocolo Modbus (MbL).
    /// <br/>
    /// Fornece acesso direto aos comandos de leitura e escrita de coils e registros internos
    /// do equipamento presente no campo.
    /// </summary>
    public abstract class Modbus: IDisposable
    {
        #region Propriedades

        /// <summary>
        /// Indica se a porta serial está configurada (aberta)
        /// </summary>
        public bool bConectado { get; private set; }

        /// <summary>
        /// Informa o status de operação da última função de comunicação realizada
        /// </summary>
        public int Status { get; private set; } 

        /// <summary>
        /// Número de mensagens recebidas
        /// </summary>
        public int NumMsgRx { get; private set; }

        /// <summary>
        /// Número de mensagens enviadas
        /// </summary>
        public int NumMsgTx { get; private set; }

        /// <summary>
        /// Número de retentativas de envio de mensagens quando houve falha de comunicação.
        /// </summary>
        public byte NumberOfRetries { 
            // Rep is also the loop bound in every public command, so the total number of attempts
            // is Rep + 1, from 1 up to 101. Values above 100 are clamped to 100 and not rejected.
            get { return Rep; } 
            set {
                if (value > 100) Rep = 100;
                else Rep = value; 
            } 
        }

        /// <summary>
        /// Quantidade de bytes contidos na transmissão gravada na string
        /// TxStrDebug passada como parâmetro no construtor da classe.
        /// <br/>
        /// Este tamanho corresponde ao tamanho real da mensagem transmitida
        /// caso a variável seja menor do que o tamanho da mensagem enviada;
        /// caso seja maior, significa que houve falha de configuração do 
        /// tamanho da string passada como parâmetro no construtor.
        /// <br/>
        /// Usado apenas em modo de depuração.
        /// </summary>
        public UInt16 TamTxDebug
        {
            // Reset to 0 at the start of each exchange when IsDebugging is true, and then capped
            // at the length of the buffer given to DebugSetup. A value lower than the real frame
            // length means the debug buffer was too short.
            get { return _TamTxDebug; }
            private set { _TamTxDebug = value; }
        }

        /// <summary>
        /// Quantidade de bytes contidos na recepção gravada na string
        /// RxStrDebug passada como parâmetro no construtor da classe.
        /// <br/>
        /// Este tamanho corresponde ao tamanho real da mensagem recebida do campo
        /// caso a variável seja menor do que o tamanho da mensagem;
        /// caso seja maior, significa que houve falha de configuração do 
        /// tamanho da string passada como parâmetro no construtor.
        /// <br/>
        /// Usado apenas em modo de depuração.
        /// </summary>
        public UInt16 TamRxDebug
        {
            // Reset to 0 at the start of each exchange when IsDebugging is true, and then capped
            // at the length of the buffer given to DebugSetup.
            get { return _TamRxDebug; }
            private set { _TamRxDebug = value; }
        }

        /// <summary>
        /// Modo de Depuração do protocolo.
        /// <br/>
        /// Caso o valor seja true, ao se efetuar transmissão ou
        /// recepção de mensagens modbus os dados são gravados
        /// nas variáveis TxStrDebug e RxStrDebug fornecidas ao 
        /// construtor da classe, respectivamente.
        /// <br/>  
        /// Por default esta propriedade é false. 
        /// </summary>
        public Boolean IsDebugging {get; set;}

        /// <summary>
        /// Protocolo Modbus RTU? (true, false para Modbus ASCII)
        /// </summary>
        protected byte Rtu;

        /// <summary>
        /// Comprimento da mensagem em bytes. (7 bits para ASCII e 8 bits para RTU)
        /// </summary>
        protected byte Length;

        /// <summary>
        /// Número da porta serial.
        /// </summary>
        protected int Porta;

        /// <summary>
        /// Baud-rate da porta serial.
        /// </summary>
        protected int Baud;

        /// <summary>
        /// Paridade da porta serial em Modbus: {0,1,2} = {Par, Ímpar, Nenhuma}
        /// </summary>
        protected int Paridade;

        /// <summary>
        /// Número de Stop-Bits. {0,1} = {2bits, 1bit}
        /// </summary>
        protected int StopBit;

        /// <summary>
        /// Time-out em milisegundos.
        /// </summary>
        protected int TimeOut;

        /// <summary>
        /// Tempo máximo (em milisegundos) entre dois bytes recebidos consecutivamente.
        /// </summary>
        protected int TimeInterChar;

        /// <summary>
        /// Tamanho da mensagem formatada a ser transmitida.
        /// </summary>
        protected int TamTx;

        /// <summary>
        /// Tamanho da mensagem recebida.
        /// </summary>
        protected int TamRx;

        #endregion

        #region Variáveis

        /// <summary>
        /// TADs Auxiliares para transmissão e recepção de mensagens de dados 
        /// através da porta serial. São idênticas ao TxStrDebug e RxStrDebug, 
        /// mas servem apenas para analise das mensagens trocadas durante a 
        /// execução de protocolos de comunicação.
        /// </summary> 
        private byte[] TxStrDebug;

        /// <summary>
        /// TADs Auxiliares para transmissão e recepção de mensagens de dados 
        /// através da porta serial. São idênticas ao TxStrDebug e RxStrDebug, 
        /// mas servem apenas para analise das mensagens trocadas durante a 
        /// execução de protocolos de comunicação.
        /// </summary> 
        private byte[] RxStrDebug;

        /// <summary>
        /// TAD para comportar os dados que serão transmitidos em uma 
        /// comunicação Modbus.
        /// </summary> 
        protected byte[] TxStr = new byte[1024];

        /// <summary>
        /// TAD para comportar os dados que serão recebidos em uma 
        /// comunicação Modbus.
        /// </summary> 
        protected byte[] RxStr = new byte[1024];

        /// <summary>
        /// Numero de retentativas de envio da mensagem caso ocorra erro/
        /// </summary> 
        private byte Rep;

        /// <summary>
        /// Tamanho efetivo dos caracteres escritos no vetor TxStrDebug.
        /// </summary>
        private UInt16 _TamTxDebug;

        /// <summary>
        /// Tamanho efetivo dos caracteres escritos no vetor RxStrDebug.
        /// </summary>
        private UInt16 _TamRxDebug;

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor básico. Este construtor é
        /// invocado pelas classes herdeiras
        /// que apenas possuem uma assinatura
        /// com os parâmetros porta, baudrate,
        /// paridade e timeout.
        /// <br/>
        /// Somente mensagens pura Modbus serão
        /// aceitas e serão transmitidas em protocolo RTU.
        /// </summary>
        /// <param name="Rtu"> Protocolo Modbus RTU? (true, false para Modbus ASCII)</param>
        /// <param name="Length"> Comprimento da mensagem em bytes. (7 bits para ASCII e 8 bits para RTU)</param>
        protected Modbus(byte Rtu, byte Length)
        {
            // Any nonzero Rtu selects RTU framing in FormaMsg and VerificaFrame. Only 0 selects
            // ASCII.
            this.Rtu            = Rtu;
            // Length is passed as is to Modbusraw.OpenConnection as the character-size setting.
            // ModbusRTU passes 1 and ModbusASCII passes 0.
            this.Length         = Length;
        }

        #endregion

        #region Metodos
        /// <summary>
        /// Destrutor da classe.
        /// <br/>
        /// Chama CloseConnection() caso a porta esteja
        /// aberta.
        /// </summary>
        ~Modbus()
        {
            // The finalizer only closes the port when bConectado is still true, so calling Dispose
            // before it makes this call a no-op. Dispose does not suppress finalization, so this
            // still runs later.
            CloseConnection();
        }

        /// <summary>
        /// Fecha a conexão serial.
        /// </summary>
        public void Dispose()
        {
            // Can be called any number of times, because CloseConnection only acts while
            // bConectado is true.
            CloseConnection();
        }

        /// <summary>
        /// Configura o modo de depuração do protocolo. Caso varíavel 
        /// IsDebbuging seja definida como verdade, os parâmetros fornecidos a este 
        /// métodos são preenchidos com os dados da comunicação realizada com o Equipamento.
        /// O parâmetro TamTx armazena o tamanho da mensagem Tx;
        /// TamRx armazena o tamanho da mensagem Rx e StrDebug armazena os todos os 
        /// dados transacionados durante a mensagem (formatados em ASCII ou RTU).
        /// <br/>
        /// Por default, a variável IsDebbuging está desabilitada.
        /// </summary>
        /// <param name="TxStr"> Vetor de caracteres a ser preenchido com os bytes da mensagem Tx (Enviado).</param>
        /// <param name="RxStr"> Vetor de caracteres a ser preenchido com os bytes da mensagem Rx (Recebido).</param>
        public void DebugSetup(byte[] TxStr, byte[] RxStr)
        {
            // The arrays are kept by reference and filled in place on each exchange. DebugSetup
            // must be called before IsDebugging is set to true, because MasterCOM reads
            // TxStrDebug.Length and RxStrDebug.Length without checking for null.
            this.TxStrDebug = TxStr;
            this.RxStrDebug = RxStr;
        }

        /// <summary>
        /// Abre a conexão com o equipamento, e aguarda a recepção de todos dos bytes do campo.
        /// </summary>
        /// <returns>Boolean indicando o sucesso</returns>
        public Int32 OpenConnection()
        {
            /* Verifica se a porta serial escolhida tem os parametros corretos */
            if (Porta < 0 || Porta > 7)
            {
                // Porta is accepted only in 0..7. Each failed check stores a distinct code from
                // 251 down to 246 in Status and returns 0 without touching the port.
                Status = 251;
                return 0;
            }

            /* Verifica se Baudrate é recomendado */
            if (Baud < 0 || Baud > 6)
            {
                // Baud is an index from 0 to 6, not a rate in bits per second. The constructors
                // use 5 as the default.
                Status = 250;
                return 0;
            }

            /* Verifica paridade */
            if (Paridade < 0 || Paridade > 2)
            {
                // Paridade index: 0, 1 or 2.
                Status = 249;
                return 0;
            }

            /* Verifica Número de Stops-Bits */
            if (StopBit < 0 || StopBit > 1)
            {
                // StopBit index: 0 or 1.
                Status = 248;
                return 0;
            }

            /* Verifica TimeoutOut */
            if (TimeOut < 0 || TimeOut > 5000) 
            {
                // TimeOut and TimeInterChar are cast to UInt16 below. The 5000 ms ceiling keeps
                // both values inside that type.
                Status = 247;
                return 0;
            }

            /* Verifica inter-character-delay */
            if (TimeInterChar < 0 || TimeInterChar > 5000)
            {
                // Status 246 is also used by MasterCOM and Envia for a partial transmission, so
                // this value alone does not show which stage failed.
                Status = 246;
                return 0;
            }

            /* Configura porta serial */
            Status = Modbusraw.OpenConnection((byte)Porta, (byte)Baud, (byte)Paridade, Length, (byte)StopBit, (UInt16)TimeOut, (UInt16)TimeInterChar);

            /* Se for válido */
            if (Status == 1 || Status == 2)
            {

                /* Marcar que conseguiu abrir com sucesso */
                bConectado = true;

                /* Zerar contadores */
                NumMsgRx = 0; NumMsgTx = 0;

                /* Sucesso! */
                return 1;
            }

            /* Fechar Conexão em caso de erro para liberar porta serial */
            if (Status == 3)
            {
                // Status 3 from Modbusraw.OpenConnection is treated as a failure, but the port
                // still has to be released. Statuses 1 and 2 count as success.
                Modbusraw.CloseConnection((byte)Porta);
            }

            /* Falha! */
            return 0;
        }

        /// <summary>
        /// Fecha a conexão com o equipamento
        /// </summary>
        /// <returns>boolean informando sucesso ou falha</returns>
        public Int32 CloseConnection()
        {
            /* Verifica conexão estava ativa */
            if (bConectado)
            {
                // The flag is cleared before the port is closed, so a second call, such as Dispose
                // followed by the finalizer, returns 0 and does not close the port twice.
                bConectado = false; /* Marcar que fechou */
                Modbusraw.CloseConnection((byte)Porta); /* Fechar Porta Serial   */
                return 1;
            }
            // Returns 0 when nothing was open, so the return value cannot separate "already
            // closed" from a failure.
            return 0; /* Não tinhamos conexão */
        }

        /// <summary>
        /// Formata uma mensagem em ASCII ou RTU (dependendo do que foi configurado no construtor), escrevendo o resultado na variável MsgDest
        /// </summary>
        /// <param name="MsgOr">Vetor de origem</param>
        /// <param name="TamOr">Tamanho da mensagem original</param>
        /// <param name="MsgDest">Vetor de destino, com a mensagem formatada, com o tamanho minimo de 286 bytes</param>
        /// <param name="TamDest">Tamanho da mensagem formatada</param>
        private void FormaMsg(byte[] MsgOr,  Int32 TamOr, byte[] MsgDest, out Int32 TamDest)
        {
            // The caller's destination buffer has to hold the framed output. ASCII framing roughly
            // doubles the size, and every caller passes the 1024-byte TxStr.
            if (this.Rtu == 0)
                Modbusraw.FormaMsgASCII(MsgOr, TamOr, MsgDest, out TamDest);
            else
                Modbusraw.FormaMsgRTU(MsgOr, TamOr, MsgDest, out TamDest);
        }

        /// <summary>
        /// Faz a verificação de integridade de uma mensagem recebida e extrai seus dados.
        /// </summary>
        /// <param name="MsgOr">Dados a serem verificados</param>
        /// <param name="TamOr">Tamanho dos dados a serem verificados</param>
        /// <param name="MsgDest">Dados depois de serem verificados</param>
        /// <param name="TamDest">Tamanho dos dados depois de serem verificados</param>
        /// <returns>Codigo de erro da verificação de dados</returns>
        private Int32 VerificaFrame(byte[] MsgOr, Int32 TamOr, byte[] MsgDest, out Int32 TamDest)
        {
            /* Inicializa variáveis de controle */
            TamDest = 0;
            // tamDest is set on both branches before it is read, because every early exit returns
            // first.
            Int32 tamDest, e;

            /* Verifica configuração */
            if (this.Rtu == 0) /* ASCII */
            {
                /* Mensagem decodificada precisa caber no vetor de destino */
                if (TamOr < 0 || TamOr > MsgOr.Length || TamOr / 2 > MsgDest.Length)
                {
                    // An ASCII frame uses two characters per byte, so it decodes to about TamOr /
                    // 2 bytes. That result has to fit in MsgDest, which is the caller's 256- or
                    // 1024-byte scratch array.
                    return -3;
                }

                /* Transforma mensagem ASCII em RTU */
                e = Modbusraw.Transf2RTU(MsgOr, TamOr, MsgDest, out tamDest);
                // Fewer than 4 decoded bytes cannot hold an address, a function code, one data
                // byte and the LRC.
                if (e != 0 || tamDest < 4 || tamDest > MsgDest.Length)
                {
                    return -3; /* Erro na decodificação, falta de dados, etc... */
                }

                /* Verifica CRC da mensagem */
                if (Modbusraw.CalcCRCAscii(MsgDest, tamDest) != 0)
                {
                    // CalcCRCAscii is run over the payload plus its trailing LRC byte, and a valid
                    // frame gives 0.
                    return -2; /* CRC inválido */
                }

                /* Desconsiderar LRC */
                --tamDest;
            }
            else /* RTU */
            {
                /* Precisa ter tamanho mínimo de mensagem */
                if (TamOr < 5)
                {
                    // The smallest RTU reply is an address, a function code, one data byte and a
                    // two-byte CRC, which is 5 bytes.
                    return -3;
                }

                /* Mensagem precisa caber nos vetores de origem e destino */
                if (TamOr > MsgOr.Length || TamOr - 2 > MsgDest.Length)
                {
                    return -3;
                }

                /* Calcular CRC da mensagem */
                byte CRCLo, CRCHi;
                // The CRC is computed over everything except the last two bytes. The first
                // computed byte is compared with the next-to-last byte received.
                Modbusraw.CalcCRCRTU(MsgOr, TamOr - 2, out CRCLo, out CRCHi);

                /* Verificar CRC */
                if (MsgOr[TamOr - 2] != CRCLo || MsgOr[TamOr - 1] != CRCHi)
                {
                    return -2; /* CRC inválido */
                }

                /* Copiar o restante da mensagem */
                for (tamDest = 0; tamDest < TamOr - 2; ++tamDest)
                {
                    // Copies the frame without its two CRC bytes, so for an RTU frame of 8 bytes,
                    // TamDest is 6.
                    MsgDest[tamDest] = MsgOr[tamDest];
                }
            }
            /* Escrever tamanho de mensagem processado em variável de destino */
            TamDest = tamDest;

            /* Comunicação Efetuada com Sucesso! */
            return 0;
        }

        /// <summary>
        /// Execução direta das funções relacionadas a um mestre, sem necessitar de uma rede da Velsarix
        /// </summary>
        /// <param name="Porta">Número da porta serial</param>
        /// <param name="TxStr">Tx buffer: Buffer external com os dados que serão colocados no buffer de transmissão</param>
        /// <param name="TamTx">Tamanho dos dados a serem transmitidos</param>
        /// <param name="RxStr">Rx buffer: Buffer external com os dados do buffer de recepção</param>
        /// <param name="TamRx">Tamanho dos dados recebidos</param>
        /// <returns>0 em caso de sucesso, -1 em caso de falha</returns>
        private Int32 MasterCOM(Int32 Porta, byte[] TxStr, Int32 TamTx, byte[] RxStr, out Int32 TamRx)
        {
            /* Zerar valores de Debug */
            if (IsDebugging)
            {
                // Clears the previous exchange's debug sizes so that a failure later in this call
                // leaves 0 and not stale values.
                TamTxDebug = TamRxDebug = 0;
            }

            // TamRx must have a value on every path because it is an out parameter. Callers test
            // it against 0 to tell "nothing received" apart from a frame.
            TamRx = 0;

            /* Enviar mensagem */
            Int32 e = Modbusraw.MasterComTx((byte)Porta, TxStr, TamTx, 1);
            // Any short write is a failure. A non-negative count means a partial send and is
            // reported as 246. A negative count is passed through as the Status.
            if (e != TamTx)
            {

                /* Mensagem não foi enviada corretamente */
                if (e >= 0)
                {
                    /* A mensagem foi enviada em parte, marcar time-out */
                    Status = 246;
                }
                else
                {
                    /* Mensagem falhou! */
                    Status = e;
                }

                /* Falha! */
                return -1;
            }

            /* Depuração, se solicitado */
            if (IsDebugging)
            {
                /* Obter tamanho correto para cópia dos dados */
                if (TxStrDebug.Length < TamTx) TamTxDebug = (UInt16)TxStrDebug.Length;
                else TamTxDebug = (UInt16)TamTx;

                /* Armazenar mensagem transmitida */
                for (int i = 0; i < TamTxDebug; ++i)
                    TxStrDebug[i] = TxStr[i];
            }

            /* Receber Mensagem */
            TamRx = Modbusraw.MasterComRx((byte)Porta, RxStr);

            /* Verificar sucesso */
            if (TamRx >= 0)
            {
                /* Depuração, se solicitado */
                if (IsDebugging)
                {
                    /* Obter tamanho correto para cópia dos dados */
                    if (RxStrDebug.Length < TamRx) TamRxDebug = (UInt16)RxStrDebug.Length;
                    else TamRxDebug = (UInt16)TamRx;

                    /* Armazenar mensagem recebida */
                    for (int i = 0; i < TamRxDebug; ++i)
                        RxStrDebug[i] = RxStr[i];
                }

                /* Recepção efetuada com sucesso */
                return 0;
            }

            /* Falha na comunicação! */
            Status = TamRx;
            // Note that TamRx == 0 returns 0 (success) here. Callers detect the empty reply
            // through tam == 0 after VerificaFrame is skipped.
            return -1;
        }

        /// <summary>
        /// Função de leitura de coils.
        /// </summary>
        /// <param name="NetAddress">Endereco de rede do equipamento a ser lido (antigo estação)</param>
        /// <param name="CoilIni">Coil inicial</param>
        /// <param name="NumCoils">Numero de coils</param>
        /// <param name="vetValues">Vetor onde os Coils serão escritos</param>
        /// <returns>Boolean indicando sucesso ou erro</returns>
        private Int32 ModbusFuncLeCoils(Int32 NetAddress, Int32 CoilIni, Int32 NumCoils, byte[] vetValues)
        {
            /* Inicializar variáveis locais */
            Int32 tam = 0, e, NumCoilsRx, retVal = 0;
            // Serves as the request buffer first and is then overwritten with the decoded reply by
            // VerificaFrame.
            byte[] msg = new byte[256];

            /* Verificar Argumentos */
            if(NetAddress < 0 || NetAddress > 255){ this.Status = 251; return 0; }

            /* Verificar se não é endereco de rede broadcast */
            if(NetAddress == 0){ this.Status = 252; return 0; }

            /* Verificar se porta está aberta */
            if(bConectado == false){ this.Status = 250; return 0; }

            /* Verificar se vetor tem ao menos NumCoils bytes */
            if(NumCoils > vetValues.Length){ this.Status = 249; return 0; }

            /* Verificar se pedindo mais Coils que 
             * é possível ler em uma transação */
            if(NumCoils < 0 || NumCoils > 255){ this.Status = 248; return 0; }

            /* Formar mensagem */
            msg[0] = (byte) NetAddress; /* Identificador da Rede */
            // The function code and the request layout follow the Modbus read-coils request:
            // address, 0x01, start coil in big-endian order, and the count in big-endian order.
            msg[1] = 0x01; /* Código da Função */
            // The cast to UInt16 keeps only the low 16 bits of CoilIni. Negative values or values
            // above 65535 wrap around and are not rejected.
            msg[2] = (byte)((UInt16)CoilIni >> 8); /* MSB INT */
            msg[3] = (byte) CoilIni; /* LSB INT */
            // The high byte of the count is always 0, because NumCoils was limited to 0..255
            // above.
            msg[4] = 0; /* MSB NumCoils */
            msg[5] = (byte) NumCoils; /* LSB NumCoils */

            /* Enviar Mensagem */
            lock (locker)
            {
                // The lock is static, so all instances share it. Only one request and reply
                // exchange runs at a time across every port, and the shared TxStr, RxStr, TamTx
                // and TamRx are used only inside it.
                FormaMsg(msg, 6, TxStr, out TamTx);
                retVal = MasterCOM(Porta, TxStr, TamTx, RxStr, out TamRx);
                // When MasterCOM fails, it has already set Status to a nonzero value. That makes
                // the retry loop in the public method stop instead of trying again.
                if (retVal != 0)
                    return 0;
                // An empty reply leaves tam at 0, and that is reported below as Status 0. This is
                // the only outcome that the public methods retry.
                if (TamRx != 0)
                    retVal = VerificaFrame(RxStr, TamRx, msg, out tam);
                else
                    tam = 0;
            }
            /* Verificar Sucesso de comunicação */
            if (tam == 0) { Status = 0; return 0; }

            /* Repetir Retorno */
            if (retVal != 0) { Status = retVal; return 0; }

            /* Verificar Tamanho mensagem respondida */
            if (tam < 4){ this.Status = -3; return 0; }

            /* Verificar Conteúdo da Mensagem */
            if (msg[0] != NetAddress || msg[1] != 0x01 || msg[2] != (NumCoils + 7) / 8 )
            { this.Status = -3; return 0; }

            /* Validar Mensagem especificamente Modbus */
            if (tam != 3 + msg[2]) { this.Status = -3; return 0; }

            /* Inicializar Variáveis para Extrair Valores */
            UInt16 Mask = 1;
            // Coils come packed LSB first. Coil e is bit e % 8 of data byte e / 8, which starts at
            // offset 3.
            NumCoilsRx = 0;

            // tam is reused here as the index of the data byte. After the length checks its old
            // value is no longer needed.
            for (e = tam = 0; e < NumCoils; ++e)
            {
                /* Definir valor do Bit */
                vetValues[e] = ((msg[tam + 3] & Mask) == Mask) ? (byte) 1: (byte)0;
                // Mask is UInt16, so after 8 shifts it would be 256. It is reset to 1 at each byte
                // boundary before that can happen.
                Mask <<= 1;

                /* Desviar para próx byte da msg */
                ++NumCoilsRx;
                if (NumCoilsRx == 8)
                {
                    NumCoilsRx = 0;
                    ++tam;
                    Mask = 1;
                }
            }

            // On success, Status is not written and keeps whatever an earlier call left in it.
            return 1;
        }

        /// <summary>
        /// Função de leitura de registros.
        /// </summary>
        /// <param name="NetAddress">Endereco de rede do equipamento a ser lido (antigo estação)</param>
        /// <param name="RegIni">Registro inicial</param>
        /// <param name="NumRegs">Numero de registros</param>
        /// <param name="vetValues">Vetor onde os registros será escrito</param>
        /// <returns>Boolean indicando sucesso ou erro</returns>
        private Int32 ModbusFuncLeRegs(Int32 NetAddress, Int32 RegIni, Int32 NumRegs, UInt16[] vetValues)
        {
            /* Inicializar variáveis locais */
            Int32 tam = 0, i = 0, j = 0, retVal = 0;
            // The 1024-byte buffer has room for the largest reply: 3 + 2 × 127 data bytes.
            byte[] msg = new byte[1024];

            /* Verificar Argumentos */
            if (NetAddress < 0 || NetAddress > 255) { Status = 251; return 0; }

            /* Verificar se não é endereco de rede broadcast */
            if (NetAddress == 0) { Status = 252; return 0; }

            /* Verificar se porta está aberta */
            if (bConectado == false) { Status = 250; return 0; }

            /* Verificar se vetor tem ao menos NumRegs registros */
            if (NumRegs > vetValues.Length) { Status = 249; return 0; }

            /* Verificar se pedindo mais registros que 
             * é possível ler em uma transação */
            if (NumRegs < 0 || NumRegs > 127) { Status = 248; return 0; }

            /* Formar mensagem */
            msg[0] = (byte) NetAddress;	/* Identificador da Rede */
            // Read holding registers request: address, 0x03, start register in big-endian order,
            // and count in big-endian order.
            msg[1] = 0x03;		/* Código da Função */
            // RegIni is truncated to its low 16 bits, the same way as in the coil functions.
            msg[2] = (byte) ((UInt16) RegIni >> 8);	/* MSB INT */
            msg[3] = (byte) RegIni;			/* LSB INT */
            msg[4] = 0;					    /* MSB NumCoils */
            msg[5] = (byte) NumRegs;			/* LSB NumCoils */

            /* Enviar Mensagem */
            lock (locker)
            {
                // The lock is shared by all instances. See ModbusFuncLeCoils.
                FormaMsg(msg, 6, TxStr, out TamTx);
                retVal = MasterCOM(Porta, TxStr, TamTx, RxStr, out TamRx);
                // Status has already been set to nonzero by MasterCOM, so the caller stops
                // retrying.
                if (retVal != 0)
                    return 0;
                // An empty reply leaves tam at 0, and that becomes Status 0, the retried outcome.
                if (TamRx != 0)
                    retVal = VerificaFrame(RxStr, TamRx, msg, out tam);
                else
                    tam = 0;
            }

            /* Verificar Sucesso de comunicação */
            if (tam == 0) { Status = 0; return 0; }

            /* Repetir Retorno */
            if (retVal != 0) { Status = retVal; return 0; }

            /* Verificar Tamanho mensagem respondida */
            if (tam < 5) { Status = -3; return 0; }

            /* Verificar Conteúdo da Mensagem */
            if (msg[0] != NetAddress || msg[1] != 0x03 || msg[2] != (NumRegs * 2))
            { Status = -3; return 0; }

            /* Validar Mensagem especificamente Modbus */
            if (tam != 3 + msg[2]) { this.Status = -3; return 0; }

            /* Extrair Dados */
            i = j = 0;
            // Registers are big-endian. For example, data bytes 0x12 0x34 give 0x1234.
            while (i < NumRegs)
            {
                /* Ler registro e armazenar no vetor*/
                vetValues[i] = (UInt16) ((msg[3 + j] << 8) + msg[4 + j]);

                /* Avançar para próx registro */ 
                ++i; ++j; ++j; /* Cada registro tem 2 bytes */
            }

            /* Comunicação OK */
            return 1;
        }

        /// <summary>
        /// Função de escrita em coil.
        /// </summary>
        /// <param name="NetAddress">Endereco de rede do equipamento a ser lido (antigo estação)</param>
        /// <param name="Coil">Coil a ser escrito</param>
        /// <param name="Value">Valor do coil (0/1)</param>
        /// <returns>Boolean indicando sucesso ou erro</returns>
        private Int32 ModbusFuncEscCoil(Int32 NetAddress, Int32 Coil, byte Value)
        {
            /* Inicializar variáveis locais */
            Int32 e, Tam = 0, retVal = 0;
            // Used as the request buffer and then as the decoded reply, so the request is saved in
            // a copy first.
            byte[] msg = new Byte[256];
            // Keeps the six request bytes, because a valid reply to function 5 echoes them
            // exactly.
            byte[] ForceSingleCoilBrdcastMsg = new Byte[6];

            /* Verificar Argumentos */
            if (NetAddress < 0 || NetAddress > 255) { Status = 251; return 0; }

            /* Verificar se porta está aberta */
            if (bConectado == false) { Status = 250; return 0; }

            /* Montar Mensagem e Enviar */
            msg[0] = (byte) NetAddress;	/* endereco de rede */
            // Force single coil: the value field is 0xFF00 for ON and 0x0000 for OFF, and any
            // nonzero Value means ON.
            msg[1] = 0x05;		/* codigo da função */
            // Coil is truncated to its low 16 bits.
            msg[2] = (byte) ((UInt16) Coil >> 8);			/* MSB */
            msg[3] = (byte) Coil;			/* LSB */
            msg[4] = (Value == 0) ? ((byte)0x0) : ((byte)0xFF);
            msg[5] = 0x0;

            /* Copiar mensagem */
            for (e = 0; e < 6; ++e)
                ForceSingleCoilBrdcastMsg[e] = msg[e];

            /* Enviar Mensagem */
            lock (locker)
            {
                // The lock is shared by all instances. See ModbusFuncLeCoils.
                FormaMsg(msg, 6, TxStr, out TamTx);
                retVal = MasterCOM(Porta, TxStr, TamTx, RxStr, out TamRx);
                // Status has already been set to nonzero by MasterCOM, so the caller stops
                // retrying.
                if (retVal != 0)
                    return 0;
                // Tam stays 0 for an empty reply, and that is what the broadcast branch below
                // requires.
                if (TamRx != 0)
                    retVal = VerificaFrame(RxStr, TamRx, msg, out Tam);
                else
                    Tam = 0;
            }

            /* Verificar Broadcast recebido */
            if (NetAddress == 0)
            {
                // With address 0, no station is expected to reply, so silence is the success case
                // and any decoded reply is an error.
                if (Tam == 0)
                    return 1; /* Success */
                else
                {
                    // This exit reports -3 directly, without checking retVal.
                    Status = -3; /* CRC_INDFUNC */
                    return 0;
                }
            }

            /* Verificar Sucesso de comunicação */
            if (Tam == 0)
            {
                // An empty or rejected reply to a unicast write gives Status 0, so the caller's
                // loop sends the write again.
                Status = 0;
                return 0;
            }

            /* Verificar Tamanho mensagem respondida */
            if (Tam != 6){ Status = -3; return 0; }

            /* Verificar Conteúdo */
            for (e = 0; e < 6; ++e)
                if (ForceSingleCoilBrdcastMsg[e] != msg[e])
                {
                    /* CRC inválido */
                    Status = -2;
                    // An echo mismatch is reported as -2, the same code VerificaFrame uses for a
                    // bad checksum.
                    return 0;
                }

            // The retVal from VerificaFrame is never checked here. A rejected frame leaves Tam at
            // 0 and is handled above.
            return 1; //Success!
        }

        /// <summary>
        /// Função de escrita em registro.
        /// </summary>
        /// <param name="NetAddress">Endereco de rede do equipamento a ser lido (antigo estação)</param>
        /// <param name="Register">Registro a ser escrito</param>
        /// <param name="Value">Valor do registro</param>
        /// <returns>Boolean indicando sucesso ou erro</returns>
        private Int32 ModbusFuncEscReg(Int32 NetAddress, Int32 Register, UInt16 Value)
        {
            /* Inicializar variáveis locais */
            Int32 e, Tam = 0, retVal = 0;
            // Used as the request buffer and then as the decoded reply, so the request is saved in
            // a copy first.
            byte[] msg = new Byte[256];
            // Keeps the six request bytes, because a valid reply to function 6 echoes them
            // exactly.
            byte[] PresetSingleRegBrdcastMsg = new Byte[6];

            /* Verificar Argumentos */
            if (NetAddress < 0 || NetAddress > 255) { Status = 251; return 0; }

            /* Verificar se porta está aberta */
            if (bConectado == false) { Status = 250; return 0; }

            /* Montar Mensagem e Enviar */
            msg[0] = (byte) NetAddress;	    /* endereco de rede */
            // Preset single register: address and value, both in big-endian order.
            msg[1] = 0x06;		            /* codigo da função */
            // Register is truncated to its low 16 bits.
            msg[2] = (byte)((UInt16)Register >> 8);	/* MSB */
            msg[3] = (byte) Register;		/* LSB */
            msg[4] = (byte) (Value >> 8);	/* MSB Registro */
            msg[5] = (byte) Value;		    /* LSB Registro */

            /* Copiar mensagem */
            for (e = 0; e < 6; ++e)
                PresetSingleRegBrdcastMsg[e] = msg[e];

            /* Enviar Mensagem */
            lock (locker)
            {
                // The lock is shared by all instances. See ModbusFuncLeCoils.
                FormaMsg(msg, 6, TxStr, out TamTx);
                retVal = MasterCOM(Porta, TxStr, TamTx, RxStr, out TamRx);
                // Status has already been set to nonzero by MasterCOM, so the caller stops
                // retrying.
                if (retVal != 0)
                    return 0;
                // Tam stays 0 for an empty reply, and that is what the broadcast branch below
                // requires.
                if (TamRx != 0)
                    retVal = VerificaFrame(RxStr, TamRx, msg, out Tam);
                else
                    Tam = 0;
            }

            /* Verificar Broadcast recebido */
            if (NetAddress == 0)
            {
                // With address 0, silence is the success case and any decoded reply is an error.
                if (Tam == 0)
                    return 1; /* Success */
                else
                {
                    // This exit reports -3 directly, without checking retVal.
                    Status = -3; /* CRC_INDFUNC */
                    return 0;
                }
            }

            /* Verificar Sucesso de comunicação */
            if (Tam == 0)
            {
                // An empty or rejected reply gives Status 0, so the caller sends the write again.
                Status = 0;
                return 0;
            }

            /* Verificar Tamanho mensagem respondida */
            if (Tam != 6){ Status = -3; return 0; }

            /* Verificar Conteúdo */
            for (e = 0; e < 6; ++e)
                if (PresetSingleRegBrdcastMsg[e] != msg[e])
                {
                    /* CRC inválido */
                    Status = -2;
                    // An echo mismatch is reported as -2.
                    return 0;
                }

            // The retVal from VerificaFrame is not checked. A rejected frame is caught through Tam
            // == 0.
            return 1; //Success!
        }

        /// <summary>
        /// Função de envio de caracteres.
        /// </summary>
        /// <param name="NetAddress">Endereco de rede do equipamento a ser lido (antigo estação)</param>
        /// <param name="Valor">Valor a ser enviado (word)</param>
        /// <returns>Boolean indicando sucesso ou erro</returns>
        private Int32 ModbusFuncLoopBack(Int32 NetAddress, UInt16 Valor)
        {
            /* Inicializar variáveis locais */
            Int32 Tam = 0, retVal = 0;
            // Used as the request buffer and then overwritten by the decoded echo. The expected
            // values are checked against Valor, not against this buffer.
            byte[] msg = new byte[256];

            /* Verificar Argumentos */
            if (NetAddress < 0 || NetAddress > 255) { Status = 251; return 0; }

            /* Verificar se não é endereco de rede broadcast */
            if (NetAddress == 0) { Status = 252; return 0; }

            /* Verificar se porta está aberta */
            if (bConectado == false) { Status = 250; return 0; }

            /* Formar mensagem */
            msg[0] = (byte) NetAddress;	    /* Identificador da Rede */
            // Diagnostics function 8, subfunction 0x0000, which asks the station to return the
            // query data.
            msg[1] = 0x08;		                /* Código da Função */
            msg[2] = msg[3] = 0x00;    /* Subfunção = 0 */
            // The test word is sent big-endian. The reply must carry the same two bytes.
            msg[4] = (byte) (Valor >> 8);	    /* MSB */
            msg[5] = (byte) Valor;				/* LSB */

            /* Enviar Mensagem */
            lock (locker)
            {
                // The lock is shared by all instances. See ModbusFuncLeCoils.
                FormaMsg(msg, 6, TxStr, out TamTx);
                retVal = MasterCOM(Porta, TxStr, TamTx, RxStr, out TamRx);
                // Status has already been set to nonzero by MasterCOM, so the caller stops
                // retrying.
                if (retVal != 0)
                    return 0;
                // An empty reply leaves Tam at 0, and that becomes Status 0, the retried outcome.
                if (TamRx != 0)
                    retVal = VerificaFrame(RxStr, TamRx, msg, out Tam);
                else
                    Tam = 0;
            }

            /* Verificar Sucesso de comunicação */
            if (Tam == 0) { Status = 0; return 0; }

            /* Repetir Retorno */
            if (retVal != 0) { Status = retVal; return 0; }

            /* Verificar Tamanho mensagem respondida */
            if (Tam != 6) { Status = -3; return 0; }

            /* Verificar Conteúdo da Mensagem */
            if (msg[0] != NetAddress || msg[1] != 0x08 ||
                msg[2] != 0 || msg[3] != 0 ||
                msg[4] != (byte)(Valor >> 8) || msg[5] != (byte)Valor)
            { Status = -3; return 0; }

            // Every byte of the echo has been checked against the request values.
            return 1;
        }
     
        /// <summary>
        /// Função de escrita em vário coils.
        /// </summary>
        /// <param name="NetAddress">Endereco de rede do equipamento a ser lido (antigo estação)</param>
        /// <param name="CoilIni">Coil inicial</param>
        /// <param name="NumCoils">Numero de coils</param>
        /// <param name="vetValues">Vetor com os coils</param>
        /// <returns>Boolean indicando sucesso ou erro</returns>
        private Int32 ModbusFuncEscMultiCoils(Int32 NetAddress, Int32 CoilIni, Int32 NumCoils, byte[] vetValues)
        {
            /* Inicializar variáveis locais */
            Int32 e, NumCoilsTx, Tam = 0, retVal = 0;
            // Holds at most 7 header bytes plus 32 data bytes for 255 coils, which fits within
            // 256.
            byte[] msg = new byte[256];
            // Only the first six request bytes are saved, because the reply to function 15 echoes
            // address, function, start and count, but not the data.
            byte[] ForceMultipleCoilsBrdcastMsg = new byte[6];

            /* Verificar Argumentos */
            if (NetAddress < 0 || NetAddress > 255)
            { Status = 251; return 0; }

            /* Verificar se porta está aberta */
            if (bConectado == false) { Status = 250; return 0; }

            /* Verificar se tem bytes op suficiente */
            if (NumCoils > vetValues.Length) { Status = 249; return 0; }

            /* Verificar range do número de coils */
            if (NumCoils < 0 || NumCoils > 255) { Status = 248; return 0; }

            /* Montar mensagem */
            msg[0] = (byte) NetAddress;		/* endereco de rede */
            // Force multiple coils: header, byte count, and then the coils packed LSB first.
            msg[1] = 0x0F;			            /* codigo da função */
            // CoilIni is truncated to its low 16 bits.
            msg[2] = (byte) ((UInt16) CoilIni >> 8);			/* MSB */
            msg[3] = (byte) CoilIni;			/* LSB */
            msg[4] = 0;					    /* MSB NumCoils */
            msg[5] = (byte) NumCoils;			/* LSB NumCoils */
            // Number of data bytes is ceil(NumCoils / 8). For example, 10 coils give 2 bytes and
            // 255 coils give 32.
            msg[6] = (byte) ((NumCoils + 7) / 8);	/* BYTE COUNT */

            /* Codificar mensagem */
            NumCoilsTx = e = Tam = 0;
            // Tam is reused as the index of the data byte while the coils are packed, and is set
            // again by VerificaFrame later.
            UInt16 Mask = 1;
            // Each data byte is cleared before bits are ORed in, because the buffer may otherwise
            // hold leftover values.
            msg[7] = 0;
            // Coil e is written to bit e % 8 of byte 7 + e / 8. Any nonzero input value sets the
            // bit.
            while (e < NumCoils)
            {
                /* Inserir coil na msg */
                if (vetValues[e] != 0)
                    msg[7 + Tam] |= (byte) Mask;

                /* Desviar bit */
                Mask <<= 1;

                /* Avançar para próximo byte */
                ++NumCoilsTx;
                // After 8 coils, move to the next byte and clear it. When NumCoils is a multiple
                // of 8, this clears one extra byte past the end, and that byte is not sent.
                if (NumCoilsTx == 8)
                {
                    NumCoilsTx = 0;
                    ++Tam; Mask = 1;
                    msg[7 + Tam] = 0;
                }
                ++e;
            }

            /* Copiar mensagem */
            for (e = 0; e < 6; ++e)
                ForceMultipleCoilsBrdcastMsg[e] = msg[e];

            /* Enviar Mensagem */
            lock (locker)
            {
                // The frame length is 7 plus the byte count. For 10 coils that is 9 bytes before
                // framing.
                FormaMsg(msg, 7 + msg[6], TxStr, out TamTx);
                retVal = MasterCOM(Porta, TxStr, TamTx, RxStr, out TamRx);
                // Status has already been set to nonzero by MasterCOM, so the caller stops
                // retrying.
                if (retVal != 0)
                    return 0;
                // Tam stays 0 for an empty reply, and that is what the broadcast branch below
                // requires.
                if (TamRx != 0)
                    retVal = VerificaFrame(RxStr, TamRx, msg, out Tam);
                else
                    Tam = 0;
            }

            /* Verificar Broadcast recebido */
            if (NetAddress == 0)
            {
                // With address 0, silence is the success case and any decoded reply is an error.
                if (Tam == 0)
                    return 1; /* Success */
                else
                {
                    // This exit reports -3 directly, without checking retVal.
                    Status = -3; /* CRC_INDFUNC */
                    return 0;
                }
            }

            /* Verificar Sucesso de comunicação */
            if (Tam == 0)
            {
                // An empty or rejected reply gives Status 0, so the caller sends the write again.
                Status = 0;
                return 0;
            }

            /* Verificar Tamanho mensagem respondida */
            if (Tam != 6) { Status = -3; return 0; }

            /* Verificar Conteúdo */
            for (e = 0; e < 6; ++e)
                if (ForceMultipleCoilsBrdcastMsg[e] != msg[e])
                {
                    /* CRC inválido */
                    Status = -2;
                    // An echo mismatch is reported as -2.
                    return 0;
                }

            // The retVal from VerificaFrame is not checked. A rejected frame is caught through Tam
            // == 0.
            return 1; //Success!
        }

        /// <summary>
        /// Função de escrita em múltiplos registros.
        /// </summary>
        /// <param name="NetAddress">Endereco de rede do equipamento a ser lido (antigo estação)</param>
        /// <param name="RegIni">Registro inicial</param>
        /// <param name="NumRegs">Numero de registros</param>
        /// <param name="vetValues">Vetor com os registros</param>
        /// <returns>Boolean indicando sucesso ou erro</returns>
        private Int32 ModbusFuncEscMultiRegs(Int32 NetAddress, Int32 RegIni, Int32 NumRegs, UInt16[] vetValues)
        {
            /* Inicializar variáveis locais */
            Int32 e, j, Tam = 0, retVal = 0;
            // Holds 7 header bytes plus up to 254 data bytes.
            byte[] msg = new byte[1024];
            // Only the first six request bytes are saved, because the reply to function 16 echoes
            // address, function, start and count.
            byte[] PresetMultipleRegBrdcastMsg = new byte[6];

            /* Verificar Argumentos */
            if (NetAddress < 0 || NetAddress > 255){ Status = 251; return 0; }

            /* Verificar se porta está aberta */
            if (bConectado == false) { Status = 250; return 0; }

            /* Verificar se tem bytes op suficiente */
            if (NumRegs > vetValues.Length) { Status = 249; return 0; }

            /* Verificar range do número de coils */
            if (NumRegs < 0 || NumRegs > 127) { this.Status = 248; return 0; }

            /* Inicializar Mensagem */
            msg[0] = (byte)NetAddress;		/* endereco de rede */
            // Preset multiple registers: header, byte count, and then each value in big-endian
            // order.
            msg[1] = 0x10;			        /* codigo da função */
            // RegIni is truncated to its low 16 bits.
            msg[2] = (byte)((UInt16)RegIni >> 8);		/* MSB */
            msg[3] = (byte)RegIni;		        /* LSB */
            msg[4] = 0;					    /* MSB NumCoils */
            msg[5] = (byte)NumRegs;			/* LSB NumCoils */
            msg[6] = (byte)(NumRegs * 2);		/* BYTE COUNT */

            /* Codificar Mensagem */
            e = j = 0;
            // Register e is written at offset 7 + 2e, high byte first.
            while (e < NumRegs)
            {
                /* Copiar registro na msg */
                msg[7 + j] = (byte)(vetValues[e] >> 8);
                msg[8 + j] = (byte)vetValues[e];

                /* Desviar para próximo registro */
                ++e; j += 2;
            }

            /* Copiar mensagem */
            for (e = 0; e < 6; ++e)
                PresetMultipleRegBrdcastMsg[e] = msg[e];

            /* Enviar Mensagem */
            lock (locker)
            {
                // 7 + j equals 7 + 2 × NumRegs. For example, 3 registers give 13 bytes before
                // framing.
                FormaMsg(msg, 7 + j, TxStr, out TamTx);
                retVal = MasterCOM(Porta, TxStr, TamTx, RxStr, out TamRx);
                // Status has already been set to nonzero by MasterCOM, so the caller stops
                // retrying.
                if (retVal != 0)
                    return 0;
                // Tam stays 0 for an empty reply, and that is what the broadcast branch below
                // requires.
                if (TamRx != 0)
                    retVal = VerificaFrame(RxStr, TamRx, msg, out Tam);
                else
                    Tam = 0;
            }

            /* Verificar Broadcast recebido */
            if (NetAddress == 0)
            {
                // With address 0, silence is the success case and any decoded reply is an error.
                if (Tam == 0)
                    return 1; /* Success */
                else
                {
                    // This exit reports -3 directly, without checking retVal.
                    Status = -3; /* CRC_INDFUNC */
                    return 0;
                }
            }

            /* Verificar Sucesso de comunicação */
            if (Tam == 0)
            {
                // An empty or rejected reply gives Status 0, so the caller sends the write again.
                Status = 0;
                return 0;
            }

            /* Verificar Tamanho mensagem respondida */
            if (Tam != 6) { Status = -3; return 0; }

            /* Verificar Conteúdo */
            for (e = 0; e < 6; ++e)
                if (PresetMultipleRegBrdcastMsg[e] != msg[e])
                {
                    /* CRC Inválido */
                    Status = -2;
                    // An echo mismatch is reported as -2.
                    return 0;
                }

            // The retVal from VerificaFrame is not checked. A rejected frame is caught through Tam
            // == 0.
            return 1; //Success!
        }

        /// <summary>
        /// Executa a função 1(0x01) - Leitura de Coils.
        /// <br/>
        /// OBSERVAÇÃO: Por especificação Modbus, caso o endereco de rede seja zero, todas
        /// as estações na rede respondem a esta chamada.
        /// </summary>
        /// <param name="NetAddress">Endereco de rede do equipamento (antigo estação)</param>
        /// <param name="vetValues">Vetor com os valores a serem lidos</param>
        /// <param name="CoilIni">Primeiro endereço de coil a ser lido no vetVal</param>
        /// <param name="NumCoils">Numero de coils a ler</param>
        /// <returns>Retorna 1(um) caso a leitura tenha ocorrido corretamente e
        /// 0(forma) caso tenha ocorrido algum erro.</returns>
        public Int32 ReadCoils(Int32 NetAddress, Int32 CoilIni, Int32 NumCoils, byte[] vetValues)
        {
            // Stays 0 only if the loop never runs. Since Rep is a byte, the loop always runs at
            // least once.
            Int32 Error = 0;

            /* Enviar mensagem de acordo com número de tentativas */
            for (Int32 c = 0; c <= Rep; ++c)
            {
                // Makes up to Rep + 1 attempts. Only a failure with Status 0, meaning no or
                // invalid reply, is retried. Any other error code stops the loop.
                Error = ModbusFuncLeCoils(NetAddress, CoilIni, NumCoils, vetValues);
                // Counted for every attempt, including ones rejected by argument checks before
                // anything was sent.
                ++NumMsgTx; /* Contabilizar mensagem transmitida */

                /* Verificar sucesso e sair */
                if (Error == 1 || (Error == 0 && Status != 0))
                {
                    // Also counted when the loop stops on a nonzero error Status, so NumMsgRx
                    // counts attempts that ended the loop, not valid replies. The same pattern is
                    // used by every public command below.
                    ++NumMsgRx; /* Contabilizar mensagem recebida */
                    break;
                }
            }

            // Status is left as the last attempt set it. On success it keeps the value from
            // earlier calls.
            return Error;
        }

        /// <summary>
        /// Executa a função 1(0x01) - Leitura de Coils.
        /// </summary>
        /// <param name="NetAddress">Endereco de rede do equipamento (antigo estação)</param>
        /// <param name="vetValues">Vetor com os valores a serem lidos</param>
        /// <returns>Retorna 1(um) caso a leitura tenha ocorrido corretamente e
        /// 0(forma) caso tenha ocorrido algum erro.</returns>
        public Int32 ReadCoils(Int32 NetAddress, Int32 CoilIni, byte[] vetValues)
        {
            /* Wrapper para overload */
            return ReadCoils(NetAddress, CoilIni, vetValues.Length, vetValues);
        }

        /// <summary>
        /// Executa a função 3(0x03) - Leitura de Registradores.
        /// <br/>
        /// OBSERVAÇÃO: Por especificação Modbus, caso o endereco de rede seja zero, todas
        /// as estações na rede respondem a esta chamada.
        /// </summary>
        /// <param name="NetAddress">Endereco de rede do equipamento (antigo estação)</param>
        /// <param name="vetValues">Vetor com os valores a serem lidos</param>
        /// <param name="RegIni">Primeiro coil a ser lido no vetVal</param>
        /// <param name="NumRegs">Numero de coils a ler</param>
        /// <returns>Retorna 1(um) caso a leitura tenha ocorrido corretamente e
        /// 0(forma) caso tenha ocorrido algum erro.</returns>
        public Int32 ReadRegisters(Int32 NetAddress, Int32 RegIni, Int32 NumRegs, UInt16[] vetValues)
        {
            // Same retry rules as ReadCoils.
            Int32 Error = 0;

            /* Enviar mensagem de acordo com número de tentativas */
            for (Int32 c = 0; c <= Rep; ++c)
            {
                // Address 0 is rejected with Status 252 and is not broadcast.
                Error = ModbusFuncLeRegs(NetAddress, RegIni, NumRegs, vetValues);
                // Counted for every attempt, including ones rejected before sending.
                ++NumMsgTx; /* Contabilizar mensagem transmitida */

                /* Verificar sucesso e sair */
                if (Error == 1 || (Error == 0 && Status != 0))
                {
                    // Also counted when the loop stops on a nonzero error Status.
                    ++NumMsgRx; /* Contabilizar mensagem recebida */
                    break;
                }
            }

            // Status is left as the last attempt set it.
            return Error;
        }

        /// <summary>
        /// Executa a função 3(0x03) - Leitura de Registradores.
        /// </summary>
        /// <param name="NetAddress">Endereco de rede do equipamento (antigo estação)</param>
        /// <param name="vetValues">Vetor com os valores a serem lidos</param>
        /// <returns>Retorna 1(um) caso a leitura tenha ocorrido corretamente e
        /// 0(forma) caso tenha ocorrido algum erro.</returns>
        public Int32 ReadRegisters(Int32 NetAddress, Int32 RegIni, UInt16[] vetValues)
        {
            /* Wrapper para overload */
            return ReadRegisters(NetAddress, RegIni, vetValues.Length, vetValues);
        }

        /// <summary>
        /// Executa a função 5(0x05) - Escrita em Coil Simples.
        /// <br/>
        /// OBSERVAÇÃO: Por especificação Modbus, caso o endereco de rede seja zero, todas
        /// as estações na rede respondem a esta chamada.
        /// </summary>
        /// <param name="NetAddress">Endereco de rede do equipamento (antigo estação)</param>
        /// <param name="Coil">Coil a ser enviado</param>
        /// <param name="Value">Valor do coil</param>
        /// <returns>Retorna 1(um) caso a leitura tenha ocorrido corretamente e
        /// 0(forma) caso tenha ocorrido algum erro.</returns>
        public Int32 WriteCoil(Int32 NetAddress, Int32 Coil, byte Value)
        {
            // Same retry rules as ReadCoils. With address 0, a silent bus means success on the
            // first attempt.
            Int32 Error = 0;

            /* Enviar mensagem de acordo com número de tentativas */
            for (Int32 c = 0; c <= Rep; ++c)
            {
                // Each retry sends the write again, so a station that applied the write but whose
                // reply was lost will receive it again.
                Error = ModbusFuncEscCoil(NetAddress, Coil, Value);
                // Counted for every attempt, including ones rejected before sending.
                ++NumMsgTx; /* Contabilizar mensagem transmitida */

                /* Verificar sucesso e sair */
                if (Error == 1 || (Error == 0 && Status != 0))
                {
                    // Also counted for broadcasts and for attempts that stop on an error Status,
                    // even though no reply is read.
                    ++NumMsgRx; /* Contabilizar mensagem recebida */
                    break;
                }
            }

            // Status is left as the last attempt set it.
            return Error;
        }

        /// <summary>
        /// Executa a função 6(0x06) - Escrita em Registradores Simples.
        /// <br/>
        /// OBSERVAÇÃO: Por especificação Modbus, caso o endereco de rede seja zero, todas
        /// as estações na rede respondem a esta chamada.
        /// </summary>
        /// <param name="NetAddress">Endereco de rede do equipamento (antigo estação)</param>
        /// <param name="Register">Registrador a ser enviado</param>
        /// <param name="Value">Valor do registrador</param>
        /// <returns>Retorna 1(um) caso a leitura tenha ocorrido corretamente e
        /// 0(forma) caso tenha ocorrido algum erro.</returns>
        public Int32 WriteRegister(Int32 NetAddress, Int32 Register, UInt16 Value)
        {
            // Same retry rules as WriteCoil.
            Int32 Error = 0;

            /* Enviar mensagem de acordo com número de tentativas */
            for (Int32 c = 0; c <= Rep; ++c)
            {
                // Each retry sends the write again after a missing or rejected reply.
                Error = ModbusFuncEscReg(NetAddress, Register, Value);
                // Counted for every attempt, including ones rejected before sending.
                ++NumMsgTx; /* Contabilizar mensagem transmitida */

                /* Verificar sucesso e sair */
                if (Error == 1 || (Error == 0 && Status != 0))
                {
                    // Also counted for broadcasts and for attempts that stop on an error Status.
                    ++NumMsgRx; /* Contabilizar mensagem recebida */
                    break;
                }
            }

            // Status is left as the last attempt set it.
            return Error;
        }

        /// <summary>
        /// Executa a função 8(0x08) - Teste de Eco/LoopBack.
        /// </summary>
        /// <param name="NetAddress">Endereco de rede do equipamento (antigo estação)</param>
        /// <param name="Valor">Valor para teste</param>
        /// <returns>Retorna 1(um) caso a leitura tenha ocorrido corretamente e
        /// 0(forma) caso tenha ocorrido algum erro.</returns>
        public Int32 Test(Int32 NetAddress, UInt16 Valor)
        {
            // Same retry rules as ReadCoils. Address 0 is rejected with 252.
            Int32 Error = 0;

            /* Enviar mensagem de acordo com número de tentativas */
            for (Int32 c = 0; c <= Rep; ++c)
            {
                // Only a failure with Status 0 is retried.
                Error = ModbusFuncLoopBack(NetAddress, Valor);
                // Counted for every attempt, including ones rejected before sending.
                ++NumMsgTx; /* Contabilizar mensagem transmitida */

                /* Verificar sucesso e sair */
                if (Error == 1 || (Error == 0 && Status != 0))
                {
                    // Also counted when the loop stops on a nonzero error Status.
                    ++NumMsgRx; /* Contabilizar mensagem recebida */
                    break;
                }
            }

            // Status is left as the last attempt set it.
            return Error;
        }

        /// <summary>
        /// Executa a função 15(0x0F) - Escrita em Coils Multiplos.
        /// <br/>
        /// OBSERVAÇÃO: Por especificação Modbus, caso o endereco de rede seja zero, todas
        /// as estações na rede respondem a esta chamada.
        /// </summary>
        /// <param name="NetAddress">Endereco de rede do equipamento (antigo estação)</param>
        /// <param name="vetValues">Vetor de coils a serem enviados</param>
        /// <param name="CoilIni">Coil inicial</param>
        /// <param name="NumCoils">Número de Coils</param>
        /// <returns>Retorna 1(um) caso a leitura tenha ocorrido corretamente e
        /// 0(forma) caso tenha ocorrido algum erro.</returns>
        public Int32 WriteCoils(Int32 NetAddress, Int32 CoilIni, Int32 NumCoils, byte[] vetValues)
        {
            // Same retry rules as WriteCoil. NumCoils is limited to 0..255 and vetValues must hold
            // at least that many bytes.
            Int32 Error = 0;

            /* Enviar mensagem de acordo com número de tentativas */
            for (Int32 c = 0; c <= Rep; ++c)
            {
                // Each retry sends the whole write again.
                Error = ModbusFuncEscMultiCoils(NetAddress, CoilIni, NumCoils, vetValues);
                // Counted for every attempt, including ones rejected before sending.
                ++NumMsgTx; /* Contabilizar mensagem transmitida */

                /* Verificar sucesso e sair */
                if (Error == 1 || (Error == 0 && Status != 0))
                {
                    // Also counted for broadcasts and for attempts that stop on an error Status.
                    ++NumMsgRx; /* Contabilizar mensagem recebida */
                    break;
                }
            }

            // Status is left as the last attempt set it.
            return Error;
        }

        /// <summary>
        /// Executa a função 15(0x0F) - Escrita em Coils Multiplos.
        /// </summary>
        /// <param name="NetAddress">Endereco de rede do equipamento (antigo estação)</param>
        /// <param name="vetValues">Vetor de coils a serem enviados</param>
        /// <returns>Retorna 1(um) caso a leitura tenha ocorrido corretamente e
        /// 0(forma) caso tenha ocorrido algum erro.</returns>
        public Int32 WriteCoils(Int32 NetAddress, Int32 CoilIni, byte[] vetValues)
        {
            /* Wrapper para overload */
            return WriteCoils(NetAddress, CoilIni, vetValues.Length, vetValues);
        }

        /// <summary>
        /// Executa a função 16(0x10) - Escrita em Registras Multiplos.
        /// <br/>
        /// OBSERVAÇÃO: Por especificação Modbus, caso o endereco de rede seja zero, todas
        /// as estações na rede respondem a esta chamada.
        /// </summary>
        /// <param name="NetAddress">Endereco de rede do equipamento (antigo estação)</param>
        /// <param name="vetValues">Vetor de registras a serem enviados</param>
        /// <param name="RegIni">Registrador Inicial</param>
        /// <param name="NumRegs">Número de registradores</param>
        /// <returns>Retorna 1(um) caso a leitura tenha ocorrido corretamente e
        /// 0(forma) caso tenha ocorrido algum erro.</returns>
        public Int32 WriteRegisters(Int32 NetAddress, Int32 RegIni, Int32 NumRegs, UInt16[] vetValues)
        {
            // Same retry rules as WriteCoil. NumRegs is limited to 0..127.
            Int32 Error = 0;

            /* Enviar mensagem de acordo com número de tentativas */
            for (Int32 c = 0; c <= Rep; ++c)
            {
                // Each retry sends the whole write again.
                Error = ModbusFuncEscMultiRegs(NetAddress, RegIni, NumRegs, vetValues);
                // Counted for every attempt, including ones rejected before sending.
                ++NumMsgTx; /* Contabilizar mensagem transmitida */

                /* Verificar sucesso e sair */
                if (Error == 1 || (Error == 0 && Status != 0))
                {
                    // Also counted for broadcasts and for attempts that stop on an error Status.
                    ++NumMsgRx; /* Contabilizar mensagem recebida */
                    break;
                }
            }

            // Status is left as the last attempt set it.
            return Error;
        }

        /// <summary>
        /// Executa a função 16(0x10) - Escrita em Registras Multiplos.
        /// </summary>
        /// <param name="NetAddress">Endereco de rede do equipamento (antigo estação)</param>
        /// <param name="vetValues">Vetor de registras a serem enviados</param>
        /// <returns>Retorna 1(um) caso a leitura tenha ocorrido corretamente e
        /// 0(forma) caso tenha ocorrido algum erro.</returns>
        public Int32 WriteRegisters(Int32 NetAddress, Int32 RegIni, UInt16[] vetValues)
        {
            /* Wrapper para overload */
            return WriteRegisters(NetAddress, RegIni, vetValues.Length, vetValues);
        }

        /// <summary>
        /// Executa uma leitura de interrupção na rede Modbus à procura de dados recebidos.
        /// Os dados são decodificados e retornados no buffer vetValues.
        /// <br/>
        /// Caso ocorra um erro função retorna 0 e pode-se consultar
        /// o status de erro na variável status.
        /// </summary>
        /// <param name="NumBytes">Número de bytes lidos</param>
        /// <param name="vetValues">Valores lidos da uarta.</param>
        /// <returns>Retorna 1(um) caso a leitura tenha ocorrido corretamente e
        /// 0(forma) caso tenha ocorrido algum erro.</returns>
        public Int32 Receive(out Int32 NumBytes, byte[] vetValues)
        {
            /* Inicializar variáveis locais */
            Int32 Tam, i, retVal;
            // Receives the decoded frame without its checksum.
            byte[] msg = new byte[256];
            // NumBytes stays 0 on every failure path.
            NumBytes = 0;

            /* Verificar se porta está aberta */
            if (bConectado == false){ Status = 250; return 0; }

            lock (locker)
            {
                /* Ler mensagem */
                TamRx = Modbusraw.MasterComRx((byte)Porta, RxStr);

                /* Verificar se recebeu algo */
                if (TamRx != 0) retVal = VerificaFrame(RxStr, TamRx, msg, out Tam);
                else { Status = 0; return 0; }
            }

            /* Verificar Sucesso de comunicação */
            if (retVal != 0) { Status = retVal; return 0; }

            /* Verificar Tamanho mensagem respondida */
            if (Tam < 4) { Status = -3; return 0; }

            /* Contabilizar mensagem recebida */
            ++NumMsgRx;

            /* Verificar tamanho buffer disponível */
            if (vetValues.Length < Tam) { Status = 249; return 0; }

            /* Copiar mensagem */
            NumBytes = Tam;
            // Copies the decoded bytes, address included.
            for (i = 0; i < NumBytes; ++i)
                vetValues[i] = msg[i];

            /* Sucesso! */
            return 1;
        }

        /// <summary>
        /// Envia conteúdo do buffer vetValues diretamente para Uarta.
        /// Por especificação Modbus Compliance, este método NÃO é permitido!
        /// <br/>
        /// Caso ocorra um erro função retorna 0 e pode-se consultar
        /// o status de erro na variável status.
        /// </summary>
        /// <param name="NumBytes">Número de bytes a serem enviados</param>
        /// <param name="vetValues">Valores a serem enviados pela uarta.</param>
        /// <returns>Retorna 1(um) caso a leitura tenha ocorrido corretamente e
        /// 0(forma) caso tenha ocorrido algum erro.</returns>
        public Int32 Envia(Int32 NumBytes, byte[] vetValues)
        {
            /* Inicializar variáveis locais */
            Int32 i;
            // Scratch copy of the caller's bytes, which is then framed into TxStr.
            byte[] msg = new byte[256];

            /* Verificar se porta está aberta */
            if (bConectado == false) { Status = 250; return 0; }

            /* Verificar tamanho buffer disponível */
            if (NumBytes > vetValues.Length) { Status = 249; return 0; }

            /* Verificar tamanho dos dados a serem enviados 
             * Tam máx = 255 bytes - Endereco de Rede - Tam 2 Bytes */
            if (NumBytes < 0 || NumBytes > 254) { Status = 248; return 0; }

            /* Copiar mensagem */
            for (i = 0; i < NumBytes; ++i)
                msg[i] = vetValues[i];

            lock (locker)
            {
                /* Inicializar Mensagem */
                FormaMsg(msg, NumBytes, TxStr, out TamTx);

                /* Enviar dados */
                i = Modbusraw.MasterComTx((byte)Porta, TxStr, TamTx, 0);
                // A short write is a failure, handled the same way as in MasterCOM.
                if (i != TamTx)
                {
                    // A partial send is reported as 246 and a negative result is passed through as the
                    // Status.
                    if (i >= 0)
                    {
                        /* A mensagem foi enviada em parte, marcar time-out */
                        Status = 246;
                    }
                    else
                    {
                        /* Mensagem falhou! */
                        Status = i;
                    }

                    /* Falha! */
                    return 0;
                }
            }

            /* Contabilizar mensagem transmitida */
            ++NumMsgTx;

            /* Sucesso! */
            return 1;
        }

        /// <summary>
        /// Descarta os dados que por alguma razão estejam no buffer de recepção.
        /// </summary>
        public void PurgeRx()
        {
            // Takes no port argument and does not check bConectado.
            Modbusraw.PurgeRx();
        }

        #endregion

        #region Threading

        /// <summary>
        /// Objeto auxiliar utilizado na exclusão mutua 
        /// de threads
        /// </summary>
        private static object locker = new object();

        #endregion

    }
}
