/*
 * Contract returning DtoMarcacaoDePonto entries for a matricula, and a success flag for one id
 * given as a Guid.
 */
using SyraRel.DTO;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace SyraRel.Interfaces
{
    interface IPontoService {
        Task<List<DtoMarcacaoDePonto>> SyncPontoAsync(string matricula);
        Task<bool> SyncPontoRealizadoAsync(Guid idPonto);
    }
}
