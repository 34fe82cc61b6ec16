using System.Linq;
using System.Text;
using Xunit;
using Velsarix.CommSuper;

namespace ConfiguradorLinha2000.Tests
{
    // Mono's SerialPort cannot open a pseudo-terminal: the serial path is tested by its framing,
    // checksums and port errors.
    public class ModbusSerialTests
    {
        static readonly byte[] Req = { 0x01, 0x03, 0x00, 0x00, 0x00, 0x01 };

        [Fact]
        public void RtuFrameHasCrcLowByteFirst()
        {
            byte a, b;
            Assert.Equal(0, ModbusRTU.CalcCRC(Req, out a, out b));
            Assert.Equal(new byte[] { 0x84, 0x0A }, new[] { a, b });

            var d = new byte[16];
            int m;
            Modbusraw.FormaMsgRTU(Req, 6, d, out m);
            Assert.Equal(new byte[] { 1, 3, 0, 0, 0, 1, 0x84, 0x0A }, d.Take(m));
        }

        [Fact]
        public void AsciiFrameRoundTripsWithLrc()
        {
            var d = new byte[64];
            int m, n;
            Modbusraw.FormaMsgASCII(Req, 6, d, out m);
            Assert.Equal(":010300000001FB\r\n", Encoding.ASCII.GetString(d, 0, m));

            var r = new byte[32];
            Assert.Equal(0, Modbusraw.Transf2RTU(d, m, r, out n));
            Assert.Equal(new byte[] { 1, 3, 0, 0, 0, 1, 0xFB }, r.Take(n));
            byte lrc;
            ModbusASCII.CalcCRC(r, n, out lrc);
            Assert.Equal(0, lrc);

            var bad = Encoding.ASCII.GetBytes(":01G300000001FB\r\n");
            Assert.NotEqual(0, Modbusraw.Transf2RTU(bad, bad.Length, r, out n));
        }

        [Fact]
        public void SerialPortErrors()
        {
            using (var md = new ModbusRTU(7, 5, 0, 0, 300, 100))
            {
                Assert.Equal(0, md.OpenConnection());   // COM8 não existe
                Assert.Equal(3, md.Status);
            }
            using (var md = new ModbusRTU(9))
            {
                Assert.Equal(0, md.OpenConnection());
                Assert.Equal(251, md.Status);
            }
            // Porta fechada por baixo de uma instância: Reader reconecta com Status < -20000
            Assert.True(Modbusraw.MasterComTx(7, Req, 6, 1) < -20000);
            Assert.True(Modbusraw.MasterComRx(7, new byte[16]) < -20000);
        }
    }
}
