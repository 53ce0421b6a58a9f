/*
 * Contract to save a list of DtoMarcacaoDePonto entries for a CODIEMPR and CNPJ, reporting
 * success.
 */
using SyraRel.DTO;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyraRel.Interfaces
{
    interface IPonto
    {
        Task<bool> SavePontoAsync(List<DtoMarcacaoDePonto> listPontos, int CODIEMPR, string cnpj);
    }
}
