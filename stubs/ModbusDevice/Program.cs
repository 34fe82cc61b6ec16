// Stand-in for the controller itself (a device, which can't be had): a Modbus TCP slave on
// 127.0.0.1:502 answering FC 01, 03, 05, 06, 15 and 16 for any unit id, each connection on its own
// thread. Holding registers are banked by register 530 (5 = normal map, 4 = last-acquisition
// summary, 0..3 = log pages); a write to 530 selects the bank in every bank and a read of 530 gives
// it. Coils are one space. Memory starts zeroed with bank 5 selected; the optional argument is a
// file of "bank address value" lines to preload.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ModbusDevice
{
    static class Program
    {
        static readonly ushort[][] bancos = new ushort[65536][];
        static readonly bool[] coils = new bool[65536];
        static int banco = 5;
        static readonly object trava = new object();

        static void Main(string[] args)
        {
            if (args.Length > 0)
                foreach (string linha in File.ReadAllLines(args[0]))
                {
                    string[] p = linha.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    if (p.Length > 0)
                        Grava(int.Parse(p[0]), int.Parse(p[1]), (ushort)int.Parse(p[2]));
                }
            var servidor = new TcpListener(IPAddress.Loopback, 502);
            servidor.Start();
            Console.WriteLine("ModbusDevice em 127.0.0.1:502");
            while (true)
            {
                TcpClient cliente = servidor.AcceptTcpClient();
                new Thread(() => Atende(cliente)) { IsBackground = true }.Start();
            }
        }

        static ushort[] Banco(int b)
        {
            return bancos[b] ?? (bancos[b] = new ushort[65536]);
        }

        static void Grava(int b, int endereco, ushort valor)
        {
            if (endereco == 530)
                banco = valor;
            else
                Banco(b)[endereco] = valor;
        }

        static ushort Le(int endereco)
        {
            return endereco == 530 ? (ushort)banco : Banco(banco)[endereco];
        }

        // One request at a time per connection: MBAP header (transaction, protocol, length, unit),
        // then the PDU. The reply goes out in one write, as ModbusTCP takes it in one Read.
        static void Atende(TcpClient cliente)
        {
            try
            {
                using (cliente)
                {
                    NetworkStream s = cliente.GetStream();
                    byte[] cab = new byte[7];
                    while (LeTudo(s, cab))
                    {
                        byte[] pdu = new byte[((cab[4] << 8) | cab[5]) - 1];
                        if (!LeTudo(s, pdu))
                            break;
                        byte[] resp;
                        lock (trava)
                            resp = Responde(pdu);
                        byte[] quadro = new byte[7 + resp.Length];
                        Array.Copy(cab, quadro, 7);
                        quadro[4] = (byte)((resp.Length + 1) >> 8);
                        quadro[5] = (byte)(resp.Length + 1);
                        resp.CopyTo(quadro, 7);
                        s.Write(quadro, 0, quadro.Length);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("conexão encerrada: " + e.Message);
            }
        }

        static bool LeTudo(NetworkStream s, byte[] b)
        {
            for (int lidos = 0, n; lidos < b.Length; lidos += n)
                if ((n = s.Read(b, lidos, b.Length - lidos)) <= 0)
                    return false;
            return true;
        }

        static byte[] Responde(byte[] q)
        {
            int fc = q[0], ini = (q[1] << 8) | q[2], n = (q[3] << 8) | q[4];
            byte[] r;
            switch (fc)
            {
                case 1:
                    if (n < 1 || n > 2000 || ini + n > 65536)
                        return new byte[] { (byte)(fc | 0x80), 2 };
                    r = new byte[2 + (n + 7) / 8];
                    r[1] = (byte)((n + 7) / 8);
                    for (int i = 0; i < n; i++)
                        if (coils[ini + i])
                            r[2 + i / 8] |= (byte)(1 << (i % 8));
                    break;
                case 3:
                    if (n < 1 || n > 125 || ini + n > 65536)
                        return new byte[] { (byte)(fc | 0x80), 2 };
                    r = new byte[2 + 2 * n];
                    r[1] = (byte)(2 * n);
                    for (int i = 0; i < n; i++)
                    {
                        ushort v = Le(ini + i);
                        r[2 + 2 * i] = (byte)(v >> 8);
                        r[3 + 2 * i] = (byte)v;
                    }
                    break;
                case 5:
                    coils[ini] = n == 0xFF00;
                    return q;
                case 6:
                    Grava(banco, ini, (ushort)n);
                    return q;
                case 15:
                case 16:
                    if (n < 1 || ini + n > 65536)
                        return new byte[] { (byte)(fc | 0x80), 2 };
                    for (int i = 0; i < n; i++)
                        if (fc == 15)
                            coils[ini + i] = ((q[6 + i / 8] >> (i % 8)) & 1) != 0;
                        else
                            Grava(banco, ini + i, (ushort)((q[6 + 2 * i] << 8) | q[7 + 2 * i]));
                    r = new byte[5];
                    Array.Copy(q, r, 5);
                    return r;
                default:
                    return new byte[] { (byte)(fc | 0x80), 1 };
            }
            r[0] = (byte)fc;
            return r;
        }
    }
}
