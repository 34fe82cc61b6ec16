using System;
using Velsarix.CommSuper;

namespace ConfiguradorLinha2000
{
    /// <summary>
    /// Reads registers and coils. The static _md and _tcp hold the connection that persists while
    /// IS_ACQ is set, and Writer shares it.
    /// </summary>
    public class Reader
    {
        /// <summary>
        /// Static, so it reflects the last persistent coil read of any instance.
        /// </summary>
        static public bool COIL_READ_ERROR = false;
        /// <summary>
        /// 1 means the read failed without a reconnect. 2 means the connection was closed and
        /// reopened.
        /// </summary>
        public int getLastError{get; set;}
        int com;        
        int timeout; 
        int charInterval;
        int endereco;
        //modbus
        public static ModbusRTU _md;
        public static ModbusTCP _tcp;

        string tcp_address;
        int timeout_tcp;
        bool tcp = false;
        /// <summary>
        /// While this is 1 or more, reads and writes use the static connection, and constructors
        /// and closers leave it alone.
        /// </summary>
        static public int IS_ACQ = 0; //indica se um processo de acquisicao está em andamento
        bool _persistente; //é usado para checar se um objeto reader não foi criado pinto-a-pinto e fechar a coneção do driver modbus quando o objeto é destruido.
        object _aberta; // a conexão que este leitor abriu, para que o destructor não feche a de um leitor mais novo
        public enum ErroParaMostrarComoStatus { Sucesso, ErroRedeLocal, ErroConexaoCLP }
        public enum ErroImpressoNoGrafico { Ultimo, Zerado, Personalizado }
        /// <summary>
        /// Construtor do objeto leitor
        /// </summary>
        public Reader()
        {
            try
            {
                tcp = Properties.Settings.Default.modo_com == "tcp";
                com = Convert.ToInt32(Properties.Settings.Default.com);
                endereco = Convert.ToInt32(Properties.Settings.Default.ender);
                timeout = Convert.ToInt32(Properties.Settings.Default.timeout);
                charInterval = Convert.ToInt32(Properties.Settings.Default.charinterval);
                tcp_address = Convert.ToString(Properties.Settings.Default.ip);
                timeout_tcp = Convert.ToInt32(Properties.Settings.Default.timeout_tcp);
                // This constructor never opens a connection, so its instance only uses drivers it
                // creates per call or the static ones.
                _persistente = false;
            }
            catch (Exception e) {
                Mensageiro.ShowError(
                    String.Format("Ocorreu um erro na criação do leitor.\r\nDetalhes: {0}", e.Message)
                    );
            }
        }
        /// <summary>
        /// Reads the static driver, so it fails with a NullReferenceException if the persistent
        /// connection was never created.
        /// </summary>
        public int getStatus() {
            if(!tcp)
                return _md.Status;
            else
                return _tcp.Status;
        }
        /// <summary>
        /// Sobrecarga do Construtor, com a opção de já abrir a conexão caso queira mante-la aberta durante todo o Uptime da aplicação.
        /// </summary>
        /// <param name="autoOpen"></param>
        public Reader(bool autoOpen)
        {
            try
            {
                tcp = Properties.Settings.Default.modo_com == "tcp";
                com = Convert.ToInt32(Properties.Settings.Default.com);
                endereco = Convert.ToInt32(Properties.Settings.Default.ender);
                timeout = Convert.ToInt32(Properties.Settings.Default.timeout);
                charInterval = Convert.ToInt32(Properties.Settings.Default.charinterval);

                if (tcp == false)
                {
                    // Does not replace a connection an acquisition is using. The new instance then
                    // shares the existing _md.
                    if (IS_ACQ < 1)
                    {
                        // An earlier persistent connection is closed before this one takes the port.
                        if (_md != null) _md.CloseConnection();
                        _md = new ModbusRTU(com, 5, 0, 0, timeout, charInterval);
                        _md.OpenConnection();
                        // Retries are set only on the persistent serial driver. The drivers
                        // created per call keep their defaults.
                        _md.NumberOfRetries = 10;
                        _aberta = _md;
                    }
                }
                else {
                    tcp_address = Convert.ToString(Properties.Settings.Default.ip);
                    timeout_tcp = Convert.ToInt32(Properties.Settings.Default.timeout_tcp);

                    if (IS_ACQ < 1)
                    {
                        // Uses 3 as the third argument, while Writer passes 3000 for the same
                        // parameter.
                        if (_tcp != null) _tcp.CloseConnection();
                        _tcp = new ModbusTCP(tcp_address, timeout_tcp, 3);
                        _tcp.OpenConnection();                        
                        _aberta = _tcp;
                    }

                }

                _persistente = true;
            }
            catch (Exception e)
            {
                Mensageiro.ShowError(
                    String.Format("Ocorreu um erro na criação do leitor.\r\nDetalhes: {0}", e.Message)
                    );            
            }
        }

