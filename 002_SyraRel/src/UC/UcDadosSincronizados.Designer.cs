namespace SyraRel.UC
{
    partial class UcDadosSincronizados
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
            this.gbColaborador = new System.Windows.Forms.GroupBox();
            this.dgColaboradorSuricato = new System.Windows.Forms.DataGridView();
            this.gbColaborador.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgColaboradorSuricato)).BeginInit();
            this.SuspendLayout();
            // 
            // gbColaborador
            // 
            this.gbColaborador.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbColaborador.Controls.Add(this.dgColaboradorSuricato);
            this.gbColaborador.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbColaborador.Location = new System.Drawing.Point(16, 15);
            this.gbColaborador.Name = "gbColaborador";
            this.gbColaborador.Size = new System.Drawing.Size(847, 462);
            this.gbColaborador.TabIndex = 45;
            this.gbColaborador.TabStop = false;
            this.gbColaborador.Text = "Colaboradores Sincronizados";
            // 
            // dgColaboradorSuricato
            // 
            this.dgColaboradorSuricato.AllowUserToAddRows = false;
            this.dgColaboradorSuricato.AllowUserToDeleteRows = false;
            this.dgColaboradorSuricato.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgColaboradorSuricato.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgColaboradorSuricato.Location = new System.Drawing.Point(3, 17);
            this.dgColaboradorSuricato.Name = "dgColaboradorSuricato";
            this.dgColaboradorSuricato.ReadOnly = true;
            this.dgColaboradorSuricato.Size = new System.Drawing.Size(841, 442);
            this.dgColaboradorSuricato.TabIndex = 1;
            // 
            // UcDadosSincronizados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.gbColaborador);
            this.Name = "UcDadosSincronizados";
            this.Size = new System.Drawing.Size(878, 508);
            this.Load += new System.EventHandler(this.UcDadosSincronizados_Load);
            this.gbColaborador.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgColaboradorSuricato)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbColaborador;
        private System.Windows.Forms.DataGridView dgColaboradorSuricato;
    }
}
