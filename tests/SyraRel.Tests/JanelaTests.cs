/*
 * Reaches frmMain's private fields and handlers by name through Campo and Chamar, so the window's
 * settings persistence and controls are checked without showing it. Renaming a member in the form
 * breaks these tests at run time rather than at compile time. Where settings are loaded, the tests
 * call CarregaParametrosFile before CarregaParametros, the same order the form uses.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SyraRel.Properties;
using Xunit;

namespace SyraRel.Tests
{
    /// <summary>
    /// The window's own steps, run on frmMain as its handlers run them, in a working folder of the
    /// test's own (SsvrparConf.txt is read and written there).
    /// </summary>
    public class JanelaTests : IDisposable
    {
        /// <summary>
        /// The field initializer runs before the constructor body changes the directory, so it
        /// captures the folder that Dispose must restore.
        /// </summary>
        private readonly string _anterior = Environment.CurrentDirectory;

        public JanelaTests()
        {
            // A GUID-named folder keeps repeated or parallel runs from reading each other's
            // SsvrparConf.txt.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            // Every test starts from these baseline settings; Settings.Default is process-wide, so
            // values left by another test would otherwise leak in.
            Settings.Default.TipoDeBanco = "0";
            Settings.Default.IpConexao = "127.0.0.1";
            Settings.Default.Porta = "5432";
            Settings.Default.TempoSinc = "60000";
            Settings.Default.ThreadHabilitada = "0";
            Settings.Default.NivelLog = "Debug";
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = _anterior;
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a mistyped field name surfaces as a
        /// NullReferenceException.
        /// </summary>
        private static T Campo<T>(frmMain janela, string nome) =>
            (T)typeof(frmMain).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(janela);

        /// <summary>
        /// The arguments must match the method's parameters in count and type; the click calls pass
        /// a null sender and EventArgs.Empty.
        /// </summary>
        private static void Chamar(frmMain janela, string metodo, params object[] argumentos) =>
            typeof(frmMain).GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(janela, argumentos);

        [Fact]
        public void SavedSettingsFileFillsTheFieldsAtTheNextStart()
        {
            Settings.Default.TipoDeBanco = "1";
            Settings.Default.TempoSinc = "600000";
            Settings.Default.NivelLog = "Warning";
            // The save runs with TipoDeBanco 1, TempoSinc 600000 and NivelLog Warning. The
            // settings are then changed, so the later asserts can only pass if the values come
            // back from the file.
            using (var janela = new frmMain())
                Chamar(janela, "SaveParametrosFile");
            Settings.Default.TipoDeBanco = "0";
            Settings.Default.IpConexao = "outro-servidor";
            Settings.Default.TempoSinc = "60000";

            using (var janela = new frmMain())
            {
                Chamar(janela, "CarregaParametrosFile");
                Chamar(janela, "CarregaParametros");

                Assert.Equal(1, Campo<ComboBox>(janela, "cbTipoBanco").SelectedIndex);
                Assert.Equal("127.0.0.1", Campo<TextBox>(janela, "txIPBanco").Text);
                Assert.Equal("5432", Campo<TextBox>(janela, "txPorta").Text);
                // A saved 600000 appears as 10 in the field while the timer keeps 600000 as its
                // interval, a factor of 60000.
                Assert.Equal(10m, Campo<NumericUpDown>(janela, "txTempoSinc").Value);
                Assert.Equal(600000, Campo<Timer>(janela, "TimerSincroniza").Interval);
                Assert.Equal("Warning", Campo<ComboBox>(janela, "cbNivelLog").SelectedItem);
            }
        }

        [Fact]
        public void AutomaticSyncToggleIsSavedAndRestored()
        {
            using (var janela = new frmMain())
            {
                Chamar(janela, "CarregaParametros");
                Chamar(janela, "btnHabilitarSincronismoAutomatico_Click", null, EventArgs.Empty);

                Assert.True(Campo<Timer>(janela, "TimerSincroniza").Enabled);
                Assert.Equal("Desabilitar Sincronismo Automático", Campo<Button>(janela, "btnHabilitarSincronismoAutomatico").Text);
            }
            // The click handler writes the file itself; the tenth line (index 9) holds the toggle
            // as "1" or "0".
            Assert.Equal("1", File.ReadAllLines("SsvrparConf.txt")[9]);
            // After this reset, the timer can only come back enabled through the file read.
            Settings.Default.ThreadHabilitada = "0";

            using (var janela = new frmMain())
            {
                Chamar(janela, "CarregaParametrosFile");
                Chamar(janela, "CarregaParametros");
                Assert.True(Campo<Timer>(janela, "TimerSincroniza").Enabled);

                Chamar(janela, "btnHabilitarSincronismoAutomatico_Click", null, EventArgs.Empty);
                Assert.False(Campo<Timer>(janela, "TimerSincroniza").Enabled);
            }
            Assert.Equal("0", File.ReadAllLines("SsvrparConf.txt")[9]);
        }

        [Fact]
        public void DatabaseTypeSetsDefaultPortAndLabel()
        {
            using (var janela = new frmMain())
            {
                // Assigning SelectedIndex raises the selection-changed handler, which must fill in
                // the port and label for type 1.
                Campo<ComboBox>(janela, "cbTipoBanco").SelectedIndex = 1;
                Assert.Equal("1521", Campo<TextBox>(janela, "txPorta").Text);
                Assert.Equal("Service Name:", Campo<Label>(janela, "lblDataBase").Text);
            }
        }
    }
}
