/*
 * Test setup shared by the test classes: Preparar fixes the culture and the program's connection
 * settings, rebuilds the database from the schema and seed scripts, restarts the MobileApi process
 * on port 59976, waits for it to answer, then logs the program in. Get, Consultar and Executar
 * then let tests read the API and the PostgreSQL database directly, with the same address and
 * account the program was given. The repository root is found once, from the test binaries folder,
 * and the API process is killed when the domain unloads.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;
using Npgsql;
using SyraRel.Properties;
using Xunit;

namespace SyraRel.Tests
{
    /// <summary>
    /// Points the program's settings at the local PostgreSQL (through the SQL Server or Oracle
    /// stand-in) and at a fresh web API stand-in of the tests' own, with the seed data reloaded.
    /// </summary>
    internal static class Ambiente
    {
        public const string Api = "http://127.0.0.1:59976/api";
        public const string Alfa = "11222333000181";
        private const string Banco = "Host=127.0.0.1;Username=syncmobile;Password=syncmobile;Database=surienel_testes";
        private static readonly string Raiz = AcharRaiz();
        private static Process _api;

        static Ambiente()
        {
            // Kills the API process on unload so no server is left holding port 59976 after the
            // run.
            AppDomain.CurrentDomain.DomainUnload += (s, e) => PararApi();
        }

        public static void Preparar(string tipoBanco = "0")
        {
            // Sets pt-BR for the current thread and every new one, so numbers and dates the
            // program formats or parses follow that culture in every test.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
            Settings.Default.TipoDeBanco = tipoBanco;
            Settings.Default.IpConexao = "127.0.0.1";
            Settings.Default.Porta = "5432";
            Settings.Default.Database = "surienel_testes";
            Settings.Default.User = "syncmobile";
            Settings.Default.Pass = "syncmobile";
            Settings.Default.webapi = Api;
            // Runs schema then seed as one batch on a direct connection, so every Preparar starts
            // from the same rows.
            Executar(File.ReadAllText(Path.Combine(Raiz, "stubs/Database/schema.sql")) + File.ReadAllText(Path.Combine(Raiz, "stubs/Database/seed.sql")));
            // Stops the previous API so the new one can bind the same port and start again from
            // data.json, with no tokens and none of the data uploaded earlier.
            PararApi();
            _api = Process.Start(new ProcessStartInfo("dotnet",
                $"\"{Path.Combine(Raiz, "stubs/MobileApi/bin/Debug/net10.0/MobileApi.dll")}\" --urls http://127.0.0.1:59976 --data \"{Path.Combine(Raiz, "stubs/MobileApi/data.json")}\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Output is redirected and drained by an empty handler, so the child's writes never
            // fill the pipe and block it.
            _api.OutputDataReceived += (s, e) => { };
            _api.BeginOutputReadLine();
            // Polls /Empresas every 100 ms until the server answers; any reply, even 401 since no
            // token is sent, counts as ready. A refused connection surfaces as AggregateException
            // from Wait, and on the 101st failure the filter no longer matches and the exception
            // reaches the test.
            using (var cliente = new HttpClient())
                for (var i = 0; ; i++)
                    try
                    {
                        cliente.GetAsync(Api + "/Empresas").Wait();
                        break;
                    }
                    catch (AggregateException) when (i < 100)
                    {
                        System.Threading.Thread.Sleep(100);
                    }
            // Fails the preparation unless the program's own login service reports success.
            Assert.True(new Service.LoginService().Login().Result);
        }

        private static void PararApi()
        {
            if (_api == null || _api.HasExited) return;
            _api.Kill();
            _api.WaitForExit();
        }

        /// <summary>
        /// caminho is relative to /api and is sent with Settings.Default.token as bearer; an error
        /// status throws from GetStringAsync, wrapped in AggregateException by Result.
        /// </summary>
        public static JToken Get(string caminho)
        {
            using (var cliente = new HttpClient())
            {
                cliente.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", Settings.Default.token);
                return JToken.Parse(cliente.GetStringAsync(Api + caminho).Result);
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null when there are no rows, read straight
        /// from PostgreSQL so tests can check what the program wrote.
        /// </summary>
        public static object Consultar(string sql)
        {
            using (var conexao = new NpgsqlConnection(Banco))
            {
                conexao.Open();
                return new NpgsqlCommand(sql, conexao).ExecuteScalar();
            }
        }

        public static void Executar(string sql)
        {
            using (var conexao = new NpgsqlConnection(Banco))
            {
                conexao.Open();
                new NpgsqlCommand(sql, conexao).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Climbs from the test binaries folder to the first folder holding stubs; the script and
        /// API paths in Preparar are built from it.
        /// </summary>
        private static string AcharRaiz()
        {
            var pasta = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(pasta, "stubs"))) pasta = Path.GetDirectoryName(pasta.TrimEnd('/'));
            return pasta;
        }
    }
}
