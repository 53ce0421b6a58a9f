/*
 * Works with the web API's time-clock marking endpoints. It fetches the markings for a tax number
 * within a date window, fetches one marking by id, and flags a marking as synchronised. All three
 * share one HttpClient, and each call sets its Authorization header from the saved token. The two
 * fetches print errors and pass them on, while the status update returns false.
 */
using Newtonsoft.Json;
using SyraRel.DTO;
using SyraRel.Interfaces;
using SyraRel.Model;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;

namespace SyraRel.Service
{
    internal class PontoService : IPontoService
    {
        HttpClient cliente = new HttpClient();
        string api = Properties.Settings.Default.webapi;

        public async System.Threading.Tasks.Task<List<DtoMarcacaoDePonto>> SyncPontoAsync(string cnpj)
        {
            try
            {
                // An empty string returns null without making a request; a null value is not equal
                // to "" and goes on to build the URL.
                if (cnpj != "")
                {
                    // The window runs from ten days before now to one day after, each end
                    // converted to UTC and formatted as yyyy-MM-dd. For example, at 14:00 on day
                    // 15 at UTC−3 the path carries day 5 and day 16. Close to midnight, the UTC
                    // conversion can move both days forward by one. Encoding leaves a yyyy-MM-dd
                    // string unchanged.
                    string url = api + $"/MobileMarcacaoPontoes/{cnpj}" + $"/{HttpUtility.UrlEncode(DateTime.Now.AddDays(-10).ToUniversalTime().ToString("yyyy-MM-dd"))}" + $"/{DateTime.Now.AddDays(1).ToUniversalTime().ToString("yyyy-MM-dd")}" + $"/0";
                    Uri uri = new Uri(url);

                    AuthenticationHeaderValue authHeader = new AuthenticationHeaderValue("bearer", Properties.Settings.Default.token);
                    cliente.DefaultRequestHeaders.Authorization = authHeader;

                    var response = await cliente.GetStringAsync(uri);
                    List<DtoMarcacaoDePonto> marcacaoDePonto = JsonConvert.DeserializeObject<List<DtoMarcacaoDePonto>>(response);

                    return marcacaoDePonto;
                }
                else
                {
                    return null;
                }



            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                // The error is printed to the console and then passed on to the caller.
                throw ex;
            }
        }

        public async System.Threading.Tasks.Task<bool> SyncPontoRealizadoAsync(Guid idPonto)
        {
            try
            {
                string url = api + "/MobileMarcacaoPontoes/{0}";
                Uri uri = new Uri(string.Format(url, idPonto));

                AuthenticationHeaderValue authHeader = new AuthenticationHeaderValue("bearer", Properties.Settings.Default.token);
                cliente.DefaultRequestHeaders.Authorization = authHeader;

                var response = await cliente.GetStringAsync(uri);
                Ponto marcacaoDePonto = JsonConvert.DeserializeObject<Ponto>(response);

                // Returns true whenever the GET succeeds and the body parses; a non-success status
                // throws from GetStringAsync and is passed on.
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw ex;
            }
        }

        public async System.Threading.Tasks.Task<bool> AtualizaStatusSync(Guid id)
        {
            try
            {
                string url = api + "/MobileMarcacaoPontoes/AtualizaStatusSync/{0}";
                Uri uri = new Uri(string.Format(url, id));

                AuthenticationHeaderValue authHeader = new AuthenticationHeaderValue("bearer", Properties.Settings.Default.token);
                cliente.DefaultRequestHeaders.Authorization = authHeader;

                // GetAsync does not throw on a non-success status, so the status code decides the
                // result, and only network or URI errors reach the catch.
                HttpResponseMessage response = await cliente.GetAsync(uri);

                if (response.IsSuccessStatusCode)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return false;
            }
        }
    }
}
