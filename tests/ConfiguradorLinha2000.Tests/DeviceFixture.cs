using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using ConfiguradorLinha2000.Properties;
using Velsarix.CommSuper;
using Xunit;

namespace ConfiguradorLinha2000.Tests
{
    /// <summary>Test classes marked [Collection("device")] share one running device.</summary>
    [CollectionDefinition("device", DisableParallelization = true)]
    public class DeviceCollection : ICollectionFixture<DeviceFixture> { }

    /// <summary>
    /// Runs the ModbusDevice stand-in (copied next to this assembly by the project reference) under
    /// mono on 127.0.0.1:502, preloaded with Carga, and kills it on Dispose.
    /// </summary>
    public class DeviceFixture : IDisposable
    {
        /// <summary>"bank address value" lines the device starts with.</summary>
        public const string Carga = "5 1000 300\n5 1001 1\n4 1000 7\n";

        readonly string arquivo = Path.GetTempFileName();
        readonly Process device;

        public DeviceFixture()
        {
            File.WriteAllText(arquivo, Carga);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ModbusDevice.exe");
            device = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + arquivo + "\"") { UseShellExecute = false });
            for (int i = 0; ; i++)
                try { using (new TcpClient("127.0.0.1", 502)) break; }
                catch (SocketException) { if (i == 100 || device.HasExited) throw; Thread.Sleep(100); }
        }

        /// <summary>The program's settings pointed at this device: TCP, 127.0.0.1, node 1, 1 s timeout.</summary>
        public static void PelaRede()
        {
            Settings.Default.modo_com = "tcp";
            Settings.Default.ip = "127.0.0.1";
            Settings.Default.ender = "1";
            Settings.Default.timeout_tcp = "1000";
        }

        /// <summary>Writes valores from endereco on in bank banco, then selects bank 5 again.</summary>
        public void Grava(int banco, int endereco, params ushort[] valores)
        {
            using (var tcp = new ModbusTCP("127.0.0.1", 2000, 2000))
                if (tcp.OpenConnection() + tcp.WriteRegister(1, 530, (ushort)banco)
                    + tcp.WriteRegisters(1, endereco, valores) + tcp.WriteRegister(1, 530, 5) != 4)
                    throw new InvalidOperationException("ModbusTCP Status " + tcp.Status);
        }

        public void Dispose()
        {
            device.Kill();
            device.WaitForExit();
            File.Delete(arquivo);
        }
    }

    /// <summary>The settings named, as they were when it was made; Dispose puts them back and saves them.</summary>
    public sealed class AjustesGuardados : IDisposable
    {
        readonly Dictionary<string, object> antes;

        public AjustesGuardados(params string[] chaves) { antes = chaves.ToDictionary(c => c, c => Settings.Default[c]); }

        public void Dispose()
        {
            foreach (var c in antes) Settings.Default[c.Key] = c.Value;
            Settings.Default.Save();
        }
    }
}
