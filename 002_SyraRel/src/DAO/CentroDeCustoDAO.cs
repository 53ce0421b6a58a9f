/*
 * Reads the cost centers of one company code from suricato.TbCentrCusto and maps each row to a
 * CentroDeCusto. Fabrica supplies the provider name and the connection string, so the same code
 * runs on whatever ADO.NET provider is registered under that name. Only the description and code
 * come from the database. The company and department Guids are supplied by the caller and copied
 * onto every item.
 */
using SyraRel.Model;
using SyraRel.Utils;
using System;
using System.Collections.Generic;
using System.Text;
using org.valravia.suricato.servicoSuricato.FabricaCon;
using SyraRel.Properties;
using System.Data;
using System.Data.Common;

namespace SyraRel.DAO
{
    class CentroDeCustoDAO
    {
        /// <summary>
        /// idEmpr is the value compared with CodiEmpr. empresa and IdDepto are not used in the
        /// query; they are stamped unchanged on each returned item.
        /// </summary>
        public List<CentroDeCusto> GetCentroDeCustoF(string idEmpr, Guid empresa, Guid IdDepto)
        {
            StringBuilder strbBuscarCentroCusto = new StringBuilder();
            string _provider = Fabrica.obterProvider();
            DbProviderFactory factory = DbProviderFactories.GetFactory(_provider);

            IDbConnection con = factory.CreateConnection();
            IDbCommand command = con.CreateCommand();

            strbBuscarCentroCusto.Append("Select * from suricato.TbCentrCusto where CodiEmpr = @CodiEmpr");

            IDbDataParameter parametroEmpresa = command.CreateParameter();
            parametroEmpresa.ParameterName = "@CodiEmpr";
            // A null idEmpr is sent as DBNull.Value, the ADO.NET marker for a database null.
            parametroEmpresa.Value = (object)idEmpr ?? DBNull.Value;
            command.Parameters.Add(parametroEmpresa);

            List<CentroDeCusto> listaDeCentroDeCusto = new List<CentroDeCusto>();
            try
            {
                con.ConnectionString = Fabrica.getConexao();
                con.Open();

                command.CommandType = CommandType.Text;
                command.CommandText = strbBuscarCentroCusto.ToString();
                IDataReader dataReader = command.ExecuteReader();

                while (dataReader.Read())
                {
                    CentroDeCusto dm = new CentroDeCusto();

                    // Id is a new Guid for each row on each call. The same cost center therefore
                    // gets a different Id every time this runs.
                    dm.Id = Guid.NewGuid();
                    dm.IdEmpr = empresa;

                    dm.DescricaoCentroDeCusto = dataReader["NomeCentCust"].ToString();
                    dm.CodigoCentroDeCusto = dataReader["idCentCust"].ToString();
                    dm.IdDepto = IdDepto;

                    listaDeCentroDeCusto.Add(dm);
                }
            }
            catch (Exception ex)
            {
                // The exception is only printed, not rethrown. A failure returns whatever rows
                // were read before it, possibly an empty list.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // The connection is closed only if Open succeeded, and it is disposed in every
                // case.
                if (con.State == ConnectionState.Open)
                    con.Close();

                con.Dispose();
            }

            return listaDeCentroDeCusto;
        }
    }
}
