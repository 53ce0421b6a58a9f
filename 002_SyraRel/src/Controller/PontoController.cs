/*
 * Fetches the time-clock records for a CNPJ through PontoService and saves them with PontoDAO
 * under the given company code when any come back. The result stays false when nothing was
 * fetched, and failures are logged and then rethrown.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using SyraRel.DAO;
using SyraRel.Service;
using SyraRel.Utils;

namespace SyraRel.Controller
{
    class PontoController
    {
        private readonly ILogger _logger = AppLogging.CreateLogger<PontoController>();

        internal async Task<bool> SyncRegistroPontoToSuricatoAsync(string cnpj, int CODIEMPR)
        {

            bool result = false;

            try
            {
                PontoService pontoService = new PontoService();
                PontoDAO pontoDAO = new PontoDAO();
                var pontos = await pontoService.SyncPontoAsync(cnpj);
                if (pontos.Count > 0)
                {
                    result = await pontoDAO.SavePontoAsync(pontos, CODIEMPR, cnpj);
                }

                _logger.LogDebug("Sincronizados: {Cnpj} - {Quantidade}", cnpj, pontos.Count);
                return result;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Nao Sincronizado: {Mensagem}", ex.Message);
                // The new exception's message is the original's full ToString text, stack trace
                // included, but its type is always plain Exception.
                throw new Exception(ex.ToString());
            }
        }
    }
}