        /// <summary>
        /// Closes the static connection only if this instance opened it as persistent, it is still
        /// the one this instance opened, and no acquisition is running.
        /// </summary>
        public void FecharConexao()
        {
            if (tcp == false && IS_ACQ < 1)
            {
                if (_persistente && _aberta == _md)
                    _md.CloseConnection();
            }
            else if (IS_ACQ < 1)
            {
                if (_persistente && _aberta == _tcp)
                    _tcp.CloseConnection();
            }
        }
        /// <summary>
        /// Destructor de objetos reader. Fecha a porta COM caso seja um objeto PERSISTENTE e a conexão ainda seja a que ele abriu
        /// </summary>
        ~Reader()
        {
            if (_persistente && IS_ACQ < 1 && _aberta != null && (_aberta == _md || _aberta == _tcp))
            {
                if (tcp == false)
                {
                    _md.CloseConnection();
                }
                else {
                    _tcp.CloseConnection();
                }

            }
        }

        /// <summary>
        /// Obtem o valor de m-muitos registradores de 2bytes
        /// </summary>
        /// <param name="registroInicial">Endereço de registro inicial(igual ao do clp)</param>
        /// <param name="qtdRegistros">Quantidade de registros, que será acrescida a partir do endereco inicial </param>
        /// <returns></returns>
        public UInt16[] LerMultiplosRegistros(int registroInicial, int qtdRegistros, bool modoPersistente)
        {
            // modoPersistente is not used. This overload always goes through the static
            // connection.
            UInt16[] retorno = new UInt16[qtdRegistros];
            int status;
            if (tcp == false)
            {
                status = _md.ReadRegisters(endereco, registroInicial, qtdRegistros, retorno);
                if (status == 0)
                {
                    // On the serial path, Status 0 after a failed read is treated as a plain
                    // failure with no reconnect.
                    if (_md.Status == 0)
                    {
                        getLastError = 1;
                        return null;
                    }
                    else if (_md.Status == 250 || _md.Status < -20000)
                    {
                        _md.CloseConnection();
                        getLastError = 2;
                        _md.OpenConnection();
                        return null;
                    }
                }

            }
            else {
                status = _tcp.ReadRegisters(endereco, registroInicial, qtdRegistros, retorno);
                if (status == 0)
                {
                    if (_tcp.Status == 220 || _tcp.Status == 224 || _tcp.Status == 225)
                    {
                        getLastError = 1;
                        return null;
                    }
                    else if (_tcp.Status == 222 || _tcp.Status == 223 || _tcp.Status == 250)
                    {
                        _tcp.CloseConnection();
                        getLastError = 2;
                        _tcp.OpenConnection();
                        return null;
                    }
                }
            }
            
            // Any return other than 1 yields null, including failure codes not handled above.
            retorno = status == 1 ? retorno : null;
            return retorno;
        }
        /// <summary>
        /// Obtem o valor de m-muitos registradores de 2bytes
        /// </summary>
        /// <param name="registroInicial">Endereço de registro inicial(igual ao do clp)</param>
        /// <param name="qtdRegistros">Quantidade de registros, que será acrescida a partir do endereco inicial </param>
        /// <returns></returns>
        public int[] LerMultiplosRegistros(int registroInicial, int qtdRegistros, bool modoPersistente, bool converter)
        {

            UInt16[] retorno = new UInt16[qtdRegistros];
            int[] retorno_int = new int[qtdRegistros];
            int status;
            if (tcp == false)
            {
                status = _md.ReadRegisters(endereco, registroInicial, qtdRegistros, retorno);
                // This overload checks Status even when the read succeeded, and uses different
                // serial codes (10060) than the overload above.
                if (_md.Status == 10060)
                {
                    getLastError = 1;
                    return null;
                }
                else if (_md.Status < -20000)
                {
                    _md.CloseConnection();
                    getLastError = 2;
                    _md.OpenConnection();
                    return null;
                }
            }
            else {
                status = _tcp.ReadRegisters(endereco, registroInicial, qtdRegistros, retorno);
                if (_tcp.Status == 220 || _tcp.Status == 224 || _tcp.Status == 225)
                {
                    getLastError = 1;
                    return null;
                }
                else if (_tcp.Status == 222 || _tcp.Status == 223 || _tcp.Status == 250)
                {
                    _tcp.CloseConnection();
                    getLastError = 2;
                    _tcp.OpenConnection();
                    return null;
                }
            }            
            retorno = status == 1 ? retorno : null;
            if (retorno == null) return null;
            // With tipo_dado "0", values above 32767 are read as negative, e.g. 65535 becomes -1
            // and 32768 becomes -32768. Otherwise the value is kept in the range 0 to 65535.
            if (Properties.Settings.Default.tipo_dado == "0")
            {
                // retorna o valor convertendo para ponto flutuante (2 Complemento)
                for (int i = 0; i < qtdRegistros; i++)
                    retorno_int[i] = retorno[i] > 32767 ? retorno[i] - 65536 : retorno[i];
            }
            else {
                // retorna o valor sem convertendo para ponto flutuante (2 Complemento)
                for (int i = 0; i < qtdRegistros; i++)
                    retorno_int[i] = retorno[i];
            }
            return retorno_int;
        }

