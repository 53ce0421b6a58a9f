/*
 * Exercises database reads and the web API login, each test first calling Ambiente.Preparar,
 * sometimes with a database type. The checks cover the server date lookup and its failure on a bad
 * password, connection reuse across many lookups, login reachability, and the company and employee
 * queries behind the origin tab. Tests change Settings.Default values, which are shared by the
 * whole process, so each test prepares again before relying on them.
 */
using System;
using System.Data;
using System.Linq;
using org.valravia.suricato.servicoSuricato.FabricaCon;
using SyraRel.Controller;
using SyraRel.DAO;
using SyraRel.Properties;
using SyraRel.Service;
using Xunit;

namespace SyraRel.Tests
{
    public class BancoEApiTests
    {
        /// <summary>
        /// Runs once for each database type value, "0" and "1", which is passed to
        /// Ambiente.Preparar.
        /// </summary>
        [Theory]
        [InlineData("0")]
        [InlineData("1")]
        public void ServerDateIsReadThroughTheConfiguredProvider(string tipoBanco)
        {
            Ambiente.Preparar(tipoBanco);

            Assert.Equal(DateTime.Today, RepositorioUtil.ObterDataServidor());

            // A wrong password must make the date lookup throw; xUnit's Assert.Throws<Exception>
            // requires exactly Exception, not a subtype.
            Settings.Default.Pass = "errada";
            Assert.Throws<Exception>(() => RepositorioUtil.ObterDataServidor());
        }

        [Fact]
        public void RepeatedLookupsGiveTheirConnectionsBack()
        {
            Ambiente.Preparar("1");

            // Repeating each lookup 101 times means that connections which are not given back
            // accumulate across iterations instead of being released.
            for (var i = 0; i < 101; i++)
            {
                Assert.Equal(DateTime.Today, RepositorioUtil.ObterDataServidor());
                RepositorioUtil.ObterHoraServidor();
                Assert.NotNull(new DispositivoDAO().DispositivoSuricatoPorCnpjAsync(Ambiente.Alfa).Result);
            }
        }

        [Fact]
        public void LoginSucceedsOnlyWhereTheApiAnswers()
        {
            Ambiente.Preparar();
            Assert.True(new LoginService().Login().Result);

            // Nothing normally listens on loopback port 9, so Login must report false instead of
            // throwing.
            Settings.Default.webapi = "http://127.0.0.1:9/api";
            Assert.False(new LoginService().Login().Result);
        }

        [Fact]
        public void OriginTabReadsCompaniesAndEmployeesFromTheDatabase()
        {
            Ambiente.Preparar();

            Assert.Equal(4, new EmpregadorController().dsGetAll().Rows.Count);
            Assert.Equal("Alfa Industria Ltda", new EmpregadorController().dsGetPorCnpj(Ambiente.Alfa).Rows[0]["NomeEmpr"]);
            var colaboradores = new UsuarioController().dsListaColaboradorSuricato(Ambiente.Alfa);
            // Matriculas are sorted before comparing, so the order of rows from the database does
            // not matter.
            Assert.Equal(new[] { 101, 102 }, colaboradores.Rows.Cast<DataRow>().Select(r => (int)r["CodiMatr"]).OrderBy(m => m));
        }
    }
}
