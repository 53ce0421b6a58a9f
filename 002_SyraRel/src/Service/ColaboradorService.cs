/*
 * Fetches the collaborators for a code and a tax number from the web API as a DataTable, sending
 * the saved token as a bearer header and returning null on any failure.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using SyraRel.Interfaces;
using SyraRel.Model;
using System.Net.Http;
using System.Net.Http.Headers;
using SyraRel.Utils;
using System.Data;

namespace SyraRel.Service
{
    class ColaboradorService : IColaboradorService
    {
        private string api = Properties.Settings.Default.webapi;

        public async Task<DataTable> ObterTodosPorCnpj(string codigo, string cnpj)
        {
            try
            {
                using (HttpClient cliente = new HttpClient())
                {
                    string url = Util.BuscarUrlWebApi();
                    // The two arguments fill {0} and {1} in order, so codigo comes first in the
                    // path and cnpj second.
                    url += "/colaboradores/{0}/{1}";

                    Uri uri = new Uri(string.Format(url, codigo, cnpj));

                    AuthenticationHeaderValue authHeader = new AuthenticationHeaderValue("bearer", Properties.Settings.Default.token);
                    cliente.DefaultRequestHeaders.Authorization = authHeader;
                    var response = await cliente.GetStringAsync(uri);
                    DataTable lista = JsonConvert.DeserializeObject<DataTable>(response);
                    return lista;
                }
            }
            catch (Exception)
            {
                // Network, HTTP-status, URI and JSON errors all end here, so callers get null
                // instead of an exception.
                return null;
            }
        }
    }
}