        /// <summary>
        /// Obtem o valor de m-muitos registradores de 2bytes
        /// </summary>
        /// <param name="registroInicial">Endereço de registro inicial(igual ao do clp)</param>
        /// <param name="qtdRegistros">Quantidade de registros, que será acrescida a partir do endereco inicial </param>
        /// <returns></returns>
        public UInt16[] LerMultiplosRegistros(int registroInicial, int qtdRegistros)
        {
            // Read failures are not reported. The caller gets the zeros the array was filled with.
            UInt16[] retorno = new UInt16[qtdRegistros];
            if (IS_ACQ < 1)
            {
                if (tcp == false)
                {
                    // The local hides the static _md, so this per-call port leaves the persistent
                    // connection untouched.
                    ModbusRTU _md = new ModbusRTU(com, 5, 0, 0, timeout, charInterval);
                    _md.OpenConnection();

                    //Reading serial responses.
                    _md.ReadRegisters(endereco, registroInicial, qtdRegistros, retorno);
                    _md.CloseConnection();  //close port.
                }
                else {
                    ModbusTCP _tcp = new ModbusTCP(tcp_address, timeout_tcp, 3);
                    _tcp.OpenConnection();

                    //Reading serial responses.
                    _tcp.ReadRegisters(endereco, registroInicial, qtdRegistros, retorno);
                    _tcp.CloseConnection();  //close port.
                }

            }
            else
            {
                retorno = LerMultiplosRegistrosUsandoConexaoExistente(registroInicial, qtdRegistros);
            }
            return retorno;
        }
        /// <summary>
        /// Sobrecarga do método LerMultiplosRegistros() que ira usar a porta aberta que esteja presente em _modbus
        /// </summary>
        /// <param name="registroInicial"></param>
        /// <param name="qtdRegistros"></param>
        /// <returns></returns>
        public UInt16[] LerMultiplosRegistrosUsandoConexaoExistente(int registroInicial, int qtdRegistros)
        {
            UInt16[] registros = new UInt16[qtdRegistros];
            if (tcp == false)
            {
                //Reading serial responses.
                _md.ReadRegisters(endereco, registroInicial, qtdRegistros, registros);
            }
            else {
                _tcp.ReadRegisters(endereco, registroInicial, qtdRegistros, registros);
            }            
            return registros;
        }


