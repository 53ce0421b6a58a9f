/*
 * Contract for Empregador data: a synchronous lookup by CNPJ, an async list, a sync call returning
 * ApiResponse, and a DataTable of all.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using SyraRel.Model;
using System.Data;

namespace SyraRel.Interfaces {
    interface IEmpregadorService {
        Empregador Get(string cnpj);
        Task<List<Empregador>> GetAll();

        Task<ApiResponse> SyncEmpregadorAsync(Empregador empregador);
        Task<DataTable> ObterTodas();
    }
}
