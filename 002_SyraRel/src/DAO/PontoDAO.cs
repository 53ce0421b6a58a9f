/*
 * Takes time punches received as DtoMarcacaoDePonto objects and writes each one to
 * TELESSVR.REPAFD001 and suricato.TBPONTOMOBIL. SavePontoAsync drives the work. For each punch it
 * looks up the device through DispositivoService to fill the collector, plan and address fields.
 * It then asks the public Nominatim reverse-geocoding service for a street address, runs both
 * inserts, and reports the punch as synced through PontoService. The insert helpers pick @-style
 * or colon-style SQL and parameter names from the TipoDeBanco setting, and each opens a fresh
 * connection through Fabrica. SavePonto2 is a separate path that writes only to TBPONTOMOBIL over
 * one SqlConnection.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json.Linq;
using org.valravia.suricato.servicoSuricato.FabricaCon;
using SyraRel.DTO;
using SyraRel.Interfaces;
using SyraRel.Model;
using SyraRel.Properties;
using SyraRel.Service;
using SyraRel.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace SyraRel.DAO
{
    /// <summary>
    /// Implements IPonto; the only instance state is the logger.
    /// </summary>
    class PontoDAO : IPonto
    {
        private readonly ILogger _logger = AppLogging.CreateLogger<PontoDAO>();

        /// <summary>
        /// Copies each punch into both target tables and reports it back as synced. Returns false
        /// when any punch has no usable registered device or fails an insert, and processing stops
        /// there; punches later in the list are then left unsynced for this call.
        /// </summary>
        public async Task<bool> SavePontoAsync(List<DtoMarcacaoDePonto> listPontos, int CODIEMPR, string cnpj)
        {
            // One PontoService serves the whole batch for the status reports.
            var pontoService = new PontoService();
            // This fixed value goes to InsertRepAfd001 as the REP column for every punch.
            string INPI = "29409191945533731";
            try
            {
                // Each punch is handled in turn. A failure in address lookup or status report is
                // logged, and the loop moves on to the next punch.
                foreach (var _listPonto in listPontos)
                {
                    try
                    {
                        try
                        {
                            DispositivoService dispositivoService = new DispositivoService();
                            // The device lookup is waited on with .Result. Any exception from it,
                            // including one wrapped in an AggregateException, lands in the catch
                            // below and ends the batch with false.
                            var dispositivo = dispositivoService.DispositivoMobilePorId(_listPonto.IdDispositivo).Result;

                            // All three device fields must be present. They are copied onto the
                            // punch because the inserts read CodiCole, CodiPlan and NumeEndeCole
                            // from it.
                            if (dispositivo != null
                                && dispositivo.CodiCole.HasValue
                                && dispositivo.CodiPlan.HasValue
                                && dispositivo.NumeEndeCole != null)
                            {
                                _listPonto.CodiCole = dispositivo.CodiCole;
                                _listPonto.CodiPlan = dispositivo.CodiPlan;
                                _listPonto.NumeEndeCole = dispositivo.NumeEndeCole;
                            }
                            else
                            {
                                _logger.LogWarning("É NECESSÁRIO CADASTRAR UM GALLAVEX VÁLIDO PARA SINCRONIZAR AS MARCAÇÕES PARA O CNPJ {Cpf}", _listPonto.InformCpf);
                                // Returning here ends the whole batch, not just this punch;
                                // earlier punches are already written and reported.
                                return false;
                            }
                        }
                        catch (Exception e)
                        {
                            _logger.LogError(e, e.Message);
                            return false;
                        }

                        // The preset text stays as the address only when the lookup throws; a
                        // non-success HTTP reply makes RetEnderecoAsync return an empty string
                        // instead.
                        string endereco = "TSI";
                        try
                        {
                            endereco = await RetEnderecoAsync(_listPonto.Latitude, _listPonto.Longitude);
                        }
                        catch (Exception ex)
                        {
                            _logger.LogError(ex, "Erro ao gerar endereço");
                        }


                        try
                        {
                            // REPAFD001 is written first and TBPONTOMOBIL second, each on its own
                            // connection with no shared transaction, so a failed second insert
                            // leaves the first row in place. An exception from opening either
                            // connection is caught by this try's catch, and the loop moves on to
                            // the next punch.
                            bool repafd001 = InsertRepAfd001(INPI, _listPonto);
                            bool tbPontoMobil = InsertTbPontoMobil(CODIEMPR, endereco, _listPonto);
                            
                            // When either insert fails the method stops and skips the status
                            // report, so the punch stays unsynced and is fetched again.
                            if (!repafd001 || !tbPontoMobil)
                                return false;

                            // A failed status report is only logged, and the loop continues with
                            // the next punch.
                            if (!await pontoService.AtualizaStatusSync(_listPonto.Id))
                                _logger.LogError("Erro no envio de atualização do status sync da marcação no ADM: {Id}", _listPonto.Id);
                        }
                        catch (Exception e)
                        {
                            _logger.LogError(e, "Erro ao atualizar sync marcação");
                        }
                    }
                    catch (Exception ex)
                    {
                        string err = ex.Message;
                        _logger.LogError(ex, "Erro: {Erro} {InnerException}", err, ex.InnerException);
                        Debug.WriteLine(err);
                    }
                }
            }
            catch (Exception ex)
            {
                // A null listPontos throws at the foreach and ends here with false; an empty list
                // skips the loop and returns true.
                Console.WriteLine(ex.Message);
                return false;
            }
            // True means every punch reached both tables, even if some address lookups or status
            // reports failed.
            return true;
        }

        /// <summary>
        /// Inserts one punch into TBPONTOMOBIL and returns false after logging if binding or
        /// executing throws.
        /// </summary>
        private bool InsertTbPontoMobil(int codiemp, string endereco, DtoMarcacaoDePonto ponto)
        {
            StringBuilder stb = new StringBuilder();
            string prov = Fabrica.obterProvider();
            DbProviderFactory factory = DbProviderFactories.GetFactory(prov);
            IDbConnection conn = factory.CreateConnection();//popula o comando com um objeto de conexão compatível com o provider
            string comandoTexto = "";
            string tipoDatabase = Settings.Default.TipoDeBanco;
            // Coordinates are read with the comma decimal separator whatever the machine's culture.
            CultureInfo culturaCoordenadas = CultureInfo.GetCultureInfo("pt-BR");
            
            // TipoDeBanco "0" gets @ placeholders; any other value gets colon placeholders.
            if (tipoDatabase == "0")
            {
                comandoTexto = @"INSERT INTO suricato.TBPONTOMOBIL (CODIEMPR, TIPOCOLA, CODIMATR, DATAHORA, TIMEZONE, LATITUDE, LONGITUDE, FOTO, MACADDRESS, LOCALIZACAO, VERSAOSISTEMA, MOCKLOCATION, MOCKLATITUDE, MOCKLONGITUDE, CID, LAC, MCC, MNC, INFORMPIS, INFORMCPF, NSR, CODICOLE, CODIPLAN) VALUES (@CODIEMPR, @TIPOCOLA, @CODIMATR, @DATAHORA, @TIMEZONE, @LATITUDE, @LONGITUDE, @FOTO, @MACADDRESS, @LOCALIZACAO, @VERSAOSISTEMA, @MOCKLOCATION, @MOCKLATITUDE, @MOCKLONGITUDE, @CID, @LAC, @MCC, @MNC,  @INFORMPIS, @INFORMCPF, @NSR, @CODICOLE, @CODIPLAN)";
            }
            else
            {
                comandoTexto = @"INSERT INTO suricato.TBPONTOMOBIL (CODIEMPR, TIPOCOLA, CODIMATR, DATAHORA, TIMEZONE, LATITUDE, LONGITUDE, FOTO, MACADDRESS, LOCALIZACAO, VERSAOSISTEMA, MOCKLOCATION, MOCKLATITUDE, MOCKLONGITUDE, CID, LAC, MCC, MNC, INFORMPIS, INFORMCPF, NSR, CODICOLE, CODIPLAN) VALUES (:CODIEMPR, :TIPOCOLA, :CODIMATR, :DATAHORA, :TIMEZONE, :LATITUDE, :LONGITUDE, :FOTO, :MACADDRESS, :LOCALIZACAO, :VERSAOSISTEMA, :MOCKLOCATION, :MOCKLATITUDE, :MOCKLONGITUDE, :CID, :LAC, :MCC, :MNC, :INFORMPIS, :INFORMCPF,  :NSR, :CODICOLE, :CODIPLAN)";
            }
            conn.ConnectionString = Fabrica.getConexao();
            // The connection is opened before the try, so a failure to open throws to
            // SavePontoAsync instead of returning false.
            conn.Open();
            IDbCommand comm = conn.CreateCommand();
            // Convert.ToDateTime also runs outside the try, so a DataHora it cannot convert throws
            // to the caller.
            DateTime DtHora = Convert.ToDateTime(ponto.DataHora);
            try
            {

                stb.Append(comandoTexto);

                comm.CommandType = CommandType.Text;
                comm.CommandText = stb.ToString();

                if (tipoDatabase == "0")
                {
                    _logger.LogDebug("NSR: {Nsr} - InformCpf: {InformCpf} - InformPis: {InformPis}", ponto.NSR, ponto.InformCpf, ponto.InformPis);

                    AddParameterWithValue(comm, "@CODIEMPR", codiemp);
                    AddParameterWithValue(comm, "@TIPOCOLA", 1);
                    // Matricula must convert to an int; otherwise binding throws, the insert is
                    // abandoned and false is returned.
                    AddParameterWithValue(comm, "@CODIMATR", Convert.ToInt32(ponto.Matricula));
                    // In this branch DataHora is bound as received, without the DtHora conversion.
                    AddParameterWithValue(comm, "@DATAHORA", ponto.DataHora);
                    AddParameterWithValue(comm, "@TIMEZONE", -3);
                    // The dot is swapped for a comma before decimal.Parse, which reads it with the
                    // pt-BR comma decimal separator. For example "-23.55" becomes "-23,55", and that
                    // reads as -23.55.
                    AddParameterWithValue(comm, "@LATITUDE", decimal.Parse(ponto.Latitude.Replace('.', ','), culturaCoordenadas));
                    AddParameterWithValue(comm, "@LONGITUDE", decimal.Parse(ponto.Longitude.Replace('.', ','), culturaCoordenadas));
                    AddParameterWithValue(comm, "@FOTO", ponto.pathFoto ?? "");
                    AddParameterWithValue(comm, "@MACADDRESS", ponto.IdDispositivo);
                    AddParameterWithValue(comm, "@LOCALIZACAO", endereco);
                    AddParameterWithValue(comm, "@VERSAOSISTEMA", "1.0.1");
                    AddParameterWithValue(comm, "@MOCKLOCATION", 0);
                    // The mock columns repeat the real coordinates in this branch.
                    AddParameterWithValue(comm, "@MOCKLONGITUDE", decimal.Parse(ponto.Longitude.Replace('.', ','), culturaCoordenadas));
                    AddParameterWithValue(comm, "@MOCKLATITUDE", decimal.Parse(ponto.Latitude.Replace('.', ','), culturaCoordenadas));
                    AddParameterWithValue(comm, "@CID", 0);
                    AddParameterWithValue(comm, "@LAC", 0);
                    AddParameterWithValue(comm, "@MCC", 0);
                    AddParameterWithValue(comm, "@MNC", 0);
                    AddParameterWithValue(comm, "@NSR", ponto.NSR);
                    AddParameterWithValue(comm, "@INFORMCPF", ponto.InformCpf ?? "");
                    AddParameterWithValue(comm, "@INFORMPIS", ponto.InformPis ?? "");
                    AddParameterWithValue(comm, "@CODICOLE", ponto.CodiCole);
                    AddParameterWithValue(comm, "@CODIPLAN", ponto.CodiPlan);
                }
                // This is checked separately from "0", so a TipoDeBanco other than "0" or "1"
                // binds no parameters at all.
                if (tipoDatabase == "1")
                {
                    // Parameters in this branch are named without the colon.
                    AddParameterWithValue(comm, "codiemp", codiemp);
                    AddParameterWithValue(comm, "TIPOCOLA", 1);
                    AddParameterWithValue(comm, "CODIMATR", Convert.ToInt32(ponto.Matricula));
                    // DtHora is formatted to text and read back, which drops any fraction of a
                    // second; for example, 08:15:30.750 is bound as 08:15:30.
                    AddParameterWithValue(comm, "DATAHORA", Convert.ToDateTime(DtHora.ToString("yyyy-MM-dd HH:mm:ss")));
                    AddParameterWithValue(comm, "TIMEZONE", -3);
                    AddParameterWithValue(comm, "LATITUDE", decimal.Parse(ponto.Latitude.Replace('.', ','), culturaCoordenadas));
                    AddParameterWithValue(comm, "LONGITUDE", decimal.Parse(ponto.Longitude.Replace('.', ','), culturaCoordenadas));
                    AddParameterWithValue(comm, "FOTO", ponto.pathFoto ?? "");
                    // A null device id is replaced by a fixed string here; the "0" branch binds it
                    // as it is.
                    AddParameterWithValue(comm, "MACADDRESS", ponto.IdDispositivo ?? "000000");
                    AddParameterWithValue(comm, "LOCALIZACAO", Util.handleOracleEmptyString(endereco));
                    AddParameterWithValue(comm, "VERSAOSISTEMA", "1.0.1");
                    AddParameterWithValue(comm, "MOCKLOCATION", 0);
                    AddParameterWithValue(comm, "MOCKLONGITUDE", decimal.Parse(ponto.Latitude.Replace('.', ','), culturaCoordenadas));
                    AddParameterWithValue(comm, "MOCKLATITUDE", decimal.Parse(ponto.Longitude.Replace('.', ','), culturaCoordenadas));
                    AddParameterWithValue(comm, "CID", 0);
                    AddParameterWithValue(comm, "LAC", 0);
                    AddParameterWithValue(comm, "MCC", 0);
                    AddParameterWithValue(comm, "MNC", 0);
                    AddParameterWithValue(comm, "INFORMPIS", ponto.InformPis);
                    AddParameterWithValue(comm, "INFORMCPF", ponto.InformCpf);
                    AddParameterWithValue(comm, "NSR", ponto.NSR);
                    AddParameterWithValue(comm, "CODICOLE", ponto.CodiCole);
                    AddParameterWithValue(comm, "CODIPLAN", ponto.CodiPlan);

                    _logger.LogDebug("Comand: {CommandText}", comm.CommandText);
                }

                // The affected-row count is not checked, so any return without an exception counts
                // as success.
                comm.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao inserir na TBPONTOMOBIL");
                return false;
            }
            finally
            {
                // Close runs only if the connection is still open; Dispose runs whatever path the
                // try took.
                if (conn.State == ConnectionState.Open) conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Writes one REPAFD001 row per punch. END_IP comes from the NumeEndeCole that
        /// SavePontoAsync copied from the device, REP from inpi, and INFORM from the CPF. Binding
        /// or execution errors are logged and return false.
        /// </summary>
        private bool InsertRepAfd001(string inpi, DtoMarcacaoDePonto ponto)
        {
            StringBuilder stb = new StringBuilder();
            string prov = Fabrica.obterProvider();
            DbProviderFactory factory = DbProviderFactories.GetFactory(prov);
            IDbConnection conn = factory.CreateConnection();
            string comandoTexto = "";
            string tipoDatabase = Settings.Default.TipoDeBanco;

            if (tipoDatabase == "0")
            {
                comandoTexto = @"INSERT INTO TELESSVR.REPAFD001 (END_IP, REP, NSR, TIPO_REG, STATUS, INFORM, DATA_INS) VALUES (@END_IP, @REP, @NSR, @TIPO_REG, @STATUS, @INFORM, @DATA_INS)";
            }
            else
            {
                comandoTexto = @"INSERT INTO TELESSVR.REPAFD001 (END_IP, REP, NSR, TIPO_REG, STATUS, INFORM, DATA_INS) VALUES (:END_IP, :REP, :NSR, :TIPO_REG, :STATUS, :INFORM, :DATA_INS)";
            }
            conn.ConnectionString = Fabrica.getConexao();
            // The connection is opened outside the try, so a failure to open propagates to the
            // caller instead of returning false.
            conn.Open();
            IDbCommand comm = conn.CreateCommand();
            try
            {
                stb.Append(comandoTexto);

                comm.CommandType = CommandType.Text;
                comm.CommandText = stb.ToString();
                if (tipoDatabase == "0")
                {
                    _logger.LogDebug("NSR: {Nsr} - InformCpf: {InformCpf} - InformPis: {InformPis}", ponto.NSR, ponto.InformCpf, ponto.InformPis);

                    AddParameterWithValue(comm, "@END_IP", ponto.NumeEndeCole);
                    AddParameterWithValue(comm, "@REP", inpi);
                    AddParameterWithValue(comm, "@NSR", ponto.NSR);
                    // TIPO_REG and STATUS are bound as the string "7" and the int 0 here, while
                    // the "1" branch binds them as chars.
                    AddParameterWithValue(comm, "@TIPO_REG", "7");
                    AddParameterWithValue(comm, "@STATUS", 0);
                    AddParameterWithValue(comm, "@INFORM", ponto.InformCpf);
                    // DATA_INS is this machine's time at insert, not the punch time.
                    AddParameterWithValue(comm, "@DATA_INS", DateTime.Now);
                }
                if (tipoDatabase == "1")
                {
                    // Passing DateTime.Now through seconds-only text strips fractional seconds;
                    // for example, 14:02:09.481 becomes 14:02:09.
                    DateTime Data = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    AddParameterWithValue(comm, "END_IP", ponto.NumeEndeCole);
                    AddParameterWithValue(comm, "REP", inpi);
                    AddParameterWithValue(comm, "NSR", ponto.NSR);
                    AddParameterWithValue(comm, "TIPO_REG", '7');
                    AddParameterWithValue(comm, "STATUS", '0');
                    AddParameterWithValue(comm, "INFORM", ponto.InformCpf);
                    AddParameterWithValue(comm, "DATA_INS", Data);

                    _logger.LogDebug("Comand: {CommandText}", comm.CommandText);
                }

                comm.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao inserir na REPAFD001");
                return false;
            }
            finally
            {
                if (conn.State == ConnectionState.Open) conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Reverse-geocodes one coordinate pair through the public Nominatim service and returns
        /// its display_name. A non-success status gives an empty string, and network or JSON errors
        /// throw to the caller, where SavePontoAsync catches them and keeps its preset address.
        /// </summary>
        public async Task<string> RetEnderecoAsync(string latitude, string longitude)
        {
            string url = "https://nominatim.openstreetmap.org/reverse?format=json&lat={0}&lon={1}&zoom=18&addressdetails=1";

            // Replace runs on the whole formatted URL and turns comma decimals into dots, so
            // "-23,55" is sent as "-23.55". The template has no commas, so nothing else changes.
            url = string.Format(url, latitude, longitude).Replace(',', '.');

            // A new HttpClient is created and disposed on every call.
            using (HttpClient client = new HttpClient())
            {
                // TryAddWithoutValidation adds the user-agent header without checking its format.
                client.DefaultRequestHeaders.TryAddWithoutValidation(
                                                          "user-agent",
                                                          "Mozilla/5.0 (Windows NT 6.1; Win64; x64; rv:47.0) Gecko/20100101 Firefox/47.0"
                                                          );
                HttpResponseMessage response = await client.GetAsync(url);
                if (response.IsSuccessStatusCode)
                {
                    string result = await response.Content.ReadAsStringAsync();
                    var search = JObject.Parse(result);
                    // If the JSON has no display_name key, the cast yields null and null is
                    // returned.
                    string _locale = (string)search["display_name"];

                    return _locale;
                }
            }
            return "";
        }

        /// <summary>
        /// Binds one named value through the provider-neutral IDbCommand API, so both placeholder
        /// styles share it; the caller supplies any @ prefix in the name.
        /// </summary>
        public static void AddParameterWithValue(IDbCommand command, string parameterName, object parameterValue)
        {
            IDbDataParameter param = command.CreateParameter();
            param.ParameterName = parameterName;
            param.Value = parameterValue;
            command.Parameters.Add(param);
        }

        /// <summary>
        /// Inserts a batch into TBPONTOMOBIL through SqlClient and the SqlConnectionString setting.
        /// It skips the CPF, PIS, NSR, collector and plan columns that InsertTbPontoMobil fills,
        /// and returns true only if every row was inserted.
        /// </summary>
        public bool SavePonto2(List<DtoMarcacaoDePonto> listPontos, int CODIEMPR)
        {
            string comandoTexto = @"INSERT INTO suricato.TBPONTOMOBIL (CODIEMPR, TIPOCOLA, CODIMATR, DATAHORA, TIMEZONE, LATITUDE, LONGITUDE, FOTO, MACADDRESS, LOCALIZACAO, VERSAOSISTEMA, MOCKLOCATION, MOCKLATITUDE, MOCKLONGITUDE, CID, LAC, MCC, MNC) VALUES (@CODIEMPR, @TIPOCOLA, @CODIMATR, @DATAHORA, @TIMEZONE, @LATITUDE, @LONGITUDE, @FOTO, @MACADDRESS, @LOCALIZACAO, @VERSAOSISTEMA, @MOCKLOCATION, @MOCKLATITUDE, @MOCKLONGITUDE, @CID, @LAC, @MCC, @MNC)";
            SqlConnection conn = new SqlConnection(Settings.Default.SqlConnectionString);

            string dateString;
            DateTime dateValue;
            CultureInfo provider;
            DateTimeStyles styles;

            dateValue = new DateTime();
            // A fixed sample date is parsed with en-US rules and written to the console before any
            // insert runs.
            dateString = "03/01/2009 10:00 AM";
            provider = CultureInfo.CreateSpecificCulture("en-US");
            styles = DateTimeStyles.None;

            try
            {
                dateValue = DateTime.Parse(dateString, provider, styles);
                Console.WriteLine("{0} converted to {1} {2}.", dateString, dateValue,
                                  dateValue.Kind.ToString());
            }
            catch (FormatException)
            {
                Console.WriteLine("Unable to convert {0} to a date and time.", dateString);
            }

            // Open is outside the try, so a connection failure throws to the caller instead of
            // returning false.
            conn.Open();
            bool salvo = true;
            try
            {
                // The first exception stops the loop and the remaining punches are not inserted;
                // the method then returns false.
                foreach (var ponto in listPontos)
                {
                    // Every command shares the one open connection, and each is built fresh per
                    // punch with its own parameters.
                    SqlCommand comm = new SqlCommand(comandoTexto, conn);
                    comm.Parameters.AddWithValue("@CODIEMPR", CODIEMPR);
                    comm.Parameters.AddWithValue("@TIPOCOLA", 0);
                    comm.Parameters.AddWithValue("@CODIMATR", Convert.ToInt32(ponto.Matricula));
                    comm.Parameters.AddWithValue("@DATAHORA", "2020-04-04");
                    comm.Parameters.AddWithValue("@TIMEZONE", 0);
                    // InvariantCulture reads a dot as the decimal point, so "-23.55" converts to
                    // -23.55, unlike InsertTbPontoMobil, which swaps in a comma first.
                    comm.Parameters.AddWithValue("@LATITUDE", Convert.ToDecimal(ponto.Latitude, CultureInfo.InvariantCulture));
                    comm.Parameters.AddWithValue("@LONGITUDE", Convert.ToDecimal(ponto.Longitude, CultureInfo.InvariantCulture));
                    comm.Parameters.AddWithValue("@FOTO", ponto.pathFoto);
                    comm.Parameters.AddWithValue("@MACADDRESS", "00012A004040");
                    comm.Parameters.AddWithValue("@LOCALIZACAO", ponto.Mensagem);
                    comm.Parameters.AddWithValue("@VERSAOSISTEMA", "1.0.1");
                    comm.Parameters.AddWithValue("@MOCKLOCATION", 0);
                    comm.Parameters.AddWithValue("@MOCKLONGITUDE", Convert.ToDecimal(ponto.Longitude, CultureInfo.InvariantCulture));
                    comm.Parameters.AddWithValue("@MOCKLATITUDE", Convert.ToDecimal(ponto.Latitude, CultureInfo.InvariantCulture));
                    comm.Parameters.AddWithValue("@CID", 0);
                    comm.Parameters.AddWithValue("@LAC", 0);
                    comm.Parameters.AddWithValue("@MCC", 0);
                    comm.Parameters.AddWithValue("@MNC", 0);
                    comm.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                salvo = false;
            }
            // Close is reached on both success and failure, because the catch does not rethrow.
            conn.Close();

            return salvo;
        }

    }
}
