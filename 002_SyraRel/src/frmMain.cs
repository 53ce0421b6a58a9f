/*
 * Runs a tray-resident synchronizer window. On load it restores the settings from SsvrparConf.txt
 * and SsvrparLock.txt into Properties.Settings, routes AppLogging output into txLog, fills the
 * controls and prepares the worker thread field. Work starts from the "Sincronizar Agora" button
 * or from TimerSincroniza. Either one starts a new thread running RealizarSincronismo, which
 * launches the company/employee sync and the punch-record sync. Background code and the UI share
 * the inProgress setting: the sync methods set it, and Datahora_Tick polls it every second to show
 * panelMsg. The save buttons write the controls back into Settings and into SsvrparConf.txt.
 * Closing from the title bar only hides the window; the tray menu's "Fechar" exits.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Extensions.Logging;
using SyraRel.Utils;

namespace SyraRel
{
    public partial class frmMain : Form
    {

        /// <summary>
        /// Set from the second line of SsvrparLock.txt by CarregaConexaoDB: "0" gives false, and
        /// any other value, including a missing line, gives true.
        /// </summary>
        private bool habilitaLog = false;
        /// <summary>
        /// Worker thread that runs RealizarSincronismo. Form1_Load creates it unstarted so it is
        /// never null. An unstarted thread reports IsAlive false, so the first click or timer tick
        /// replaces it with a new started thread.
        /// </summary>
        private Thread evt = null;
        /// <summary>
        /// Shared logger. Because HandleLogWritten is subscribed to AppLogging.LogWritten, every
        /// entry written here that passes the configured level also ends up in txLog.
        /// </summary>
        private readonly ILogger _logger = AppLogging.CreateLogger<frmMain>();
        /// <summary>
        /// Guards SincronismoSuricato against a second concurrent run. It is set on entry and
        /// cleared on every exit path, including early returns and exceptions.
        /// </summary>
        private bool syncingSuricato = false;
        /// <summary>
        /// Same guard for SincronizarRegistrosPonto. Kept separate so the two syncs can overlap
        /// each other but not themselves.
        /// </summary>
        private bool syncingPontos = false;

        private UC.UcDadosOrigem _ucDadosOrigem;
        private UC.UcDadosDestino _ucDadosDestino;
        private UC.UcDadosSincronizados _ucDadosSincronizados;

        /// <summary>
        /// Signature used by SetControlPropertyValue to re-invoke itself on the control's UI
        /// thread.
        /// </summary>
        private delegate void SetControlValueCallback(Control oControl, string propName, object propValue);

        public frmMain()
        {
            
            // Must run first: every control referenced below and in Form1_Load is created by
            // InitializeComponent.
            InitializeComponent();


            // Overrides the designer size after layout. The designer's MinimumSize and MaximumSize
            // still bound what the form finally takes.
            Width = 942;
            Height = 750;

            _ucDadosOrigem = new UC.UcDadosOrigem();

            _ucDadosDestino = new UC.UcDadosDestino();

            _ucDadosSincronizados = new UC.UcDadosSincronizados();


        }

        /// <summary>
        /// Versão do Sincronizador
        /// </summary>
        public string VersionLabel
        {
            get
            {
                // Under ClickOnce the deployment version is reported. Otherwise the executing
                // assembly's own version is used.
                if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
                {
                    var _applicationVersion = System.Deployment.Application.ApplicationDeployment.CurrentDeployment.CurrentVersion;
                    var _appName = System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
                    return string.Format("{4}, Version: {0}.{1}.{2}.{3}", _applicationVersion.Major, _applicationVersion.Minor, _applicationVersion.Build, _applicationVersion.Revision, _appName);
                }
                else
                {
                    var _applicationVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                    var _appName = System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
                    return string.Format("{4}, Version: {0}.{1}.{2}.{3}", _applicationVersion.Major, _applicationVersion.Minor, _applicationVersion.Build, _applicationVersion.Revision, _appName);
                }
            }
        }



        /// <summary>
        /// Load order matters. Settings are read from file before logging is configured, so the
        /// saved NivelLog applies. The controls are filled only after the settings exist, and
        /// CarregaConexaoDB then overrides the connection string from the lock file.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            CarregaParametrosFile();

            // Subscribed before any logging happens, so load-time messages already reach txLog.
            // OnFormClosed removes this subscription.
            AppLogging.LogWritten += HandleLogWritten;
            AppLogging.Configure(Properties.Settings.Default.NivelLog);

            CarregaParametros();
            CarregaConexaoDB();

                lblVersao.Text = lblVersao.Text + VersionLabel;
                // Created but not started. The null checks in btnForcarSincronismo_Click and
                // TimerSincroniza_Tick then pass, and the unstarted thread counts as not alive.
                evt = new Thread(new ThreadStart(RealizarSincronismo));


                // Clears any inProgress left over in user settings from an earlier run, so
                // panelMsg starts hidden.
                Properties.Settings.Default.inProgress = false;

            _logger.LogDebug(lblVersao.Text);
        }

        /// <summary>
        /// Limpa Log
        /// </summary>
        private void ClearLog()
        {
            txLog.Clear();
        }


        /// <summary>
        /// Salva Parametros.
        /// </summary>
        private bool SaveParametrosFile()
        {
            // Returns true only when all eleven lines were written. Any IO exception yields false,
            // and the caller shows an error box.
            bool lOk;
            try
            {
                // Relative path, so the file lands in the process's current directory. Passing
                // false truncates an existing file instead of appending.
                var f = new StreamWriter("SsvrparConf.txt", false);

                // The line order here is the format of SsvrparConf.txt. CarregaParametrosFile
                // reads the lines back positionally in exactly this order, so a field added or
                // moved must change both methods together.
                f.WriteLine(Properties.Settings.Default.SqlConnectionString);
                f.WriteLine(Properties.Settings.Default.TipoDeBanco);
                f.WriteLine(Properties.Settings.Default.IpConexao);
                f.WriteLine(Properties.Settings.Default.Pass);
                f.WriteLine(Properties.Settings.Default.Porta);
                f.WriteLine(Properties.Settings.Default.Database);
                f.WriteLine(Properties.Settings.Default.TempoSinc);
                f.WriteLine(Properties.Settings.Default.User);
                f.WriteLine(Properties.Settings.Default.webapi);
                f.WriteLine(Properties.Settings.Default.ThreadHabilitada);
                f.WriteLine(Properties.Settings.Default.NivelLog);


                f.Close();

                lOk = true;
            }
            catch
            {
                lOk = false;
            }

            return lOk;
        }

        /// <summary>
        /// Carrega Parametros.
        /// </summary>
        private bool CarregaParametrosFile()
        {
            // Returns false when the file is missing or unreadable. In that case the settings
            // already stored in user settings stay as they are.
            bool lOk;
            try
            {
                var f = new StreamReader("SsvrparConf.txt");

                // Each ReadLine takes the next line in the order SaveParametrosFile wrote them. If
                // the file is shorter, the remaining settings receive null.
                SyraRel.Properties.Settings.Default.SqlConnectionString = f.ReadLine();
                SyraRel.Properties.Settings.Default.TipoDeBanco = f.ReadLine();
                SyraRel.Properties.Settings.Default.IpConexao = f.ReadLine();
                SyraRel.Properties.Settings.Default.Pass = f.ReadLine();
                SyraRel.Properties.Settings.Default.Porta = f.ReadLine();
                SyraRel.Properties.Settings.Default.Database = f.ReadLine();
                SyraRel.Properties.Settings.Default.TempoSinc = f.ReadLine();
                SyraRel.Properties.Settings.Default.User = f.ReadLine();
                SyraRel.Properties.Settings.Default.webapi = f.ReadLine();
                SyraRel.Properties.Settings.Default.ThreadHabilitada = f.ReadLine();
                // The level text is normalized before being stored, so AppLogging.Configure and
                // cbNivelLog.SelectedItem in Form1_Load receive the normalized form.
                SyraRel.Properties.Settings.Default.NivelLog = AppLogging.NormalizeLogLevel(f.ReadLine());

                f.Close();

                // Persists the file values into user settings, so they survive even if the file
                // later disappears.
                SyraRel.Properties.Settings.Default.Save();

                lOk = true;
            }
            catch
            {
                // On failure the existing stored level is still normalized, so the later Configure
                // call and combo selection see the same normalized form as on success.
                SyraRel.Properties.Settings.Default.NivelLog = AppLogging.NormalizeLogLevel(SyraRel.Properties.Settings.Default.NivelLog);
                lOk = false;
            }

            return lOk;
        }

        /// <summary>
        /// a Atualiza Tempo Sincronismo.
        /// </summary>
        private void atualizaTempoSincronismo()
        {
            if (!string.IsNullOrEmpty(this.txTempoSinc.Value.ToString()))
            {
                // Turns the minute count into milliseconds via Util and stores it as text, the
                // unit TimerSincroniza.Interval expects.
                int tempo = Utils.Util.ConvertMinutosEmMilisegundos(Convert.ToInt32(txTempoSinc.Value.ToString()));
                Properties.Settings.Default.TempoSinc = tempo.ToString();
            }
        }


        /// <summary>
        /// Carrega Parametros.
        /// </summary>
        private void CarregaParametros()
        {
            // TipoDeBanco holds the combo index: "0" is SqlServer and "1" is Oracle, matching the
            // designer item order. Setting the index fires cbTipoBanco_SelectedIndexChanged, which
            // writes a default port. The txPorta assignment below runs afterwards, so the saved
            // port wins.
            this.cbTipoBanco.SelectedIndex = Convert.ToInt32(Properties.Settings.Default.TipoDeBanco);

            this.txIPBanco.Text = Properties.Settings.Default.IpConexao;
            this.txSenha.Text = Properties.Settings.Default.Pass;
            this.txPorta.Text = Properties.Settings.Default.Porta;
            this.txBanco.Text = Properties.Settings.Default.Database;
            // Converte para Minutos
            this.txTempoSinc.Text = Convert.ToString(Convert.ToInt32(Properties.Settings.Default.TempoSinc) /  60000);
            this.txUser.Text = Properties.Settings.Default.User;

            this.txWebApi.Text = Properties.Settings.Default.webapi;

            // Selecting the normalized text only succeeds if it equals one of the designer items
            // (Trace through None); otherwise nothing is selected.
            cbNivelLog.SelectedItem = AppLogging.NormalizeLogLevel(Properties.Settings.Default.NivelLog);

            // TempoSinc is stored in milliseconds. For example, "300000" sets a 300000 ms interval
            // and shows 300000 / 60000 = 5 in txTempoSinc; integer division truncates "90000" to
            // 1. Timer.Interval rejects values below 1.
            TimerSincroniza.Interval = Convert.ToInt32(Properties.Settings.Default.TempoSinc);

            // Only the exact string "1" turns automatic sync on. Button text, timer and checkbox
            // are set together so they agree with the stored flag.
            if (Properties.Settings.Default.ThreadHabilitada == "1")
            {
                btnHabilitarSincronismoAutomatico.Text = "Desabilitar Sincronismo Automático";
                TimerSincroniza.Enabled = true;
                this.chkHabilitarSincronismoAutomatico.Checked = true;
            }
            else
            {
                btnHabilitarSincronismoAutomatico.Text = "Habilitar Sincronismo Automático";
                TimerSincroniza.Enabled = false;
                this.chkHabilitarSincronismoAutomatico.Checked = false;
            }
        }

        private LogLevel GetSelectedLogLevel()
        {
            // Falls back to the stored level when nothing is selected in the combo, then parses
            // the text into a LogLevel.
            var selectedValue = cbNivelLog.SelectedItem ?? Properties.Settings.Default.NivelLog;
            return AppLogging.ParseLogLevel(Convert.ToString(selectedValue));
        }

        /// <summary>
        /// Called by AppLogging for every written line, possibly from the sync threads or pool
        /// threads.
        /// </summary>
        private void HandleLogWritten(string line)
        {
            // Skips writing once the textbox is gone, for example while the form is being torn
            // down.
            if (this.txLog == null || this.txLog.IsDisposed)
                return;

            try
            {
                if (this.txLog.InvokeRequired)
                {
                    // BeginInvoke queues the same method on the UI thread without blocking the
                    // logging thread. The re-entered call then finds InvokeRequired false and
                    // appends.
                    this.txLog.BeginInvoke(new Action<string>(this.HandleLogWritten), line);
                    return;
                }

                this.txLog.AppendText(line);
            }
            catch
            {
                // Ignora qualquer erro de UI ao registrar o log.
            }
        }

        /// <summary>
        /// Realiza o sincronismo.
        /// </summary>
        private void btnForcarSincronismo_Click(object sender, EventArgs e)
        {
            // Restarts the progress animation that Datahora_Tick advances.
            this.progressBar1.Value = 0;
            if (evt != null)
            {
                // A manual run is allowed only when no earlier run's thread is alive and automatic
                // sync is off, so the two triggers never start overlapping threads from here.
                if (evt.IsAlive == false && TimerSincroniza.Enabled == false)
                {
                    txLog.Text = "";
                    MessageBox.Show("Comando de sincronizmo enviado.");
                    // A finished Thread cannot be restarted, so a new one is created for each run.
                    evt = new Thread(new ThreadStart(RealizarSincronismo));
                    evt.Start();
                    // Set here, and also by the sync methods, so panelMsg appears on the next
                    // Datahora_Tick.
                    Properties.Settings.Default.inProgress = true;
                }
                else
                {
                    MessageBox.Show("Desabilite o Timer antes de enviar o comando de sincronizmo manual.");
                }
            }
        }


        // <summary>
        // Realiza sincronismo.
        // </summary>
        private async void RealizarSincronismo()
        {
            // Both callees are async void, so each returns to this thread at its first incomplete
            // await. The punch sync therefore starts while the company sync is still awaiting.
            // This thread has no synchronization context, so the later work continues on pool
            // threads after it ends. The syncing flags, not evt.IsAlive, are what stop a second
            // run of the same sync.
            SincronismoSuricato();
            SincronizarRegistrosPonto();
        }

        // <summary>
        // Faz o sincronismo Suricato.
        // </summary>
        private async void SincronismoSuricato()
        {
            try
            {
                if (syncingSuricato)
                {
                    _logger.LogDebug("Sincronização com Suricato já está em andamento!");
                    return;
                }
                syncingSuricato = true;
                // TestarConexoes("Api") performs a login. A false result stops the run before any
                // data is read.
                if (await TestarConexoes("Api") == false)
                {

                    Properties.Settings.Default.inProgress = false;
                    _logger.LogDebug($"Parando sincronismo, mobile Api indisponível!");
                    // Early returns skip the flag reset at the end, so each one clears
                    // syncingSuricato itself.
                    syncingSuricato = false;
                    return;
                }

                Properties.Settings.Default.inProgress = true;

                Service.LoginService loginService = new Service.LoginService();
                var validacao = loginService.Login();
                // Blocks until the login finishes. A faulted login throws here and lands in the
                // catch below.
                validacao.Wait();
                var isValid = validacao.Result;
                if (isValid == false)
                {
                    _logger.LogError("Erro na validação do Token");
                    Properties.Settings.Default.inProgress = false;
                    syncingSuricato = false;
                    return;
                }

                // These lines only log the eligibility rules for employees; the filtering itself
                // happens inside UsuarioController.
                _logger.LogDebug("Somente serão sincronizados os colaboradores cujo o cadastro atendam as regras abaixo:");
                _logger.LogDebug(" - Email comercial válido cadastrado:");
                _logger.LogDebug(" - CPF cadastrado:");
                _logger.LogDebug(" - Ponto mobile estja marcado como sim:");
                _logger.LogDebug(" - Email comercial válido cadastrado:");

                _logger.LogDebug("Iniciando sincronismo {DataHora}", DateTime.Now);

                Controller.EmpregadorController empregadorController = new Controller.EmpregadorController();
                Controller.UsuarioController usuarioController = new Controller.UsuarioController();

                //Sincroniza empregador primeiro pelo CNPJ
                var empresas = empregadorController.GetAll();
                _logger.LogDebug("RECUPERANDO EMPREGADOR");
                _logger.LogDebug("QUANTIDADE: {Quantidade}", empresas.Count);
                _logger.LogDebug("-------------------------------------------------------------------------");
               
                // Companies are processed one after another. An exception in any of them leaves
                // the loop and ends the whole run through the outer catch.
                foreach (var empresa in empresas)
                {
                    // A company with no CNPJ is skipped with a warning, because both Sync and
                    // SyncColaboradorAsync are keyed by CNPJ.
                    if (!string.IsNullOrEmpty(empresa.EmprCnpj))
                    {
                        Properties.Settings.Default.inProgress = true;
                        _logger.LogDebug("SINCRONIZANDO EMPRESA: {Nome} - {Cnpj} ...", empresa.NomeEmpr, empresa.EmprCnpj);
                        var errorSyncEmpresas = await empregadorController.Sync(empresa);
                        _logger.LogDebug(string.Empty);
                        // Sync returns true when the company failed. Employee sync is then skipped
                        // for that company only, and the loop moves on.
                        if (errorSyncEmpresas)
                        {
                            _logger.LogDebug($"SINCRONIZANDO COLABORADORES - NÃO SERÃO SINCRONIZADOS COLABORADORES POR CONTA DO ERRO NO CADASTRO DE EMPRESA...");
                        }
                        else
                        {
                            _logger.LogDebug($"SINCRONIZANDO COLABORADORES...");
                            await usuarioController.SyncColaboradorAsync(empresa.EmprCnpj);
                        }
                    }
                    else
                    {
                        _logger.LogWarning("É NECESSÁRIO CADASTRAR CNPJ PARA SINCRONIZAR A EMPRESA: {Empresa}", empresa.NomeEmpr);
                    }
                    _logger.LogDebug("SINCRONIZAÇÃO DE EMPRESA FINALIZADA!");
                    _logger.LogDebug("-------------------------------------------------------------------------");
                }
                _logger.LogDebug("FIM DO SINCRONISMO DE REGISTROS DE PONTO {DataHora}", DateTime.Now);
                Properties.Settings.Default.inProgress = false;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao sincronizar Suricato");
                Properties.Settings.Default.inProgress = false;
            }

            // Reached after both the normal path and the catch, so a thrown run still allows the
            // next one.
            syncingSuricato = false;
        }

        // <summary>
        // Faz o sincronismo de pontos.
        // </summary>
        private async void SincronizarRegistrosPonto()
        {
            try
            {
                if (syncingPontos)
                {
                    _logger.LogDebug("Sincronização de pontos já está em andamento!");
                    return;
                }
                syncingPontos = true;
                // Same API login check as SincronismoSuricato. Both syncs each log in separately
                // before doing any work.
                if (await TestarConexoes("Api") == false)
                {

                    Properties.Settings.Default.inProgress = false;
                    _logger.LogDebug("Parando sincronismo de ponto, mobile Api indisponivel no endpoint: {Endpoint}!", Properties.Settings.Default.webapi);
                    syncingPontos = false;
                    return;
                }

                Properties.Settings.Default.inProgress = true;

                Service.LoginService loginService = new Service.LoginService();
                var validacao = loginService.Login();
                validacao.Wait();
                var isValid = validacao.Result;
                if (isValid == false)
                {
                    _logger.LogError("Erro na validação do Token");
                    Properties.Settings.Default.inProgress = false;
                    syncingPontos = false;
                    return;
                }

                Controller.EmpregadorController empregadorController = new Controller.EmpregadorController();
                Controller.PontoController pontoController = new Controller.PontoController();
                Controller.DispositivoController dispositivoController = new Controller.DispositivoController();

                //Sincroniza empregador primeiro pelo CNPJ
                var empresas = empregadorController.GetAll();

                // Records each device CodiCole already used in this run. A device may serve only
                // one company per run.
                var usedCodiCole = new System.Collections.Generic.HashSet<string>();

                _logger.LogDebug("RECUPERANDO EMPREGADOR PARA REGISTROS DE PONTO");
                _logger.LogDebug("QUANTIDADE DE EMPRESAS PARA REGISTROS DE PONTO: {Quantidade}", empresas.Count);
                _logger.LogDebug("-------------------------------------------------------------------------");
                foreach (var empresa in empresas)
                {
                    // A per-company try/catch: an error logs that company and the loop continues
                    // with the next one.
                    try
                    {
                        if (!string.IsNullOrEmpty(empresa.EmprCnpj))
                        {
                            Properties.Settings.Default.inProgress = true;
                            _logger.LogDebug("SINCRONIZANDO EMPRESA  {Codigo} - {Nome} - {Cnpj} ...", empresa.CodiEmpr, empresa.NomeEmpr, empresa.EmprCnpj);

                            _logger.LogDebug("SINCRONIZANDO CODINS  {Codigo} - {Nome} - {Cnpj} ...", empresa.CodiEmpr, empresa.NomeEmpr, empresa.EmprCnpj);

                            // GetAwaiter().GetResult() blocks and rethrows the original exception
                            // rather than an AggregateException.
                            var dispositivoSuricato = dispositivoController.SyncDispositivo(empresa.EmprCnpj, empresa.CodiEmpr).GetAwaiter().GetResult();

                            // With no device, the company fails and its punches are not sent.
                            if (dispositivoSuricato == null)
                                throw new Exception($"DISPOSITIVO MOBILE VÁLIDO NÃO ENCONTRADO NO SURICATO PARA A EMPRESA {empresa.CodiEmpr} - {empresa.NomeEmpr} - {empresa.EmprCnpj}");

                            // Example: company A resolves to CodiCole 7, which is added. Company B
                            // also resolves to 7, so this throws, B is logged as an error and its
                            // punches are skipped.
                            if (usedCodiCole.Contains($"{dispositivoSuricato.CodiCole}"))
                                throw new Exception($"EMPRESA NÃO POSSUI UM DISPOSITIVO MOBILE VÁLIDO CADASTRADO, É NECESSÁRIO UM DISPOSITIVO MOBILE VÁLIDO POR EMPRESA: {empresa.CodiEmpr} - {empresa.NomeEmpr} - {empresa.EmprCnpj} ");

                            usedCodiCole.Add($"{dispositivoSuricato.CodiCole}");

                            _logger.LogDebug("SINCRONIZANDO REGISTRO DE PONTO...");

                            // Sent only after the device check passed, so punches are never pushed
                            // for a company without its own device.
                            pontoController.SyncRegistroPontoToSuricatoAsync(empresa.EmprCnpj, empresa.CodiEmpr).GetAwaiter().GetResult();

                            _logger.LogDebug("SINCRONIZAÇÃO DOS REGISTROS DE PONTO FINALIZADA PARA A EMPRESA : {Codigo} - {Nome} - {Cnpj}!", empresa.CodiEmpr, empresa.NomeEmpr, empresa.EmprCnpj);
                        }
                        else
                        {
                            _logger.LogWarning("É NECESSÁRIO CADASTRAR CNPJ PARA SINCRONIZAR A EMPRESA: {Codigo} - {Nome} - {Cnpj}", empresa.CodiEmpr, empresa.NomeEmpr, empresa.EmprCnpj);
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex, "ERRO AO SINCRONIZAR REGISTROS DE PONTO PARA A EMPRESA: {Codigo} - {Nome} - {Cnpj}", empresa.CodiEmpr, empresa.NomeEmpr, empresa.EmprCnpj);
                    }
                    _logger.LogDebug("-------------------------------------------------------------------------");
                }
                _logger.LogDebug("SINCRONISMO DE REGISTROS DE PONTO FINALIZADO {DataHora}", DateTime.Now);
                Properties.Settings.Default.inProgress = false;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao sincronizar registros de ponto");
                Properties.Settings.Default.inProgress = false;
            }

            syncingPontos = false;
        }

        /// <summary>
        /// Runs on the UI thread at TempoSinc intervals while automatic sync is enabled. Unlike the
        /// manual button, it starts a run silently and does not check TimerSincroniza.Enabled,
        /// because the tick itself implies it is on.
        /// </summary>
        private void TimerSincroniza_Tick(object sender, EventArgs e)
        {
            if (evt != null)
            {
                // If the previous run's thread is still alive, this tick is skipped rather than
                // queued.
                if (evt.IsAlive == false)
                {
                    evt = new Thread(new ThreadStart(RealizarSincronismo));
                    evt.Start();
                }
            }
        }


        /// <summary>
        /// Toggles from the timer's current state and persists the matching ThreadHabilitada value
        /// immediately.
        /// </summary>
        private void HabilitaDesabilitaSincronismoAutomatico()
        {
            if (TimerSincroniza.Enabled == true)
            {
                btnHabilitarSincronismoAutomatico.Text = "Habilitar Sincronismo Automático";

                this.TimerSincroniza.Enabled = false;
                Properties.Settings.Default.ThreadHabilitada = "0";
            }
            else
            {
                TimerSincroniza.Enabled = true;

                btnHabilitarSincronismoAutomatico.Text = "Desabilitar Sincronismo Automático";
                Properties.Settings.Default.ThreadHabilitada = "1";
            }
            Properties.Settings.Default.Save();
        }



        ///-------------------------------------------------------------
        /// Carrega Dados Sincronismo.
        ///-------------------------------------------------------------
        private bool CarregaConexaoDB()
        {
            // Returns true only if the lock file was read and a SQL connection could be opened
            // with its connection string.
            bool lOk = false;

            try
            {
                // The using declaration disposes the reader when the try block ends, on both
                // success and exception.
                using var f = new StreamReader("SsvrparLock.txt");

                // The first line replaces the connection string that CarregaParametrosFile loaded,
                // and is saved at once.
                Properties.Settings.Default.SqlConnectionString = f.ReadLine();
                Properties.Settings.Default.Save();

                // Habilita Log
                if (f.ReadLine() == "0")
                {
                    habilitaLog = false;
                }
                else
                {
                    habilitaLog = true;
                }




                //Valida se Conexão esta OK.
                var connection = new System.Data.SqlClient.SqlConnection(Properties.Settings.Default.SqlConnectionString);
                // Opening and closing immediately only proves the connection string works. Any
                // failure, including a missing file, yields false.
                connection.Open();
                connection.Close();

                lOk = true;
            }
            catch
            {

                lOk = false;
            }

            return lOk;
        }



        /// <summary>
        /// Performs a blocking login and logs a failed validation. Every exception is swallowed, so
        /// a failure shows only through that log line.
        /// </summary>
        private void TestConn()
        {
            try
            {
                Service.LoginService loginService = new Service.LoginService();
                var validacao = loginService.Login();
                validacao.Wait();
                var isValid = validacao.Result;
                if (isValid == false)
                {
                    _logger.LogError("Erro na validação do Tolken");
                    return;
                }

            }
            catch (Exception)
            {
            }


        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user-initiated close is cancelled and turned into hide-to-tray.
            // Application.Exit from the tray menu reports a different CloseReason, so the form
            // really closes.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.Hide();
                e.Cancel = true; // this cancels the close event.
                notifyIcon1.BalloonTipText = "Em execução";
                notifyIcon1.BalloonTipTitle = "SyncMobileTELDEVIA";
                notifyIcon1.ShowBalloonTip(500);
            }
        }

        /// <summary>
        /// Fires every 1000 ms on the UI thread. It reads the shared inProgress flag that the sync
        /// threads set.
        /// </summary>
        private void Datahora_Tick(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.inProgress == true)
            {
                this.panelMsg.Visible = true;
                // The bar wraps: at Maximum (100 by default) it resets to 0 and then moves to 1,
                // so it cycles continuously while a sync runs.
                if (progressBar1.Value == progressBar1.Maximum)
                    progressBar1.Value = 0;

                progressBar1.Value = progressBar1.Value + 1;

            }
            else
            {
                this.panelMsg.Visible = false;
            }


            // The status-bar clock refreshes once per tick.
            stripData.Text = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
        }

        private void contextMenuStrip1_DoubleClick(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Exits the whole application. The tray menu is the way out, because the close box
            // only hides the window.
            Application.Exit();
        }

        private void btSalvar_Click(object sender, EventArgs e)
        {
            // Accepts 3 to 300 minutes. Text that is not a number makes Convert.ToInt32 throw
            // before the try block.
            if (Convert.ToInt32(this.txTempoSinc.Text) < 3 || Convert.ToInt32(this.txTempoSinc.Text) > 300)
            {
                MessageBox.Show("O intervalo de sincronismo deve ser entre 5 minutos e 5 horas");
                this.txTempoSinc.Focus();
                return;
            }

            try
            {
                Properties.Settings.Default.TipoDeBanco = this.cbTipoBanco.SelectedIndex.ToString();

                Properties.Settings.Default.IpConexao = this.txIPBanco.Text;
                Properties.Settings.Default.Pass = this.txSenha.Text;
                Properties.Settings.Default.Porta = this.txPorta.Text;
                Properties.Settings.Default.Database = this.txBanco.Text;

                Properties.Settings.Default.TempoSinc = Convert.ToString(Utils.Util.ConvertMinutosEmMilisegundos(Convert.ToInt32(this.txTempoSinc.Text)));
                Properties.Settings.Default.User = this.txUser.Text;

                Properties.Settings.Default.webapi = this.txWebApi.Text;
                TimerSincroniza.Interval = Convert.ToInt32(Properties.Settings.Default.TempoSinc);

                // The saved flag mirrors the timer's current state, so saving does not toggle
                // automatic sync.
                if (this.TimerSincroniza.Enabled == true)
                {
                    Properties.Settings.Default.ThreadHabilitada = "1";

                }
                else
                {
                    Properties.Settings.Default.ThreadHabilitada = "0";
                }
             

                // Se for SqlServer
                if (Properties.Settings.Default.TipoDeBanco == "0")
                {
                    Properties.Settings.Default.SqlConnectionString = string.Format("Server={0};Database={1};User Id={2};Password={3};", Properties.Settings.Default.IpConexao, Properties.Settings.Default.Database, Properties.Settings.Default.User, Properties.Settings.Default.Pass);
                }
                else // Se for Oracle
                {
                    string connection = string.Format("Data Source=(DESCRIPTION =(ADDRESS_LIST=(ADDRESS=(PROTOCOL=TCP)(HOST = {0})(PORT = {1})))(CONNECT_DATA =(SERVICE_NAME = {2})));User ID={3};Password={4};", Properties.Settings.Default.IpConexao, Properties.Settings.Default.Porta, Properties.Settings.Default.Database, Properties.Settings.Default.User, Properties.Settings.Default.Pass);
                    Properties.Settings.Default.SqlConnectionString = connection;

                }


                MessageBox.Show("Informações salvas com sucesso.");
                Properties.Settings.Default.Save();

            }
            catch
            {
                MessageBox.Show("Erro ao salvar as informações.");
            }
        }

        private void BtSinc_Click(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }
        private void txLog_TextChanged(object sender, EventArgs e)
        { }
        /// <summary>
        /// Sets any public property by name, from any thread. Names match case-insensitively:
        /// "text" matches Text.
        /// </summary>
        private void SetControlPropertyValue(Control oControl, string propName, object propValue)
        {
            if (oControl.InvokeRequired)
            {
                SetControlValueCallback d = new SetControlValueCallback(SetControlPropertyValue);
                // Invoke blocks the caller until the UI thread has run the same method with the
                // same arguments.
                oControl.Invoke(d, new object[] { oControl, propName, propValue });
            }
            else
            {
                Type t = oControl.GetType();
                System.Reflection.PropertyInfo[] props = t.GetProperties();
                // Every property whose name matches is set; if none matches, the call does
                // nothing.
                foreach (System.Reflection.PropertyInfo p in props)
                {
                    if (p.Name.ToUpper() == propName.ToUpper())
                    {
                        p.SetValue(oControl, propValue, null);
                    }
                }
            }
        }

        ///**************************************************************
        /// Testa Conexão.
        ///**************************************************************
        private async System.Threading.Tasks.Task<bool> TestarConexoes(string tipoConexao)
        {
            bool lOk;
            // Only the exact string "BD" tests the database. Any other value, as used by the sync
            // methods, tests the API.
            if (tipoConexao == "BD")
            {
                try
                {
                    // Success means the server date query ran; any exception is logged and
                    // reported as false.
                    org.valravia.suricato.servicoSuricato.FabricaCon.RepositorioUtil.ObterDataServidor();
                    _logger.LogDebug("Comunicação com Banco de Dados OK");
                    return true;
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Erro na comunicação com Banco de Dados");
                    return false;
                }
            }
            else
            {
                Service.LoginService loginService = new Service.LoginService();

                // Exceptions from Login are not caught here, so they propagate to the awaiting
                // caller.
                bool validacao = await loginService.Login();
          
                if (validacao == false)
                {
                    _logger.LogError("Erro ao validar API");
                    return false;
                }

                _logger.LogDebug("Comunicação com WebApi OK");

                lOk = true;
            }
            return lOk;
        }

        private void tbcGuias_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void btnCargaInicial_Click(object sender, EventArgs e)
        {
            CargaInicial_Empresas();
        }


        /// <summary>
        /// Gets a token through a blocking .Result and stops if it is empty. Otherwise it reads the
        /// companies and logs only their count.
        /// </summary>
        private async System.Threading.Tasks.Task CargaInicial_Empresas()
        {
            Service.LoginService loginService = new Service.LoginService();

            var validacao = loginService.ObterToken();
            var token = validacao.Result;
            if (string.IsNullOrEmpty(token))
            {
                _logger.LogError("Erro na validação do Tolken");
                return;
            }

            _logger.LogDebug("Iniciando sincronismo {DataHora}", DateTime.Now);

            Controller.EmpregadorController empregadorController = new Controller.EmpregadorController();

            var empresas = empregadorController.GetAll();
            _logger.LogDebug("Recuperando empregador");
            _logger.LogDebug("Quantidade: {Quantidade}", empresas.Count);

        }


        private void btnfechar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// SalvarConfiguracoes returns nothing, so the file is written afterwards from the settings
        /// as they now stand. SsvrparConf.txt then matches what the next start will load.
        /// </summary>
        private void btnSalvarConfiguracao_Click(object sender, EventArgs e)
        {
            this.SalvarConfiguracoes();
            if (!SaveParametrosFile()) MessageBox.Show("Erro ao salvar as informações.");
        }

        private void btnTestarConexaoBDWebApi_Click(object sender, EventArgs e)
        {
            // Clears the log, and DoEvents lets the textbox repaint before the test. The test is
            // not awaited; its result appears only through the log lines TestarConexoes writes.
            this.txLog.Text = "";
            Application.DoEvents();
            _logger.LogDebug("Testando requisição com Web Api, aguarde...");
            Application.DoEvents();
            TestarConexoes("Api");

        }


        private void SalvarConfiguracoes()
        {
            // Accepts 1 to 300 minutes from txTempoSinc. Out of range, it shows a message and
            // returns without changing any setting.
            if (Convert.ToInt32(this.txTempoSinc.Text) < 1 || Convert.ToInt32(this.txTempoSinc.Text) > 300)
            {
                MessageBox.Show("O intervalo de sincronismo deve ser entre 5 minutos e 5 horas");
                this.txTempoSinc.Focus();
                return;
            }

            try
            {
                Properties.Settings.Default.TipoDeBanco = this.cbTipoBanco.SelectedIndex.ToString();

                Properties.Settings.Default.IpConexao = this.txIPBanco.Text;
                Properties.Settings.Default.Pass = this.txSenha.Text;
                Properties.Settings.Default.Porta = this.txPorta.Text;
                Properties.Settings.Default.Database = this.txBanco.Text;

                // Minutes become milliseconds for storage. CarregaParametros divides by 60000 to
                // show minutes again.
                Properties.Settings.Default.TempoSinc = Convert.ToString(Utils.Util.ConvertMinutosEmMilisegundos(Convert.ToInt32(this.txTempoSinc.Text)));
                Properties.Settings.Default.User = this.txUser.Text;

                Properties.Settings.Default.webapi = this.txWebApi.Text;
                // Stored as the LogLevel name, taken from the combo or from the current setting
                // when nothing is selected.
                Properties.Settings.Default.NivelLog = GetSelectedLogLevel().ToString();

                // Applied immediately, so a running timer uses the new interval from its next
                // cycle.
                TimerSincroniza.Interval = Convert.ToInt32(Properties.Settings.Default.TempoSinc);


                // Se for SqlServer
                if (Properties.Settings.Default.TipoDeBanco == "0")
                {
                    Properties.Settings.Default.SqlConnectionString = string.Format("Server={0};Database={2};User Id={3};Password={4};", Properties.Settings.Default.IpConexao, Properties.Settings.Default.Porta, Properties.Settings.Default.Database, Properties.Settings.Default.User, Properties.Settings.Default.Pass);
                    Console.WriteLine("String conexão gerada para o banco: " + Properties.Settings.Default.Database);
                }
                else // Se for Oracle
                {
                    // Oracle connect descriptor. IpConexao becomes HOST, Porta becomes PORT and
                    // Database becomes SERVICE_NAME.
                    string connection = string.Format("Data Source=(DESCRIPTION =(ADDRESS_LIST=(ADDRESS=(PROTOCOL=TCP)(HOST = {0})(PORT = {1})))(CONNECT_DATA =(SERVICE_NAME = {2})));User ID={3};Password={4};", Properties.Settings.Default.IpConexao, Properties.Settings.Default.Porta, Properties.Settings.Default.Database, Properties.Settings.Default.User, Properties.Settings.Default.Pass);
                  
                    Properties.Settings.Default.SqlConnectionString = connection;
                    Console.WriteLine("String conexão gerada para o banco: " + Properties.Settings.Default.Database);

                }
               
                Properties.Settings.Default.Save();
                // Re-applies the logging level at once, so a new NivelLog takes effect without a
                // restart.
                AppLogging.Configure(Properties.Settings.Default.NivelLog);

                MessageBox.Show("Informações salvas com sucesso.");

            }
            catch
            {
                MessageBox.Show("Erro ao salvar as informações.");
            }
        }

        ///-------------------
        /// Aciona tela de Dados Sincronismo
        ///-------------------
        private void btnDadosSincronismo_Click(object sender, EventArgs e)
        {
            // Modal: the main window waits until the data form is closed.
            Forms.frmDadosSincronismo f = new Forms.frmDadosSincronismo();
            f.ShowDialog();
        }

        private void chkHabilitarSincronismoAutomatico_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void btnTestarConexaoBD_Click(object sender, EventArgs e)
        {
            this.txLog.Text = "";
            Application.DoEvents();
            _logger.LogDebug("Testando a conexão com o banco de dados: \"{Database}\" Aguarde...", Properties.Settings.Default.Database);
            Application.DoEvents();
            // Like the API test, this fires without awaiting, and the outcome reaches the user
            // only through txLog.
            TestarConexoes("BD");
        }

        private void txTempoSinc_ValueChanged(object sender, EventArgs e)
        {

        }

        private void btnHabilitarSincronismoAutomatico_Click(object sender, EventArgs e)
        {
            // Decides from the stored flag rather than Timer.Enabled. It flips timer, button text,
            // checkbox and flag together, then persists both user settings and SsvrparConf.txt.
            if (Properties.Settings.Default.ThreadHabilitada == "1")
            {
                btnHabilitarSincronismoAutomatico.Text = "Habilitar Sincronismo Automático";

                this.TimerSincroniza.Enabled = false;
                this.chkHabilitarSincronismoAutomatico.Checked = false;
                Properties.Settings.Default.ThreadHabilitada = "0";
            }
            else
            {
                this.TimerSincroniza.Enabled = true;
                btnHabilitarSincronismoAutomatico.Text = "Desabilitar Sincronismo Automático";
                this.chkHabilitarSincronismoAutomatico.Checked = true;
                Properties.Settings.Default.ThreadHabilitada = "1";
            }
            Properties.Settings.Default.Save();
            if (!SaveParametrosFile()) MessageBox.Show("Erro ao salvar as informações.");
        }
        private void cbTipoBanco_SelectedIndexChanged(object sender, EventArgs e)
        {

            string banco = cbTipoBanco.Text;

            // Only the two designer items are handled. Each writes its default port (1433 for SQL
            // Server, 1521 for Oracle) and relabels the database field.
            switch (banco)
            {
                case "SqlServer":
                    txPorta.Text = "1433";
                    lblDataBase.Text = "Banco de Dados:";
                    break;

                case "Oracle":
                    txPorta.Text = "1521";
                    lblDataBase.Text = "Service Name:";

                    break;
            }
        }

        /// <summary>
        /// Calls RetEnderecoAsync with fixed coordinates and shows the returned text, or the full
        /// exception, in a message box.
        /// </summary>
        private async System.Threading.Tasks.Task testeAsync()
        {
            DAO.PontoDAO pontoDAO = new DAO.PontoDAO();
            try
            {
                string teste = await pontoDAO.RetEnderecoAsync("-23.5039103", "-46.6995142");
                MessageBox.Show("Localizacao: " + teste);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro: " + ex.ToString());
            }
         
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // Not awaited; the result appears only through testeAsync's message box. button1 is
            // hidden in the designer.
            testeAsync();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // AppLogging.LogWritten is a static event. Unsubscribing stops log lines from reaching
            // this form's textbox once the form is closed.
            AppLogging.LogWritten -= HandleLogWritten;
            base.OnFormClosed(e);
        }
    }
}
