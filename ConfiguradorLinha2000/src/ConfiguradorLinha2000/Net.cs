/*
 * Waits on TCP port 8000 for a single client, reads one buffer from it, answers with a fixed ASCII
 * text and closes both ends. The call blocks its thread until a client connects. Errors are shown
 * through Mensageiro, and the listener is stopped on every path. Both constructors are private, so
 * instances can only be created inside the class.
 */
using System;
using System.Net.Sockets;

namespace ConfiguradorLinha2000
{
    /// <summary>
    /// Classe responsável pela comunicação através de envio de mensagem em rede (SOCKETS)
    /// </summary>    
    public class Net
    {
        #region Parte privada
        private Net()
        {
        }
        private Net(String x)
        { }        

        public void IniciarNET()
        {
            // Listens on every local address at port 8000.
            TcpListener server = new TcpListener(8000);
            server.Start();
            try
            {
                TcpClient client = server.AcceptTcpClient();
                NetworkStream stream = client.GetStream();

                Byte[] data = new Byte[client.ReceiveBufferSize];

                // One Read returns what has arrived so far, up to the buffer size; bytes past that
                // stay zero in the decoded text.
                stream.Read(data, 0, Convert.ToInt32(client.ReceiveBufferSize));
                String msg = System.Text.Encoding.ASCII.GetString(data);

                String responseMsg = "Conectado ao servidor.";
                Byte[] databack = System.Text.Encoding.ASCII.GetBytes(responseMsg);

                stream.Write(databack, 0, databack.Length);
                Console.WriteLine("Mensagem enviada /> : " + responseMsg);

                client.Close();
                server.Stop();
                Mensageiro.Show("Encerrando conexão com o servidor");
            }
            catch (Exception e)
            {
                Mensageiro.ShowError(String.Format("Ocorreu um erro na comunicação em rede.\r\nDetalhes: {0}", e.Message));
                Console.ReadLine();
            }
            finally
            {
                // Port 8000 is freed also when the exchange fails.
                server.Stop();
            }
        }
        #endregion
    }
}
