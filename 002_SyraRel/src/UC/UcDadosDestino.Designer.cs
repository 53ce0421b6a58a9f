using System.Drawing;
using System.Windows.Forms;

namespace SyraRel.UC
{
    partial class UcDadosDestino
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            gbColaborador = new GroupBox();
            dgColaboradorSuricato = new DataGridView();
            gbEmpresa = new GroupBox();
            dgEmpresaSuricato = new DataGridView();
            groupBox1 = new GroupBox();
            btnBuscarEmpresas = new Button();
            cmbEmpresasSuricato = new ComboBox();
            gbColaborador.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgColaboradorSuricato).BeginInit();
            gbEmpresa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgEmpresaSuricato).BeginInit();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // gbColaborador
            // 
            gbColaborador.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            gbColaborador.Controls.Add(dgColaboradorSuricato);
            gbColaborador.Location = new Point(16, 241);
            gbColaborador.Name = "gbColaborador";
            gbColaborador.Size = new Size(851, 241);
            gbColaborador.TabIndex = 46;
            gbColaborador.TabStop = false;
            gbColaborador.Text = "Colaboradores";
            // 
            // dgColaboradorSuricato
            // 
            dgColaboradorSuricato.AllowUserToAddRows = false;
            dgColaboradorSuricato.AllowUserToDeleteRows = false;
            dgColaboradorSuricato.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgColaboradorSuricato.Dock = DockStyle.Fill;
            dgColaboradorSuricato.Location = new Point(3, 16);
            dgColaboradorSuricato.Name = "dgColaboradorSuricato";
            dgColaboradorSuricato.ReadOnly = true;
            dgColaboradorSuricato.Size = new Size(845, 222);
            dgColaboradorSuricato.TabIndex = 1;
            // 
            // gbEmpresa
            // 
            gbEmpresa.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gbEmpresa.Controls.Add(dgEmpresaSuricato);
            gbEmpresa.Location = new Point(16, 69);
            gbEmpresa.Name = "gbEmpresa";
            gbEmpresa.Size = new Size(851, 123);
            gbEmpresa.TabIndex = 45;
            gbEmpresa.TabStop = false;
            gbEmpresa.Text = "Empresas";
            // 
            // dgEmpresaSuricato
            // 
            dgEmpresaSuricato.AllowUserToAddRows = false;
            dgEmpresaSuricato.AllowUserToDeleteRows = false;
            dgEmpresaSuricato.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgEmpresaSuricato.Dock = DockStyle.Fill;
            dgEmpresaSuricato.Location = new Point(3, 16);
            dgEmpresaSuricato.Name = "dgEmpresaSuricato";
            dgEmpresaSuricato.ReadOnly = true;
            dgEmpresaSuricato.Size = new Size(845, 104);
            dgEmpresaSuricato.TabIndex = 0;
            // 
            // groupBox1
            // 
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            groupBox1.Controls.Add(btnBuscarEmpresas);
            groupBox1.Controls.Add(cmbEmpresasSuricato);
            groupBox1.Location = new Point(19, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(848, 60);
            groupBox1.TabIndex = 47;
            groupBox1.TabStop = false;
            groupBox1.Text = "Empresas";
            // 
            // btnBuscarEmpresas
            // 
            btnBuscarEmpresas.Location = new Point(628, 20);
            btnBuscarEmpresas.Name = "btnBuscarEmpresas";
            btnBuscarEmpresas.Size = new Size(214, 23);
            btnBuscarEmpresas.TabIndex = 1;
            btnBuscarEmpresas.Text = "Buscar";
            btnBuscarEmpresas.UseVisualStyleBackColor = true;
            btnBuscarEmpresas.Click += btnBuscarEmpresas_Click;
            // 
            // cmbEmpresasSuricato
            // 
            cmbEmpresasSuricato.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbEmpresasSuricato.FormattingEnabled = true;
            cmbEmpresasSuricato.Location = new Point(17, 20);
            cmbEmpresasSuricato.Name = "cmbEmpresasSuricato";
            cmbEmpresasSuricato.Size = new Size(604, 21);
            cmbEmpresasSuricato.TabIndex = 0;
            // 
            // UcDadosDestino
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            BorderStyle = BorderStyle.Fixed3D;
            Controls.Add(groupBox1);
            Controls.Add(gbColaborador);
            Controls.Add(gbEmpresa);
            Name = "UcDadosDestino";
            Size = new Size(878, 508);
            Load += UcDadosDestino_Load;
            gbColaborador.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgColaboradorSuricato).EndInit();
            gbEmpresa.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgEmpresaSuricato).EndInit();
            groupBox1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private GroupBox gbEmpresa;
        private DataGridView dgEmpresaSuricato;
        private GroupBox gbColaborador;
        private DataGridView dgColaboradorSuricato;
        private GroupBox groupBox1;
        private Button btnBuscarEmpresas;
        private ComboBox cmbEmpresasSuricato;
    }
}
