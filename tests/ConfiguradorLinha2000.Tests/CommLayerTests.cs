using System;
using Xunit;
using ConfiguradorLinha2000.Properties;

namespace ConfiguradorLinha2000.Tests
{
    /// <summary>Reader, Writer and Comunicacao2015Logger in TCP mode against stubs/ModbusDevice.</summary>
    [Collection("device")]
    public class CommLayerTests
    {
        readonly DeviceFixture device;

        public CommLayerTests(DeviceFixture device)
        {
            this.device = device;
            DeviceFixture.PelaRede();
        }

        [Fact]
        public void LerRegistroComESemSinal()
        {
            // 65526 is the 16-bit pattern of -10 (65526 - 65536).
            device.Grava(5, 10, 65526);
            // tipo_dado 0 makes the reading signed, 1 unsigned.
            Settings.Default.tipo_dado = "0";
            Assert.Equal(-10, new Reader().LerRegistro(10));
            Settings.Default.tipo_dado = "1";
            Assert.Equal(65526, new Reader().LerRegistro(10));
        }

        [Fact]
        public void EscreverRegistroELerDeVolta()
        {
            Settings.Default.tipo_dado = "1";
            // Writer's methods answer 1 when the write went through.
            Assert.Equal(1, new Writer().EscreverRegistro(11, 1234));
            Assert.Equal(1234, new Reader().LerRegistro(11));
        }

        [Fact]
        public void EscreverCoilELerDeVolta()
        {
            Assert.Equal(1, new Writer().EscreverCoil(5, (byte)1));
            Assert.True(new Reader().LerCoil(5));
            Assert.Equal(1, new Writer().EscreverCoil(5, (byte)0));
            Assert.False(new Reader().LerCoil(5));
        }

        [Fact]
        public void BlocoEEscritaNaConexaoPersistente()
        {
            var rd = new Reader(true);
            // A static counter shared by every Reader; the finally undoes the increment so other
            // tests see the count unchanged.
            Reader.IS_ACQ++;
            try
            {
                Assert.True(rd.ChecarConexao());
                // -5 in an unsigned register is 65531 (65536 - 5), read back as v[2] because the
                // block starts at address 20.
                Assert.Equal(1, new Writer(true).EscreverRegistroEX(22, -5));
                ushort[] v = rd.LerMultiplosRegistros(20, 4, true);
                Assert.Equal(65531, v[2]);
                Assert.Equal(1, rd.getStatus());
            }
            finally
            {
                Reader.IS_ACQ--;
                rd.FecharConexao();
                // Keeps the garbage collector from running this reader's finalizer during a later
                // test.
                GC.SuppressFinalize(rd);
            }
        }

        [Fact]
        public void ConfiguracaoDoLogger()
        {
            // Sets register 530 to 5 so the read below can show that the logger calls leave it at
            // 1.
            new Writer().EscreverRegistro(530, 5);
            Comunicacao2015Logger.IniciarAquisicaoSerialIntervalo("10", "60");
            // Day, month, year, hour, minute and second, read back below as "07/03/24!09:05:00".
            Comunicacao2015Logger.EscreverDataInicioAquisicao(new ushort[] { 7, 3, 24, 9, 5, 0 });
            Comunicacao2015Logger.EscreverDataFimAquisicao(new ushort[] { 8, 3, 24, 10, 0, 30 });
            var wr = new Writer();
            // Coils 200..211 alternate 0 and 1, so channel 0 is off, 1 on, 10 off and 11 on.
            for (int i = 0; i < 12; i++)
                wr.EscreverCoil(200 + i, (byte)(i % 2));

            Assert.Equal("Serial-Intervalo", Comunicacao2015Logger.RecuperarModoDeAquisicao());
            // The interval comes back in the reverse order of the two arguments given above.
            Assert.Equal(new ushort[] { 60, 10 }, Comunicacao2015Logger.ObterIntervaloBase());
            Assert.Equal(1, new Reader().LerRegistro(530));
            Assert.Equal("07/03/24!09:05:00", Comunicacao2015Logger.ObterDataProgramadaParaInicio());
            Assert.Equal("08/03/24!10:00:30", Comunicacao2015Logger.ObterDataProgramadaParaFim());
            bool[] canais = Comunicacao2015Logger.RecuperarCanaisSetadosParaAquisicao();
            Assert.Equal(new[] { false, true, false, true }, new[] { canais[0], canais[1], canais[10], canais[11] });
            // Coil 212 is not written in this loop, yet must read true.
            Assert.True(new Reader().LerCoil(212));
        }

