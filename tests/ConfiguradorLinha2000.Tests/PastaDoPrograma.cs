using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: Xunit.TestFramework("ConfiguradorLinha2000.Tests.PastaDoPrograma", "ConfiguradorLinha2000.Tests")]

namespace ConfiguradorLinha2000.Tests
{
    // Under dotnet test on Mono the program's folder (Application.StartupPath) is the test host's, which outlives a
    // run. Once for the whole run, before any test class, a fresh copy of the built databases and the ICO folder go
    // there; when the run ends they are removed with what the program wrote there.
    public class PastaDoPrograma : XunitTestFramework
    {
        public static readonly string Db = Path.Combine(Application.StartupPath, "db");
        static readonly string[] Pastas = { "db", "ICO", "temp", "Saved", "conf" };

        public PastaDoPrograma(IMessageSink sink) : base(sink) { }

        protected override ITestFrameworkExecutor CreateExecutor(AssemblyName assemblyName)
        {
            return new Executor(assemblyName, SourceInformationProvider, DiagnosticMessageSink);
        }

        static void Remover()
        {
            foreach (string p in Pastas)
            {
                string pasta = Path.Combine(Application.StartupPath, p);
                if (Directory.Exists(pasta)) Directory.Delete(pasta, true);
            }
        }

        static void Preparar()
        {
            Remover();
            string feito = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string p in new[] { "db", "ICO" })
                foreach (string f in Directory.GetFiles(Path.Combine(feito, p), "*", SearchOption.AllDirectories))
                {
                    string destino = Path.Combine(Application.StartupPath, f.Substring(feito.Length).TrimStart('/'));
                    Directory.CreateDirectory(Path.GetDirectoryName(destino));
                    File.Copy(f, destino);
                }
        }

        class Executor : XunitTestFrameworkExecutor
        {
            public Executor(AssemblyName nome, ISourceInformationProvider fontes, IMessageSink diagnostico) : base(nome, fontes, diagnostico) { }

            protected override async void RunTestCases(IEnumerable<IXunitTestCase> casos, IMessageSink mensagens, ITestFrameworkExecutionOptions opcoes)
            {
                using (var runner = new Runner(TestAssembly, casos, DiagnosticMessageSink, mensagens, opcoes))
                    await runner.RunAsync();
            }
        }

        class Runner : XunitTestAssemblyRunner
        {
            public Runner(ITestAssembly a, IEnumerable<IXunitTestCase> casos, IMessageSink diagnostico, IMessageSink mensagens, ITestFrameworkExecutionOptions opcoes)
                : base(a, casos, diagnostico, mensagens, opcoes) { }

            protected override async Task AfterTestAssemblyStartingAsync()
            {
                await base.AfterTestAssemblyStartingAsync();
                Preparar();
            }

            protected override Task BeforeTestAssemblyFinishedAsync()
            {
                Remover();
                return base.BeforeTestAssemblyFinishedAsync();
            }
        }
    }
}
