/*
 * Reads and updates mobile device records through the web API, and picks from two in-memory lists
 * the first DispositivoSuricato that has no matching DispositivoMobile. All HTTP calls on an
 * instance share one HttpClient, and each one resets its default Authorization header from the
 * saved token just before sending, so the token in settings must already be current. The three
 * HTTP methods fail differently: lookup by tax number logs and rethrows, lookup by id logs and
 * returns a blank object, and the update throws with the response body on a non-success status.
 */
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using SyraRel.Interfaces;
using SyraRel.Model;
using SyraRel.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace SyraRel.Service
{
    class DispositivoService : IDispositivoService
    {
        private readonly ILogger _logger = AppLogging.CreateLogger<DispositivoService>();

        /// <summary>
        /// One client is reused by every call on this instance, so the Authorization header set by
        /// one method is still in place for the next.
        /// </summary>
        private HttpClient cliente = new HttpClient();
        string api = Properties.Settings.Default.webapi;

        public DispositivoSuricato DispositivoSuricatoFiltrado(List<DispositivoSuricato> dispsSuricato, List<DispositivoMobile> dispsMobile)
        {
            DispositivoSuricato dispositivoSuricato = new DispositivoSuricato();

            // Returns null when either list is empty, even if the other is not.
            if (dispsMobile.Count > 0 && dispsSuricato.Count > 0)
            {
                // A match needs both CodiCole and CodiPlan to be equal; for example, Suricato
                // entries (1,A) and (2,A) checked against mobile entry (1,A) yield (2,A). If every
                // entry has a match, FirstOrDefault gives null.
                dispositivoSuricato = dispsSuricato.Where(s => dispsMobile.Any(m => m.CodiCole == s.CodiCole && m.CodiPlan == s.CodiPlan) == false).FirstOrDefault();
                return dispositivoSuricato;
            }
            return null;
        }
        public async Task<DispositivoMobile> DispositivoMobilePorCnpj(string cnpj)
        {
            // The tax number is appended to the path unchanged.
            var url = api + "/Dispositivo/PorCnpj/" + cnpj;
            _logger.LogDebug("DispositivoMobilePorCnpj: CNPJ: {Cnpj} - URL: {Url}", cnpj, url);
            try
            {
                AuthenticationHeaderValue authHeader = new AuthenticationHeaderValue("bearer", Properties.Settings.Default.token);
                cliente.DefaultRequestHeaders.Authorization = authHeader;

                // A non-success status makes GetStringAsync throw, and the catch below logs it and
                // rethrows it with its original stack trace.
                var response = await cliente.GetStringAsync(url);
                DispositivoMobile dispositivoMobile = JsonConvert.DeserializeObject<DispositivoMobile>(response);

                _logger.LogDebug("Url: {Url} DispositivoMobilePorCnpj Found: {@Dispositivo}", url, dispositivoMobile);
                return dispositivoMobile;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro: Url: {Url} DispositivoMobilePorCnpj", url);
                throw;
            }
        }
        public async Task<DispositivoMobile> DispositivoMobilePorId(string id)
        {
            // This object is created up front so the catch can return it, which means any failure
            // yields a blank object rather than null.
            var dispositivo = new DispositivoMobile();
            string url = api + "/Dispositivo/" + id;

            try
            {
                AuthenticationHeaderValue authHeader = new AuthenticationHeaderValue("bearer", Properties.Settings.Default.token);
                cliente.DefaultRequestHeaders.Authorization = authHeader;

                var response = await cliente.GetStringAsync(url);
                // A body that deserialises to null (for example the literal "null") keeps the empty
                // instance.
                dispositivo = JsonConvert.DeserializeObject<DispositivoMobile>(response) ?? dispositivo;

                // Only the Id is logged here, not the whole object as in the lookup by tax number.
                _logger.LogDebug("DispositivoMobilePorId: Url: {Url} - Id: {Id}", url, dispositivo.Id);
                return dispositivo;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "ErroDispositivoMobilePorId: Url: {Url}", url);
                return dispositivo;
            }
        }

        /// <summary>
        /// A non-success status raises an exception whose message is the response body, as sent;
        /// exceptions from the network or serialisation propagate unchanged.
        /// </summary>
        public async Task DispositivoMobileAtualiza(DispositivoMobile dtoDispositivo)
        {
            _logger.LogDebug("ATUALIZANDO Fenlatra: {Payload}", JsonConvert.SerializeObject(dtoDispositivo));
            string url = api + "/Dispositivo/AtualizaDispositivo";

            // The object is serialised a second time to build the request body, which is sent as
            // UTF-8 JSON.
            string data = JsonConvert.SerializeObject(dtoDispositivo);
            StringContent content = new StringContent(data, Encoding.UTF8, "application/json");

            AuthenticationHeaderValue authHeader = new AuthenticationHeaderValue("bearer", Properties.Settings.Default.token);
            cliente.DefaultRequestHeaders.Authorization = authHeader;

            HttpResponseMessage response = await cliente.PostAsync(url, content);
            if (!response.IsSuccessStatusCode)
            {
                throw new Exception(response.Content.ReadAsStringAsync().Result);
            }
        }

    }
}
