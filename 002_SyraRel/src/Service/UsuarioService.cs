/*
 * Registers people on the web API's MobileUsuarios endpoint and posts Usuario data to a second
 * endpoint, all through one shared HttpClient. That client's Authorization header is reset to the
 * current settings token before every request. SyncUsuariosAsyncAdd and SyncColaboradorAsyncAdd
 * both map a Usuario plus CNPJ into a DtoUsuario, whose password is the configured default
 * password passed through criptografaSenha. The two differ in what they send and in how they fail.
 * Each sync method reads a success response as a JSON boolean and returns it, and returns false on
 * a non-success status.
 */
using Newtonsoft.Json;
using Microsoft.Extensions.Logging;
using SyraRel.DTO;
using SyraRel.Interfaces;
using SyraRel.Model;
using SyraRel.Properties;
using SyraRel.Utils;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace SyraRel.Service
{
    internal class UsuarioService : IUsuarioService
    {
        private readonly ILogger _logger = AppLogging.CreateLogger<UsuarioService>();
        /// <summary>
        /// Shared by every sync method; each one overwrites the default Authorization header before
        /// posting.
        /// </summary>
        HttpClient cliente = new HttpClient();
        string api = Settings.Default.webapi;
        /// <summary>
        /// Returns false instead of throwing on every failure, including a null MailCome, a
        /// non-success status or a body that is not a JSON boolean. _autorizado is copied as given,
        /// and the photo and both marking flags are always set to true.
        /// </summary>
        public async Task<bool> SyncUsuariosAsyncAdd(Model.Usuario usuario, string cnpj, Boolean _autorizado)
        {
            try
            {
                DtoUsuario dtoUsuario = new DtoUsuario();
                dtoUsuario.autorizado = _autorizado;
                dtoUsuario.cnpj = cnpj;
                dtoUsuario.cpf = usuario.NumeCpf;
                dtoUsuario.pis = usuario.NumePis;
                // Trimmed and lower-cased before sending; a null MailCome throws here, and the
                // method then returns false.
                dtoUsuario.email = usuario.MailCome.Trim().ToLower();
                dtoUsuario.matricula = usuario.CodiMatr.ToString();
                dtoUsuario.nome = usuario.NomePess;
                dtoUsuario.dataAdmi = usuario.dataAdmi;
                // Every account created here gets the same configured default password, encrypted
                // with the configured key.
                dtoUsuario.senha = criptografaSenha(Settings.Default.SenhaPadraoUsuario);
                dtoUsuario.FotoNoPonto = true;
                dtoUsuario.MarcaPontoWeb = true;
                dtoUsuario.MarcaPontoMobile = true;

                var url = $"{api}/MobileUsuarios";

                var data = JsonConvert.SerializeObject(dtoUsuario);

                var content = new StringContent(data, Encoding.UTF8, "application/json");

                var authHeader = new AuthenticationHeaderValue("bearer", Settings.Default.token);
                cliente.DefaultRequestHeaders.Authorization = authHeader;

                HttpResponseMessage response = await cliente.PostAsync(url, content);

                if (response.IsSuccessStatusCode)
                {

                    var resultString = await response.Content.ReadAsStringAsync();
                    // The body must be a JSON true or false; anything else throws, and the catch
                    // returns false.
                    var result = JsonConvert.DeserializeObject<bool>(resultString);

                    if (result)
                    {

                        Console.WriteLine($"Sincronizado com API {dtoUsuario.matricula}");
                    }

                    return result;
                }

                return false;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex ,"Envio api exception: {Mensagem}", ex.Message);
                Console.WriteLine(ex);
                return false;
            }
        }


        public async Task<bool> GetValidadeLicenca(string key)
        {
            return true;
        }


        /// <summary>
        /// Unlike SyncUsuariosAsyncAdd, this always sends autorizado false and leaves pis and the
        /// three flags at the DtoUsuario defaults. It sends the email as stored, without trimming
        /// or lower-casing. On any exception it throws a new Exception whose message is the
        /// original exception's full ToString, so callers must catch.
        /// </summary>
        public async Task<bool> SyncColaboradorAsyncAdd(Model.Usuario usuario, string cnpj)
        {
            try
            {
                DtoUsuario dtoUsuario = new DtoUsuario();
                dtoUsuario.autorizado = false;
                dtoUsuario.cnpj = cnpj;
                dtoUsuario.cpf = usuario.NumeCpf;
                dtoUsuario.email = usuario.MailCome;
                dtoUsuario.matricula = usuario.CodiMatr.ToString();
                dtoUsuario.nome = usuario.NomePess;
                dtoUsuario.dataAdmi = usuario.dataAdmi;
                dtoUsuario.senha = criptografaSenha(Settings.Default.SenhaPadraoUsuario);

                var url = $"{api}/MobileUsuarios";

                var data = JsonConvert.SerializeObject(dtoUsuario);

                var content = new StringContent(data, Encoding.UTF8, "application/json");
                var authHeader = new AuthenticationHeaderValue("bearer", Settings.Default.token);
                cliente.DefaultRequestHeaders.Authorization = authHeader;

                HttpResponseMessage response = await cliente.PostAsync(url, content);

                if (response.IsSuccessStatusCode)
                {

                    var resultString = await response.Content.ReadAsStringAsync();
                    var result = JsonConvert.DeserializeObject<bool>(resultString);

                    if (result)
                    {

                        Console.WriteLine($"Sincronizado com API {dtoUsuario.matricula}");
                    }

                    return result;
                }

                return false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw new Exception(ex.ToString());
            }

        }

        /// <summary>
        /// Uses Settings.Default.ChaveSenhaUsuario as the key, so the same input always gives the
        /// same output.
        /// </summary>
        public static string criptografaSenha(string senhaCripto)
        {/// CRIPTOGRAFIA DE SENHAS

            return criptografaSenha(senhaCripto, Settings.Default.ChaveSenhaUsuario);
        }

        /// <summary>
        /// The key is the 16-byte MD5 hash of chave's ASCII bytes, which TripleDES takes as a
        /// two-key key. ECB mode uses no IV, so equal passwords under equal keys always give equal
        /// Base64 text. Default padding rounds the output up to whole 8-byte blocks; for example, a
        /// 6-character password becomes 8 bytes, which Base64 turns into 12 characters.
        /// </summary>
        public static string criptografaSenha(string senhaCripto, string chave)
        {/// CRIPTOGRAFIA DE SENHAS
            TripleDESCryptoServiceProvider TDES = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();
            byte[] key, buffer;
            key = MD5.ComputeHash(Encoding.ASCII.GetBytes(chave));
            TDES.Key = key;
            TDES.Mode = CipherMode.ECB;
            buffer = Encoding.ASCII.GetBytes(senhaCripto);
            return Convert.ToBase64String(TDES.CreateEncryptor().TransformFinalBlock(buffer, 0, buffer.Length));
        }


        /// <summary>
        /// Serializes the whole Usuario with its field names as they stand and posts it to
        /// MobileSolicitacaoDeAbonoes. It returns the JSON boolean body on success and false on a
        /// non-success status. Like SyncColaboradorAsyncAdd, it rethrows any exception wrapped in a
        /// new Exception.
        /// </summary>
        public async Task<bool> SyncUsuariosAsyncDelete(Model.Usuario usuario)
        {
            try
            {
                var url = $"{api}/MobileSolicitacaoDeAbonoes";

                var data = JsonConvert.SerializeObject(usuario);

                var content = new StringContent(data, Encoding.UTF8, "application/json");
                var authHeader = new AuthenticationHeaderValue("bearer", Settings.Default.token);
                cliente.DefaultRequestHeaders.Authorization = authHeader;


                HttpResponseMessage response = await cliente.PostAsync(url, content);

                if (response.IsSuccessStatusCode)
                {

                    var resultString = await response.Content.ReadAsStringAsync();
                    var result = JsonConvert.DeserializeObject<bool>(resultString);

                    return result;
                }

                return false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw new Exception(ex.ToString());
            }
        }
    }
}
