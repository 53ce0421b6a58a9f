/*
 * Shows origin-side companies and collaborators, read only through local controllers. On load,
 * every company fills both the dropdown and the company grid. The button then narrows the grid to
 * the selected company and lists that company's collaborators.
 */
using SyraRel.Controller;
using System;
using System.Data;
using System.Windows.Forms;

namespace SyraRel.UC
{
    public partial class UcDadosOrigem : UserControl
    {
        public UcDadosOrigem()
        {
            InitializeComponent();
        }
        private void UcDadosOrigem_Load(object sender, EventArgs e)
        {
            this.Width = 878;
            this.Height = 508;
            this.gbEmpresa.Width = 847;
            this.gbColaborador.Width = 847;
            BuscarEmpresaSuricato();
        }
        private void BuscarEmpresaSuricato()
        {
            EmpregadorController buscarEmpr = new EmpregadorController();
            DataTable empresas = buscarEmpr.dsGetAll();
            this.cmbEmpresasSuricato.DataSource = empresas;
            this.cmbEmpresasSuricato.DisplayMember = "NomeEmpr";
            // Here the dropdown's value is the CNPJ itself rather than the company code, so the
            // click handler passes it straight to both lookups.
            this.cmbEmpresasSuricato.ValueMember = "EmprCnpj";
            this.dgEmpresaSuricato.DataSource = empresas;
        }
        private void btnBuscarEmpresas_Click(object sender, EventArgs e)
        {
            // With no selection, SelectedValue is null and Convert.ToString yields an empty
            // string, which is then passed to both lookups.
            string cnpj = Convert.ToString(cmbEmpresasSuricato.SelectedValue);
            EmpregadorController buscarEmpr = new EmpregadorController();
            UsuarioController buscarColab = new UsuarioController();
            this.dgEmpresaSuricato.DataSource = buscarEmpr.dsGetPorCnpj(cnpj);
            this.dgColaboradorSuricato.DataSource = buscarColab.dsListaColaboradorSuricato(cnpj);
        }
    }
}
