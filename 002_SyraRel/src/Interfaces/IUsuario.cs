/*
 * Contract to list working users for a CNPJ and to look users up by IdColab.
 */
using SyraRel.Model;
using System.Collections.Generic;

namespace SyraRel.Interfaces
{
    interface IUsuario
    {
        List<Usuario> GetAllWorking(string cnpj);
        List<Usuario> Get(int IdColab);
    }
}
