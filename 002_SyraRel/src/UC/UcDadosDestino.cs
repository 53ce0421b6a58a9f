/*
 * Shows destination-side companies and collaborators. On load, the company grid is filled from the
 * web API's company list, and the dropdown is filled from the local EmpregadorController. When the
 * button is pressed, the chosen company's code is resolved to a CNPJ locally and both values are
 * sent to the API. The collaborator grid is then filled through ColaboradorService. Every API call
 * carries the bearer token kept in the application settings, and any failure ends in a message box
 * instead of propagating.
 */
using System;
using System.Data;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using SyraRel.Controller;
using SyraRel.DTO;
using SyraRel.Service;
using SyraRel.Utils;

namespace SyraRel.UC
{
    public partial class UcDadosDestino : UserControl
    {
        public UcDadosDestino()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The size is forced here rather than left to docking. The API fetch starts without being
        /// awaited, so the dropdown is filled while the request is still pending, and the grid is
        /// filled whenever the request returns.
        /// </summary>
        private void UcDadosDestino_Load(object sender, EventArgs e)
        {
            this.Width = 878;
            this.Height = 508;
            this.gbEmpresa.Width = 847;
            this.gbColaborador.Width = 847;
            BuscarEmpresasWebApi();
            BuscarEmpresaSuricato();
        }
        private void BuscarEmpresaSuricato()
        {
            EmpregadorController buscarEmpr = new EmpregadorController();
            // The dropdown's value is CodiEmpr, the code that the button handler converts to int
            // and passes to dsGetPorCodigo.
            this.cmbEmpresasSuricato.DataSource = buscarEmpr.dsGetAll();
            this.cmbEmpresasSuricato.DisplayMember = "NomeEmpr";
            this.cmbEmpresasSuricato.ValueMember = "CodiEmpr";
        }
        private async void BuscarEmpresasWebApi()
        {
            try
            {
                using var cliente = new HttpClient();
                var url = Util.BuscarUrlWebApi();
                //busco os dados na webapi
                url = url + "/Empresas";
                var uri = new Uri(url);
                AuthenticationHeaderValue _authHead;
                _authHead = new AuthenticationHeaderValue("bearer", Properties.Settings.Default.token);
                cliente.DefaultRequestHeaders.Authorization = _authHead;
                // GetStringAsync throws on a non-success status, which lands in the catch below.
                // The body must be a JSON array of objects so it can be turned into a DataTable.
                var response = await cliente.GetStringAsync(uri);
                //lista converte json para dt
                System.Data.DataTable lista = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(response);
                this.dgEmpresaSuricato.DataSource = lista;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
        private async void btnBuscarEmpresas_Click(object sender, EventArgs e)
        {
            try
            {
                EmpregadorController buscarEmpr = new EmpregadorController();
                object _codigo = cmbEmpresasSuricato.SelectedValue;
                // With nothing selected, SelectedValue is null and Convert.ToInt32 gives 0.
                var codigo = Convert.ToInt32(_codigo);
                System.Data.DataTable dadosEmpresa = buscarEmpr.dsGetPorCodigo(codigo);
                // Only the first matching row is read. If the lookup returns no rows, this throws
                // and the message box shows the error.
                string cnpj = dadosEmpresa.Rows[0]["EmprCnpj"].ToString();
                using var cliente = new HttpClient();
                var url = Util.BuscarUrlWebApi();
                //busco os dados na webapi
                url = url + "/Empresas/{0}/{1}";
                // For code 12, the request path ends in /Empresas/12/ followed by the CNPJ text
                // read above.
                var uri = new Uri(string.Format(url, codigo, cnpj));
                AuthenticationHeaderValue _authHead;
                _authHead = new AuthenticationHeaderValue("bearer", Properties.Settings.Default.token);
                cliente.DefaultRequestHeaders.Authorization = _authHead;
                var response = await cliente.GetStringAsync(uri);
                //lista converte json para dt
                DtoEmpresa listaEmpregadores = Newtonsoft.Json.JsonConvert.DeserializeObject<DtoEmpresa>(response);
                // The collaborator service receives the code as text, together with the same CNPJ
                // used in the request above.
                this.dgColaboradorSuricato.DataSource = await new ColaboradorService().ObterTodosPorCnpj(codigo.ToString(), cnpj);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
    }
}
