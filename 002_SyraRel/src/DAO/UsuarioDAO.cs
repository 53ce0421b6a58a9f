/*
 * Reads and writes collaborator data for the mobile app through provider-neutral ADO.NET objects.
 * Each method takes the provider name and connection string from Fabrica and builds SQL whose
 * parameter marker depends on Settings.Default.TipoDeBanco: "0" gives "@", any other value ":".
 * Reads come either from the Suricato collaborator tables, joined with person, complementary
 * record, situation, access and employer tables, or from the mirror table TBPESSOAMOBIL. Writes
 * insert or update rows in TBPESSOAMOBIL, and the parameterised queries attach values through
 * AddParameterWithValue. Error handling differs by method: some rethrow, while others print and
 * return null, false or a partly filled table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text;
using org.valravia.suricato.servicoSuricato.FabricaCon;
using SyraRel.Model;
using SyraRel.Properties;
using SyraRel.Utils;

namespace SyraRel.DAO
{
    /// <summary>
    /// Holds no fields; each method opens its own connection and closes it if it is still open
    /// before returning.
    /// </summary>
    class UsuarioDAO
    {
        /// <summary>
        /// Retorna colaboradores do App com situação 1 - Em Activy
        /// </summary>
        /// <param name="cnpj">cnpj</param>
        /// <returns>Lista de usuarios</returns>
        public List<Usuario> GetAllUsuarios(string cnpj)
        {
            var cmdstr = new StringBuilder();
            // Each call resolves the factory again, so a change to the configured provider applies
            // to the next call.
            var provider = Fabrica.obterProvider();
            DbProviderFactory factory = DbProviderFactories.GetFactory(provider);
            IDbConnection connection = factory.CreateConnection();
            IDbCommand comando = connection.CreateCommand();
            var tipoBanco = Settings.Default.TipoDeBanco;
            // Although the joins are LEFT JOINs, the WHERE conditions on E.EMPRCNPJ, F.MAILCOME
            // and AC.PONTOMOBILE drop any row where those joins found nothing. SITUAFAS here is
            // the situation type from TBSITUA, not the collaborator's own code, and APPSYNC is the
            // constant 0 on every row.
            var SQL = @"SELECT  C.IDCOLAB, C.DataAdmi , P.IDPESSOA IDPESSOAMOBIL, C.NumeCpf, C.NumePis,  S1.TIPOSITU AS SITUAFAS, P.NOMEPESS, C.CODIMATR, E.EMPRCNPJ EMPREGADOR, F.MAILCOME, S.DESCTIPOSITU,  AC.PONTOMOBILE, 0 AS APPSYNC, C.TIPOCOLA, AC.FAIXHORAACES  FROM suricato.TBCOLAB C  LEFT JOIN suricato.TBPESSOA P ON C.IDPESSOA = P.IDPESSOA  LEFT JOIN suricato.TBFICHACOMPL F ON C.IDCOLAB = F.IDCOLAB  LEFT JOIN suricato.TBSITUA S1 ON S1.CODISITU = C.SITUAFAS  LEFT JOIN suricato.TBTIPOSITUA S ON S.TIPOSITU = S1.TIPOSITU  LEFT JOIN suricato.TBACESSCOLAB AC ON C.IDCOLAB = AC.IDCOLAB  LEFT JOIN suricato.TBEMPRE E ON E.CODIEMPR = C.CODIEMPR  WHERE E.EMPRCNPJ = {0}  AND C.TIPOCOLA = 1 AND C.NUMECPF IS NOT NULL AND C.NUMECPF <> 0 AND F.MAILCOME IS NOT NULL AND AC.PONTOMOBILE = 'S' ORDER BY AC.PONTOMOBILE DESC, F.MAILCOME DESC";

            // The single {0} placeholder receives only the marker, e.g. "@EMPRCNPJ" for
            // TipoDeBanco "0" and ":EMPRCNPJ" otherwise; the CNPJ value itself is bound as a
            // parameter.
            SQL = string.Format(SQL, tipoBanco == "0" ? "@EMPRCNPJ" : ":EMPRCNPJ");
            cmdstr.Append(SQL);
            List<Usuario> data = new List<Usuario>();

            try
            {
                connection.ConnectionString = Fabrica.getConexao();
                connection.Open();
                comando.CommandType = System.Data.CommandType.Text;
                comando.CommandText = cmdstr.ToString();
                // A CommandTimeout of 0 lets the query run with no time limit.
                comando.CommandTimeout = 0;
                // A null cnpj is sent as DBNull, and "= NULL" is never true in SQL, so that call
                // returns an empty list.
                AddParameterWithValue(comando, "EMPRCNPJ", (object)cnpj ?? DBNull.Value);
                IDataReader reader = comando.ExecuteReader();

                while (reader.Read())
                {
                    var Usuario = new Usuario();
                    if (!(reader["AppSync"] is System.DBNull)) Usuario.AppSync = System.Convert.ToInt32(reader["AppSync"]);
                    if (!(reader["CodiMatr"] is System.DBNull)) Usuario.CodiMatr = System.Convert.ToInt32(reader["CodiMatr"]);
                    if (!(reader["DescTipoSitu"] is System.DBNull)) Usuario.DescTipoSitu = reader["DescTipoSitu"].ToString();
                    if (!(reader["Empregador"] is System.DBNull)) Usuario.Empregador = reader["Empregador"].ToString();
                    // FaixHoraAces is set to 0 explicitly when the column is null.
                    if (!(reader["FaixHoraAces"] is System.DBNull)) Usuario.FaixHoraAces = System.Convert.ToInt32(reader["FaixHoraAces"]);
                    else Usuario.FaixHoraAces = 0;
                    if (!(reader["IdColab"] is System.DBNull)) Usuario.IdColab = System.Convert.ToInt32(reader["IdColab"]);
                    if (!(reader["IdPessoaMobil"] is System.DBNull)) Usuario.IdPessoaMobil = System.Convert.ToInt32(reader["IdPessoaMobil"]);
                    if (!(reader["SituAfas"] is System.DBNull)) Usuario.SituAfas = System.Convert.ToInt32(reader["SituAfas"]);
                    if (!(reader["TipoCola"] is System.DBNull)) Usuario.TipoCola = System.Convert.ToInt32(reader["TipoCola"]);
                    // The email is trimmed before the test below, so a value made only of spaces
                    // counts as empty.
                    if (!(reader["MailCome"] is System.DBNull)) Usuario.MailCome = reader["MailCome"].ToString().Trim();

                    // Rows whose trimmed email is empty are not added. Name, PONTOMOBILE, CPF, PIS
                    // and admission date are read only for rows that are kept.
                    if (string.IsNullOrEmpty(Usuario.MailCome))
                    {
                    }
                    else
                    {
                        if (!(reader["NomePess"] is System.DBNull)) Usuario.NomePess = reader["NomePess"].ToString();
                        if (!(reader["PontoMobile"] is System.DBNull)) Usuario.PontoMobile = reader["PontoMobile"].ToString();
                        if (!(reader["NumeCpf"] is System.DBNull)) Usuario.NumeCpf = reader["NumeCpf"].ToString();
                        if (!(reader["NumePis"] is System.DBNull)) Usuario.NumePis = reader["NumePis"].ToString();
                        // The date goes through ToString and then Convert.ToDateTime, so it is
                        // parsed with the current culture's date format.
                        if (!(reader["DataAdmi"] is System.DBNull)) Usuario.dataAdmi = Convert.ToDateTime(reader["DataAdmi"].ToString());

                        data.Add(Usuario);
                    }

                }
                // On success the connection is closed here, and the finally block below then finds
                // it already closed.
                connection.Close();
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                Console.WriteLine(msg);
                // Only the message travels to the caller; the original exception type and stack
                // trace are not kept.
                throw new Exception(msg);
            }
            finally
            {
                if (connection.State == ConnectionState.Open) connection.Close();
            }
            return data;
        }


        /// <summary>
        /// Retorna usuarios por codigo do colaborador e CNPJ da Empresa
        /// </summary>
        /// <param name="IdColab"></param>
        /// <returns>lista de usuarios App</returns>
        public List<Usuario> GetUsuariosPorIdColabEmpCnpj(int IdColab, string cnpj)
        {
            var cmdstr = new StringBuilder();
            var provider = Fabrica.obterProvider();
            DbProviderFactory factory = DbProviderFactories.GetFactory(provider);
            IDbConnection connection = factory.CreateConnection();
            IDbCommand comando = connection.CreateCommand();
            var tipoBanco = Settings.Default.TipoDeBanco;
            // The prefix is chosen once and used for both markers, e.g. "0" yields "@IDCOLAB" and
            // "@EMPREGADOR".
            var prefixo = tipoBanco == "0" ? "@" : ":";
            // Reads the TBPESSOAMOBIL mirror table. EMPREGADOR is matched against the given CNPJ,
            // the same value GetAllUsuarios loads into Usuario.Empregador from EMPRCNPJ.
            var SQL = @"SELECT IDPESSOAMOBIL, IDCOLAB , SITUAFAS, NOMEPESS, CODIMATR, EMPREGADOR, MAILCOME, DESCTIPOSITU, PONTOMOBILE, APPSYNC, TIPOCOLA FROM SURICATO.TBPESSOAMOBIL WHERE IDCOLAB = {0} AND EMPREGADOR = {1}";

            SQL = string.Format(SQL, prefixo + "IDCOLAB", prefixo + "EMPREGADOR");
            cmdstr.Append(SQL);
            List<Usuario> data = new List<Usuario>();
            try
            {
                connection.ConnectionString = Fabrica.getConexao();
                connection.Open();
                comando.CommandType = System.Data.CommandType.Text;
                comando.CommandText = cmdstr.ToString();
                AddParameterWithValue(comando, "IDCOLAB", IdColab);
                AddParameterWithValue(comando, "EMPREGADOR", (object)cnpj ?? DBNull.Value);
                IDataReader reader = comando.ExecuteReader();

                while (reader.Read())
                {
                    var Usuario = new Usuario();
                    // Unlike GetAllUsuarios, no column is checked for DBNull. A null in a numeric
                    // column makes Convert.ToInt32 throw, and the catch turns that into a null
                    // result.
                    Usuario.AppSync = System.Convert.ToInt32(reader["AppSync"]);
                    Usuario.CodiMatr = System.Convert.ToInt32(reader["CodiMatr"]);
                    Usuario.DescTipoSitu = reader["DescTipoSitu"].ToString();
                    Usuario.Empregador = reader["Empregador"].ToString();
                    Usuario.IdColab = System.Convert.ToInt32(reader["IdColab"]);
                    Usuario.IdPessoaMobil = System.Convert.ToInt32(reader["IdPessoaMobil"]);
                    Usuario.SituAfas = System.Convert.ToInt32(reader["SituAfas"]);
                    Usuario.TipoCola = System.Convert.ToInt32(reader["TipoCola"]);
                    Usuario.MailCome = reader["MailCome"].ToString().Trim();
                    Usuario.NomePess = reader["NomePess"].ToString();
                    Usuario.PontoMobile = reader["PontoMobile"].ToString();
                    data.Add(Usuario);
                }
                // Returning inside the try still runs the finally block, which closes and disposes
                // the connection.
                return data;
            }
            catch (Exception ex)
            {
                // After printing, control falls through to return null, so callers get null on
                // failure and an empty list when nothing matched.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                if (connection.State == ConnectionState.Open) connection.Close();
                connection.Dispose();
            }
            return null;
        }






        /// <summary>
        /// insere Colaborador El Activity na tabela Espelho de usuarios do App
        /// </summary>
        /// <returns>bool: true se inserido, false se não inserido</returns>
        public bool InsertPessoaMobile(PessoaMobile pessoaMobile)
        {
            var provider = Fabrica.obterProvider();
            DbProviderFactory factory = DbProviderFactories.GetFactory(provider);
            IDbConnection connection = factory.CreateConnection();
            IDbCommand comando = connection.CreateCommand();
            var tipoBanco = Settings.Default.TipoDeBanco;

            try

            {


                // BindByName is set through reflection, so no provider type has to be referenced.
                // With it true, parameters bind by name. They are added in a different order from
                // the VALUES list, so binding by position would pair them with the wrong columns.
                if (tipoBanco == "1")
                {
                    PropertyInfo prop = comando.GetType().GetProperty("BindByName");
                    prop.SetValue(comando, true, null);
                }

                // IDPESSOAMOBIL is not in the column list, so this insert supplies no value for
                // it.
                if (tipoBanco == "0") comando.CommandText = @"INSERT INTO suricato.TBPESSOAMOBIL 
                        (IDCOLAB, SITUAFAS, NOMEPESS, CODIMATR, EMPREGADOR, MAILCOME, DESCTIPOSITU, PONTOMOBILE, APPSYNC, TIPOCOLA) VALUES 
                        (@IDCOLAB, @SITUAFAS, @NOMEPESS, @CODIMATR, @EMPREGADOR, @MAILCOME, @DESCTIPOSITU, @PONTOMOBILE, @APPSYNC, @TIPOCOLA)";
                else comando.CommandText = @"INSERT INTO suricato.TBPESSOAMOBIL 
                        (IDCOLAB, SITUAFAS, NOMEPESS, CODIMATR, EMPREGADOR, MAILCOME, DESCTIPOSITU, PONTOMOBILE, APPSYNC, TIPOCOLA) VALUES 
                        (:IDCOLAB, :SITUAFAS, :NOMEPESS, :CODIMATR, :EMPREGADOR, :MAILCOME, :DESCTIPOSITU, :PONTOMOBILE, :APPSYNC, :TIPOCOLA)";

                connection.ConnectionString = Fabrica.getConexao();
                connection.Open();
                comando.CommandType = System.Data.CommandType.Text;

                // The numeric fields are bound unchanged for both database types.
                AddParameterWithValue(comando, "IDCOLAB", pessoaMobile.IDCOLAB);
                AddParameterWithValue(comando, "SITUAFAS", pessoaMobile.SITUAFAS);
                AddParameterWithValue(comando, "CODIMATR", pessoaMobile.CODIMATR);
                AddParameterWithValue(comando, "TIPOCOLA", pessoaMobile.TIPOCOLA);
                AddParameterWithValue(comando, "APPSYNC", pessoaMobile.APPSYNC);



                // On tipoBanco "0" the values are passed as they are; any other type passes them
                // through handleOracleEmptyString first.
                AddParameterWithValue(comando, "NOMEPESS", tipoBanco == "0" ? pessoaMobile.NOMEPESS : Util.handleOracleEmptyString(pessoaMobile.NOMEPESS));
                AddParameterWithValue(comando, "EMPREGADOR", tipoBanco == "0" ? pessoaMobile.EMPREGADOR : Util.handleOracleEmptyString(pessoaMobile.EMPREGADOR));
                AddParameterWithValue(comando, "MAILCOME", tipoBanco == "0" ? pessoaMobile.MAILCOME.Trim().ToLower() : Util.handleOracleEmptyString(pessoaMobile.MAILCOME.Trim().ToLower()));
                AddParameterWithValue(comando, "DESCTIPOSITU", tipoBanco == "0" ? pessoaMobile.DESCTIPOSITU : Util.handleOracleEmptyString(pessoaMobile.DESCTIPOSITU));
                AddParameterWithValue(comando, "PONTOMOBILE", tipoBanco == "0" ? pessoaMobile.PONTOMOBILE : Util.handleOracleEmptyString(pessoaMobile.PONTOMOBILE));


                comando.ExecuteNonQuery();

                // True is returned as soon as ExecuteNonQuery completes, without checking the
                // affected row count. Failures leave through the rethrow below instead of
                // returning false.
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // The rethrown message holds the full original text, stack trace included.
                throw new Exception(ex.ToString());
            }
            finally
            {
                if (connection.State == ConnectionState.Open) connection.Close();
            }
        }



        /// <summary>
        /// Atualiza Colaborador El Activity na tabela Espelho de usuarios do App
        /// </summary>
        /// <param name="pessoaMobile"></param>
        /// <returns>bool: true se atualizado, false se não atualizado</returns>
        public bool UpdatePessoaMobile(PessoaMobile pessoaMobile)
        {
            var provider = Fabrica.obterProvider();
            DbProviderFactory factory = DbProviderFactories.GetFactory(provider);
            IDbConnection connection = factory.CreateConnection();
            IDbCommand comando = connection.CreateCommand();
            var tipoBanco = Settings.Default.TipoDeBanco;
            string plano;

            // PONTOMOBILE is not written as given: any non-empty value becomes "S", and null or
            // empty becomes "N". For example, "X" is stored as "S".
            if (string.IsNullOrEmpty(pessoaMobile.PONTOMOBILE)) plano = "N"; else plano = "S";
            // An APPSYNC of 0 is raised to 1 on the passed object itself, so the caller's object
            // reflects the change.
            if (pessoaMobile.APPSYNC == 0) pessoaMobile.APPSYNC = 1;
            try

            {
                // Binding by name matters here because the parameters below are added in an order
                // that differs from the SET and WHERE lists.
                if (tipoBanco == "1")
                {
                    PropertyInfo prop = comando.GetType().GetProperty("BindByName");
                    prop.SetValue(comando, true, null);
                }

                // Rows are matched by CODIMATR together with EMPREGADOR, not by IDPESSOAMOBIL or
                // IDCOLAB.
                if (tipoBanco == "0") comando.CommandText = @"UPDATE SURICATO.TBPESSOAMOBIL 
                    SET APPSYNC = @APPSYNC, 
                        PONTOMOBILE = @PONTOMOBILE, 
                        NOMEPESS = @NOMEPESS, 
                        SITUAFAS = @SITUAFAS, 
                        DescTipoSitu = @DescTipoSitu, 
                        MAILCOME = @MAILCOME
                    WHERE CODIMATR = @CODIMATR 
                        AND EMPREGADOR = @EMPREGADOR";
                else
                {
                    comando.CommandText = @"UPDATE SURICATO.TBPESSOAMOBIL 
                    SET APPSYNC = :APPSYNC,
                        PONTOMOBILE = :PONTOMOBILE, 
                        NOMEPESS = :NOMEPESS, 
                        SITUAFAS = :SITUAFAS,
                        DescTipoSitu = :DescTipoSitu, 
                        MAILCOME = :MAILCOME
                    WHERE CODIMATR = :CODIMATR AND EMPREGADOR = :EMPREGADOR";
                }

                // These strings go through handleOracleEmptyString even when tipoBanco is "0".
                AddParameterWithValue(comando, "PONTOMOBILE", Util.handleOracleEmptyString(plano));
                AddParameterWithValue(comando, "NOMEPESS", Util.handleOracleEmptyString(pessoaMobile.NOMEPESS));
                AddParameterWithValue(comando, "DescTipoSitu", Util.handleOracleEmptyString(pessoaMobile.DESCTIPOSITU));
                // A null MAILCOME throws here; the catch prints it and the method returns false.
                AddParameterWithValue(comando, "MAILCOME", Util.handleOracleEmptyString(pessoaMobile.MAILCOME.Trim().ToLower()));
                AddParameterWithValue(comando, "EMPREGADOR", Util.handleOracleEmptyString(pessoaMobile.EMPREGADOR));
                AddParameterWithValue(comando, "APPSYNC", pessoaMobile.APPSYNC);
                AddParameterWithValue(comando, "SITUAFAS", pessoaMobile.SITUAFAS);
                AddParameterWithValue(comando, "CODIMATR", pessoaMobile.CODIMATR);

                // The command was created from this connection before its string was set, so it
                // runs on it once it is opened here.
                connection.ConnectionString = Fabrica.getConexao();
                connection.Open();
                comando.CommandType = System.Data.CommandType.Text;


                int linhasAfetadas = comando.ExecuteNonQuery();

                // True only when exactly one row changed. No matching mirror row and several rows
                // sharing the matricula and CNPJ both give false.
                return linhasAfetadas == 1;

            }
            catch (Exception ex)
            {
                // The exception is printed and not rethrown.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                if (connection.State == ConnectionState.Open) connection.Close();
            }
            // Reached only after a caught exception, so a failed update reports false.
            return false;
        }



        /// <summary>
        /// Metodo para atualizar o status da coluna AppSync da tabela de usuarios mobile do APP
        /// </summary>
        /// <param name="idPessoa"></param>
        /// <param name="sync"></param>
        public void AtualizarStatusPessoaMobilSyncStatus(int idPessoa, int sync)
        {
            var provider = Fabrica.obterProvider();
            DbProviderFactory factory = DbProviderFactories.GetFactory(provider);
            IDbConnection connection = factory.CreateConnection();
            // Creating the command inside the try keeps failures from CreateCommand and parameter
            // setup under the same handling.
            try
            {
                IDbCommand comando = connection.CreateCommand();
                var tipoBanco = Settings.Default.TipoDeBanco;
                // Unlike UpdatePessoaMobile, this update targets one row by IDPESSOAMOBIL and
                // changes only APPSYNC.
                if (tipoBanco == "0") comando.CommandText = @"UPDATE suricato.TBPESSOAMOBIL SET APPSYNC = @APPSYNC WHERE IDPESSOAMOBIL = @IDPESSOAMOBIL";
                else comando.CommandText = @"UPDATE suricato.TBPESSOAMOBIL SET APPSYNC = :APPSYNC WHERE IDPESSOAMOBIL = :IDPESSOAMOBIL";

                AddParameterWithValue(comando, "APPSYNC", sync);
                AddParameterWithValue(comando, "IDPESSOAMOBIL", idPessoa);

                // BindByName is set after the parameters are added, which is fine because it only
                // needs to hold when the command executes.
                if (tipoBanco == "1")
                {
                    PropertyInfo prop = comando.GetType().GetProperty("BindByName");
                    prop.SetValue(comando, true, null);
                }
                connection.ConnectionString = Fabrica.getConexao();
                connection.Open();
                comando.CommandType = System.Data.CommandType.Text;

                // The affected row count is discarded, so an unknown id ends without any signal.
                comando.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught and printed. Any other exception type, including
                // errors from a non-SQL Server provider or a failed Open, reaches the caller after
                // the finally block.
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                if (connection.State == ConnectionState.Open) connection.Close();
            }
        }
        /// <summary>
        /// Creates each parameter from the command itself, so it matches whatever provider the
        /// command belongs to. The name is given without its "@" or ":" marker, and the value is
        /// stored as passed; callers convert null strings to DBNull.Value where they need it.
        /// </summary>
        public static void AddParameterWithValue(IDbCommand command, string parameterName, object parameterValue)
        {
            // now add a parameter
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = parameterName;
            parameter.Value = parameterValue;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Retorna colaboradores do App com situação 1 - Em Activy
        /// </summary>
        /// <param name="cnpj">cnpj</param>
        /// <returns>Lista de usuarios</returns>
        public System.Data.DataTable ListarColaboradoresParaMigrar(string cnpj)
        {
            DataTable dataTable = new DataTable();


            var cmdstr = new StringBuilder();
            var tipoBanco = Settings.Default.TipoDeBanco;

            // INNER JOINs leave out any collaborator that lacks a related row in one of the joined
            // tables. Compared with GetAllUsuarios, there is no TIPOCOLA, CPF or ORDER BY
            // condition. SITUAFAS is the collaborator's own code, and rows with situation code 7
            // are excluded.
            var SQL = @"SELECT   C.IDCOLAB, C.DataAdmi , P.IDPESSOA IDPESSOAMOBIL, C.NumeCpf, C.NumePis, C.SITUAFAS, P.NOMEPESS, C.CODIMATR, E.EMPRCNPJ EMPREGADOR, F.MAILCOME, S.DESCTIPOSITU, AC.PONTOMOBILE, 0 AS APPSYNC, C.TIPOCOLA, AC.FAIXHORAACES   FROM suricato.TBCOLAB C   INNER JOIN suricato.TBPESSOA P ON C.IDPESSOA = P.IDPESSOA   INNER JOIN suricato.TBFICHACOMPL F ON C.IDCOLAB = F.IDCOLAB   INNER JOIN suricato.TBSITUA S1 ON S1.CODISITU = C.SITUAFAS   INNER JOIN suricato.TBTIPOSITUA S ON S.TIPOSITU = S1.TIPOSITU   INNER JOIN suricato.TBACESSCOLAB AC ON C.IDCOLAB = AC.IDCOLAB   INNER JOIN suricato.TBEMPRE E ON E.CODIEMPR = C.CODIEMPR   WHERE E.EMPRCNPJ = {0}   AND F.MAILCOME IS NOT NULL   AND AC.PONTOMOBILE = 'S'   AND S1.CODISITU <> 7";

            SQL = string.Format(SQL, tipoBanco == "0" ? "@EMPRCNPJ" : ":EMPRCNPJ");
            cmdstr.Append(SQL);

            var provider = Fabrica.obterProvider();
            DbProviderFactory factory = DbProviderFactories.GetFactory(provider);
            using DbConnection connection = factory.CreateConnection();

            connection.ConnectionString = Fabrica.getConexao();
            // If the query fails the exception reaches the caller, and the using declaration
            // closes the connection on the way out.
            connection.Open();

            DbCommand comando = connection.CreateCommand();
            comando.CommandType = System.Data.CommandType.Text;
            comando.CommandText = cmdstr.ToString();
            // As in GetAllUsuarios, a null cnpj binds DBNull and yields an empty table.
            AddParameterWithValue(comando, "EMPRCNPJ", (object)cnpj ?? DBNull.Value);

            DbDataReader reader = comando.ExecuteReader();

            // The table's columns take the query's aliases, e.g. IDPESSOAMOBIL and EMPREGADOR.
            dataTable.Load(reader);



            // The explicit close and dispose run before the return, and the using declaration
            // still disposes again at the end of the method.
            if (connection.State == ConnectionState.Open) connection.Close();
            connection.Dispose();


            return dataTable;
        }

        public System.Data.DataTable ListarColaboradoresSincronizados()
        {
            DataTable dataTable = new DataTable();

            var qry = new StringBuilder();
            // Reads the whole mirror table for every employer, with no filter or ordering.
            var sql = "select IdPessoaMobil, IdColab , SituAfas, NomePess, CodiMatr, Empregador, MailCome, DescTipoSitu, PontoMobile, AppSync, TipoCola from suricato.TbPessoaMobil";
            var provider = Fabrica.obterProvider();
            DbProviderFactory factory = DbProviderFactories.GetFactory(provider);
            DbConnection connection = factory.CreateConnection();
            // The connection string is assigned before the try, so a failure there reaches the
            // caller uncaught.
            connection.ConnectionString = Fabrica.getConexao();
            qry.Append(sql);

            try
            {
                connection.Open();

                DbCommand comando = connection.CreateCommand();
                comando.CommandType = System.Data.CommandType.Text;
                comando.CommandText = qry.ToString();

                DbDataReader reader = comando.ExecuteReader();

                dataTable.Load(reader);
            }
            catch (Exception ex)
            {
                // After a failure the method still returns the table, which may be empty and have
                // no columns.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                if (connection.State == ConnectionState.Open) connection.Close();
            }
            return dataTable;
        }
    }
}
