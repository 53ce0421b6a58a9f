/*
 * Reads rows of the suricato.TbEmpre table and returns them either as Empregador objects or as
 * DataTables. GetAllEmpregador opens a SqlConnection from the SqlConnectionString setting. The
 * other methods get a provider name and a connection string from Fabrica and build the connection
 * through DbProviderFactories, so they follow whichever provider Fabrica names. Each method opens
 * and closes its own connection, so calls share no state and can come in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;
using org.valravia.suricato.servicoSuricato.FabricaCon;
using SyraRel.Model;
using SyraRel.Properties;

namespace SyraRel.DAO
{
    /// <summary>
    /// Holds no fields; every method builds its own query text and connection.
    /// </summary>
    class EmpregadorDAO
    {
        /// <summary>
        /// Maps each TbEmpre row to an Empregador in reader order. Any exception while opening or
        /// reading is written to the console and swallowed, so the caller gets the rows read so
        /// far, possibly an empty list, instead of an error.
        /// </summary>
        public List<Empregador> GetAllEmpregador()
        {
            SqlConnection conn = new SqlConnection(Settings.Default.SqlConnectionString);

            List<Empregador> list = new List<Empregador>();
            try
            {
                SqlCommand comm = new SqlCommand("select * from suricato.TbEmpre", conn);
                try
                {
                    conn.Open();

                    SqlDataReader execRead = comm.ExecuteReader();

                    while (execRead.Read())
                    {
                        Empregador e = new Empregador();

                        // ToString on a DBNull column gives an empty string, so null text columns
                        // arrive as empty strings, not null.
                        e.ApelEmpr = execRead["ApelEmpr"].ToString();
                        // Convert.ToInt32 throws on a DBNull code; that lands in the inner catch,
                        // stops the loop, and keeps the rows already added.
                        e.CodiEmpr = Convert.ToInt32(execRead["CodiEmpr"]);
                        e.EmprCnpj = execRead["EmprCnpj"].ToString();
                        e.HomePage = execRead["HomePage"].ToString();
                        e.NomeEmpr = execRead["NomeEmpr"].ToString();
                        e.NumeTele = execRead["NumeTele"].ToString();

                        list.Add(e);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            // Close runs after both catches, so the connection is released even when the query
            // failed; closing a connection that never opened does nothing.
            conn.Close();

            return list;
        }

        /// <summary>
        /// Same mapping as GetAllEmpregador, but ordered by CODIEMPR and run through the provider
        /// Fabrica names; errors are printed and a partial or empty list comes back.
        /// </summary>
        public List<Empregador> GetAllEmpregadorF()
        {
            StringBuilder stb = new StringBuilder();
            string prov = Fabrica.obterProvider();
            DbProviderFactory factory = DbProviderFactories.GetFactory(prov);
            IDbConnection conn = factory.CreateConnection();//popula o comando com um objeto de conexão compatível com o provider
            IDbCommand comm = conn.CreateCommand();
            stb.Append(@"select * from suricato.TbEmpre order by CODIEMPR");
            List<Empregador> lstemps = new List<Empregador>();
            try
            {


                // The connection string is set inside the try, so a failure in getConexao or in
                // Open is caught and yields an empty list.
                conn.ConnectionString = Fabrica.getConexao();
                conn.Open();

                comm.CommandType = CommandType.Text;
                comm.CommandText = stb.ToString();
                IDataReader execRead = comm.ExecuteReader();
                while (execRead.Read())
                {
                    Empregador e = new Empregador();

                    e.ApelEmpr = execRead["ApelEmpr"].ToString();
                    e.CodiEmpr = Convert.ToInt32(execRead["CodiEmpr"]);
                    e.EmprCnpj = execRead["EmprCnpj"].ToString();
                    e.HomePage = execRead["HomePage"].ToString();
                    e.NomeEmpr = execRead["NomeEmpr"].ToString();
                    e.NumeTele = execRead["NumeTele"].ToString();
                    lstemps.Add(e);
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // The state is checked because Open may never have succeeded; Dispose runs in
                // every case.
                if (conn.State == ConnectionState.Open) conn.Close();
                conn.Dispose();
            }
            return lstemps;
        }

        /// <summary>
        /// Loads every TbEmpre row into a DataTable whose columns come from the reader's schema.
        /// There is no try block, so connection or query errors reach the caller.
        /// </summary>
        public DataTable ListarEmpresas()
        {
            DataTable dtb = new DataTable();
            StringBuilder stb = new StringBuilder();

            stb.Append("select * from suricato.TbEmpre");

            string prov = Fabrica.obterProvider();
            DbProviderFactory factory = DbProviderFactories.GetFactory(prov);
            DbConnection conn = factory.CreateConnection();
            conn.ConnectionString = Fabrica.getConexao();
            conn.Open();
            DbCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.Text;
            comm.CommandText = stb.ToString();
            DbDataReader dread = comm.ExecuteReader();
            // DataTable.Load reads the reader to its end and closes it before the connection is
            // closed below.
            dtb.Load(dread);


            if (conn.State == ConnectionState.Open) conn.Close();
            conn.Dispose();
            return dtb;
        }

        /// <summary>
        /// Returns the rows whose emprcnpj equals cnpj, or an empty table when none match; errors
        /// propagate to the caller.
        /// </summary>
        public DataTable ListarEmpresaPorCnpj(string cnpj)
        {
            DataTable dtb = new DataTable();
            StringBuilder stb = new StringBuilder();
            // The TipoDeBanco setting picks the placeholder style: "0" uses @cnpj and any other
            // value uses :cnpj.
            bool sqlServer = Settings.Default.TipoDeBanco == "0";

            stb.Append("select * from suricato.TbEmpre");
            stb.Append(" where emprcnpj=");
            stb.Append(sqlServer ? "@cnpj" : ":cnpj");

            string prov = Fabrica.obterProvider();
            DbProviderFactory factory = DbProviderFactories.GetFactory(prov);
            DbConnection conn = factory.CreateConnection();
            conn.ConnectionString = Fabrica.getConexao();
            conn.Open();
            DbCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.Text;
            comm.CommandText = stb.ToString();
            DbParameter param = comm.CreateParameter();
            // The parameter name follows the same choice and drops the colon in the non-"0" case,
            // so the text and the parameter stay paired.
            param.ParameterName = sqlServer ? "@cnpj" : "cnpj";
            // A null cnpj is bound as an empty string, not as DBNull.
            param.Value = cnpj ?? "";
            comm.Parameters.Add(param);
            DbDataReader dread = comm.ExecuteReader();
            dtb.Load(dread);


            if (conn.State == ConnectionState.Open) conn.Close();
            conn.Dispose();
            return dtb;
        }

        /// <summary>
        /// Fetches the TbEmpre rows for one CodiEmpr. The int is appended to the SQL text, so
        /// codigo 42 gives "where CodiEmpr=42".
        /// </summary>
        public DataTable ListarEmpresaPorCodigo(int codigo)
        {
            DataTable dtb = new DataTable();
            StringBuilder stb = new StringBuilder();

            stb.Append("select * from suricato.TbEmpre");
            stb.Append(" where CodiEmpr=");
            stb.Append(codigo);

            string prov = Fabrica.obterProvider();
            DbProviderFactory factory = DbProviderFactories.GetFactory(prov);
            DbConnection conn = factory.CreateConnection();
            conn.ConnectionString = Fabrica.getConexao();
            conn.Open();
            DbCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.Text;
            comm.CommandText = stb.ToString();
            DbDataReader dread = comm.ExecuteReader();
            dtb.Load(dread);


            if (conn.State == ConnectionState.Open) conn.Close();
            conn.Dispose();
            return dtb;
        }
    }
}
