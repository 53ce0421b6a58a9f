/*
 * Obtains an API access token in two different ways and keeps it in Settings.Default.token, where
 * the other services read it for their bearer headers, so one of these calls must succeed before
 * them. Login2 uses the password grant against a token endpoint derived from the API URL, and it
 * saves the settings to disk. Login goes through ObterToken, which posts the API account to the
 * application's login endpoint and changes the token only in memory.
 */
using Newtonsoft.Json;
using SyraRel.Model;
using SyraRel.Utils;
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using IdentityModel.Client;
using SyraRel.Properties;

namespace SyraRel.Service
{
    class LoginService
    {
        HttpClient cliente = new HttpClient();
        string api = Properties.Settings.Default.webapi;

        internal async Task<bool> Login2() //método para autenticação e obtenção do token 
        {
            try
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    //buscando o caminho do servidor de token 
                    var UrlIdentityServer = new Uri(api);

                    //alterando a Uri de api para o endereço do servidor de token
                    var pathIdentityServerTELDEVIA = UrlIdentityServer.OriginalString.Replace("/api", "/identityServer/connect/token");

                    // The address comes from the settings URL with each "/api" replaced, so a base
                    // ending in "/api" becomes one ending in "/identityServer/connect/token". The
                    // request carries the API account from settings.
                    var request = new PasswordTokenRequest
                    {
                        // caminho do servidor do token
                        Address = pathIdentityServerTELDEVIA,

                        // Login do administrador
                        UserName = Settings.Default.UsuarioApi,

                        //Senha do administrador
                        Password = Settings.Default.SenhaApi,
                        //id da api - client {identity server)
                        ClientId = "client",
                        ClientSecret = "<client-secret>",
                        Scope = "api1"
                    };

                    var tokenResponse = await httpClient.RequestPasswordTokenAsync(request);
                    // An error response returns false and leaves the stored token unchanged.
                    if (tokenResponse.IsError)
                        return false;

                    Settings.Default.token = tokenResponse.AccessToken;
                    // Save persists the user-scoped token so it survives a restart; ObterToken
                    // sets the same setting without saving.
                    Settings.Default.Save();
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a malformed API URL, is printed to the console and
                // reported as false.
                Console.WriteLine(ex);
                return false;
            }
        }

        internal async Task<bool> Login() //método para autenticação e obtenção do token 
        {
            string token = await ObterToken();
            // This succeeds for any non-empty token; a failed request or a non-success status
            // leaves ObterToken returning the empty string.
            return !token.Equals("");
        }


        internal async Task<string> ObterToken() //método para autenticação e obtenção do token 
        {
            string _token = "";
            UserInfo userInfo = new UserInfo();
            userInfo.Email = Settings.Default.UsuarioApi;
            // The API password from settings goes through Util.criptografaSenha before it is sent.
            userInfo.Password = Util.criptografaSenha(Settings.Default.SenhaApi);

            string url = api + "/ApplicationUsers/Login";

            using (HttpClient client = new HttpClient())
            {
                Uri uri = new Uri(url);
                string data = JsonConvert.SerializeObject(userInfo);
                StringContent content = new StringContent(data, Encoding.UTF8, "application/json");

                try
                {
                    HttpResponseMessage response = await client.PostAsync(uri, content);
                    // Only a success status replaces the token, and the setting is changed in
                    // memory only.
                    if (response.IsSuccessStatusCode)
                    {
                        string ResultadoJsonString = await response.Content.ReadAsStringAsync(); //salvando o retorno da API

                        UserToken result = JsonConvert.DeserializeObject<UserToken>(ResultadoJsonString);
                        Properties.Settings.Default.token = result.Token;
                        _token = result.Token;
                    }
                }
                catch (Exception ex)
                {
                    // Errors go to the debug output only, and the empty token is then returned.
                    Debug.WriteLine(string.Format("\n\n\nErro: {0}", ex));
                }

                return _token;
            }


        }
    }
}
