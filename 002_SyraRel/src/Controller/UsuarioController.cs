/*
 * Sends a company's users to a remote API through UsuarioService and keeps a local PessoaMobile
 * record for each one in step. SyncColaboradorAsync loads every user for a CNPJ through UsuarioDAO
 * and decides per user whether they are authorized. It then makes sure a PessoaMobile row exists,
 * sets its sync status to 0 and sends the user. Only a successful send sets the status to 1 and
 * rewrites the row from the user via CarregaPessoaMobile. The remaining methods return DAO query
 * results unchanged as DataTables.
 */
using Microsoft.Extensions.Logging;
using SyraRel.DAO;
using SyraRel.Model;
using SyraRel.Service;
using SyraRel.Utils;
using System;
using System.Data;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SyraRel.Controller
{
    internal class UsuarioController
    {
        /// <summary>
        /// Logger categorized by this controller's type and shared by every call on the instance.
        /// </summary>
        private readonly ILogger _logger = AppLogging.CreateLogger<UsuarioController>();

        internal async Task SyncColaboradorAsync(string cnpj)
        {
            // Declared outside the try so the catch can log the outcome message of the last user
            // handled before the failure; it stays empty if the failure comes before any send.
            string message = "";
            _logger.LogDebug("Colaborador started");
            try
            {
                var usuarioDao = new UsuarioDAO();
                var usuarioService = new UsuarioService();
                var empresaColaboradores = usuarioDao.GetAllUsuarios(cnpj);
                _logger.LogDebug("Colaborador started, colaboradores: {Quantidade}", empresaColaboradores.Count);

                foreach (Usuario empColab in empresaColaboradores)
                {
                    // Starts true and is only ever cleared, so any failed check below keeps it
                    // false for the API call.
                    bool autorizado = true;
                    _logger.LogDebug("Enviado api 1");

                    // Novas regras: PontoMobile só pode ser 'S' se possuir CPF preenchido e email comercial válido
                    if (empColab.PontoMobile == "S")
                    {
                        // A CPF of "0" counts as missing, the same as null or empty.
                        if (empColab.NumeCpf == "0" || string.IsNullOrEmpty(empColab.NumeCpf))
                        {
                            _logger.LogWarning("Usuário sem CPF - Não Sincronizado: Matricula:{Matricula} Nome:{Nome} Empresa:{Empresa}", empColab.CodiMatr, empColab.NomePess, empColab.Empregador);
                            autorizado = false;
                        }
                        if (string.IsNullOrEmpty(empColab.MailCome))
                        {
                            _logger.LogWarning("Usuário sem email comercial - Não Sincronizado: Matricula:{Matricula} Nome:{Nome} Empresa:{Empresa}", empColab.CodiMatr, empColab.NomePess, empColab.Empregador);
                            autorizado = false;
                        }
                        // Runs even after the empty-email check, so a null or empty address logs
                        // both the missing-email and invalid-email warnings. Null is mapped to an
                        // empty string so the regex never receives null.
                        if (!Regex.IsMatch(empColab.MailCome ?? string.Empty, "^[\\w-\\.]+@([\\w-]+\\.)+[\\w-]{2,24}$"))
                        {
                            _logger.LogWarning("Email inválido - Não Sincronizado: Matricula:{Matricula} Nome:{Nome} Empresa:{Empresa}", empColab.CodiMatr, empColab.NomePess, empColab.Empregador);
                            autorizado = false;
                        }
                    }

                    // Existing rows for this IdColab and employer decide between inserting a new
                    // row and only resetting the status.
                    List<Usuario> pms = usuarioDao.GetUsuariosPorIdColabEmpCnpj(empColab.IdColab, empColab.Empregador);

                    if (pms == null || pms.Count == 0)
                    {
                        usuarioDao.InsertPessoaMobile(CarregaPessoaMobile(empColab));
                        // Both branches set the sync status to 0 before sending, so a row whose
                        // send fails stays at 0.
                        usuarioDao.AtualizarStatusPessoaMobilSyncStatus(empColab.IdPessoaMobil, 0);
                    }
                    else
                    {
                        usuarioDao.AtualizarStatusPessoaMobilSyncStatus(empColab.IdPessoaMobil, 0);
                    }

                    // Se a matricula estiver inativa (situacao 7) ou a ponto mobile estiver desligado,
                    // envia os dados para a API, mas força PontoMobile='N' no objeto enviado.
                    if (empColab.SituAfas == 7 || empColab.PontoMobile != "S")
                    {
                        // Changes the user object itself, so the later UpdatePessoaMobile also
                        // stores 'N'. A user with 'S' who failed the checks above is not changed
                        // here and is sent with 'S' but with autorizado false.
                        empColab.PontoMobile = "N";
                        autorizado = false;
                    }

                    bool enviadoApi = await usuarioService.SyncUsuariosAsyncAdd(empColab, cnpj, autorizado);

                    // A false result only sets the message; the row keeps status 0 and the loop
                    // goes on to the next user.
                    if (!enviadoApi)
                    {
                        message = "Fenlatra Mobile Adm Não Atualizou: Matricula:" + empColab.CodiMatr + " Nome:" + empColab.NomePess + " Empresa:" + empColab.Empregador;
                    }
                    else
                    {
                        message = "Colaborador enviado com sucesso: Matricula:" + empColab.CodiMatr + " Nome:" + empColab.NomePess + " Empresa:" + empColab.Empregador;
                        usuarioDao.AtualizarStatusPessoaMobilSyncStatus(empColab.IdPessoaMobil, 1);
                        // Rebuilt from the user after the send, so the stored row reflects a
                        // PontoMobile forced to 'N'.
                        usuarioDao.UpdatePessoaMobile(CarregaPessoaMobile(empColab));
                    }
                    _logger.LogDebug(message);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "{Mensagem} --- {Erro}", message, ex.Message);
                // Rethrows as a plain Exception whose message is the original's full ToString
                // text, which stops the loop for all remaining users.
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Copies the user's fields into a new PessoaMobile one by one, storing NumeCpf as CPF.
        /// Used for the first insert and for the update after a successful send.
        /// </summary>
        private PessoaMobile CarregaPessoaMobile(Usuario pm)
        {
            PessoaMobile pessoa = new PessoaMobile();

            pessoa.APPSYNC = pm.AppSync;
            pessoa.CODIMATR = pm.CodiMatr;
            pessoa.DESCTIPOSITU = pm.DescTipoSitu;
            pessoa.EMPREGADOR = pm.Empregador;
            pessoa.IDCOLAB = pm.IdColab;
            pessoa.IDPESSOAMOBIL = pm.IdPessoaMobil;
            pessoa.MAILCOME = pm.MailCome;
            pessoa.NOMEPESS = pm.NomePess;
            pessoa.PONTOMOBILE = pm.PontoMobile;
            pessoa.SITUAFAS = pm.SituAfas;
            pessoa.TIPOCOLA = pm.TipoCola;
            pessoa.CPF = pm.NumeCpf;
            return pessoa;
        }

        /// <summary>
        /// Returns the DAO's list of colaboradores to migrate for the CNPJ, unchanged.
        /// </summary>
        internal DataTable dsListaColaboradorSuricato(string cnpj)
        {
            UsuarioDAO _usuarioDAO = new UsuarioDAO();
            return _usuarioDAO.ListarColaboradoresParaMigrar(cnpj);
        }

        /// <summary>
        /// Returns the DAO's list of synchronized colaboradores, with no company filter.
        /// </summary>
        internal DataTable dsListaUsuarioSincronizado()
        {
            UsuarioDAO _usuarioDAO = new UsuarioDAO();
            return _usuarioDAO.ListarColaboradoresSincronizados();
        }

        internal void AtualizaStatusUsuarioMigrado(decimal idPessoaMobil)
        {
            UsuarioDAO _usuarioDAO = new UsuarioDAO();
        }
    }
}
