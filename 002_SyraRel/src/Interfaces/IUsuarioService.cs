/*
 * Contract to send a user to the API with an authorization flag, or to delete one, both reporting
 * success as a bool.
 */
using System.Threading.Tasks;
using SyraRel.Model;

namespace SyraRel.Interfaces {
    interface IUsuarioService {
        Task<bool> SyncUsuariosAsyncAdd(Usuario usuario, string cnpj, bool _autorizado);
        Task<bool> SyncUsuariosAsyncDelete(Usuario usuario);
    }
}
