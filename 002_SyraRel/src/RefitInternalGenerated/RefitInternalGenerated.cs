namespace SyraRel.RefitInternalGenerated
{

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Struct | System.AttributeTargets.Enum | System.AttributeTargets.Constructor | System.AttributeTargets.Method | System.AttributeTargets.Property | System.AttributeTargets.Field | System.AttributeTargets.Event | System.AttributeTargets.Interface | System.AttributeTargets.Delegate)]
    internal sealed class PreserveAttribute : System.Attribute
    {
        public bool AllMembers;
        public bool Conditional;
    }
}

namespace SyraRel.Utils
{
    using global::System;
    using global::System.IO;
    using global::System.IO.Compression;
    using global::System.Linq;
    using global::System.Security.Cryptography;
    using global::System.Text;
    using global::Microsoft.Extensions.Logging;
#nullable enable
    public class Constantes
    {
        public static Guid GUIDZERADO { get { return _GUIDZERADO; } }
        public static DateTime DATA_DEFAULT { get { return _DATA_DEFAULT; } }
        public static DateTime DATA_DEFAULT2 { get { return _DATA_DEFAULT2; } }
        public static DateTime DATA_MAX { get { return _DATA_MAX; } }
        public static TimeSpan INICIOJORNADA24HORAS { get { return _InicioJornada24Horas; } }
        public static TimeSpan FINALJORNADA24HORAS { get { return _FinalJornada24Horas; } }
        public static string pastaLogsIntegracao = Directory.GetCurrentDirectory() + "/logs/log_integracao";
        private static DateTime _DATA_DEFAULT = new DateTime(1900, 12, 31, 0, 0, 0);
        private static DateTime _DATA_DEFAULT2 = new DateTime(1901, 1, 1, 0, 0, 0);
        private static TimeSpan _InicioJornada24Horas = new TimeSpan(0, 0, 0);
        private static TimeSpan _FinalJornada24Horas = new TimeSpan(23, 59, 0);
        private static Guid _GUIDZERADO = Guid.Parse("00000000-0000-0000-0000-000000000000");
        private static DateTime _DATA_MAX = DateTime.MaxValue;
        private const string pastalog_integracao = "/logs/log_integracao";
    }
    internal static class AppLogging
    {
        private static readonly object SyncRoot = new();
        private static ILoggerFactory? _loggerFactory;
        public static event Action<string>? LogWritten;
        public static void Configure(string? configuredLevel)
        {
            lock (SyncRoot)
            {
                var loggingLevel = ParseLogLevel(configuredLevel);
                _loggerFactory?.Dispose();
                _loggerFactory = LoggerFactory.Create(builder =>
                {
                    builder.ClearProviders();
                    builder.SetMinimumLevel(loggingLevel);
                    builder.AddProvider(new RollingFileLoggerProvider(
                        GetLogDirectory(),
                        maxFileSizeBytes: 50 * 1024 * 1024,
                        maxLogFiles: 20,
                        logCallback: PublishLogLine));
                });
                Properties.Settings.Default.NivelLog = loggingLevel.ToString();
            }
            CreateLogger("Configuracao").LogDebug("Configuracao de log inicializada. Nivel: {Nivel}", Properties.Settings.Default.NivelLog);
        }
        public static ILogger CreateLogger<T>()
        {
            return CreateLogger(typeof(T).FullName);
        }
        public static ILogger CreateLogger(string categoryName)
        {
            // Loggers are made once per object, often before Configure runs again; this one asks
            // the factory in force at each call, so a new level reaches every logger.
            return new CurrentFactoryLogger(categoryName);
        }
        private static ILogger CurrentLogger(string categoryName)
        {
            lock (SyncRoot)
            {
                if (_loggerFactory is null)
                {
                    Configure(Properties.Settings.Default.NivelLog);
                }

                return _loggerFactory!.CreateLogger(categoryName);
            }
        }
        public static LogLevel ParseLogLevel(string? configuredLevel)
        {
            return Enum.TryParse<LogLevel>(configuredLevel, ignoreCase: true, out var loggingLevel)
                ? loggingLevel
                : LogLevel.Debug;
        }
        public static string NormalizeLogLevel(string? configuredLevel)
        {
            return ParseLogLevel(configuredLevel).ToString();
        }
        public static void Shutdown()
        {
            lock (SyncRoot)
            {
                _loggerFactory?.Dispose();
                _loggerFactory = null;
            }
        }
        private static string GetLogDirectory()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs", "integracao");
        }
        private static void PublishLogLine(string line)
        {
            LogWritten?.Invoke(line);
        }
        private sealed class CurrentFactoryLogger : ILogger
        {
            private readonly string _categoryName;
            public CurrentFactoryLogger(string categoryName)
            {
                _categoryName = categoryName;
            }
            public IDisposable? BeginScope<TState>(TState state) where TState : notnull
            {
                return CurrentLogger(_categoryName).BeginScope(state);
            }
            public bool IsEnabled(LogLevel logLevel)
            {
                return CurrentLogger(_categoryName).IsEnabled(logLevel);
            }
            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
            {
                CurrentLogger(_categoryName).Log(logLevel, eventId, state, exception, formatter);
            }
        }
    }
    internal sealed class RollingFileLoggerProvider : ILoggerProvider
    {
        private readonly string _logDirectory;
        private readonly long _maxFileSizeBytes;
        private readonly int _maxLogFiles;
        private readonly Action<string>? _logCallback;
        private readonly object _syncRoot = new();
        private string? _currentFilePath;
        private FileStream? _currentStream;
        private StreamWriter? _currentWriter;
        public RollingFileLoggerProvider(string logDirectory, long maxFileSizeBytes, int maxLogFiles, Action<string>? logCallback)
        {
            _logDirectory = logDirectory;
            _maxFileSizeBytes = maxFileSizeBytes;
            _maxLogFiles = maxLogFiles;
            _logCallback = logCallback;

            Directory.CreateDirectory(_logDirectory);
            CompactOldLogsIfNeeded();
        }
        public ILogger CreateLogger(string categoryName)
        {
            return new RollingFileLogger(this, categoryName);
        }
        public void Dispose()
        {
            lock (_syncRoot)
            {
                CloseCurrentWriter();
            }
        }
        private void WriteLog(string categoryName, LogLevel logLevel, string message, Exception? exception)
        {
            var formattedMessage = NormalizeMessage(message, exception);
            var line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{logLevel.ToString().ToUpperInvariant()}] [{categoryName}] {formattedMessage}{Environment.NewLine}";

            lock (_syncRoot)
            {
                var filePath = GetWritableLogFilePath();
                EnsureWriter(filePath);
                _currentWriter!.Write(line);
                _currentWriter.Flush();
                CompactOldLogsIfNeeded();
            }

            _logCallback?.Invoke(line);
        }
        private string NormalizeMessage(string? message, Exception? exception)
        {
            var normalizedMessage = (message ?? string.Empty).TrimEnd('\r', '\n');
            if (exception is null)
            {
                return normalizedMessage;
            }

            if (string.IsNullOrWhiteSpace(normalizedMessage))
            {
                return exception.ToString();
            }

            return $"{normalizedMessage} | Exception: {exception}";
        }
        private string GetWritableLogFilePath()
        {
            var minuteStamp = DateTime.Now.ToString("yyyyMMddHHmm");
            if (!string.IsNullOrEmpty(_currentFilePath) &&
                File.Exists(_currentFilePath) &&
                Path.GetFileNameWithoutExtension(_currentFilePath).StartsWith(minuteStamp + "-", StringComparison.OrdinalIgnoreCase) &&
                new FileInfo(_currentFilePath).Length < _maxFileSizeBytes)
            {
                return _currentFilePath!;
            }

            var pattern = minuteStamp + "-*.log";
            var filesInMinute = Directory.GetFiles(_logDirectory, pattern).OrderBy(path => path, StringComparer.OrdinalIgnoreCase).ToList();
            if (filesInMinute.Count > 0)
            {
                var lastFile = filesInMinute[filesInMinute.Count - 1];
                if (new FileInfo(lastFile).Length < _maxFileSizeBytes)
                {
                    return lastFile;
                }
            }

            var sequence = 1;
            if (filesInMinute.Count > 0)
            {
                var lastFileName = Path.GetFileNameWithoutExtension(filesInMinute[filesInMinute.Count - 1]);
                var lastParts = lastFileName.Split('-');
                if (lastParts.Length > 1 && int.TryParse(lastParts[1], out var lastSequence))
                {
                    sequence = lastSequence + 1;
                }
            }

            // EnsureWriter records the new path once it has opened the file.
            return Path.Combine(_logDirectory, $"{minuteStamp}-{sequence:000}.log");
        }
        private void EnsureWriter(string filePath)
        {
            if (_currentWriter is not null && string.Equals(_currentFilePath, filePath, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            CloseCurrentWriter();
            _currentFilePath = filePath;
            _currentStream = new FileStream(filePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
            _currentWriter = new StreamWriter(_currentStream) { AutoFlush = true };
        }
        private void CloseCurrentWriter()
        {
            _currentWriter?.Dispose();
            _currentWriter = null;
            _currentStream?.Dispose();
            _currentStream = null;
        }
        private void CompactOldLogsIfNeeded()
        {
            var files = Directory.GetFiles(_logDirectory, "*.log")
                .OrderBy(path => File.GetCreationTimeUtc(path))
                .ToList();
            var excedentes = files.Count - _maxLogFiles;
            if (excedentes <= 0)
            {
                return;
            }

            var filesToArchive = files.Take(excedentes).ToList();
            if (!string.IsNullOrEmpty(_currentFilePath))
            {
                filesToArchive = filesToArchive.Where(path => !string.Equals(path, _currentFilePath, StringComparison.OrdinalIgnoreCase)).ToList();
            }

            if (filesToArchive.Count == 0)
            {
                return;
            }

            var zipPath = Path.Combine(_logDirectory, $"integracao-{DateTime.Now:yyyyMMddHHmmss}.zip");
            using (var fileStream = new FileStream(zipPath, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.None))
            using (var archive = new ZipArchive(fileStream, ZipArchiveMode.Create))
            {
                foreach (var oldFile in filesToArchive)
                {
                    archive.CreateEntryFromFile(oldFile, Path.GetFileName(oldFile), CompressionLevel.Optimal);
                }
            }

            foreach (var oldFile in filesToArchive)
            {
                File.Delete(oldFile);
            }
        }
        private sealed class RollingFileLogger : ILogger
        {
            private readonly RollingFileLoggerProvider _provider;
            private readonly string _categoryName;
            public RollingFileLogger(RollingFileLoggerProvider provider, string categoryName)
            {
                _provider = provider;
                _categoryName = categoryName;
            }
            public IDisposable BeginScope<TState>(TState state) where TState : notnull
            {
                return NullScope.Instance;
            }
            public bool IsEnabled(LogLevel logLevel)
            {
                return logLevel != LogLevel.None;
            }
            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
            {
                if (!IsEnabled(logLevel) || formatter is null)
                {
                    return;
                }

                _provider.WriteLog(_categoryName, logLevel, formatter(state, exception), exception);
            }
            private sealed class NullScope : IDisposable
            {
                public static readonly NullScope Instance = new();
                public void Dispose()
                {
                }
            }
        }
    }
    public static class Util
    {
        public static bool ValidarCpf(string cpf)
        {

            if (string.IsNullOrEmpty(cpf))
                return false;


            cpf = cpf.Trim();
            cpf = cpf.Replace(".", "");
            cpf = cpf.Replace("-", "");

            if (cpf.Length != 11 || !cpf.All(c => c >= '0' && c <= '9'))
                return false;

            bool cpfValido = false;

            int[] multi1 = new int[9] { 10, 9, 8, 7, 6, 5, 4, 3, 2 };
            int[] multi2 = new int[10] { 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 };

            string tempCpf = cpf.Substring(0, 9);
            int soma = 0;

            for (int i = 0; i < 9; i++)
                soma += int.Parse(tempCpf[i].ToString()) * multi1[i];

            int resto = soma % 11;
            if (resto < 2)
                resto = 0;
            else
                resto = 11 - resto;

            string digito = resto.ToString();
            tempCpf = tempCpf + digito;
            soma = 0;
            for (int i = 0; i < 10; i++)
                soma += int.Parse(tempCpf[i].ToString()) * multi2[i];

            resto = soma % 11;
            if (resto < 2)
                resto = 0;
            else
                resto = 11 - resto;

            digito = digito + resto;

            cpfValido = cpf.EndsWith(digito);

            return cpfValido;
        }
        public static string BuscarWrlWebApi()
        {
            string url = Properties.Settings.Default.webapi;
            return url;
        }
        public static int ConvertMinutosEmMilisegundos(int valor)
        {
            int conversao = 0;
            conversao = valor * 60000;
            return conversao;
        }
        public static string criptografaSenha(string senhaCripto)
        {
            return criptografaSenha(senhaCripto, Properties.Settings.Default.ChaveSenha);
        }
        public static string criptografaSenha(string senhaCripto, string chave)
        {
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] key;
            string passphrase = chave;
            key = md5.ComputeHash(Encoding.ASCII.GetBytes(passphrase));
            md5 = null;
            tdes.Key = key;
            tdes.Mode = CipherMode.ECB; //ECB mode 
            byte[] toEncrypt = System.Text.Encoding.ASCII.GetBytes(senhaCripto);
            return Convert.ToBase64String(tdes.CreateEncryptor().TransformFinalBlock(toEncrypt, 0, toEncrypt.Length));
        }
        public static string handleOralceEmptyString(string value)
        {
            //unable to save "" to oralce database, will meet error 'ORA-01IF \NOT\ \NULL CONSTRAINT\''
            return string.IsNullOrEmpty(value) ? " " : value;
        }
    }
}
namespace SyraRel.UC
{
    using global::System;
    using global::System.Data;
    using global::System.Net.Http;
    using global::System.Net.Http.Headers;
    using global::System.Windows.Forms;
    using global::SyraRel.DTO;

