/*
 * Window with a designer-built tab control that hosts the origin, destination and synchronized
 * data views.
 */
using System.Windows.Forms;

namespace SyraRel.Forms
{
    public partial class frmDadosSincronismo : Form
    {
        public frmDadosSincronismo()
        {
            InitializeComponent();
        }
    }
}