        [Fact]
        public void SemRespostaDoDispositivo()
        {
            Settings.Default.ip = "127.0.0.2";
            var rd = new Reader(true);
            try
            {
                // With nothing at that address the persistent reader reports 200 instead of the 1
                // of a working connection.
                Assert.Equal(200, rd.getStatus());
                Assert.Null(rd.LerMultiplosRegistros(0, 1, true));
                Assert.False(new Reader().ChecarConexao());
            }
            finally
            {
                // Restored even when an assertion fails, since the other tests in the collection
                // expect the local device.
                Settings.Default.ip = "127.0.0.1";
                rd.FecharConexao();
                GC.SuppressFinalize(rd);
            }
        }

        // No serial instrument answers (none is attached here): the counts end at 0 instead of probing for ever.
        [Fact]
        public void ContagensSemInstrumentoTerminam()
        {
            int[] n = null;
            // Runs on a background thread so a count that never ends cannot keep the test process
            // alive; Join bounds the wait to 10 s.
            var t = new System.Threading.Thread(() => n = new[] { new Reader().ObterQuantidadeDeRegistros(), new Reader().ObterQuantidadeDeCoils() }) { IsBackground = true };
            t.Start();
            Assert.True(t.Join(10000));
            Assert.Equal(new[] { 0, 0 }, n);
        }

        // A persistent reader made again: the earlier connection is closed, and the earlier readers'
        // finalizer and FecharConexao leave the newer one's open.
        [Fact]
        public void LeitorPersistenteCriadoDeNovo()
        {
            Reader anterior = new Reader(true), abandonado = new Reader(true);
            // The shared connection as the second reader left it; making the third reader must
            // close it.
            var antiga = Reader._tcp;
            var rd = new Reader(true);
            try
            {
                // ReadRegisters answering 0 on it shows it is closed.
                Assert.Equal(0, antiga.ReadRegisters(1, 0, new ushort[1]));
                // The finalizer as the garbage collector runs it, for this one reader only.
                typeof(Reader).GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(abandonado, null);
                anterior.FecharConexao();
                // The newest reader's connection must still read after both older readers'
                // cleanup.
                Assert.NotNull(rd.LerMultiplosRegistros(0, 1, true));
            }
            finally
            {
                rd.FecharConexao();
                foreach (var r in new[] { rd, anterior, abandonado })
                    GC.SuppressFinalize(r);
            }
        }

        [Fact]
        public void LeituraPersistenteDeCoilsSemResposta()
        {
            Settings.Default.ip = "127.0.0.2";
            var rd = new Reader(true);
            try
            {
                // COIL_READ_ERROR is static, so it is cleared first and only this failed read can
                // set it.
                Reader.COIL_READ_ERROR = false;
                bool[] v = new bool[2];
                rd.LerMultiplosCoils(0, 2, ref v, true);
                Assert.True(Reader.COIL_READ_ERROR);
            }
            finally
            {
                Settings.Default.ip = "127.0.0.1";
                rd.FecharConexao();
                GC.SuppressFinalize(rd);
            }
        }

        // Writer(true) before any persistent reader has been made, as at the program's start.
        [Fact]
        public void WriterDeConexaoAbertaAntesDeLeitorPersistente()
        {
            Settings.Default.tipo_dado = "1";
            // Clears the shared connection so Writer(true) finds none, as when no persistent
            // Reader has been made yet.
            Reader._tcp = null;
            var wr = new Writer(true);
            Assert.Equal(1, wr.EscreverRegistro(12, 4321));
            Assert.Equal(1, wr.EscreverCoil(7, (byte)1));
            Assert.Equal(4321, new Reader().LerRegistro(12));
            Assert.True(new Reader().LerCoil(7));
        }
    }
}
