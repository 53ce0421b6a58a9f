/*
 * Reads the departments of one company code by joining organization history with organization
 * locations. Each joined row becomes a Departamento tagged with the caller's company Guid and a
 * fresh Id. Fabrica supplies the provider and connection string. On any error the message goes to
 * the console and the rows collected so far are returned.
 */
using System;
using System.Text;
using System.Collections.Generic;
using SyraRel.Utils;
using SyraRel.Model;
using SyraRel.Properties;
using org.valravia.suricato.servicoSuricato.FabricaCon;
using System.Data;
using System.Data.Common;



namespace SyraRel.DAO
{
    class DepartamentoDAO
    {
        public List<Departamento> GetAllDepartamentoF(string idEmpr, Guid empresa)
        {

            StringBuilder strbBuscarDepartamento = new StringBuilder();
            string _provider = Fabrica.obterProvider();
            DbProviderFactory factory = DbProviderFactories.GetFactory(_provider);

            IDbConnection con = factory.CreateConnection();
            IDbCommand command = con.CreateCommand();


            // Each history row in TbHistoOrgan is paired with its location through CodiOrgaLoca,
            // so a location with several history rows appears once per row. Sorting by DataAlte
            // descending puts the most recently changed rows first, and the list keeps that order.
            strbBuscarDepartamento.Append("SELECT * FROM suricato.TbHistoOrgan H INNER JOIN suricato.TbLocalOrgan O ON H.CodiOrgaLoca = O.CodiOrgaLoca Where H.CodiEmpr = @CodiEmpr order by H.DataAlte Desc");

            IDbDataParameter parametroEmpresa = command.CreateParameter();
            parametroEmpresa.ParameterName = "@CodiEmpr";
            parametroEmpresa.Value = (object)idEmpr ?? DBNull.Value;
            command.Parameters.Add(parametroEmpresa);

            List<Departamento> listaDe = new List<Departamento>();
            try
            {
                con.ConnectionString = Fabrica.getConexao();
                con.Open();

                command.CommandType = CommandType.Text;
                command.CommandText = strbBuscarDepartamento.ToString();
                IDataReader dataReader = command.ExecuteReader();

                while (dataReader.Read())
                {
                    Departamento dm = new Departamento();

                    // The Id is generated here, not read from the table, so it differs between
                    // calls for the same department.
                    dm.Id = Guid.NewGuid();
                    dm.IdEmpr = empresa;

                    // The location name NomeLoca becomes the description, and LocaOrga becomes the
                    // department code.
                    dm.DescricaoDepartamento = dataReader["NomeLoca"].ToString();
                    dm.CodigoDepto = dataReader["LocaOrga"].ToString();

                    listaDe.Add(dm);
                }
            }
            catch (Exception ex)
            {
                // Errors are swallowed after printing, so callers cannot tell a failed query from
                // a company with no departments.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                if (con.State == ConnectionState.Open)
                    con.Close();

                con.Dispose();
            }

            return listaDe;


        }
    }
}
