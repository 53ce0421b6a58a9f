/*
 * Contract to sync one FaixaHoraria, reporting success as a bool.
 */
using System.Threading.Tasks;
using SyraRel.Model;

namespace SyraRel.Interfaces
{
    interface IFaixaHorariaService
    {
        Task<bool> SyncFaixaHorariaAsync(FaixaHoraria faixaHoraria);
    }
}
