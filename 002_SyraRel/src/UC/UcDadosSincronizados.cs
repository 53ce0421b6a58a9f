/*
 * User control that, on load, sets its own size and its group box's size, then fills the read-only
 * grid with UsuarioController's list of synchronised users.
 */
using SyraRel.Controller;
using System;
using System.Windows.Forms;

namespace SyraRel.UC
{
    public partial class UcDadosSincronizados : UserControl
    {
        public UcDadosSincronizados()
        {
            InitializeComponent();
        }
        private void UcDadosSincronizados_Load(object sender, EventArgs e)
        {
            this.Width = 878;
            this.Height = 508;

            gbColaborador.Width = 847;
            // This height overrides the designer's 462, leaving the group box shorter than the
            // control.
            gbColaborador.Height = 350;

            BuscarColaboradorSuricatoSincronizado("11222333000181");
        }

        private void gbDadosSincronizados_Enter(object sender, EventArgs e)
        {
        }
        private void BuscarColaboradorSuricatoSincronizado(string cnpj)
        {
            UsuarioController user = new UsuarioController();
            dgColaboradorSuricato.DataSource = user.dsListaUsuarioSincronizado();
        }
    }
}
