/*
 * Two helpers replay the sync order. SincronizarEmpresas sends each company that has a CNPJ and
 * then its employees. SincronizarPontos copies the device before sending punches, because punches
 * from an unknown device are refused. Results are checked through Ambiente.Get on API routes and
 * through Ambiente.Consultar counts on database tables. Several tests cover refusals: a company
 * the API rejects, a company with no mobile device, an unknown device and a punch without
 * coordinates.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;
using SyraRel.Controller;
using SyraRel.DAO;
using SyraRel.DTO;
using SyraRel.Model;
using Xunit;

namespace SyraRel.Tests
{
    /// <summary>
    /// The two parts of "Sincronizar Agora", through the controllers and DAOs in the order frmMain
    /// calls them, against PostgreSQL and the web API stand-in.
    /// </summary>
    public class SincronismoTests
    {
        private static void SincronizarEmpresas()
        {
            var empregadorController = new EmpregadorController();
            var usuarioController = new UsuarioController();
            // Companies with an empty CNPJ are skipped. Employees are synced only when Sync
            // returns false, because CompanyTheApiRefusesReportsAnError shows that true signals an
            // error.
            foreach (var empresa in empregadorController.GetAll().Where(e => !string.IsNullOrEmpty(e.EmprCnpj)))
                if (!empregadorController.Sync(empresa).Result)
                    usuarioController.SyncColaboradorAsync(empresa.EmprCnpj).Wait();
        }

        private static void SincronizarPontos(string cnpj, int codiempr)
        {
            // The device goes first because SavePontoAsync refuses punches whose device it does
            // not know.
            new DispositivoController().SyncDispositivo(cnpj, codiempr).GetAwaiter().GetResult();
            new PontoController().SyncRegistroPontoToSuricatoAsync(cnpj, codiempr).GetAwaiter().GetResult();
        }

        [Fact]
        public void CompaniesAndEmployeesReachTheApiAndTheMirrorTable()
        {
            Ambiente.Preparar();

            SincronizarEmpresas();

            // The CNPJs are sorted so the order the API returns them in does not matter.
            Assert.Equal(new[] { "11222333000181", "44555666000172", "77888999000153" }, Ambiente.Get("/Empresas").Select(e => (string)e["Cnpj"]).OrderBy(c => c));
            Assert.Equal(3, Ambiente.Get("/colaboradores/1/" + Ambiente.Alfa).Count());
            // Four mirror rows with appsync = 1 across all companies; the Oracle test expects
            // three after syncing Alfa alone.
            Assert.Equal(4L, Ambiente.Consultar("select count(*) from suricato.tbpessoamobil where appsync = 1"));
        }

        [Fact]
        public void FailedMirrorUpdateReportsFalse()
        {
            Ambiente.Preparar();

            // A PessoaMobile with only CODIMATR and EMPREGADOR set must make the update return
            // false rather than throw.
            Assert.False(new UsuarioDAO().UpdatePessoaMobile(new PessoaMobile { CODIMATR = 101, EMPREGADOR = Ambiente.Alfa }));
        }

        [Fact]
        public void EmployeesFailingTheRulesAreSentUnauthorised()
        {
            Ambiente.Preparar();

            new UsuarioController().SyncColaboradorAsync(Ambiente.Alfa).Wait();

            // Keyed by matricula so each employee's authorisation flag can be checked on its own.
            var autorizado = Ambiente.Get("/colaboradores/1/" + Ambiente.Alfa).ToDictionary(u => (string)u["matricula"], u => (bool)u["autorizado"]);
            Assert.True(autorizado["101"]);
            Assert.False(autorizado["102"]); // e-mail without a domain
            Assert.False(autorizado["103"]); // situation 7
        }

        [Fact]
        public void CompanyTheApiRefusesReportsAnError()
        {
            Ambiente.Preparar();
            // A null company name makes the API refuse the company; Sync then returns true and
            // nothing is stored.
            Ambiente.Executar("update suricato.tbempre set nomeempr = null where codiempr = 1");

            var empresa = new EmpregadorController().GetAll().First(e => e.CodiEmpr == 1);

            Assert.True(new EmpregadorController().Sync(empresa).Result);
            Assert.Empty(Ambiente.Get("/Empresas"));
        }

        [Theory]
        [InlineData("pt-BR")]
        [InlineData("en-US")]
        public void DeviceIsCopiedAndPunchesAreWrittenOnce(string cultura)
        {
            Ambiente.Preparar();
            // Setting both the current and the default thread culture also covers continuations on
            // pool threads. Coordinates are then handled under pt-BR, which uses a comma as
            // decimal separator, and under en-US, which uses a dot.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = new CultureInfo(cultura);

            SincronizarPontos(Ambiente.Alfa, 1);

            var dispositivo = Ambiente.Get("/Dispositivo/PorCnpj/" + Ambiente.Alfa);
            Assert.Equal(501, (int)dispositivo["CodiCole"]);
            Assert.Equal("MOBILE-ALFA", (string)dispositivo["NumeEndeCole"]);
            // Two punches land in repafd001 tagged with the device address, and two in
            // tbpontomobil with a latitude below -23.
            Assert.Equal(2L, Ambiente.Consultar("select count(*) from telessvr.repafd001 where end_ip = 'MOBILE-ALFA'"));
            Assert.Equal(2L, Ambiente.Consultar("select count(*) from suricato.tbpontomobil where codicole = 501 and codiplan = 10 and latitude < -23"));

            // A second run must not duplicate punches; the count stays at 2.
            SincronizarPontos(Ambiente.Alfa, 1);

            Assert.Equal(2L, Ambiente.Consultar("select count(*) from suricato.tbpontomobil"));
        }

        [Fact]
        public void CompanyWithoutMobileDeviceInTheDatabaseIsRefused()
        {
            Ambiente.Preparar();

            // The third company has no mobile device in the database, so the sync throws and its
            // message must mention MOBILE.
            var erro = Assert.Throws<Exception>(() => new DispositivoController().SyncDispositivo("77888999000153", 3).GetAwaiter().GetResult());
            Assert.Contains("MOBILE", erro.Message);
        }

        [Fact]
        public void PunchOfAnUnknownDeviceStopsTheCompanysPunches()
        {
            Ambiente.Preparar();
            var ponto = new DtoMarcacaoDePonto
            {
                Id = Guid.NewGuid(), IdDispositivo = Guid.NewGuid().ToString(), Matricula = "101", NSR = "9",
                DataHora = DateTime.Now, Latitude = "-23.5", Longitude = "-46.6",
            };

            // A random IdDispositivo matches no device, so the batch returns false and nothing is
            // written.
            Assert.False(new PontoDAO().SavePontoAsync(new List<DtoMarcacaoDePonto> { ponto }, 1, Ambiente.Alfa).Result);
            Assert.Equal(0L, Ambiente.Consultar("select count(*) from suricato.tbpontomobil"));
        }

        [Fact]
        public void PunchMissingFromOneTableIsNotReportedAsSynced()
        {
            Ambiente.Preparar();
            new DispositivoController().SyncDispositivo(Ambiente.Alfa, 1).GetAwaiter().GetResult();
            // Uses the id of the device just synced, but leaves out latitude and longitude.
            var semCoordenadas = new DtoMarcacaoDePonto
            {
                Id = Guid.NewGuid(), IdDispositivo = "6f1c2a3e-0b7d-4c51-9a11-3b2f1e0a0001", Matricula = "101", NSR = "9",
                DataHora = DateTime.Now, InformCpf = "52998224725",
            };

            // Without coordinates the save reports false and tbpontomobil stays empty, so the
            // punch is not counted as synced.
            Assert.False(new PontoDAO().SavePontoAsync(new List<DtoMarcacaoDePonto> { semCoordenadas }, 1, Ambiente.Alfa).Result);
            Assert.Equal(0L, Ambiente.Consultar("select count(*) from suricato.tbpontomobil"));
        }

        [Fact]
        public void OracleBranchSyncsToTheSameRows()
        {
            // Type "1" sends the same sync through the Oracle branch, while the counts are read
            // with the same query helper.
            Ambiente.Preparar("1");

            new UsuarioController().SyncColaboradorAsync(Ambiente.Alfa).Wait();
            SincronizarPontos(Ambiente.Alfa, 1);

            Assert.Equal(3L, Ambiente.Consultar("select count(*) from suricato.tbpessoamobil where appsync = 1"));
            Assert.Equal(2L, Ambiente.Consultar("select count(*) from telessvr.repafd001 where inform = '52998224725'"));
            Assert.Equal(2L, Ambiente.Consultar("select count(*) from suricato.tbpontomobil where informpis = '12345678901' and informcpf = '52998224725'"));
            // Every punch row written by this branch is expected to carry localizacao 'TSI'.
            Assert.Equal(2L, Ambiente.Consultar("select count(*) from suricato.tbpontomobil where localizacao = 'TSI'"));
        }
    }
}
