/*
 * Builds the test environment once per collection. It picks free ports, rewrites this process's
 * configuration, launches the SqlServerStandIn database server and two copies of a host script,
 * then blocks until every port accepts connections. Dispose stops each started process and deletes
 * the temporary folder that holds the database file and the site copy.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using Xunit;

namespace WakeMeUp.Tests
{
    /// <summary>
    /// Tests marked with the servidores collection share one Servidores instance, built before the
    /// first of them and disposed after the last.
    /// </summary>
    [CollectionDefinition("servidores")]
    public class ColecaoServidores : ICollectionFixture<Servidores> { }

    /// <summary>
    /// Starts, on free loopback ports, what the tests need: the SQL Server stand-in, ServicoMotivacao and
    /// a copy of the site whose Web.config points at them; this process's own configuration points there too.
    /// </summary>
    public class Servidores : IDisposable
    {
        public static readonly string Raiz = AcharRaiz();
        public readonly string UrlSite;
        public readonly string UrlServico;
        /// <summary>
        /// A fresh folder for each run, so the database file and the site copy never collide with
        /// another run's.
        /// </summary>
        private readonly string temp = Path.Combine(Path.GetTempPath(), "wakemeup-testes-" + Guid.NewGuid().ToString("N"));
        private readonly List<Process> processos = new List<Process>();

        public Servidores()
        {
            int banco = PortaLivre(), servico = PortaLivre(), site = PortaLivre();
            UrlServico = "http://127.0.0.1:" + servico + "/Service1.asmx";
            UrlSite = "http://127.0.0.1:" + site + "/";
            // Connection string for the database server on its chosen port. Together with the
            // service URL, it is written into this process's configuration file next.
            string conexao = "Data Source=127.0.0.1," + banco + ";Initial Catalog=WakeMeUp;User ID=sa;Password=standin";
            Directory.CreateDirectory(temp);
            File.WriteAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile,
                "<configuration><connectionStrings><add name=\"ConnectionString\" connectionString=\"" + conexao + "\" /></connectionStrings>" +
                "<appSettings><add key=\"WakeMeUp.motivacao.Service1\" value=\"" + UrlServico + "\" /></appSettings></configuration>");
            // The runner read that file before this fixture, and Mono's System.Web, once loaded (the SOAP proxy
            // loads it), puts in a configuration system that outside a web host reads machine.config only:
            // so System.Web is set up first, then a new client configuration system reads the file written above.
            RuntimeHelpers.RunClassConstructor(typeof(System.Web.HttpRuntime).TypeHandle);
            Type cliente = typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem");
            // Replaces ConfigurationManager's private static configuration system through
            // reflection, so the next settings read goes through a fresh client system that loads
            // the rewritten file.
            typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Activator.CreateInstance(cliente, true));

            // Finds the built DLL anywhere under its bin folder, whatever the build configuration.
            // First throws when none has been built.
            string standIn = Directory.GetFiles(Path.Combine(Raiz, "stubs", "SqlServerStandIn", "bin"), "SqlServerStandIn.dll", SearchOption.AllDirectories).First();
            // The server gets its port, a database file in the temp folder and the schema script
            // from the site's source.
            Iniciar("dotnet", Aspas(standIn) + " " + banco + " " + Aspas(Path.Combine(temp, "wakemeup.db")) + " " + Aspas(Path.Combine(Raiz, "WakeMeUp", "conexaoBD", "WakeMeUp.sql")));

            string raizSite = Path.Combine(temp, "site");
            Copiar(Path.Combine(Raiz, "WakeMeUp"), raizSite);
            string webConfig = Path.Combine(raizSite, "Web.config");
            // Swaps the default database port and service URL in the copied Web.config for this
            // run's ones. Text that differs from those exact literals is left unchanged.
            File.WriteAllText(webConfig, File.ReadAllText(webConfig).Replace("127.0.0.1,14330", "127.0.0.1," + banco).Replace("http://127.0.0.1:8081/Service1.asmx", UrlServico));
            // serve.sh gets the folder to serve, its port and one more free port.
            Iniciar("bash", Aspas(Path.Combine(Raiz, "host", "serve.sh")) + " " + Aspas(raizSite) + " " + site + " " + PortaLivre());
            Iniciar("bash", Aspas(Path.Combine(Raiz, "host", "serve.sh")) + " " + Aspas(Path.Combine(Raiz, "ServicoMotivacao")) + " " + servico + " " + PortaLivre());
            foreach (int porta in new[] { banco, site, servico })
                EsperarPorta(porta);
        }

        /// <summary>
        /// Sends SIGTERM to each process still running and waits up to 10 seconds for it to exit
        /// before removing the temporary folder.
        /// </summary>
        public void Dispose()
        {
            foreach (Process processo in processos)
            {
                if (!processo.HasExited)
                    Process.Start("kill", "-TERM " + processo.Id).WaitForExit();
                processo.WaitForExit(10000);
            }
            Directory.Delete(temp, true);
        }

        private void Iniciar(string programa, string argumentos)
        {
            processos.Add(Process.Start(new ProcessStartInfo(programa, argumentos) { UseShellExecute = false, WorkingDirectory = Raiz }));
        }

        private static string Aspas(string caminho)
        {
            return "\"" + caminho + "\"";
        }

        private static void Copiar(string origem, string destino)
        {
            // Replace swaps the source prefix for the destination in each path. Folders are
            // created first so that File.Copy finds them.
            foreach (string pasta in Directory.GetDirectories(origem, "*", SearchOption.AllDirectories))
                Directory.CreateDirectory(pasta.Replace(origem, destino));
            Directory.CreateDirectory(destino);
            foreach (string arquivo in Directory.GetFiles(origem, "*", SearchOption.AllDirectories))
                File.Copy(arquivo, arquivo.Replace(origem, destino));
        }

        private static int PortaLivre()
        {
            // Port 0 lets the system choose a free port, which is released again before it is
            // handed to a server.
            var ouvinte = new TcpListener(IPAddress.Loopback, 0);
            ouvinte.Start();
            int porta = ((IPEndPoint)ouvinte.LocalEndpoint).Port;
            ouvinte.Stop();
            return porta;
        }

        private static void EsperarPorta(int porta)
        {
            // Retries every 200 ms. Once 60 seconds pass, the filter fails and the SocketException
            // propagates.
            for (DateTime limite = DateTime.Now.AddSeconds(60); ; Thread.Sleep(200))
            {
                try
                {
                    using (new TcpClient("127.0.0.1", porta)) return;
                }
                catch (SocketException) when (DateTime.Now < limite) { }
            }
        }

        private static string AcharRaiz()
        {
            string pasta = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries to the folder that holds WakeMeUp.sln.
            while (!File.Exists(Path.Combine(pasta, "WakeMeUp.sln")))
                pasta = Path.GetDirectoryName(pasta.TrimEnd(Path.DirectorySeparatorChar));
            return pasta;
        }
    }
}
