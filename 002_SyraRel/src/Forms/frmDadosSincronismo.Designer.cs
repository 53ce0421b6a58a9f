namespace SyraRel.Forms
{
    partial class frmDadosSincronismo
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

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbcDados = new System.Windows.Forms.TabControl();
            this.tabOrigem = new System.Windows.Forms.TabPage();
            this.ucDadosOrigem = new SyraRel.UC.UcDadosOrigem();
            this.tabDestino = new System.Windows.Forms.TabPage();
            this.ucDadosDestino = new SyraRel.UC.UcDadosDestino();
            this.tabSincronizados = new System.Windows.Forms.TabPage();
            this.ucDadosSincronizados = new SyraRel.UC.UcDadosSincronizados();
            this.tbcDados.SuspendLayout();
            this.tabOrigem.SuspendLayout();
            this.tabDestino.SuspendLayout();
            this.tabSincronizados.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcDados
            // 
            this.tbcDados.Controls.Add(this.tabOrigem);
            this.tbcDados.Controls.Add(this.tabDestino);
            this.tbcDados.Controls.Add(this.tabSincronizados);
            this.tbcDados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcDados.Name = "tbcDados";
            this.tbcDados.SelectedIndex = 0;
            this.tbcDados.TabIndex = 0;
            // 
            // tabOrigem
            // 
            this.tabOrigem.Controls.Add(this.ucDadosOrigem);
            this.tabOrigem.Name = "tabOrigem";
            this.tabOrigem.TabIndex = 0;
            this.tabOrigem.Text = "Dados Origem";
            // 
            // ucDadosOrigem
            // 
            this.ucDadosOrigem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDadosOrigem.Name = "ucDadosOrigem";
            // 
            // tabDestino
            // 
            this.tabDestino.Controls.Add(this.ucDadosDestino);
            this.tabDestino.Name = "tabDestino";
            this.tabDestino.TabIndex = 1;
            this.tabDestino.Text = "Dados Destino";
            // 
            // ucDadosDestino
            // 
            this.ucDadosDestino.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDadosDestino.Name = "ucDadosDestino";
            // 
            // tabSincronizados
            // 
            this.tabSincronizados.Controls.Add(this.ucDadosSincronizados);
            this.tabSincronizados.Name = "tabSincronizados";
            this.tabSincronizados.TabIndex = 2;
            this.tabSincronizados.Text = "Dados Sincronizados";
            // 
            // ucDadosSincronizados
            // 
            this.ucDadosSincronizados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDadosSincronizados.Name = "ucDadosSincronizados";
            // 
            // frmDadosSincronismo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 540);
            this.Controls.Add(this.tbcDados);
            this.Name = "frmDadosSincronismo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dados Sincronismo";
            this.tbcDados.ResumeLayout(false);
            this.tabOrigem.ResumeLayout(false);
            this.tabDestino.ResumeLayout(false);
            this.tabSincronizados.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tbcDados;
        private System.Windows.Forms.TabPage tabOrigem;
        private SyraRel.UC.UcDadosOrigem ucDadosOrigem;
        private System.Windows.Forms.TabPage tabDestino;
        private SyraRel.UC.UcDadosDestino ucDadosDestino;
        private System.Windows.Forms.TabPage tabSincronizados;
        private SyraRel.UC.UcDadosSincronizados ucDadosSincronizados;
    }
}
