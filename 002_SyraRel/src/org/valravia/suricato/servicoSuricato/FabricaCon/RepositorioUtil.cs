/*
 * Reads the current date or time from the database server instead of the local clock. Both methods
 * take the provider name from Fabrica, choose GETDATE() for SQL Server or SYSDATE FROM DUAL
 * otherwise, open a connection through DbProviderFactories with Fabrica's connection string, and
 * read one scalar. The using declarations dispose the command and the connection when each method
 * returns or throws.
 */
using System;
using System.Data;
using System.Data.Common;
using org.valravia.suricato.servicoSuricato.FabricaCon;

namespace org.valravia.suricato.servicoSuricato.FabricaCon
{
    public class RepositorioUtil
    {   
        public static DateTime ObterDataServidor()
        {
            try
            {             
                // Both the query dialect and the connection string come from the same TipoDeBanco
                // setting, which keeps them consistent.
                String providerName = Fabrica.obterProvider();
                String sqlData = "";

                if (providerName.Equals("System.Data.SqlClient"))
                    sqlData = "SELECT GETDATE()";
                else
                    sqlData = "SELECT SYSDATE FROM DUAL";

                // GetFactory throws if this provider name is not registered with
                // DbProviderFactories.
                DbProviderFactory dbFactory = DbProviderFactories.GetFactory(providerName);
                using IDbConnection dbConnection = dbFactory.CreateConnection();

                dbConnection.ConnectionString = Fabrica.getConexao();
                dbConnection.Open();

                using IDbCommand dbCommand = dbConnection.CreateCommand();
                dbCommand.CommandType = CommandType.Text;
                dbCommand.CommandText = sqlData;

                // The scalar is turned into text and parsed back using the current culture, and a
                // null result would throw here.
                DateTime date = Convert.ToDateTime((dbCommand.ExecuteScalar().ToString()));
                // This keeps only the calendar date, so a server reading of 14:37 on a given day
                // becomes midnight of that day.
                DateTime dt = new DateTime(date.Year, date.Month, date.Day);

                return dt;

            }
            catch (Exception e)
            {
                // Any failure is rethrown as a plain Exception whose message is the full text of
                // the original, including its stack trace, and the original is not attached as an
                // inner exception.
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// Unlike ObterDataServidor, this method lets exceptions propagate unchanged.
        /// </summary>
        public static string ObterHoraServidor()
        {
            String providerName = Fabrica.obterProvider();
            String sqlData = "";

            if (providerName.Equals("System.Data.SqlClient"))
            {
                sqlData = "SELECT GETDATE()";
            }
            else
            {
                sqlData = "SELECT SYSDATE FROM DUAL";
            }

            DbProviderFactory dbFactory = DbProviderFactories.GetFactory(providerName);
            using IDbConnection dbConnection = dbFactory.CreateConnection();

            dbConnection.ConnectionString = Fabrica.getConexao();
            dbConnection.Open();

            using IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandType = CommandType.Text;
            dbCommand.CommandText = sqlData;

            DateTime date = Convert.ToDateTime((dbCommand.ExecuteScalar().ToString()));

            // The parts are zero-padded, so 09:05 on the server comes back as "09:05".
            string hora = date.Hour.ToString("00");
            string min = date.Minute.ToString("00");
            // The result uses a 24-hour clock and drops seconds, so a server time of 14:37:59
            // returns "14:37".
            return hora + ":" + min;

        }


    }
}
