/*
 * Implements a Modbus TCP master over a single TcpClient connection. OpenConnection connects and
 * records the endpoints. Each public read, write and test method runs a private function that
 * validates its arguments, builds a request that starts with the unit id and function code, and
 * exchanges it with the device. Every exchange goes through FormaMsg (prepends the 6-byte header
 * with the current TransactionID), MasterCOM (sends, then waits for a reply carrying that ID) and
 * VerificaFrame (checks the header length field and strips the header), all under a lock on a
 * static object, so every instance in the process serializes its traffic. Methods return 1 on
 * success and 0 on failure, with the reason in Status and any socket error code in StatusSocket.
 * Each public call repeats the attempt up to NumberOfRetries extra times while the failure leaves
 * Status at 0 or -5.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Threading;

namespace Velsarix.CommSuper
{
    /// <summary>
    /// Implements IDisposable so a using block closes the connection; the finalizer does the same
    /// for instances that are never disposed.
    /// </summary>
    public class ModbusTCP : IDisposable
    {
        /// <summary>
        /// Every connection goes to this fixed port, so the IP text is the only configurable part
        /// of the remote endpoint.
        /// </summary>
        private const int PORT = 502;
        protected int Porta;

        TcpClient tcpClient;
        NetworkStream tcpStream;
        /// <summary>
        /// Timeouts in milliseconds. OpenConnection rejects values outside 0..60000 with Status
        /// 247, and MasterCOM also uses TimeOutRecieve as its overall deadline for a matching
        /// reply.
        /// </summary>
        protected int TimeOutRecieve;
        protected int TimeOutSend;
        /// <summary>
        /// Byte lengths of the last framed request and the received frame, written through out
        /// parameters by FormaMsg and MasterCOM while the lock is held.
        /// </summary>
        protected int TamTx;
        protected int TamRx;

        /// <summary>
        /// FormaMsg writes this into bytes 0-1 of each header and MasterComTx increments it after
        /// that, so each request carries the value from before the increment; as a ushort it wraps
        /// from 65535 to 0.
        /// </summary>
        ushort TransactionID;
        /// <summary>
        /// Caller-owned buffers set by DebugSetup. When IsDebugging is on, MasterCOM copies each
        /// sent and received frame into them, truncated to their length.
        /// </summary>
        byte[] TxStrDebug;
        byte[] RxStrDebug;

        protected string IP;
        string LocalIP;
        int LocalPort;
        string RemoteIP;
        int RemotePort;
        /// <summary>
        /// Extra attempts after the first, set through NumberOfRetries and read by every public
        /// retry loop; the default 0 means one attempt per call.
        /// </summary>
        byte Rep;

        /// <summary>
        /// Per-instance frame buffers filled by FormaMsg (request) and MasterComRx (reply); reads
        /// never place data past index 259 of RxStr.
        /// </summary>
        protected byte[] TxStr = new byte[1024];
        protected byte[] RxStr = new byte[1024];

        /// <summary>
        /// Set true only after OpenConnection fully succeeds and false by CloseConnection; the
        /// private request functions fail with Status 250 while it is false.
        /// </summary>
        public bool bConectado { get; private set; }

        public bool IsDebugging { get; set; }

        /// <summary>
        /// Last result code: 1 after a successful connect, 2xx values for argument, connection and
        /// socket failures, and negative values for protocol problems (-2 echo mismatch, -3 bad or
        /// mismatched frame, -4 exception reply, -6 length field disagreeing with bytes received).
        /// A successful read or write does not reset it.
        /// </summary>
        public int Status { get; private set; }

        /// <summary>
        /// Error code of the last SocketException seen while connecting, sending or receiving; it
        /// is not cleared between calls.
        /// </summary>
        public int StatusSocket { get; private set; }

        /// <summary>
        /// Both counters are reset by OpenConnection. NumMsgTx grows on every attempt in the retry
        /// loops, and NumMsgRx grows once for each public call that stops before using up its
        /// attempts.
        /// </summary>
        public int NumMsgRx { get; private set; }

        public int NumMsgTx { get; private set; }

        public byte NumberOfRetries
        {
            get
            {
                return Rep;
            }
            set
            {
                // Values above 100 are clamped, so setting 255 stores 100 and a public call then
                // makes at most 101 attempts.
                if (value > 100)
                    Rep = 100;
                else
                    Rep = value;
            }
        }

        ushort _TamTxDebug;
        /// <summary>
        /// Number of bytes copied into TxStrDebug by the last exchange with debugging on; MasterCOM
        /// zeroes it, and TamRxDebug, at the start of each exchange.
        /// </summary>
        public ushort TamTxDebug
        {
            get
            {
                return _TamTxDebug;
            }
            private set
            {
                _TamTxDebug = value;
            }
        }

        ushort _TamRxDebug;
        public ushort TamRxDebug
        {
            get
            {
                return _TamRxDebug;
            }
            private set
            {
                _TamRxDebug = value;
            }
        }

        /// <summary>
        /// These endpoint getters return what OpenConnection recorded, so they give null or 0
        /// before the first successful connect.
        /// </summary>
        public string getLocalIP()
        {
            return LocalIP;
        }

        public int getLocalPort()
        {
            return LocalPort;
        }

        public string getRemoteIP()
        {
            return RemoteIP;
        }

        public int getRemotePort()
        {
            return RemotePort;
        }

        /// <summary>
        /// Defaults to the loopback address with a 10 s receive and a 5 s send timeout; nothing
        /// connects until OpenConnection.
        /// </summary>
        public ModbusTCP()
        {
            IP = "127.0.0.1";
            TimeOutRecieve = 10000;
            TimeOutSend = 5000;
        }

        /// <summary>
        /// Arguments are stored unchecked; OpenConnection later validates the IP format and the
        /// timeout range.
        /// </summary>
        public ModbusTCP(string IP, int TimeOutRecieve, int TimeOutSend)
        {
            this.IP = IP;
            this.TimeOutRecieve = TimeOutRecieve;
            this.TimeOutSend = TimeOutSend;
        }

        /// <summary>
        /// Dispose and the finalizer act only while bConectado is set, so disposing twice or
        /// disposing an instance that never connected does nothing more.
        /// </summary>
        ~ModbusTCP()
        {
            CloseConnection();
        }

        public void Dispose()
        {
            CloseConnection();
        }

        /// <summary>
        /// Stores the caller's array references, so frames land directly in the caller's arrays;
        /// passing null turns off the copy for that direction even with IsDebugging on.
        /// </summary>
        public void DebugSetup(byte[] TxStr, byte[] RxStr)
        {
            TxStrDebug = TxStr;
            RxStrDebug = RxStr;
        }

        /// <summary>
        /// Returns 1 with Status 1 on success, or 0 with Status naming the failed step: 247 timeout
        /// out of range, 248 unparseable IP, 200 or 202 connect failure, 203 or 204 stream failure.
        /// </summary>
        public int OpenConnection()
        {
            // Zero passes this check and reaches TcpClient, where a zero socket timeout means
            // waiting indefinitely.
            if ((TimeOutRecieve < 0) || (TimeOutRecieve > 60000))
            {
                Status = 247; /* Parâmetro Inválido */
                return 0;
            }

            if ((TimeOutSend < 0) || (TimeOutSend > 60000))
            {
                Status = 247; /* Parâmetro Inválido */
                return 0;
            }

            try
            {
                // Parsed only to validate the text, so a host name is rejected here even though
                // TcpClient itself could resolve one.
                IPAddress.Parse(IP);
            }
            catch(Exception)
            {
                Status = 248; /* Endereço IP Inválido */
                return 0;
            }
            try
            {
                // This TcpClient constructor connects synchronously, so the call blocks until the
                // connection is made or an exception is thrown.
                tcpClient = new TcpClient(IP, PORT);
                Socket s = tcpClient.Client;
                LocalIP = ((IPEndPoint)s.LocalEndPoint).Address.ToString();
                LocalPort = ((IPEndPoint)s.LocalEndPoint).Port;
                RemoteIP = ((IPEndPoint)s.RemoteEndPoint).Address.ToString();
                RemotePort = ((IPEndPoint)s.RemoteEndPoint).Port;
                // Once these timeouts expire, Write and Read throw IOException, which MasterComTx
                // and MasterComRx translate into Status codes.
                tcpClient.SendBufferSize = 1024;
                tcpClient.SendTimeout = TimeOutSend;
                tcpClient.ReceiveTimeout = TimeOutRecieve;
            }
            catch (SocketException e)
            {
                Status = 200; /* Erro de Socket */
                StatusSocket = e.ErrorCode;
                return 0;
            }
            catch (Exception)
            {
                Status = 202; /* Erro desconhecido */
                return 0;
            }
            try
            {
                // A failure here closes the already connected client, so no socket stays open
                // while bConectado is false.
                tcpStream = tcpClient.GetStream();
            }
            catch (System.IO.IOException e)
            {
                // StatusSocket is taken from the inner SocketException when there is one; for any
                // IOException, Status ends as 203.
                if (e.InnerException.GetType() == typeof(SocketException))
                {
                    Status = 201;
                    StatusSocket = ((SocketException)e.InnerException).ErrorCode;
                }
                Status = 203; /* Erro de IO */
                tcpClient.Close();
                return 0;
            }
            catch (Exception)
            {
                Status = 204; /* Erro desconhecido */
                tcpClient.Close();
                return 0;
            }
            // Only this path sets bConectado and resets the message counters.
            Status = 1; /* Sucesso */

            bConectado = true;
            NumMsgRx = 0;
            NumMsgTx = 0;

            return 1;
        }

        /// <summary>
        /// Returns 1 if an open connection was closed and 0 if none was open. bConectado is cleared
        /// first, so later requests fail with 250.
        /// </summary>
        public int CloseConnection()
        {
            if (bConectado)
            {
                bConectado = false;
                tcpStream.Close();
                tcpClient.Close();
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Because it is static, this lock serializes exchanges across every ModbusTCP instance in
        /// the process, not just this one.
        /// </summary>
        static object locker = new object();
        /// <summary>
        /// Writes NumTx bytes and returns 1, or returns 0 with Status 210-213. An IOException
        /// wrapping a SocketException is classified by its socket code; any other exception gives
        /// 213.
        /// </summary>
        protected int MasterComTx(byte[] TxStr, int NumTx)
        {
            // Incremented here, after FormaMsg has stamped the header and MasterCOM has saved tid,
            // so the next request gets a new ID.
            TransactionID++;
            try
            {
                tcpStream.Write(TxStr, 0, NumTx);
            }
            catch (System.IO.IOException e)
            {
                if (e.InnerException.GetType() == typeof(SocketException))
                {
                    StatusSocket = ((SocketException)e.InnerException).ErrorCode;
                    // 10060 maps to 210 here. The receive side maps the same code to 220, which
                    // the broadcast writes accept as the expected lack of a reply.
                    if (StatusSocket == 10060)
                    {
                        Status = 210;
                    }
                    else if ((StatusSocket == 10035) || (StatusSocket == 997))
                    {
                        // 10035 and 997 share 211 with 10055 below. On the receive side the
                        // matching code is 221, which MasterCOM keeps waiting on.
                        Status = 211;
                    }
                    else if (StatusSocket == 10055)
                    {
                        Status = 211;
                        /* ERROR CODE: 10055
                         * TCP - An operation on a socket could not be performed because the system lacked sufficient buffer space or because a queue was full
                         * UDP - An operation on a socket could not be performed because the system lacked sufficient buffer space or because a queue was full.
                         * */
                    }
                    else
                    {
                        Status = 212;
                    }
                    return 0;
                }
            }
            catch (Exception)
            {
                Status = 213;
                return 0;
            }
    
            return 1;
        }

        /// <summary>
        /// Reads into RxStr starting at Off and reports the count through TamRx. Returns 1 only
        /// when the first two bytes of RxStr equal MessageID. A mismatch sets Status 0, which lets
        /// MasterCOM tell it apart from the socket failures (220-223).
        /// </summary>
        protected int MasterComRx(byte[] RxStr, out int TamRx, int Off, ushort MessageID )
        {
            TamRx = 0;

            try
            {
                // Reads are limited to 260 - Off bytes, so a frame never reaches past index 259 of
                // RxStr. Read may return less than a whole frame, and the count returned is what
                // later becomes the frame size.
                TamRx = tcpStream.Read(RxStr, Off, 260 - Off);
            }
            catch(System.IO.IOException e)
            {
                if (e.InnerException.GetType() == typeof(SocketException))
                {
                    StatusSocket = ((SocketException)e.InnerException).ErrorCode;
                    if (StatusSocket == 10060)
                    {
                        Status = 220;
                    }
                    else if ((StatusSocket == 10035) || (StatusSocket == 997))
                    {
                        Status = 221;
                    }
                    else if (StatusSocket == 10055)
                    {
                        Status = 221;
                        /* ERROR CODE: 10055
                         * TCP - An operation on a socket could not be performed because the system lacked sufficient buffer space or because a queue was full
                         * UDP - An operation on a socket could not be performed because the system lacked sufficient buffer space or because a queue was full.
                         * */
                    }
                    else
                    {
                        Status = 222;
                    }
                    return 0;
                }
            }
            catch (Exception)
            {
                Status = 223;
                return 0;
            }
            // The transaction ID is read big-endian: bytes 0x00, 0x2A give 42.
            ushort RxTransactionID = (ushort)((RxStr[0] << 8) + RxStr[1]);
            if (RxTransactionID == MessageID)
                return 1;
            else
                Status = 0;
            return 0;
        }


        /// <summary>
        /// Builds the header in front of MsgOr: bytes 0-1 are TransactionID, bytes 2-3 are protocol
        /// id 0, bytes 4-5 are the number of bytes that follow, then come the TamOr bytes of MsgOr.
        /// For a 6-byte read request, TamDest is 12 and bytes 4-5 are 0x00, 0x06.
        /// </summary>
        private void FormaMsg(byte[] MsgOr, int TamOr, byte[] MsgDest, out int TamDest)
        {
            // Big-endian: TransactionID 258 is written as 0x01, 0x02.
            MsgDest[0] = (byte)(TransactionID >> 8);
            MsgDest[1] = (byte)(TransactionID);
            MsgDest[2] = 0;
            MsgDest[3] = 0;
            // The length field counts the unit id plus the PDU, which is every byte after the
            // header.
            MsgDest[4] = (byte)(TamOr >> 8);
            MsgDest[5] = (byte)TamOr;
            for (int j = 0; j < TamOr; j++)
                MsgDest[6 + j] = MsgOr[j];
            TamDest = 6 + TamOr;
        }

        /// <summary>
        /// Checks a received frame and copies everything after the 6-byte header into MsgDest, so
        /// MsgDest[0] is the unit id and MsgDest[1] the function code. TamDest receives the
        /// header's length field. Returns 0, -3 or -6.
        /// </summary>
        private int VerificaFrame(byte[] MsgOr, int TamOr, byte[] MsgDest, out int TamDest)
        {
            TamDest = 0;
            // Nine bytes is the smallest frame accepted: the header plus unit id, function code
            // and one more byte. That is exactly the size of an exception reply, which is why
            // callers check for Tam == 3.
            if (TamOr < 9) return -3; /* Pacote inválido */
            TamDest = (MsgOr[4] << 8) + MsgOr[5];
            // Example: a reply to reading two registers is 13 bytes with length field 7 (unit,
            // function, byte count, four data bytes), and 13 == 7 + 6 passes. An 11-byte read of
            // the same reply gives -6.
            if (TamOr != (TamDest + 6)) return -6; /* Tamanho da mensagem divergente do protocolo */
            for (int j = 6; j < TamOr; j++)
            {
                MsgDest[j - 6] = MsgOr[j];
            }
            return 0;
        }

        /// <summary>
        /// Sends TxStr and waits until a reply with this request's transaction ID arrives or
        /// TimeOutRecieve elapses. Returns 0 with the frame size in TamRx, -1 if sending failed
        /// (Status comes from MasterComTx), or -2 on a timeout (224, 225) or a receive failure
        /// (220, 222, 223).
        /// </summary>
        private int MasterCOM(byte[] TxStr, int TamTx, byte[] RxStr, out int TamRx)
        {
            TamRx = 0;
            // Captured before MasterComTx increments TransactionID, so tid equals the ID that
            // FormaMsg wrote into this request.
            ushort tid = TransactionID;
            if (IsDebugging)
            {
                TamTxDebug = 0;
                TamRxDebug = 0;
            }

            /* Envia comando */
            if (MasterComTx(TxStr, TamTx) == 1)
            {
                /* Alerta para Debug */
                if (IsDebugging && (TxStrDebug != null)) /* Debug */
                {
                    // Copies no more than the debug buffer holds, so a shorter caller array gets a
                    // truncated frame rather than an exception.
                    if (TxStrDebug.Length < TamTx)
                        TamTxDebug = (ushort)TxStrDebug.Length;
                    else
                        TamTxDebug = (ushort)TamTx;
                    for (int j = 0; j < TamTxDebug; j++)
                    {
                        TxStrDebug[j] = TxStr[j];
                    }
                }
            }
            else
                return -1;

            /* Fica aguardando resposta até TimeOutRecieve milisegundos */
            DateTime t1 = DateTime.Now;
            int NumRx = 0;
            TamRx = 0;
            // TamRx doubles as the read offset into RxStr: it stays 0 for a fresh read and grows
            // while partial data is being accumulated.
            while (MasterComRx(RxStr, out NumRx, TamRx, tid) != 1)
            {
                // Status 0 means a frame with a different transaction ID arrived. It is discarded
                // by reading again from offset 0 until the deadline passes, after which Status
                // becomes 224.
                if (Status == 0)
                {
                    DateTime t2 = DateTime.Now;
                    TimeSpan t = t2 - t1;
                    if (t.TotalMilliseconds < TimeOutRecieve)
                    {
                        // Resetting the offset to 0 makes the next read overwrite the unwanted
                        // frame.
                        TamRx = 0;
                        continue;
                    }

                    Status = 224; /* Timeout */
                    return -2;
                }
                else if (Status == 221)
                {
                    // 221 comes from the socket codes grouped in MasterComRx. The loop keeps what
                    // has been received so far, pauses 50 ms and reads again, and sets Status 225
                    // once TimeOutRecieve has passed.
                    DateTime t2 = DateTime.Now;
                    TimeSpan t = t2 - t1;
                    if (t.TotalMilliseconds < TimeOutRecieve)
                    {
                        // Adds this read's count so the next read appends after it.
                        TamRx += NumRx;
                        Thread.Sleep(50);
                        continue;
                    }

                    Status = 225; /* Timeout -- Pacote de resposta incompleto */
                    return -2;
                }
                else
                    return -2;
            }
            /* Alerta para debug */
            TamRx += NumRx;
            // TamRx now includes the final read, so the debug copy and the caller both see the
            // whole frame length.
            if (IsDebugging && (RxStrDebug != null))
            {
                if (RxStrDebug.Length < TamRx)
                    TamRxDebug = (ushort)RxStrDebug.Length;
                else
                    TamRxDebug = (ushort)TamRx;
                for (int j = 0; j < TamRxDebug; j++)
                {
                    RxStrDebug[j] = RxStr[j];
                }
            }
            return 0;
        }

        /// <summary>
        /// Function 1: reads NumCoils coils starting at CoilIni into vetValues as 0/1 bytes, with
        /// coil i at index i. Unit id 0 is refused with 252. Returns 1 on success, or 0 with Status
        /// set.
        /// </summary>
        private int ModbusFuncLeCoils(int NetAddress, int CoilIni, int NumCoils, byte[] vetValues)
         {
            int retVal = 0;
            byte[] Tx = new byte[256];
            byte[] Rx = new byte[256];

            if ((NetAddress < 0) || (NetAddress > 255))
            {
                Status = 251;
                return 0;
            }
            if (NetAddress == 0)
            {
                Status = 252; /* Modbus TCP não aceita broadcast!*/
                return 0;
            }
            if (!bConectado)
            {
                Status = 250; /* Não Conectado */
                return 0;
            }
            // The buffer check runs before the range check, so a negative count passes here and is
            // then caught with 248.
            if (NumCoils > vetValues.Length)
            {
                Status = 249; /* Buffer pequeno para os dados de resposta */
                return 0;
            }
            // Only the low byte of the quantity is sent (Tx[4] is 0), which caps NumCoils at 255.
            if ((NumCoils < 0) || (NumCoils > 255))
            {
                Status = 248; /* Parâmetro Inválido */
                return 0;
            }

            // Tx holds the unit id followed by the PDU; FormaMsg wraps these 6 bytes in the
            // header.
            Tx[0] = (byte)NetAddress;
            Tx[1] = 1; /* Lê coils*/
            Tx[2] = (byte)(CoilIni >> 8);
            Tx[3] = (byte)CoilIni;
            Tx[4] = 0;
            Tx[5] = (byte)NumCoils;

            int Tam;
            // The lock spans framing, the exchange and the header check, so TxStr, RxStr, TamTx
            // and TamRx are not interleaved between threads. Argument checks and decoding of the
            // local Rx copy run outside it.
            lock (locker) {
                FormaMsg(Tx, 6, TxStr, out TamTx);
                retVal = MasterCOM(TxStr, TamTx, RxStr, out TamRx);
                if (retVal != 0) {
                    return 0;
                }
                retVal = VerificaFrame(RxStr, TamRx, Rx, out Tam);
              }

            if (retVal != 0)
            {
                Status = retVal;
                return 0;
            }
            // A 3-byte body whose function code has its high bit set (0x81) is the device's
            // exception reply.
            if ((Tam == 3) && (Rx[1] == (1 | 128)))
            {
                Status = -4; /* Function não suportada*/
                return 0;
            }
            // The byte count must be the packed size, rounded up: 10 coils need (10 + 7) / 8 = 2
            // bytes.
            if ((Rx[0] != NetAddress) || (Rx[1] != 1 || (Rx[2] != (NumCoils + 7) / 8)))
            {
                Status = -3; /* Msg recebida não condiz com a enviada */
                return 0;
            }
            // The body must be exactly unit, function, byte count and that many data bytes; any
            // extra or missing data is rejected.
            if (Tam != (3 + Rx[2]))
            {
                Status = -3; /* Msg recebida não condiz com a enviada */
                return 0;
            }
            // Unpacks least significant bit first: coil i comes from bit i % 8 of data byte i / 8.
            // With data byte 0x05, coils 0 and 2 read 1 and coil 1 reads 0.
            ushort mask = 1;
            int sh = 0;
            int j = 0;
            for (int i = 0; i < NumCoils; i++)
            {
                if ((Rx[3 + j] & mask) == mask)
                    vetValues[i] = 1;
                else
                    vetValues[i] = 0;
                mask <<= 1;
                sh++;
                if (sh == 8)
                {
                    sh = 0;
                    j = j + 1;
                    mask = 1;
                }
            }

            return 1;
        }

        /// <summary>
        /// Function 3: reads NumRegs holding registers starting at RegIni into vetValues, decoding
        /// each register big-endian. Checks and return values follow ModbusFuncLeCoils.
        /// </summary>
        private int ModbusFuncLeRegs(int NetAddress, int RegIni, int NumRegs, ushort[] vetValues)
        {
            int retVal = 0;
            byte[] Tx = new byte[256];
            byte[] Rx = new byte[1024];

            if ((NetAddress < 0) || (NetAddress > 255))
            {
                Status = 251;
                return 0;
            }
            if (NetAddress == 0)
            {
                Status = 252; /* Modbus TCP não aceita broadcast!*/
                return 0;
            }
            if (!bConectado)
            {
                Status = 250; /* Não Conectado */
                return 0;
            }
            if (NumRegs > vetValues.Length)
            {
                Status = 249; /* Buffer pequeno para os dados de resposta */
                return 0;
            }
            // Capped at 127 so the reply's one-byte count, NumRegs * 2, still fits (127 * 2 =
            // 254).
            if ((NumRegs < 0) || (NumRegs > 127))
            {
                Status = 248; /* Parâmetro Inválido */
                return 0;
            }

            Tx[0] = (byte)NetAddress;
            Tx[1] = 3; /* Lê Regs */
            Tx[2] = (byte)(RegIni >> 8);
            Tx[3] = (byte)RegIni;
            Tx[4] = 0;
            Tx[5] = (byte)NumRegs;
            int Tam;

            lock (locker) {
                FormaMsg(Tx, 6, TxStr, out TamTx);
                
                retVal = MasterCOM(TxStr, TamTx, RxStr, out TamRx);
                if (retVal != 0)
                {
                    return 0;
                }
                retVal = VerificaFrame(RxStr, TamRx, Rx, out Tam);
            }

            if (retVal != 0)
            {
                Status = retVal;
                return 0;
            }
            // 0x83 is the exception form of function 3.
            if ((Tam == 3) && (Rx[1] == (3 | 128)))
            {
                Status = -4; /* Function não suportada*/
                return 0;
            }
            // The byte count must be two per register: 4 registers need Rx[2] == 8.
            if ((Rx[0] != NetAddress) || (Rx[1] != 3 || (Rx[2] != NumRegs * 2)))
            {
                Status = -3; /* Msg recebida não condiz com a enviada */
                return 0;
            }
            if (Tam != (3 + Rx[2]))
            {
                Status = -3; /* Msg recebida não condiz com a enviada */
                return 0;
            }
            // Register j is built from Rx[3 + 2j] (high byte) and Rx[4 + 2j] (low byte): bytes
            // 0x01, 0x2C give 300.
            int j = 0;
            int i = 0;
            while (j < NumRegs)
            {
                vetValues[j] = (ushort)((Rx[3 + i] << 8) + Rx[4 + i]);
                j++;
                i = i + 2;
            }
            return 1;
        }

        /// <summary>
        /// Function 5: writes one coil. Unit id 0 is allowed as a broadcast, and a normal reply
        /// must echo the 6 request bytes.
        /// </summary>
        private int ModbusFuncEscCoil(int NetAddress, int Coil, byte Value)
        {
            int k;
            int retVal = 0;
            byte[] Tx = new byte[256];
            byte[] Rx = new byte[256];
            byte[] cmp = new byte[6];

            if ((NetAddress < 0) || (NetAddress > 255))
            {
                Status = 251;
                return 0;
            }
            if (!bConectado)
            {
                Status = 250; /* Não Conectado */
                return 0;
            }

            Tx[0] = (byte)NetAddress;
            Tx[1] = 5; /* Escreve bit */
            Tx[2] = (byte)(Coil >> 8);
            Tx[3] = (byte)Coil;
            // Only 0xFF00 and 0x0000 are sent, so any nonzero Value turns the coil on.
            Tx[4] = Value == 0 ? (byte)0 : (byte)0xFF;
            Tx[5] = 0;

            // cmp keeps the 6 request bytes that the reply must echo byte for byte.
            for (k = 0; k < 6; k++)
            {
                cmp[k] = Tx[k];
            }

            int Tam;
            lock (locker) {
                FormaMsg(Tx, 6, TxStr, out TamTx);
                retVal = MasterCOM(TxStr, TamTx, RxStr, out TamRx);
                // For a broadcast, a receive timeout (220) is the expected outcome and counts as
                // success; any other failure returns 0 with Status from MasterCOM.
                if ((NetAddress == 0) && (retVal == -2) && (Status == 220)) /* Comando enviado sem resposta (broadcast) */
                {
                    return 1;
                }
                if (retVal != 0)
                {
                    return 0;
                }
                retVal = VerificaFrame(RxStr, TamRx, Rx, out Tam);
            }

            // A broadcast that does get a reply is reported as an invalid packet.
            if (NetAddress == 0) /* Dica: Resposta de um broadcast em TCP deve ser igual ao comando enviado. */
            {
                Status = -3; /* Pacote inválido */
                return 0;
            }

            if ((Tam == 3) && (Rx[1] == (5 | 128)))
            {
                Status = -4; /* Resposta indica erro de função! */
                return 0;
            }
            // A normal reply is exactly the 6 echoed bytes; any other size gives -3, and a
            // difference in any echoed byte gives -2.
            if (Tam != (6))
            {
                Status = -3; /* Pacote inválido */
                return 0;
            }
            for (k = 0; k < 6; k++)
            {
                if (cmp[k] != Rx[k])
                {
                    Status = -2; /* Pacote de resposta inválido! */
                    return 0;
                }
            }

            return 1;
        }

        /// <summary>
        /// Function 6: writes one register, with the value sent big-endian in bytes 4-5. Broadcast
        /// and echo handling match ModbusFuncEscCoil.
        /// </summary>
        private int ModbusFuncEscReg(int NetAddress, int Register, ushort Value)
        {
            int k;
            int retVal = 0;
            byte[] Tx = new byte[256];
            byte[] Rx = new byte[256];
            byte[] cmp = new byte[6];

            if ((NetAddress < 0) || (NetAddress > 255))
            {
                Status = 251;
                return 0;
            }
            if (!bConectado)
            {
                Status = 250; /* Não Conectado */
                return 0;
            }

            Tx[0] = (byte)NetAddress;
            Tx[1] = 6; /* Escreve reg */
            Tx[2] = (byte)(Register >> 8);
            Tx[3] = (byte)Register;
            Tx[4] = (byte)(Value >> 8);
            Tx[5] = (byte)Value;

            for (k = 0; k < 6; k++)
            {
                cmp[k] = Tx[k];
            }
            int Tam;
            lock (locker) {
                FormaMsg(Tx, 6, TxStr, out TamTx);
                retVal = MasterCOM(TxStr, TamTx, RxStr, out TamRx);
                if ((NetAddress == 0) && (retVal == -2) && (Status == 220)) /* Comando enviado sem resposta (broadcast) */
                {
                    return 1;
                }
                if (retVal != 0)
                {
                    return 0;
                }
                retVal = VerificaFrame(RxStr, TamRx, Rx, out Tam);
            }
            if (NetAddress == 0) /* Dica: Resposta de um broadcast em TCP deve ser igual ao comando enviado. */
            {
                Status = -3; /* Pacote inválido */
                return 0;
            }

            if ((Tam == 3) && (Rx[1] == (6 | 128)))
            {
                Status = -4; /* Resposta indica erro de função! */
                return 0;
            }
            if (Tam != (6))
            {
                Status = -3; /* Pacote inválido */
                return 0;
            }
            for (k = 0; k < 6; k++)
            {
                if (cmp[k] != Rx[k])
                {
                    Status = -2; /* Pacote de resposta inválido! */
                    return 0;
                }
            }

            return 1;
        }

        /// <summary>
        /// Function 8: sends Valor with sub-function 0 and succeeds only if the device returns the
        /// same unit, function, sub-function and value. Unit id 0 is refused with 252.
        /// </summary>
        private int ModbusFuncLoopBack(int NetAddress, ushort Valor)
        {
            int retVal = 0;
            byte[] Tx = new byte[256];
            byte[] Rx = new byte[256];

            if ((NetAddress < 0) || (NetAddress > 255))
            {
                Status = 251;
                return 0;
            }
            if (NetAddress == 0)
            {
                Status = 252; /* Modbus TCP não aceita broadcast!*/
                return 0;
            }
            if (!bConectado)
            {
                Status = 250; /* Não Conectado */
                return 0;
            }

            Tx[0] = (byte)NetAddress;
            // Bytes 2-3 carry sub-function 0 and bytes 4-5 carry the test value.
            Tx[1] = 8; /* Func Diagnóstico */
            Tx[2] = 0;
            Tx[3] = 0;
            Tx[4] = (byte)(Valor >> 8);
            Tx[5] = (byte)Valor;
            int Tam;
            lock (locker) {
                FormaMsg(Tx, 6, TxStr, out TamTx);
                retVal = MasterCOM(TxStr, TamTx, RxStr, out TamRx);
                if (retVal != 0)
                {
                    return 0;
                }
                retVal = VerificaFrame(RxStr, TamRx, Rx, out Tam);
            }
            if (retVal != 0)
            {
                Status = retVal;
                return 0;
            }
            if ((Tam == 3) && (Rx[1] == (8 | 128)))
            {
                Status = -4; /* Resposta indica erro de função! */
                return 0;
            }
            // Only a 6-byte body goes on to the field-by-field comparison below.
            if (Tam != (6))
            {
                Status = -3; /* Pacote inválido */
                return 0;
            }
            // Every reply field must match what was sent: Valor 0x1234 requires Rx[4] == 0x12 and
            // Rx[5] == 0x34.
            if ((Rx[0] != NetAddress) || (Rx[1] != 8 || (Rx[2] != 0) ||
                (Rx[3] != 0) || (Rx[4] != (byte)(Valor >> 8)) || (Rx[5] != (byte)Valor)))
            {
                Status = -3; /* Msg recebida não condiz com a enviada */
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Function 15: packs NumCoils values (nonzero means on) into bytes after a byte count and
        /// writes them starting at CoilIni. Broadcast is allowed, and a normal reply must echo
        /// unit, function, start address and quantity.
        /// </summary>
        private int ModbusFuncEscMultiCoils(int NetAddress, int CoilIni, int NumCoils, byte[] vetValues)
        {
            int i;
            int j;
            int k = 0;
            int retVal = 0;
            byte[] Tx = new byte[256];
            byte[] Rx = new byte[256];
            byte[] cmp = new byte[6];

            if ((NetAddress < 0) || (NetAddress > 255))
            {
                Status = 251; /* Parâmetro inválido */
                return 0;
            }

            if (!bConectado)
            {
                Status = 250; /* Não Conectado */
                return 0;
            }

            if (NumCoils > vetValues.Length)
            {
                Status = 249; /* Parâmetro inválido */
                return 0;
            }

            if ((NumCoils < 0) || (NumCoils > 255))
            {
                Status = 248; /* Parâmetro Inválido */
                return 0;
            }

            Tx[0] = (byte)NetAddress;
            Tx[1] = 15;
            Tx[2] = (byte)(CoilIni >> 8);
            Tx[3] = (byte)CoilIni;
            Tx[4] = 0;
            Tx[5] = (byte)(NumCoils);
            // The byte count rounds up: 10 coils need 2 bytes and 8 coils need 1.
            Tx[6] = (byte)((NumCoils + 7) / 8); /* NumBytes */

            int sh = 0;
            ushort mask = 1;
            Tx[7] = 0;
            j = 0;
            i = 0;
            
            
            // Packs least significant bit first, like the read side: values 1, 0, 1, 1 set Tx[7]
            // to 0x0D.
            while (j < NumCoils)
            {
                Tx[7 + i] |= (byte)(vetValues[j] == 0 ? 0 : mask);
                mask <<= 1;
                sh++;
                if (sh == 8)
                {
                    sh = 0;
                    i = i + 1;
                    mask = 1;
                    // The next byte is zeroed as soon as the bit position wraps. When NumCoils is
                    // a multiple of 8, this clears one byte past the data, and that byte is not
                    // sent.
                    Tx[7 + i] = 0;
                }
                j = j + 1;
            }

            for (k = 0; k < 6; k++)
            {
                cmp[k] = Tx[k];
            }
            int Tam;
            lock (locker) {
                // The body length is the 7 fixed bytes plus the byte count stored in Tx[6].
                FormaMsg(Tx, 7 + Tx[6], TxStr, out TamTx);
                retVal = MasterCOM(TxStr, TamTx, RxStr, out TamRx);
                if ((retVal == -2) && (Status == 220) && (NetAddress == 0)) /* Comando enviado sem resposta (broadcast) */
                    return 1;
                if (retVal != 0)
                    return 0;
                retVal = VerificaFrame(RxStr, TamRx, Rx, out Tam);
            }
            if (NetAddress == 0) /* Dica: Resposta de um broadcast em TCP deve ser igual ao comando enviado. */
            {
                Status = -3; /* Pacote inválido */
                return 0;
            }

            if ((Tam == 3) && (Rx[1] == (15 | 128)))
            {
                Status = -4; /* Resposta indica erro de função! */
                return 0;
            }
            if (Tam != (6))
            {
                Status = -3; /* Pacote inválido */
                return 0;
            }
            for (k = 0; k < 6; k++)
            {
                if (cmp[k] != Rx[k])
                {
                    Status = -2; /* Pacote de resposta inválido! */
                    return 0;
                }
            }
            return 1;
        }

        /// <summary>
        /// Function 16: writes NumRegs registers big-endian after a byte count of NumRegs * 2.
        /// Broadcast and echo handling match ModbusFuncEscMultiCoils.
        /// </summary>
        private int ModbusFuncEscMultiRegs(int NetAddress, int RegIni, int NumRegs, ushort[] vetValues)
        {
            int i;
            int j;
            int k = 0;
            int retVal = 0;
            byte[] Tx = new byte[1024];
            byte[] Rx = new byte[1024];
            byte[] cmp = new byte[6];

            if ((NetAddress < 0) || (NetAddress > 255))
            {
                Status = 251; /* Parâmetro inválido */
                return 0;
            }

            if (!bConectado)
            {
                Status = 250; /* Não Conectado */
                return 0;
            }

            if (NumRegs > vetValues.Length)
            {
                Status = 249; /* Parâmetro inválido */
                return 0;
            }

            // Capped at 127 so the byte count NumRegs * 2 fits in Tx[6].
            if ((NumRegs < 0) || (NumRegs > 127))
            {
                Status = 248; /* Parâmetro Inválido */
                return 0;
            }

            Tx[0] = (byte)NetAddress;
            Tx[1] = 16;
            Tx[2] = (byte)(RegIni >> 8);
            Tx[3] = (byte)RegIni;
            Tx[4] = 0;
            Tx[5] = (byte)(NumRegs);
            Tx[6] = (byte)(NumRegs * 2); /* NumBytes */

            j = 0;
            i = 0;
            while (j < NumRegs)
            {
                Tx[7 + i] = (byte)(vetValues[j] >> 8);
                Tx[8 + i] = (byte)vetValues[j];
                j = j + 1;
                i = i + 2;
            }

            for (k = 0; k < 6; k++)
            {
                cmp[k] = Tx[k];
            }
            int Tam;
            lock (locker) {
                // After the loop, i equals NumRegs * 2, so the body is 7 + 2 * NumRegs bytes: 3
                // registers give a 13-byte body and a 19-byte frame.
                FormaMsg(Tx, 7 + i, TxStr, out TamTx);
                retVal = MasterCOM(TxStr, TamTx, RxStr, out TamRx);
                if ((retVal == -2) && (Status == 220) && (NetAddress == 0)) /* Comando enviado sem resposta (broadcast) */
                    return 1;
                if (retVal != 0)
                    return 0;
                retVal = VerificaFrame(RxStr, TamRx, Rx, out Tam);
            }
            if (NetAddress == 0) /* Dica: Resposta de um broadcast em TCP deve ser igual ao comando enviado. */
            {
                Status = -3; /* Pacote inválido */
                return 0;
            }
            if ((Tam == 3) && (Rx[1] == (16 | 128)))
            {
                Status = -4; /* Resposta indica erro de função! */
                return 0;
            }
            if (Tam != (6))
            {
                Status = -3; /* Pacote inválido */
                return 0;
            }
            for (k = 0; k < 6; k++)
            {
                if (cmp[k] != Rx[k])
                {
                    Status = -2; /* Pacote de resposta inválido! */
                    return 0;
                }
            }
            return 1;
        }

        /// <summary>
        /// Runs the request up to Rep + 1 times. NumMsgTx counts every attempt. The loop stops,
        /// adding one to NumMsgRx, on success or on any failure whose Status is neither 0 nor -5,
        /// so only those two statuses are retried. The other public request methods use the same
        /// loop.
        /// </summary>
        public int ReadCoils(int NetAddress, int CoilIni, int NumCoils, byte[] vetValues)
        {
            int ret = 0;
            for (int i = 0; i <= Rep; i++)
            {
                ret = ModbusFuncLeCoils(NetAddress, CoilIni, NumCoils, vetValues);
                NumMsgTx++;
                // If every attempt ends with Status 0 or -5, the last 0 is returned and NumMsgRx
                // is left unchanged.
                if ((ret == 1) || ((ret == 0) && (Status != 0) && (Status != -5)))
                {
                    NumMsgRx++;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Uses the whole array length as the count; a null array throws NullReferenceException
        /// here instead of setting Status.
        /// </summary>
        public int ReadCoils(int NetAddress, int CoilIni, byte[] vetValues)
        {
            return ReadCoils(NetAddress, CoilIni, vetValues.Length, vetValues);
        }

        /// <summary>
        /// Same retry loop as ReadCoils, around ModbusFuncLeRegs. Counts above 127 fail at once
        /// with 248, and that Status stops the loop.
        /// </summary>
        public int ReadRegisters(int NetAddress, int RegIni, int NumRegs, ushort[] vetValues)
        {
            int ret = 0;
            for (int i = 0; i <= Rep; i++)
            {
                ret = ModbusFuncLeRegs(NetAddress, RegIni, NumRegs, vetValues);
                NumMsgTx++;
                if ((ret == 1) || ((ret == 0) && (Status != 0) && (Status != -5)))
                {
                    NumMsgRx++;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// The count comes from the array length, so an array longer than 127 fails with Status
        /// 248.
        /// </summary>
        public int ReadRegisters(int NetAddress, int RegIni, ushort[] vetValues)
        {
            return ReadRegisters(NetAddress, RegIni, vetValues.Length, vetValues);
        }

        /// <summary>
        /// Same retry loop, around ModbusFuncEscCoil; a broadcast to unit 0 returns 1 after the
        /// receive timeout.
        /// </summary>
        public int WriteCoil(int NetAddress, int Coil, byte Value)
        {
            int ret = 0;
            for (int i = 0; i <= Rep; i++)
            {
                ret = ModbusFuncEscCoil(NetAddress, Coil, Value);
                NumMsgTx++;
                if ((ret == 1) || ((ret == 0) && (Status != 0) && (Status != -5)))
                {
                    NumMsgRx++;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Same retry loop, around ModbusFuncEscReg.
        /// </summary>
        public int WriteRegister(int NetAddress, int Register, ushort Value)
        {
            int ret = 0;
            for (int i = 0; i <= Rep; i++)
            {
                ret = ModbusFuncEscReg(NetAddress, Register, Value);
                NumMsgTx++;
                if ((ret == 1) || ((ret == 0) && (Status != 0) && (Status != -5)))
                {
                    NumMsgRx++;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Same retry loop, around the function 8 loopback; a value that comes back changed ends
        /// the loop with Status -3.
        /// </summary>
        public int Test(int NetAddress, ushort Valor)
        {
            int ret = 0;
            for (int i = 0; i <= Rep; i++)
            {
                ret = ModbusFuncLoopBack(NetAddress, Valor);
                NumMsgTx++;
                if ((ret == 1) || ((ret == 0) && (Status != 0) && (Status != -5)))
                {
                    NumMsgRx++;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Same retry loop, around ModbusFuncEscMultiCoils; counts above 255 fail with 248.
        /// </summary>
        public int WriteCoils(int NetAddress, int CoilIni, int NumCoils, byte[] vetValues)
        {
            int ret = 0;
            for (int i = 0; i <= Rep; i++)
            {
                ret = ModbusFuncEscMultiCoils(NetAddress, CoilIni, NumCoils, vetValues);
                NumMsgTx++;
                if ((ret == 1) || ((ret == 0) && (Status != 0) && (Status != -5)))
                {
                    NumMsgRx++;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// The count comes from the array length, so every element is written starting at CoilIni.
        /// </summary>
        public int WriteCoils(int NetAddress, int CoilIni, byte[] vetValues)
        {
            return WriteCoils(NetAddress, CoilIni, vetValues.Length, vetValues);
        }

        /// <summary>
        /// Same retry loop, around ModbusFuncEscMultiRegs.
        /// </summary>
        public int WriteRegisters(int NetAddress, int RegIni, int NumRegs, ushort[] vetValues)
        {
            int ret = 0;
            for (int i = 0; i <= Rep; i++)
            {
                ret = ModbusFuncEscMultiRegs(NetAddress, RegIni, NumRegs, vetValues);
                NumMsgTx++;
                if ((ret == 1) || ((ret == 0) && (Status != 0) && (Status != -5)))
                {
                    NumMsgRx++;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// The count comes from the array length, so an array longer than 127 fails with Status
        /// 248.
        /// </summary>
        public int WriteRegisters(int NetAddress, int RegIni, ushort[] vetValues)
        {
            return WriteRegisters(NetAddress, RegIni, vetValues.Length, vetValues);
        }
    }
}
