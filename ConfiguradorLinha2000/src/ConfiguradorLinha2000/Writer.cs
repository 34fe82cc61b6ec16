using System;
using Velsarix.CommSuper;
using ConfiguradorLinha2000.Objetos;

namespace ConfiguradorLinha2000
{
    /// <summary>
    /// Writes holding registers and coils to the configured node, over serial RTU or TCP as chosen
    /// by the modo_com setting. Only one of _mb1 and _tcp is created per instance, so every method
    /// branches on tcp first.
    /// </summary>
    public class Writer
    {        
        int com;        
        int timeout; 
        int charInterval; 
        int endereco;
        ModbusRTU _mb1;
        ModbusTCP _tcp;
        bool tcp = false;
        string tcp_address;
        int timeout_tcp;
        public static int status;
        /// <summary>
        /// inicializando driver modbus e porta serial para escrever
        /// </summary>
        /// 
        public Writer() {            
            // Any modo_com other than "tcp" selects the serial path.
            tcp = Properties.Settings.Default.modo_com == "tcp";
            // Convert.ToByte throws if the com setting is above 255 or not numeric, so the
            // constructor fails before any driver is created.
            com = Convert.ToByte(Properties.Settings.Default.com);            
            timeout = Convert.ToInt32(Properties.Settings.Default.timeout);
            charInterval = Convert.ToInt32(Properties.Settings.Default.charinterval);
            // The node address also goes through Convert.ToByte, so it must be in the range 0 to
            // 255.
            endereco = Convert.ToByte(Properties.Settings.Default.ender);
            tcp_address = Convert.ToString(Properties.Settings.Default.ip);
            timeout_tcp = Convert.ToInt32(Properties.Settings.Default.timeout_tcp);

            if (tcp == false) { 
                _mb1 = new ModbusRTU(com, 5, 0, 0, timeout, charInterval); 
            }
            else{
                // Only the TCP driver is created here, so _mb1 stays null and any serial call on
                // this instance would fail.
                _tcp = new ModbusTCP(tcp_address, timeout_tcp, 3000);
            }           
            
        }
        /// <summary>
        /// Sobrecarga do construtor que instancia um objeto que NÃO abre um nova porta COM
        /// reaproveitando a conexão com a porta aberta por outro objeto
        /// </summary>
        /// <param name="conexaoAberta"></param>
        public Writer(bool conexaoAberta)
        {
            tcp = Properties.Settings.Default.modo_com == "tcp";
            com = Convert.ToByte(Properties.Settings.Default.com);
            timeout = Convert.ToInt32(Properties.Settings.Default.timeout);
            charInterval = Convert.ToInt32(Properties.Settings.Default.charinterval);
            endereco = Convert.ToByte(Properties.Settings.Default.ender);
            tcp_address = Convert.ToString(Properties.Settings.Default.ip);
            timeout_tcp = Convert.ToInt32(Properties.Settings.Default.timeout_tcp);
            // Shares the drivers held statically by Reader. Before any Reader(true) has made them,
            // it makes its own, as Writer() does.
            _mb1 = Reader._md ?? (tcp ? null : new ModbusRTU(com, 5, 0, 0, timeout, charInterval));
            _tcp = Reader._tcp ?? (tcp ? new ModbusTCP(tcp_address, timeout_tcp, 3000) : null);
        }

        /// <summary>
        /// Abre conxão serial modbus
        /// </summary>
        public void OpenSerial()
        {
            if (tcp == false)
            {
                _mb1.OpenConnection();
            }
            else {
                _tcp.OpenConnection();
            }
                       
        }
        /// <summary>
        /// Fecha conexão serial modbus
        /// </summary>
        public void CloseSerial()
        {
            if (tcp == false)
            {
                _mb1.CloseConnection();
            }
            else {
                _tcp.CloseConnection();
            }
        }
        
