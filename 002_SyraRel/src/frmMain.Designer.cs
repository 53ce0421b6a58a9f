namespace SyraRel
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class frmMain
    {
        private IContainer components = null;

        private System.Windows.Forms.Timer TimerSincroniza;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel stripData;
        private System.Windows.Forms.Timer Datahora;
        private System.Windows.Forms.Label lblTipoBd;
        private System.Windows.Forms.TextBox txIPBanco;
        private System.Windows.Forms.ComboBox cbTipoBanco;
        private System.Windows.Forms.TextBox txUser;
        private System.Windows.Forms.TextBox txSenha;

        private System.Windows.Forms.TextBox txPorta;
        private System.Windows.Forms.Label lblIpServidorCon;
        private System.Windows.Forms.Label lblUsuario;

        private System.Windows.Forms.Label lblSenha;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblDataBase;

        private System.Windows.Forms.TextBox txBanco;
        private System.Windows.Forms.TextBox txWebApi;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txLog;
        private System.Windows.Forms.Panel panelMsg;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel stripMensagem;
        internal System.Windows.Forms.Panel Panel1;
        internal System.Windows.Forms.Panel pnlpesempresa;
        internal System.Windows.Forms.Panel pnlgridempresa;
        internal System.Windows.Forms.Button btnTestarConexaoBDWebApi;
        internal System.Windows.Forms.Button btnSalvarConfiguracao;
        internal System.Windows.Forms.Button btnForcarSincronismo;
        internal System.Windows.Forms.Panel pnlInferiorEmpresa;
        internal System.Windows.Forms.Button btnDadosSincronismo;
        private CheckBox chkHabilitarSincronismoAutomatico;
        internal PictureBox pcbLogoBrivevanCanto;
        private Label label6;
        internal Button btnTestarConexaoBD;
        private Label label11;
        private ComboBox cbNivelLog;
        private Label lblNivelLog;
        private NumericUpDown txTempoSinc;
        internal Button btnHabilitarSincronismoAutomatico;
        private ToolStripStatusLabel lblVersao;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private Button button1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.TimerSincroniza = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.stripData = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.stripMensagem = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblVersao = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.Datahora = new System.Windows.Forms.Timer(this.components);
            this.lblTipoBd = new System.Windows.Forms.Label();
            this.txIPBanco = new System.Windows.Forms.TextBox();
            this.cbTipoBanco = new System.Windows.Forms.ComboBox();
            this.txUser = new System.Windows.Forms.TextBox();
            this.txSenha = new System.Windows.Forms.TextBox();
            this.txPorta = new System.Windows.Forms.TextBox();
            this.lblIpServidorCon = new System.Windows.Forms.Label();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.lblSenha = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panelMsg = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.txWebApi = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lblDataBase = new System.Windows.Forms.Label();
            this.txBanco = new System.Windows.Forms.TextBox();
            this.txLog = new System.Windows.Forms.TextBox();
            this.pnlpesempresa = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnHabilitarSincronismoAutomatico = new System.Windows.Forms.Button();
            this.btnForcarSincronismo = new System.Windows.Forms.Button();
            this.pnlgridempresa = new System.Windows.Forms.Panel();
            this.chkHabilitarSincronismoAutomatico = new System.Windows.Forms.CheckBox();
            this.txTempoSinc = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.cbNivelLog = new System.Windows.Forms.ComboBox();
            this.lblNivelLog = new System.Windows.Forms.Label();
            this.btnTestarConexaoBD = new System.Windows.Forms.Button();
            this.btnTestarConexaoBDWebApi = new System.Windows.Forms.Button();
            this.btnSalvarConfiguracao = new System.Windows.Forms.Button();
            this.pnlInferiorEmpresa = new System.Windows.Forms.Panel();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.pcbLogoBrivevanCanto = new System.Windows.Forms.PictureBox();
            this.btnDadosSincronismo = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panelMsg.SuspendLayout();
            this.pnlpesempresa.SuspendLayout();
            this.pnlgridempresa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txTempoSinc)).BeginInit();
            this.pnlInferiorEmpresa.SuspendLayout();
            this.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLogoBrivevanCanto)).BeginInit();
            this.SuspendLayout();
            // 
            // TimerSincroniza
            // 
            this.TimerSincroniza.Interval = 60000;
            this.TimerSincroniza.Tick += new System.EventHandler(this.TimerSincroniza_Tick);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.BalloonTipText = "SyncMobileTELDEVIA";
            this.notifyIcon1.BalloonTipTitle = "Em Execução";
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Tag = "SyncMobileTELDEVIA";
            this.notifyIcon1.Text = "SyncMobileTELDEVIA";
            this.notifyIcon1.Visible = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(110, 48);
            this.contextMenuStrip1.DoubleClick += new System.EventHandler(this.contextMenuStrip1_DoubleClick);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(109, 22);
            this.toolStripMenuItem1.Text = "Abrir";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(109, 22);
            this.toolStripMenuItem2.Text = "Fechar";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.stripData,
            this.toolStripStatusLabel2,
            this.stripMensagem,
            this.lblVersao,
            this.toolStripStatusLabel3});
            this.statusStrip1.Location = new System.Drawing.Point(0, 637);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(926, 24);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.Stretch = false;
            this.statusStrip1.TabIndex = 23;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(44, 19);
            this.toolStripStatusLabel1.Text = "Data:";
            // 
            // stripData
            // 
            this.stripData.Name = "stripData";
            this.stripData.Size = new System.Drawing.Size(145, 19);
            this.stripData.Text = "26/10/2018 09:07:55";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(14, 19);
            this.toolStripStatusLabel2.Text = "|";
            // 
            // stripMensagem
            // 
            this.stripMensagem.Name = "stripMensagem";
            this.stripMensagem.Size = new System.Drawing.Size(0, 19);
            // 
            // lblVersao
            // 
            this.lblVersao.Name = "lblVersao";
            this.lblVersao.Size = new System.Drawing.Size(0, 19);
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(0, 19);
            // 
            // Datahora
            // 
            this.Datahora.Enabled = true;
            this.Datahora.Interval = 1000;
            this.Datahora.Tick += new System.EventHandler(this.Datahora_Tick);
            // 
            // lblTipoBd
            // 
            this.lblTipoBd.AutoSize = true;
            this.lblTipoBd.Location = new System.Drawing.Point(14, 17);
            this.lblTipoBd.Name = "lblTipoBd";
            this.lblTipoBd.Size = new System.Drawing.Size(65, 13);
            this.lblTipoBd.TabIndex = 25;
            this.lblTipoBd.Text = "Tipo Banco:";
            // 
            // txIPBanco
            // 
            this.txIPBanco.Location = new System.Drawing.Point(138, 44);
            this.txIPBanco.Name = "txIPBanco";
            this.txIPBanco.Size = new System.Drawing.Size(431, 20);
            this.txIPBanco.TabIndex = 1;
            // 
            // cbTipoBanco
            // 
            this.cbTipoBanco.AllowDrop = true;
            this.cbTipoBanco.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoBanco.Items.AddRange(new object[] {
            "SqlServer",
            "Oracle"});
            this.cbTipoBanco.Location = new System.Drawing.Point(138, 14);
            this.cbTipoBanco.Name = "cbTipoBanco";
            this.cbTipoBanco.Size = new System.Drawing.Size(192, 21);
            this.cbTipoBanco.TabIndex = 0;
            this.cbTipoBanco.SelectedIndexChanged += new System.EventHandler(this.cbTipoBanco_SelectedIndexChanged);
            // 
            // txUser
            // 
            this.txUser.Location = new System.Drawing.Point(138, 71);
            this.txUser.MaxLength = 50;
            this.txUser.Name = "txUser";
            this.txUser.Size = new System.Drawing.Size(299, 20);
            this.txUser.TabIndex = 2;
            // 
            // txSenha
            // 
            this.txSenha.Location = new System.Drawing.Point(138, 101);
            this.txSenha.MaxLength = 50;
            this.txSenha.Name = "txSenha";
            this.txSenha.PasswordChar = '*';
            this.txSenha.Size = new System.Drawing.Size(299, 20);
            this.txSenha.TabIndex = 3;
            // 
            // txPorta
            // 
            this.txPorta.Location = new System.Drawing.Point(614, 44);
            this.txPorta.MaxLength = 5;
            this.txPorta.Name = "txPorta";
            this.txPorta.Size = new System.Drawing.Size(105, 20);
            this.txPorta.TabIndex = 5;
            // 
            // lblIpServidorCon
            // 
            this.lblIpServidorCon.AutoSize = true;
            this.lblIpServidorCon.Location = new System.Drawing.Point(14, 51);
            this.lblIpServidorCon.Name = "lblIpServidorCon";
            this.lblIpServidorCon.Size = new System.Drawing.Size(80, 13);
            this.lblIpServidorCon.TabIndex = 31;
            this.lblIpServidorCon.Text = "IP de Conexão:";
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.Location = new System.Drawing.Point(14, 78);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(46, 13);
            this.lblUsuario.TabIndex = 34;
            this.lblUsuario.Text = "Usuário:";
            // 
            // lblSenha
            // 
            this.lblSenha.AutoSize = true;
            this.lblSenha.Location = new System.Drawing.Point(14, 104);
            this.lblSenha.Name = "lblSenha";
            this.lblSenha.Size = new System.Drawing.Size(41, 13);
            this.lblSenha.TabIndex = 35;
            this.lblSenha.Text = "Senha:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 160);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(118, 13);
            this.label5.TabIndex = 36;
            this.label5.Text = "Tempo de Sincronismo:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(575, 51);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 13);
            this.label7.TabIndex = 38;
            this.label7.Text = "Porta:";
            // 
            // panelMsg
            // 
            this.panelMsg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMsg.Controls.Add(this.label10);
            this.panelMsg.Controls.Add(this.progressBar1);
            this.panelMsg.Controls.Add(this.label11);
            this.panelMsg.Location = new System.Drawing.Point(242, 108);
            this.panelMsg.Name = "panelMsg";
            this.panelMsg.Size = new System.Drawing.Size(435, 102);
            this.panelMsg.TabIndex = 45;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 18.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(48, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(350, 29);
            this.label10.TabIndex = 1;
            this.label10.Text = "Sincronização em andamento";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(73, 48);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(305, 23);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 0;
            // 
            // txWebApi
            // 
            this.txWebApi.Location = new System.Drawing.Point(138, 216);
            this.txWebApi.Name = "txWebApi";
            this.txWebApi.Size = new System.Drawing.Size(431, 20);
            this.txWebApi.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(14, 216);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 13);
            this.label9.TabIndex = 42;
            this.label9.Text = "WebAPI:";
            // 
            // lblDataBase
            // 
            this.lblDataBase.AutoSize = true;
            this.lblDataBase.Location = new System.Drawing.Point(14, 130);
            this.lblDataBase.Name = "lblDataBase";
            this.lblDataBase.Size = new System.Drawing.Size(56, 13);
            this.lblDataBase.TabIndex = 40;
            this.lblDataBase.Text = "Database:";
            // 
            // txBanco
            // 
            this.txBanco.Location = new System.Drawing.Point(138, 131);
            this.txBanco.MaxLength = 50;
            this.txBanco.Name = "txBanco";
            this.txBanco.Size = new System.Drawing.Size(299, 20);
            this.txBanco.TabIndex = 4;
            // 
            // txLog
            // 
            this.txLog.Location = new System.Drawing.Point(13, 8);
            this.txLog.Multiline = true;
            this.txLog.Name = "txLog";
            this.txLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txLog.Size = new System.Drawing.Size(879, 165);
            this.txLog.TabIndex = 41;
            this.txLog.TextChanged += new System.EventHandler(this.txLog_TextChanged);
            // 
            // pnlpesempresa
            // 
            this.pnlpesempresa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.pnlpesempresa.Controls.Add(this.button1);
            this.pnlpesempresa.Controls.Add(this.btnHabilitarSincronismoAutomatico);
            this.pnlpesempresa.Controls.Add(this.btnForcarSincronismo);
            this.pnlpesempresa.Controls.Add(this.pnlgridempresa);
            this.pnlpesempresa.Location = new System.Drawing.Point(7, 65);
            this.pnlpesempresa.Name = "pnlpesempresa";
            this.pnlpesempresa.Size = new System.Drawing.Size(907, 329);
            this.pnlpesempresa.TabIndex = 42;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(320, 288);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(152, 23);
            this.button1.TabIndex = 10;
            this.button1.Text = "Test Location";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // btnHabilitarSincronismoAutomatico
            // 
            this.btnHabilitarSincronismoAutomatico.BackgroundImage = global::SyraRel.Properties.Resources.enter_button;
            this.btnHabilitarSincronismoAutomatico.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHabilitarSincronismoAutomatico.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHabilitarSincronismoAutomatico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHabilitarSincronismoAutomatico.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(97)))));
            this.btnHabilitarSincronismoAutomatico.Location = new System.Drawing.Point(592, 281);
            this.btnHabilitarSincronismoAutomatico.Name = "btnHabilitarSincronismoAutomatico";
            this.btnHabilitarSincronismoAutomatico.Size = new System.Drawing.Size(303, 36);
            this.btnHabilitarSincronismoAutomatico.TabIndex = 9;
            this.btnHabilitarSincronismoAutomatico.Text = "Habilitar Sincronismo ";
            this.btnHabilitarSincronismoAutomatico.UseVisualStyleBackColor = true;
            this.btnHabilitarSincronismoAutomatico.Click += new System.EventHandler(this.btnHabilitarSincronismoAutomatico_Click);
            // 
            // btnForcarSincronismo
            // 
            this.btnForcarSincronismo.BackgroundImage = global::SyraRel.Properties.Resources.enter_button;
            this.btnForcarSincronismo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnForcarSincronismo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnForcarSincronismo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnForcarSincronismo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(97)))));
            this.btnForcarSincronismo.Location = new System.Drawing.Point(13, 281);
            this.btnForcarSincronismo.Name = "btnForcarSincronismo";
            this.btnForcarSincronismo.Size = new System.Drawing.Size(173, 36);
            this.btnForcarSincronismo.TabIndex = 3;
            this.btnForcarSincronismo.Text = "Sincronizar Agora";
            this.btnForcarSincronismo.UseVisualStyleBackColor = true;
            this.btnForcarSincronismo.Click += new System.EventHandler(this.btnForcarSincronismo_Click);
            // 
            // pnlgridempresa
            // 
            this.pnlgridempresa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(218)))));
            this.pnlgridempresa.Controls.Add(this.chkHabilitarSincronismoAutomatico);
            this.pnlgridempresa.Controls.Add(this.txTempoSinc);
            this.pnlgridempresa.Controls.Add(this.panelMsg);
            this.pnlgridempresa.Controls.Add(this.cbNivelLog);
            this.pnlgridempresa.Controls.Add(this.lblNivelLog);
            this.pnlgridempresa.Controls.Add(this.btnTestarConexaoBD);
            this.pnlgridempresa.Controls.Add(this.btnTestarConexaoBDWebApi);
            this.pnlgridempresa.Controls.Add(this.btnSalvarConfiguracao);
            this.pnlgridempresa.Controls.Add(this.lblTipoBd);
            this.pnlgridempresa.Controls.Add(this.cbTipoBanco);
            this.pnlgridempresa.Controls.Add(this.lblIpServidorCon);
            this.pnlgridempresa.Controls.Add(this.txWebApi);
            this.pnlgridempresa.Controls.Add(this.txIPBanco);
            this.pnlgridempresa.Controls.Add(this.label9);
            this.pnlgridempresa.Controls.Add(this.lblUsuario);
            this.pnlgridempresa.Controls.Add(this.label7);
            this.pnlgridempresa.Controls.Add(this.txBanco);
            this.pnlgridempresa.Controls.Add(this.label5);
            this.pnlgridempresa.Controls.Add(this.lblDataBase);
            this.pnlgridempresa.Controls.Add(this.txUser);
            this.pnlgridempresa.Controls.Add(this.txPorta);
            this.pnlgridempresa.Controls.Add(this.lblSenha);
            this.pnlgridempresa.Controls.Add(this.txSenha);
            this.pnlgridempresa.Location = new System.Drawing.Point(14, 21);
            this.pnlgridempresa.Name = "pnlgridempresa";
            this.pnlgridempresa.Size = new System.Drawing.Size(878, 254);
            this.pnlgridempresa.TabIndex = 0;
            // 
            // chkHabilitarSincronismoAutomatico
            // 
            this.chkHabilitarSincronismoAutomatico.AutoSize = true;
            this.chkHabilitarSincronismoAutomatico.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkHabilitarSincronismoAutomatico.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(97)))));
            this.chkHabilitarSincronismoAutomatico.Location = new System.Drawing.Point(443, 9);
            this.chkHabilitarSincronismoAutomatico.Name = "chkHabilitarSincronismoAutomatico";
            this.chkHabilitarSincronismoAutomatico.Size = new System.Drawing.Size(278, 21);
            this.chkHabilitarSincronismoAutomatico.TabIndex = 5;
            this.chkHabilitarSincronismoAutomatico.Text = "Sincronismo Automático Habilitado";
            this.chkHabilitarSincronismoAutomatico.UseVisualStyleBackColor = true;
            this.chkHabilitarSincronismoAutomatico.Visible = false;
            this.chkHabilitarSincronismoAutomatico.CheckedChanged += new System.EventHandler(this.chkHabilitarSincronismoAutomatico_CheckedChanged);
            // 
            // txTempoSinc
            // 
            this.txTempoSinc.Location = new System.Drawing.Point(139, 160);
            this.txTempoSinc.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.txTempoSinc.Name = "txTempoSinc";
            this.txTempoSinc.Size = new System.Drawing.Size(97, 20);
            this.txTempoSinc.TabIndex = 48;
            this.txTempoSinc.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txTempoSinc.ValueChanged += new System.EventHandler(this.txTempoSinc_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(23, 51);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(44, 13);
            this.label11.TabIndex = 47;
            this.label11.Text = "Minutos";
            // 
            // cbNivelLog
            // 
            this.cbNivelLog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNivelLog.FormattingEnabled = true;
            this.cbNivelLog.Items.AddRange(new object[] {
            "Trace",
            "Debug",
            "Information",
            "Warning",
            "Error",
            "Critical",
            "None"});
            this.cbNivelLog.Location = new System.Drawing.Point(139, 186);
            this.cbNivelLog.Name = "cbNivelLog";
            this.cbNivelLog.Size = new System.Drawing.Size(160, 21);
            this.cbNivelLog.TabIndex = 49;
            // 
            // lblNivelLog
            // 
            this.lblNivelLog.AutoSize = true;
            this.lblNivelLog.Location = new System.Drawing.Point(14, 189);
            this.lblNivelLog.Name = "lblNivelLog";
            this.lblNivelLog.Size = new System.Drawing.Size(55, 13);
            this.lblNivelLog.TabIndex = 50;
            this.lblNivelLog.Text = "Nivel Log:";
            // 
            // btnTestarConexaoBD
            // 
            this.btnTestarConexaoBD.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTestarConexaoBD.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnTestarConexaoBD.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.btnTestarConexaoBD.Location = new System.Drawing.Point(443, 130);
            this.btnTestarConexaoBD.Name = "btnTestarConexaoBD";
            this.btnTestarConexaoBD.Size = new System.Drawing.Size(145, 21);
            this.btnTestarConexaoBD.TabIndex = 46;
            this.btnTestarConexaoBD.Text = "Testar Conexao BD";
            this.btnTestarConexaoBD.UseVisualStyleBackColor = true;
            this.btnTestarConexaoBD.Click += new System.EventHandler(this.btnTestarConexaoBD_Click);
            // 
            // btnTestarConexaoBDWebApi
            // 
            this.btnTestarConexaoBDWebApi.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTestarConexaoBDWebApi.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnTestarConexaoBDWebApi.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.btnTestarConexaoBDWebApi.Location = new System.Drawing.Point(726, 216);
            this.btnTestarConexaoBDWebApi.Name = "btnTestarConexaoBDWebApi";
            this.btnTestarConexaoBDWebApi.Size = new System.Drawing.Size(145, 21);
            this.btnTestarConexaoBDWebApi.TabIndex = 45;
            this.btnTestarConexaoBDWebApi.Text = "Testar Conexao Api";
            this.btnTestarConexaoBDWebApi.UseVisualStyleBackColor = true;
            this.btnTestarConexaoBDWebApi.Click += new System.EventHandler(this.btnTestarConexaoBDWebApi_Click);
            // 
            // btnSalvarConfiguracao
            // 
            this.btnSalvarConfiguracao.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSalvarConfiguracao.Font = new System.Drawing.Font("Trebuchet MS", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalvarConfiguracao.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.btnSalvarConfiguracao.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalvarConfiguracao.Location = new System.Drawing.Point(578, 216);
            this.btnSalvarConfiguracao.Name = "btnSalvarConfiguracao";
            this.btnSalvarConfiguracao.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnSalvarConfiguracao.Size = new System.Drawing.Size(141, 21);
            this.btnSalvarConfiguracao.TabIndex = 44;
            this.btnSalvarConfiguracao.Text = "Salvar Configurações";
            this.btnSalvarConfiguracao.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSalvarConfiguracao.UseVisualStyleBackColor = true;
            this.btnSalvarConfiguracao.Click += new System.EventHandler(this.btnSalvarConfiguracao_Click);
            // 
            // pnlInferiorEmpresa
            // 
            this.pnlInferiorEmpresa.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlInferiorEmpresa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(215)))));
            this.pnlInferiorEmpresa.Controls.Add(this.txLog);
            this.pnlInferiorEmpresa.Font = new System.Drawing.Font("Trebuchet MS", 8F);
            this.pnlInferiorEmpresa.Location = new System.Drawing.Point(7, 400);
            this.pnlInferiorEmpresa.Name = "pnlInferiorEmpresa";
            this.pnlInferiorEmpresa.Size = new System.Drawing.Size(907, 194);
            this.pnlInferiorEmpresa.TabIndex = 43;
            // 
            // Panel1
            // 
            this.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(97)))));
            this.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel1.Controls.Add(this.label6);
            this.Panel1.Controls.Add(this.pcbLogoBrivevanCanto);
            this.Panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Panel1.Location = new System.Drawing.Point(0, 3);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(926, 56);
            this.Panel1.TabIndex = 43;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(61, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(105, 20);
            this.label6.TabIndex = 54;
            this.label6.Text = "Sync Mobile";
            // 
            // pcbLogoBrivevanCanto
            // 
            this.pcbLogoBrivevanCanto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pcbLogoBrivevanCanto.BackColor = System.Drawing.Color.Transparent;
            this.pcbLogoBrivevanCanto.BackgroundImage = global::SyraRel.Properties.Resources.Bolinhas_Amarelas;
            this.pcbLogoBrivevanCanto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbLogoBrivevanCanto.Location = new System.Drawing.Point(11, 8);
            this.pcbLogoBrivevanCanto.Name = "pcbLogoBrivevanCanto";
            this.pcbLogoBrivevanCanto.Size = new System.Drawing.Size(44, 39);
            this.pcbLogoBrivevanCanto.TabIndex = 53;
            this.pcbLogoBrivevanCanto.TabStop = false;
            // 
            // btnDadosSincronismo
            // 
            this.btnDadosSincronismo.BackgroundImage = global::SyraRel.Properties.Resources.enter_button;
            this.btnDadosSincronismo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDadosSincronismo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDadosSincronismo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDadosSincronismo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(97)))));
            this.btnDadosSincronismo.Location = new System.Drawing.Point(747, 598);
            this.btnDadosSincronismo.Name = "btnDadosSincronismo";
            this.btnDadosSincronismo.Size = new System.Drawing.Size(167, 36);
            this.btnDadosSincronismo.TabIndex = 44;
            this.btnDadosSincronismo.Text = "Dados Sincronismo";
            this.btnDadosSincronismo.UseVisualStyleBackColor = true;
            this.btnDadosSincronismo.Click += new System.EventHandler(this.btnDadosSincronismo_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(191)))));
            this.ClientSize = new System.Drawing.Size(926, 661);
            this.Controls.Add(this.btnDadosSincronismo);
            this.Controls.Add(this.pnlInferiorEmpresa);
            this.Controls.Add(this.pnlpesempresa);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(942, 700);
            this.MinimumSize = new System.Drawing.Size(942, 700);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sincronizador Mobile com Suricato";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelMsg.ResumeLayout(false);
            this.panelMsg.PerformLayout();
            this.pnlpesempresa.ResumeLayout(false);
            this.pnlgridempresa.ResumeLayout(false);
            this.pnlgridempresa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txTempoSinc)).EndInit();
            this.pnlInferiorEmpresa.ResumeLayout(false);
            this.pnlInferiorEmpresa.PerformLayout();
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLogoBrivevanCanto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
