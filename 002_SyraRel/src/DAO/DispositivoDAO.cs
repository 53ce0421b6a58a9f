/*
 * Finds the first licensed collector device for a company CNPJ and returns it as a
 * DispositivoSuricato, or null. Settings.Default.TipoDeBanco shapes the SQL. When it is "0",
 * tables are prefixed with "suricato." and the placeholder is @EmprCnpj. Any other value means no
 * prefix and :EmprCnpj. Fabrica supplies the provider and connection, and failures are logged
 * through the class logger.
 */
using System;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using org.valravia.suricato.servicoSuricato.FabricaCon;
using SyraRel.Utils;
using SyraRel.Model;
using SyraRel.Properties;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;

namespace SyraRel.DAO
{
    class DispositivoDAO
    {
        /// <summary>
        /// One logger per instance, created through AppLogging and used only by the catch block.
        /// </summary>
        private readonly ILogger _logger = AppLogging.CreateLogger<DispositivoDAO>();


        /// <summary>
        /// Faz a busca do dispositivo no banco do suricato (Fenlatra Inicial de cada empresa)
        /// </summary>
        public async Task<DispositivoSuricato> DispositivoSuricatoPorCnpjAsync(string cnpj)
        {
            var strbBuscarCodEmpresa = new StringBuilder();
            var _provider = Fabrica.obterProvider();

            // For example, with TipoDeBanco "0", TBCODIN becomes suricato.TBCODIN in the query;
            // with "1" it stays TBCODIN.
            var prefixoTabela = Settings.Default.TipoDeBanco == "0" ? "suricato." : string.Empty;

            var factory = DbProviderFactories.GetFactory(_provider);
            var con = factory.CreateConnection();
            var command = con.CreateCommand();

            // The joins run from device to device model, controller model, plant and company. This
            // lets the filters on ModeCont 20, the CNPJ and LICEATIV = 'S' apply together.
            // Ordering by IDCODIN makes the first row the one with the lowest IDCODIN.
            var query = $@"SELECT TBCODIN.CODIPLAN, TBCODIN.CODICOLE, TBCODIN.NUMEENDECOLE, TBEMPRE.CODIEMPR, TBEMPRE.EMPRCNPJ FROM {prefixoTabela}TBCODIN TBCODIN INNER JOIN {prefixoTabela}TBMODELCODIN TBMODELCODIN ON TBMODELCODIN.CODIMODECOLE = TBCODIN.CODIMODECOLE INNER JOIN {prefixoTabela}TBMODELCONTR TBMODELCONTR ON TBMODELCODIN.MODECONT = TBMODELCONTR.MODECONT INNER JOIN {prefixoTabela}TBPLANT TBPLANT ON TBPLANT.CODIPLAN = TBCODIN.CODIPLAN INNER JOIN {prefixoTabela}TBEMPRE TBEMPRE ON TBEMPRE.CODIEMPR = TBPLANT.CODIEMPR WHERE TBMODELCONTR.ModeCont = 20 AND TBEMPRE.EmprCnpj = {(Settings.Default.TipoDeBanco == "0" ? "@" : ":")}EmprCnpj AND TBCODIN.LICEATIV = 'S' ORDER BY TBCODIN.IDCODIN";

            strbBuscarCodEmpresa.Append(query);

            var parametroCnpj = command.CreateParameter();
            parametroCnpj.ParameterName = "@EmprCnpj";
            parametroCnpj.Value = (object)cnpj ?? DBNull.Value;
            command.Parameters.Add(parametroCnpj);

            try
            {
                con.ConnectionString = Fabrica.getConexao();
                con.Open();

                command.CommandType = CommandType.Text;
                command.CommandText = strbBuscarCodEmpresa.ToString();
                // A CommandTimeout of 0 removes the time limit, so a slow query waits
                // indefinitely.
                command.CommandTimeout = 0;

                // With CloseConnection, closing the reader also closes the connection. The finally
                // block closes it as well.
                var dataReader = command.ExecuteReader(CommandBehavior.CloseConnection);

                // If the provider's reader is not a DbDataReader, no rows are read and null is
                // returned.
                if (dataReader is DbDataReader)
                {
                    var dispositivosSuricato = new List<DispositivoSuricato>();

                    while (dataReader.Read())
                    {
                        var dispositivoSuricato = new DispositivoSuricato();

                        System.Console.WriteLine($"{dataReader[0]}, {dataReader[1]}, {dataReader[2]}, {dataReader[3]}, {dataReader[4]}");

                        // The columns are read by position, in SELECT order: CODIPLAN, CODICOLE,
                        // NUMEENDECOLE, CODIEMPR, EMPRCNPJ.
                        dispositivoSuricato.CodiPlan = Convert.ToInt32(dataReader[0]);
                        dispositivoSuricato.CodiCole = Convert.ToInt32(dataReader[1]);
                        dispositivoSuricato.NumeEndeCole = dataReader[2].ToString();
                        dispositivoSuricato.CodiEmpr = Convert.ToInt32(dataReader[3]);
                        dispositivoSuricato.EmprCnpj = dataReader[4].ToString();

                        dispositivosSuricato.Add(dispositivoSuricato);
                        // The loop stops after the first row, so the list holds at most one item.
                        break;
                    }

                    // If no row matched, the list is empty and indexing it throws
                    // ArgumentOutOfRangeException. The catch below logs that and returns null.
                    return dispositivosSuricato[0];
                }

                return null;
            }
            catch (System.Exception ex)
            {
                // The CNPJ is passed as the structured log property Cnpj.
                _logger.LogError(ex, "Erro DispositivoSuricatoPorCnpjAsync para CNPJ: {Cnpj}", cnpj);
                return null;
            }
            finally
            {
                con.Close();
            }
        }

    }
}