        /// <summary>
        /// Versão extendida da função de escrita de registro que aceita a escrita de um valor negativo em formato de ponto flutuante
        /// </summary>
        /// <param name="registro"></param>
        /// <param name="valor"></param>
        /// <returns></returns>
        public int EscreverRegistroEX(int registro, short valor)
        {
            // Maps a signed short onto its unsigned 16-bit pattern, e.g. -1 becomes 65535 and
            // -32768 becomes 32768. Non-negative values pass through unchanged.
            int valorSemSinal = valor < 0? valor + 65536 : valor;
            // The conversion cannot overflow, because the line above keeps the value in the range
            // 0 to 65535.
            UInt16 palavra = Convert.ToUInt16(valorSemSinal);            
            int retorno;

            if (tcp == false)
            {
                retorno = _mb1.WriteRegister(endereco, registro, palavra);
                // Status is static, so it holds the result of the last write from any Writer
                // instance.
                status = _mb1.Status;
            }
            else {
                retorno = _tcp.WriteRegister(endereco, registro, palavra);
                status = _tcp.Status;
            }  
            return retorno;
        }
        /// <summary>
        /// Versão estendida da função de escrita de registro que aceita a escrita em um endereço diferente do Writer, ou seja, um Nó diferente na rede
        /// </summary>
        /// <param name="registro"></param>
        /// <param name="valor"></param>
        /// <param name="endereco"></param>
        /// <returns></returns>
        public int EscreverRegistroEX(int registro, short valor, int endereco)
        {
            // Uses the same two's complement mapping as the overload above. The endereco parameter
            // hides the field, so the write goes to the given node and status is not updated.
            int valorSemSinal = valor < 0 ? valor + 65536 : valor;
            UInt16 palavra = Convert.ToUInt16(valorSemSinal);
            if (tcp == false)
            {
                return _mb1.WriteRegister(endereco, registro, palavra);
            }
            else {
                return _tcp.WriteRegister(endereco, registro, palavra);
            }  
        }
        /// <summary>
        /// Versão extendida da função de escrita de coils que aceita a escrita em um endereço diferente do Writer, ou seja, um Nó diferente na rede
        /// </summary>
        /// <param name="registro"></param>
        /// <param name="valor"></param>
        /// <param name="endereco"></param>
        /// <returns></returns>
        public int EscreverCoilEX(int registro, char valor)
        {            
            // Writes the char's code as the coil byte, so the caller must pass the raw value and
            // not a digit character such as '1'.
            if (tcp == false)
            {
                return _mb1.WriteCoil(endereco, registro, (byte)valor);
            }
            else {
                return _tcp.WriteCoil(endereco, registro, (byte)valor);
            }
        }
        /// <summary>
        /// Versão estendida da função de escrita de coils que aceita a escrita em um endereço diferente do Writer, ou seja, um Nó diferente na rede
        /// </summary>
        /// <param name="registro"></param>
        /// <param name="valor"></param>
        /// <param name="endereco"></param>
        /// <returns></returns>
        public int EscreverCoilEX(int registro, char valor, int endereco)
        {
            if (tcp == false)
            {
                return _mb1.WriteCoil(endereco, registro, (byte)valor);
            }
            else {
                return _tcp.WriteCoil(endereco, registro, (byte)valor);
            }            
        }

        /// <summary>
        /// Método de escrita em registradores.
        /// </summary>
        /// <param name="registro"></param>
        /// <param name="valor"></param>
        /// <returns></returns>
        public int EscreverRegistro(int registro, int valor)
        {
            // Values above 65535 are dropped and 0 is returned. Negative values are not checked
            // here, and their cast to UInt16 wraps, e.g. -1 becomes 65535.
            if (valor > 65535)
                return 0;
            int retorno;
            // While an acquisition holds the shared connection open, this write goes through that
            // connection instead of opening the port a second time.
            if (Reader.IS_ACQ < 1)
            {
                if (tcp == false)
                {
                    // Opens and closes around a single write, so the port is free for other users
                    // between calls.
                    _mb1.OpenConnection();  //open serial port
                    retorno = _mb1.WriteRegister(endereco, registro, (UInt16)valor);
                    status = _mb1.Status;
                    _mb1.CloseConnection();  //close port.
                }
                else {
                    _tcp.OpenConnection();
                    retorno = _tcp.WriteRegister(endereco, registro, (UInt16)valor);
                    status = _tcp.Status;
                    _tcp.CloseConnection();  //close port.
                }

            }
            else
            {
                // The cast to short wraps values above 32767 to negative numbers. The cast to
                // UInt16 further down brings back the original bit pattern, e.g. 40000 becomes
                // -25536 and then 40000 again.
                retorno = EscreverRegistroUtilizandoConexaoAberta(registro, (short)valor);
            }
            return retorno;
        }

