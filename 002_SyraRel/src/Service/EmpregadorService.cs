/*
 * Reads and writes company records through the web API's Empresas endpoint, sending a bearer token
 * that is read from settings at call time. GetAll fetches the list as Empregador objects and Get
 * filters that list by CNPJ. SyncEmpregadorAsync maps one Empregador into a DtoEmpresa and posts
 * it, turning every failure into an ApiResponse instead of throwing. ObterTodas fetches the same
 * list as a DataTable. GetAll and SyncEmpregadorAsync share one HttpClient and overwrite its
 * default Authorization header before each call, while ObterTodas uses a client of its own.
 */
using Newtonsoft.Json;
using Microsoft.Extensions.Logging;
using SyraRel.DTO;
using SyraRel.Interfaces;
using SyraRel.Model;
using SyraRel.Properties;
using SyraRel.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace SyraRel.Service
{
    internal class EmpregadorService : IEmpregadorService
    {
        private readonly ILogger _logger = AppLogging.CreateLogger<EmpregadorService>();
        /// <summary>
        /// Shared by GetAll and SyncEmpregadorAsync for the life of the service; its default
        /// headers persist between calls.
        /// </summary>
        HttpClient cliente = new HttpClient();
        /// <summary>
        /// Read once, when the service is built, so later changes to this setting are not seen
        /// here, unlike the token.
        /// </summary>
        string api = Settings.Default.webapi;

        public Empregador Get(string cnpj)
        {
            // Blocks on GetAll, so an HTTP or JSON failure surfaces as an AggregateException. Find
            // returns null when no company has exactly this CNPJ string, and on duplicates the
            // first match wins.
            return GetAll().Result.Find(empregador => empregador.EmprCnpj == cnpj);
        }

        public async Task<List<Empregador>> GetAll()
        {
            try
            {
                var url = $"{api}/Empresas";
                // The token is re-read on every call, so a refreshed setting takes effect on the
                // next request.
                var authHeader = new AuthenticationHeaderValue("bearer", Settings.Default.token);
                cliente.DefaultRequestHeaders.Authorization = authHeader;
                var response = await cliente.GetStringAsync(url);
                // An empty JSON array gives an empty list. A body of null gives a null list, on
                // which Get's Find call would throw.
                var empresas =
                    JsonConvert.DeserializeObject<List<Empregador>>(response);
                return empresas;
            }
            catch (Exception ex)
            {
                // Written to the console only, then rethrown with its original stack trace.
                Console.WriteLine(ex);
                throw;
            }
        }

        /// <summary>
        /// Never throws. HTTP and response-reading failures go to the inner catch, and mapping
        /// failures, such as a null empregador, go to the outer one; both return an ApiResponse
        /// with error set.
        /// </summary>
        public async Task<ApiResponse> SyncEmpregadorAsync(Empregador empregador)
        {
            try
            {
                DtoEmpresa dtoEmpresa = new DtoEmpresa();
                dtoEmpresa.Nome = empregador.NomeEmpr;
                dtoEmpresa.Cnpj = empregador.EmprCnpj;
                dtoEmpresa.Telefone = empregador.NumeTele;
                dtoEmpresa.Url = empregador.HomePage;
                dtoEmpresa.Codiempr = empregador.CodiEmpr.ToString();
                // The Id and registration time are generated on each call, so posting the same
                // company twice sends two different ids.
                dtoEmpresa.DataCadastro = DateTime.Now;
                dtoEmpresa.Id = Guid.NewGuid();
                dtoEmpresa.CPFResponsavel = "0";

                var url = $"{api}/Empresas";

                var data = JsonConvert.SerializeObject(dtoEmpresa);

                var content = new StringContent(data, Encoding.UTF8, "application/json");

                var authHeader = new AuthenticationHeaderValue("bearer", Settings.Default.token);
                cliente.DefaultRequestHeaders.Authorization = authHeader;

                try
                {
                    HttpResponseMessage response = await cliente.PostAsync(url, content);
                    // A non-2xx status throws here, and the inner catch reports it with the
                    // exception message.
                    response.EnsureSuccessStatusCode();

                    string responseBody = await response.Content.ReadAsStringAsync();
                    var result = JsonConvert.DeserializeObject<ApiResponse>(responseBody);

                    // If the body is the JSON literal null, result is null and this line throws;
                    // the inner catch turns that into an error response too.
                    if (result.error)
                    {
                        _logger.LogError("ERRO AO ENVIAR EMPRESA: {Mensagem}", result.message);
                    }
                    else if (!string.IsNullOrEmpty(result.message))
                    {
                        _logger.LogDebug("MENSAGEM CADASTRO DE EMPRESA: {Mensagem}", result.message);
                    }

                    return result;
                }
                catch (Exception exHttp)
                {
                    // Logs the serialized payload alongside the exception, then returns an error
                    // response carrying only the exception message.
                    _logger.LogError(exHttp, "ERRO HTTP Data:{Data}", data);

                    Debug.WriteLine($"Erro HTTP ao sincronizar empresa");
                    return new ApiResponse { error = true, message = exHttp.Message };
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return new ApiResponse { error = true, message = $"Erro ao sincronizar empresa {ex?.ToString()}" };
            }
        }

        /// <summary>
        /// Returns null instead of throwing on any failure, so callers must check for null;
        /// Json.NET's DataTable conversion builds the rows and columns from the returned array.
        /// </summary>
        public async Task<DataTable> ObterTodas()
        {
            try
            {
                // This local client shadows the shared field and is disposed after the call, so
                // the header set here never reaches the other methods.
                using (HttpClient cliente = new HttpClient())
                {
                    // The base URL comes from Util.BuscarUrlWebApi, not from the api field the
                    // other methods use.
                    var url = Util.BuscarUrlWebApi();
                    url += "/Empresas";

                    var uri = new Uri(url);

                    var authHeader = new AuthenticationHeaderValue("bearer", Settings.Default.token);

                    cliente.DefaultRequestHeaders.Authorization = authHeader;

                    var response = await cliente.GetStringAsync(uri);
                    var lista = JsonConvert.DeserializeObject<DataTable>(response);

                    return lista;
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao obter todas as empresas");
                return null;
            }
        }
    }
}
