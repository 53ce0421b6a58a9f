/*
 * Builds the database connection settings from the application's saved settings, where a
 * TipoDeBanco value of "0" selects SQL Server and any other value selects Oracle. getConexao,
 * getTipoBD and obterProvider each read that same setting on every call, so the connection string
 * and the provider name agree as long as the setting does not change between calls. The class also
 * exposes a static path to a parameter XML file and gives each instance its own empty DataSet.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Windows.Forms;

namespace org.valravia.suricato.servicoSuricato.FabricaCon
{
    public class Fabrica
    {
        /**
        * Retorna a conexão
        */
        public static String getConexao()
        {
            // Only the exact text "0" counts as SQL Server, so an empty or unexpected value falls
            // through to the Oracle branch.
            String tipoBanco = SyraRel.Properties.Settings.Default.TipoDeBanco;
            String constring = "";
            //Se é Sqlserver executa esse
            if (tipoBanco == "0")
            {
                // The setting values are appended as they are, giving for example "Data
                // Source=host; Initial Catalog=db; Persist Security Info=False; User
                // Id=u;Password=p".
                StringBuilder builder = new StringBuilder();
                builder.Append("Data Source=");
                builder.Append(SyraRel.Properties.Settings.Default.IpConexao);
                builder.Append("; Initial Catalog=");
                builder.Append(SyraRel.Properties.Settings.Default.Database);
                builder.Append("; Persist Security Info=False");
                builder.Append("; User Id=");
                builder.Append(SyraRel.Properties.Settings.Default.User);
                builder.Append(";Password=");
                builder.Append(SyraRel.Properties.Settings.Default.Pass);
                constring = builder.ToString();
            }
            else {//Oracle
                // The Oracle string carries a full inline connect descriptor built from host, port
                // and service name, so it does not depend on a local alias entry.
                constring = String.Format("Data Source=(DESCRIPTION=(ADDRESS_LIST=(ADDRESS=(PROTOCOL=TCP)(HOST = {0})(PORT = {1})))(CONNECT_DATA =(SERVICE_NAME = {2})));User ID={3};Password={4};",
                 SyraRel.Properties.Settings.Default.IpConexao, SyraRel.Properties.Settings.Default.Porta, SyraRel.Properties.Settings.Default.Database, SyraRel.Properties.Settings.Default.User, SyraRel.Properties.Settings.Default.Pass);
            }
            return constring;
        }

        /**
         * Retorna o tipo do banco de dados
         */
        public static String getTipoBD()
        {
            // Callers compare this raw value with "0" in the same way as the other methods of this
            // class.
            String tipoBanco = SyraRel.Properties.Settings.Default.TipoDeBanco;
            return tipoBanco;
        }

        /**
        * Retorna o nome do provider
        */
        public static String obterProvider() {
            String provider = "";
            String tipoBanco = SyraRel.Properties.Settings.Default.TipoDeBanco;
            // These invariant names go to DbProviderFactories.GetFactory, so they must match the
            // branch chosen in getConexao.
            if(tipoBanco  == "0")
                provider = "System.Data.SqlClient";
            else
                provider = "Oracle.ManagedDataAccess.Client";
            return provider;
        }

        /// <summary>
        /// BaseDirectory normally ends with a separator, so the relative bin\ParametrosBD part is
        /// joined straight on.
        /// </summary>
        public static string strCaminhoArquivo = AppDomain.CurrentDomain.BaseDirectory +@"bin\ParametrosBD\Parametro.xml";

        public DataSet ds = new DataSet();
    }
}