        /// <summary>
        /// Writes through the static drivers owned by Reader, not this instance's own, and does not
        /// set status.
        /// </summary>
        public int EscreverRegistroUtilizandoConexaoAberta(int registro, short valor)
        {
            int retorno;
            if (tcp == false)
            {
                retorno = Reader._md.WriteRegister(endereco, registro, (UInt16)valor);
            }
            else {
                retorno = Reader._tcp.WriteRegister(endereco, registro, (UInt16)valor);
            }            
            return retorno;
        }
               
        
        /// <summary>
        /// Método de escrita em registradores.
        /// </summary>
        /// <param name="registro"></param>
        /// <param name="valor"></param>
        /// <returns></returns>
        public int EscreverMultiplosRegistros(int registro, UInt16[] valor, int qtdRegistros)
        {            
            int retorno;
            if (tcp == false)
            {
                _mb1.OpenConnection();  //open serial port
                // qtdRegistros is not used, so the number of registers written is the length of
                // valor.
                retorno = _mb1.WriteRegisters(endereco, registro, valor);
                _mb1.CloseConnection();  //close port.
            }
            else {
                _tcp.OpenConnection();
                retorno = _tcp.WriteRegisters(endereco, registro, valor);
                _tcp.CloseConnection();  //close port.
            }
                      

            return retorno;
        }

        /// <summary>
        /// Método de escrita em registradores.
        /// </summary>
        /// <param name="registro"></param>
        /// <param name="valor"></param>
        /// <returns></returns>
        public void EscreverConfiguracao(ValWrite vw)
        {
            // Values up to 65535 are written as they are. Negative values reach the register as
            // their two's complement pattern.
            EscreverRegistro(vw.Endereco, Convert.ToInt32(vw.valor));
        }

        /// <summary>
        /// Versão estendida do método que escreve as configurações do radio
        /// </summary>
        /// <param name="registro"></param>
        /// <param name="valor"></param>
        /// <returns></returns>
        public void EscreverConfiguracaoEX(ValWrite vw)
        {
            // Only isCoil == 1 selects a coil write. Any other value is written as a register.
            if (vw.isCoil != 1)
                EscreverRegistro(vw.Endereco, Convert.ToInt32(vw.valor));
            else
                EscreverCoil(vw.Endereco, Convert.ToChar(vw.valor));            
        }

        /// <summary>
        /// Versão estendida do método que escreve as configurações do radio
        /// </summary>
        /// <param name="registro"></param>
        /// <param name="valor"></param>
        /// <returns></returns>
        public void EscreverConfiguracaoEX(ValWrite vw, int endereco)
        {
            // Values above 32767 are sent as their 16 bits, e.g. 40000 as -25536.
            if (vw.isCoil != 1)
                EscreverRegistroEX(vw.Endereco, (short)Convert.ToInt32(vw.valor), endereco);
            else
                EscreverCoilEX(vw.Endereco, Convert.ToChar(vw.valor), endereco);
        }

        /// <summary>
        /// Método de escrita em registradores.
        /// </summary>
        /// <param name="registro"></param>
        /// <param name="valor"></param>
        /// <returns></returns>
        public int EscreverCoil(int registro, char valor)
        {
            int retorno;
            if (tcp == false)
            {
                // Opens and closes around a single write, with no check of IS_ACQ, so this can
                // open the port while an acquisition already holds it.
                _mb1.OpenConnection();  //open serial port
                retorno = _mb1.WriteCoil(endereco, registro, (byte)valor);
                _mb1.CloseConnection();  //close port.
            }
            else {
                _tcp.OpenConnection();
                retorno = _tcp.WriteCoil(endereco, registro, (byte)valor);
                _tcp.CloseConnection();  //close port.
            }
            return retorno;
        }
        public int EscreverCoil(int registro, byte valor)
        {
            int retorno;
            if (tcp == false)
            {
                _mb1.OpenConnection();  //open serial port
                retorno = _mb1.WriteCoil(endereco, registro, valor);
                _mb1.CloseConnection();  //close port.
            }
            else {
                _tcp.OpenConnection();
                retorno = _tcp.WriteCoil(endereco, registro, valor);
                _tcp.CloseConnection();
            }
            return retorno;
        }
        
    }
}