    public partial class UcDadosDestino : UserControl
    {
        public UcDadosDestino()
        {
            InitializeComponent();
        }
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
            global::SyraRel.Controller.EmpregadorController buscarEmpr = new global::SyraRel.Controller.EmpregadorController();
            this.cmbEmpresasSuricato.DataSource = buscarEmpr.dsGetAll();
            this.cmbEmpresasSuricato.DisplayMember = "NomeEmpr";
            this.cmbEmpresasSuricato.ValueMember = "CodiEmpr";
        }
        private async void BuscarEmpresasWebApi()
        {
            try
            {
                using var cliente = new HttpClient();
                var url = global::SyraRel.Utils.Util.BuscarWrlWebApi();
                //busco os dados na webapi
                url = url + "/Empresas";
                var uri = new Uri(string.Format(url, string.Empty));
                AuthenticationHeaderValue _authHead;
                _authHead = new AuthenticationHeaderValue("bearer", global::SyraRel.Properties.Settings.Default.token);
                cliente.DefaultRequestHeaders.Authorization = _authHead;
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
                global::SyraRel.Controller.EmpregadorController buscarEmpr = new global::SyraRel.Controller.EmpregadorController();
                object _codigo = cmbEmpresasSuricato.SelectedValue;
                var codigo = Convert.ToInt32(_codigo);
                System.Data.DataTable dadosEmpresa = buscarEmpr.dsGetPorCodigo(codigo);
                string cnpj = dadosEmpresa.Rows[0]["EmprCnpj"].ToString();
                using var cliente = new HttpClient();
                var url = global::SyraRel.Utils.Util.BuscarWrlWebApi();
                //busco os dados na webapi
                url = url + "/Empresas/{0}/{1}";
                var uri = new Uri(string.Format(url, codigo, cnpj));
                AuthenticationHeaderValue _authHead;
                _authHead = new AuthenticationHeaderValue("bearer", global::SyraRel.Properties.Settings.Default.token);
                cliente.DefaultRequestHeaders.Authorization = _authHead;
                var response = await cliente.GetStringAsync(uri);
                //lista converte json para dt
                SyraRel.DTO.DtoEmpresa listaEmpregadores = Newtonsoft.Json.JsonConvert.DeserializeObject<DtoEmpresa>(response);
                this.dgColaboradorSuricato.DataSource = await new global::SyraRel.Service.ColaboradorService().ObterTodosPorCnpj(codigo.ToString(), cnpj);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
    }
}
namespace SyraRel.UC
{
    using global::System.Drawing;
    using global::System.Windows.Forms;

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
