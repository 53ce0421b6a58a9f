/*
 * Thin controller over EmpregadorService and EmpregadorDAO. Sync pushes one employer through the
 * service and logs the outcome. The other methods each create a fresh DAO and hand back its
 * employer list or DataTable unchanged.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using SyraRel.DAO;
using SyraRel.Model;
using SyraRel.Service;
using SyraRel.Utils;

namespace SyraRel.Controller
{
    class EmpregadorController
    {
        private readonly ILogger _logger = AppLogging.CreateLogger<EmpregadorController>();

        public async Task<bool> Sync(Empregador empregador)
        {
            EmpregadorService empregadorService = new EmpregadorService();
            ApiResponse ret = await empregadorService.SyncEmpregadorAsync(empregador);

            // A non-empty message is logged instead of the success line, whatever the error field
            // holds.
            if (!string.IsNullOrEmpty(ret.message))
            {
                _logger.LogDebug(ret.message);
            }
            else
            {
                _logger.LogDebug("Empresa {Cnpj} cadastrada com sucesso!", empregador.EmprCnpj);
            }
            // Returns the response's error field as it is, so a true result carries that field's
            // meaning rather than success.
            return ret.error;
        }

        internal List<Empregador> GetAll()
        {
            EmpregadorDAO empregadorDAO = new EmpregadorDAO();
            List<Empregador> empresas = empregadorDAO.GetAllEmpregadorF();
            return empresas;
        }

        internal DataTable dsGetAll()
        {
            EmpregadorDAO empregadorDAO = new EmpregadorDAO();
            return empregadorDAO.ListarEmpresas();

        }
        internal DataTable dsGetPorCnpj(string cnpj)
        {
            EmpregadorDAO empregadorDAO = new EmpregadorDAO();
            return empregadorDAO.ListarEmpresaPorCnpj(cnpj);

        }
        internal DataTable dsGetPorCodigo(int codigo)
        {
            EmpregadorDAO empregadorDAO = new EmpregadorDAO();
            return empregadorDAO.ListarEmpresaPorCodigo(codigo);
        }
    }
}