        /// <summary>
        /// Obtem o valor de um registro de 2 bytes, o valor de 16.
        /// </summary>
        /// <param name="registro"></param>
        /// <returns></returns>
        public int LerRegistro(int registro)
        {
            UInt16[] registros = new UInt16[1];
            if (IS_ACQ < 1)
            {
                if (tcp == false)
                {
                    ModbusRTU _md = new ModbusRTU(com, 5, 0, 0, timeout, charInterval);
                    _md.OpenConnection();

                    //Reading serial responses.
                    _md.ReadRegisters(endereco, registro, 1, registros);
                    _md.CloseConnection();  //close port.
                }
                else {
                    ModbusTCP _tcp = new ModbusTCP(tcp_address, timeout_tcp, 3);
                    _tcp.OpenConnection();
                    _tcp.ReadRegisters(endereco, registro, 1, registros);
                    _tcp.CloseConnection();
                }

            }
            else
            {
                // A failed read on the shared connection also gives 0.
                registros[0] = LerRegistroUsandoConexaoExistente(registro);
            }

            int retorno = 0;
            // Any tipo_dado other than "0" or "1" makes this method return 0.
            if (Properties.Settings.Default.tipo_dado == "0")
            {
                // Example: 65526 gives 65526 - 65536 = -10.
                retorno = registros[0] > 32767 ? registros[0] - 65536 : registros[0];
                //realiza uma soma devido a peculiaridade de como o 2complemento é 
                //trabalhdo na plataforma NET a série 3000 usa formato diferente      
            }

            if (Properties.Settings.Default.tipo_dado == "1")
            {
                retorno = registros[0];
            }


            return retorno;
        }

        public UInt16 LerRegistroUsandoConexaoExistente(int registro)
        {
            UInt16[] registros = new UInt16[1];
            if (tcp == false)
            {
                _md.ReadRegisters(endereco, registro, 1, registros);
            }
            else {
                _tcp.ReadRegisters(endereco, registro, 1, registros);
            }
            
            return registros[0];
        }

        public UInt16 ChecarConexaoUsandoConexaoExistente(int registro)
        {
            UInt16[] registros = new UInt16[1];
            int retorno_modbus =0;
            if (tcp == false)
            {
                retorno_modbus = _md.ReadRegisters(endereco, registro, 1, registros);
            }
            else {
                retorno_modbus = _tcp.ReadRegisters(endereco, registro, 1, registros);
            }
            
            // The driver's return code is passed back as the register value, so 0 means the read
            // failed.
            return (UInt16)retorno_modbus;
        }


