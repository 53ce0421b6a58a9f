/*
 * Copies the collaborator, plan, address number and company code from the Suricato device record
 * for a CNPJ onto the mobile device record for that CNPJ. It saves the mobile record through
 * DispositivoService and returns the Suricato record. The codiempr argument is not read.
 */
using System;
using System.Threading.Tasks;
using SyraRel.DAO;
using SyraRel.Model;
using SyraRel.Service;

namespace SyraRel.Controller
{
    class DispositivoController
    {
        internal async Task<DispositivoSuricato> SyncDispositivo(string cnpj, int codiempr)
        {
            DispositivoService dispositivoService = new DispositivoService();
            DispositivoDAO dispositivoDAO = new DispositivoDAO();
            DispositivoMobile dispositivoMobile = await dispositivoService.DispositivoMobilePorCnpj(cnpj);
            DispositivoSuricato dispositivoSuricato = await dispositivoDAO.DispositivoSuricatoPorCnpjAsync(cnpj);

            // Both lookups finish before either check runs. The Suricato record is tested first,
            // so when both are missing the error names the Suricato side.
            if (dispositivoSuricato == null) throw new Exception(string.Format("É NECESSÁRIO FENLATRA ATIVO DO TIPO MOBILE CADASTRADO NO SURICATO PARA SINCONIZAÇÃO DO CNPJ {0}!", cnpj).ToUpper());

            if (dispositivoMobile == null) throw new Exception(string.Format("FENLATRA NÃO ENCONTRADO NO ADM MOBILE PARA O CNPJ {0}".ToUpper(), cnpj));

            dispositivoMobile.CodiCole = dispositivoSuricato.CodiCole;
            dispositivoMobile.CodiPlan = dispositivoSuricato.CodiPlan;
            dispositivoMobile.NumeEndeCole = dispositivoSuricato.NumeEndeCole;
            dispositivoMobile.IdEmprSuricato = dispositivoSuricato.CodiEmpr;

            await dispositivoService.DispositivoMobileAtualiza(dispositivoMobile);
            return dispositivoSuricato;
        }
    }
}
