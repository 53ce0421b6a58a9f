namespace SyraRel.UC
{
    partial class UcDadosOrigem
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnBuscarEmpresas = new System.Windows.Forms.Button();
            this.cmbEmpresasSuricato = new System.Windows.Forms.ComboBox();
            this.gbEmpresa = new System.Windows.Forms.GroupBox();
            this.dgEmpresaSuricato = new System.Windows.Forms.DataGridView();
            this.gbColaborador = new System.Windows.Forms.GroupBox();
            this.dgColaboradorSuricato = new System.Windows.Forms.DataGridView();
            this.groupBox1.SuspendLayout();
            this.gbEmpresa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgEmpresaSuricato)).BeginInit();
            this.gbColaborador.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgColaboradorSuricato)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnBuscarEmpresas);
            this.groupBox1.Controls.Add(this.cmbEmpresasSuricato);
            this.groupBox1.Location = new System.Drawing.Point(19, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(848, 60);
            this.groupBox1.TabIndex = 47;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Empresas";
            // 
            // btnBuscarEmpresas
            // 
            this.btnBuscarEmpresas.Location = new System.Drawing.Point(628, 20);
            this.btnBuscarEmpresas.Name = "btnBuscarEmpresas";
            this.btnBuscarEmpresas.Size = new System.Drawing.Size(214, 23);
            this.btnBuscarEmpresas.TabIndex = 1;
            this.btnBuscarEmpresas.Text = "Buscar";
            this.btnBuscarEmpresas.UseVisualStyleBackColor = true;
            this.btnBuscarEmpresas.Click += new System.EventHandler(this.btnBuscarEmpresas_Click);
            // 
            // cmbEmpresasSuricato
            // 
            this.cmbEmpresasSuricato.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEmpresasSuricato.FormattingEnabled = true;
            this.cmbEmpresasSuricato.Location = new System.Drawing.Point(17, 20);
            this.cmbEmpresasSuricato.Name = "cmbEmpresasSuricato";
            this.cmbEmpresasSuricato.Size = new System.Drawing.Size(604, 21);
            this.cmbEmpresasSuricato.TabIndex = 0;
            // 
            // gbEmpresa
            // 
            this.gbEmpresa.Controls.Add(this.dgEmpresaSuricato);
            this.gbEmpresa.Location = new System.Drawing.Point(16, 69);
            this.gbEmpresa.Name = "gbEmpresa";
            this.gbEmpresa.Size = new System.Drawing.Size(851, 166);
            this.gbEmpresa.TabIndex = 45;
            this.gbEmpresa.TabStop = false;
            this.gbEmpresa.Text = "Empresas";
            // 
            // dgEmpresaSuricato
            // 
            this.dgEmpresaSuricato.AllowUserToAddRows = false;
            this.dgEmpresaSuricato.AllowUserToDeleteRows = false;
            this.dgEmpresaSuricato.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgEmpresaSuricato.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgEmpresaSuricato.Name = "dgEmpresaSuricato";
            this.dgEmpresaSuricato.ReadOnly = true;
            this.dgEmpresaSuricato.TabIndex = 0;
            // 
            // gbColaborador
            // 
            this.gbColaborador.Controls.Add(this.dgColaboradorSuricato);
            this.gbColaborador.Location = new System.Drawing.Point(16, 241);
            this.gbColaborador.Name = "gbColaborador";
            this.gbColaborador.Size = new System.Drawing.Size(851, 241);
            this.gbColaborador.TabIndex = 46;
            this.gbColaborador.TabStop = false;
            this.gbColaborador.Text = "Colaboradores";
            // 
            // dgColaboradorSuricato
            // 
            this.dgColaboradorSuricato.AllowUserToAddRows = false;
            this.dgColaboradorSuricato.AllowUserToDeleteRows = false;
            this.dgColaboradorSuricato.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgColaboradorSuricato.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgColaboradorSuricato.Name = "dgColaboradorSuricato";
            this.dgColaboradorSuricato.ReadOnly = true;
            this.dgColaboradorSuricato.TabIndex = 1;
            // 
            // UcDadosOrigem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbEmpresa);
            this.Controls.Add(this.gbColaborador);
            this.Name = "UcDadosOrigem";
            this.Size = new System.Drawing.Size(878, 508);
            this.Load += new System.EventHandler(this.UcDadosOrigem_Load);
            this.groupBox1.ResumeLayout(false);
            this.gbEmpresa.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgEmpresaSuricato)).EndInit();
            this.gbColaborador.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgColaboradorSuricato)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnBuscarEmpresas;
        private System.Windows.Forms.ComboBox cmbEmpresasSuricato;
        private System.Windows.Forms.GroupBox gbEmpresa;
        private System.Windows.Forms.DataGridView dgEmpresaSuricato;
        private System.Windows.Forms.GroupBox gbColaborador;
        private System.Windows.Forms.DataGridView dgColaboradorSuricato;
    }
}
