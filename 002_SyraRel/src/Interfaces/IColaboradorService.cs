/*
 * Contract returning, as a DataTable, the records that match a code and a CNPJ.
 */
using System.Threading.Tasks;
using System.Data;

namespace SyraRel.Interfaces {
    public interface IColaboradorService {
        Task<DataTable> ObterTodosPorCnpj(string codigo, string cnpj);
    }
}
