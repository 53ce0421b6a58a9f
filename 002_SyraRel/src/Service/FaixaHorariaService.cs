/*
 * Posts a time band record as JSON to the web API and reads the reply body as a boolean. A
 * non-success status or any exception yields false, so callers cannot tell a refusal from a
 * failure.
 */
using Newtonsoft.Json;
using SyraRel.DAO;
using SyraRel.Interfaces;
using SyraRel.Model;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace SyraRel.Service
{
    internal class FaixaHorariaService : IFaixaHorariaService
    {
        HttpClient cliente = new HttpClient();
        string api = Properties.Settings.Default.webapi;

        public async Task<bool> SyncFaixaHorariaAsync(FaixaHoraria faixaHoraria)
        {
            try
            {
                // The record is posted to the same path used for abono requests.
                string _url = api + "/MobileSolicitacaoDeAbonoes";

                string data = JsonConvert.SerializeObject(faixaHoraria);
                StringContent content = new StringContent(data, Encoding.UTF8, "application/json");

                HttpResponseMessage response = await cliente.PostAsync(_url, content);

                if (response.IsSuccessStatusCode)
                {
                    string resultString = await response.Content.ReadAsStringAsync();
                    // The body must be a JSON boolean such as true; any other body throws and
                    // lands in the catch, which returns false.
                    bool result = JsonConvert.DeserializeObject<bool>(resultString);
                    return result;
                }
                return false;
            }
            catch (Exception ex)
            {
                // The error is only printed to the console before false is returned.
                Console.WriteLine(ex);
                return false;
            }
        }
    }
}