        /// <summary>
        /// Ira retornar 1 caso tenha passado no teste de "ping" para saber se o set da porta serial está correto e retornando algum valor do radio, 
        /// e 0 caso contrario. Ira usar o método de leitura do registradores que internamente possui os codigos
        /// de checagem do set das porta serial.
        /// </summary>
        /// <returns></returns>
        public bool ChecarConexao()
        {
            UInt16[] registros = new UInt16[1];
            int retorno_modbus = 0;
            if (IS_ACQ < 1)
            {

                if (tcp == false)
                {
                    ModbusRTU _md = new ModbusRTU(com, 5, 0, 0, timeout, charInterval);
                    _md.OpenConnection();
                    // Reads register 0 only to probe the link. The value read is discarded and
                    // only the driver's return code counts.
                    retorno_modbus = _md.ReadRegisters(endereco, 0, 1, registros);
                    _md.CloseConnection();  //close port.
                }
                else {
                    ModbusTCP _tcp = new ModbusTCP(tcp_address, timeout_tcp, 3);
                    _tcp.OpenConnection();
                    retorno_modbus = _tcp.ReadRegisters(endereco, 0, 1, registros);
                    _tcp.CloseConnection();  //close port.
                }

                if (retorno_modbus != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }



            }
            else
            {
                registros[0] = ChecarConexaoUsandoConexaoExistente(0);
                if (registros[0] != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

        }
        /// <summary>
        /// Ira retornar o valor da quantidade de registros dentro do automato dentro do utilizado no modbus
        /// PS: esse método pode ser comprometido caso algum possivel registro em uma posição não tenha valor 0 ou 1.
        /// </summary>
        /// <returns></returns>
        public int ObterQuantidadeDeRegistros()
        {
            // Always uses serial, whatever modo_com is set to. It probes addresses one at a time
            // until a read fails, as it does at the first address the device refuses.
            ModbusRTU _md = new ModbusRTU(com, 5, 0, 0, timeout, charInterval);
            _md.OpenConnection();

            //Reading serial responses.
            ushort[] retorno = new ushort[1];
            ushort enderecoTestado = 0;
            int status = 1;

            // Any failure, such as a timeout, also ends the loop. With ushort enderecoTestado it wraps after 65535.
            while (status == 1)
            {
                status = _md.ReadRegisters(endereco, enderecoTestado, 1, retorno);
                enderecoTestado++;
            }
            _md.CloseConnection();  //close port.       

            // enderecoTestado is incremented once past the failing address. Example: addresses 0 to 9 read and
            // 10 fails, so enderecoTestado = 11 and the method returns 10.
            return enderecoTestado - 1;
        }

        /// 
        /// <summary>
        /// Ira retornar o valor da quantidade de coils dentro do automato dentro do utilizado no modbus
        /// PS: esse método pode ser comprometido caso algum possivel coil em uma posição não tenha valor 0 ou 1.
        /// </summary>
        /// <returns></returns>
        public int ObterQuantidadeDeCoils()
        {
            ModbusRTU _md = new ModbusRTU(com, 5, 0, 0, timeout, charInterval);
            _md.OpenConnection();

            //Reading serial responses.
            byte[] retorno = new byte[1];
            short enderecoTestado = 0;
            int status = 1;

            while (status == 1)
            {
                status = _md.ReadCoils(endereco, enderecoTestado, 1, retorno);
                enderecoTestado++;
            }
            _md.CloseConnection();  //close port.       

            // Counted as the registers are. The short counter turns negative after 32767.
            return enderecoTestado - 1;
        }

        /// <summary>
        /// Obtem o valor de um CLP_COIL
        /// </summary>
        /// <returns></returns>
        public bool LerCoil(int endereco)
        {
            byte[] coils = new byte[1];
            if (tcp == false)
            {
                ModbusRTU _md = new ModbusRTU(com, 5, 0, 0, timeout, charInterval);
                _md.OpenConnection();

                //Reading serial responses.
                _md.ReadCoils(this.endereco, endereco, 1, coils);
                _md.CloseConnection();  //close port.
            }
            else {
                ModbusTCP _tcp = new ModbusTCP(tcp_address, timeout_tcp, 3);
                _tcp.OpenConnection();

                //Reading serial responses.
                _tcp.ReadCoils(this.endereco, endereco, 1, coils);
                _tcp.CloseConnection();  //close port.
            }



            // Any nonzero byte counts as set. A failed read leaves 0 and so reads as false.
            if (coils[0] != 0)
                return true;
            return false;
        }

        /// <summary>
        /// Obtem o valor de m-muitos CLP_COILS
        /// </summary>
        /// <param name="registroInicial">Endereço de registro inicial(igual ao do clp)</param>
        /// <param name="qtdRegistros">Quantidade de registros, que será acrescida a partir do endereco inicial </param>
        /// <returns></returns>
        public void LerMultiplosCoils(int enderecoInicial, int qtdRegistros, ref bool[] valores)
        {
            // valores must hold at least qtdRegistros items, or the copy loop throws.
            byte[] rBuffer = new byte[qtdRegistros];
            if (tcp == false)
            {
                ModbusRTU _md = new ModbusRTU(com, 5, 0, 0, timeout, charInterval);
                _md.OpenConnection();
                //Reading serial responses.
                _md.ReadCoils(endereco, enderecoInicial, qtdRegistros, rBuffer);
                _md.CloseConnection();  //fecha porta.
            }
            else {
                ModbusTCP _tcp = new ModbusTCP(tcp_address, timeout_tcp, 3);
                _tcp.OpenConnection();

                //Reading serial responses.
                _tcp.ReadCoils(endereco, enderecoInicial, qtdRegistros, rBuffer);
                _tcp.CloseConnection();  //fecha porta.
            }



            for (int i = 0; i < qtdRegistros; i++)
                valores[i] = rBuffer[i] == 0 ? false : true;

        }

        public void LerMultiplosCoils(int enderecoInicial, int qtdRegistros, ref bool[] valores, bool persistente)
        {
            // persistente only picks this overload. The read always uses the static connection.
            byte[] rBuffer = new byte[qtdRegistros];
            int modbusReturn = 0;
            if (tcp == false)
            {
                modbusReturn = _md.ReadCoils(endereco, enderecoInicial, qtdRegistros, rBuffer);
                if (modbusReturn != 1)
                {
                    COIL_READ_ERROR = true;
                }
                else
                {
                    COIL_READ_ERROR = false;
                }
            }
            else {
                modbusReturn = _tcp.ReadCoils(endereco, enderecoInicial, qtdRegistros, rBuffer);
                COIL_READ_ERROR = modbusReturn != 1;
            }

            for (int i = 0; i < qtdRegistros; i++)
                valores[i] = rBuffer[i] == 0 ? false : true;

        }
        /// <summary>
        /// This method has an empty body and leaves values unchanged.
        /// </summary>
        public void ObterValoresDosRegistros(int start, int stop, ref UInt16[] values)
        {

        }

    }
}
