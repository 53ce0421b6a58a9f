/*
 * Contract to fetch a DispositivoMobile by CNPJ or by string id, and to update one, all
 * asynchronously.
 */
using System.Threading.Tasks;
using SyraRel.Model;

namespace SyraRel.Interfaces
{
    interface IDispositivoService
    {
        Task<DispositivoMobile> DispositivoMobilePorCnpj(string cnpj);
        Task DispositivoMobileAtualiza(DispositivoMobile dispositivo);
        Task<DispositivoMobile> DispositivoMobilePorId(string id);
    }
}
