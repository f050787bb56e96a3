using System;
using System.Linq;
using System.Windows.Forms;
using UniaoSped.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UniaoSped.Tests
{
    public class FormsTests
    {
        [Fact]
        public void Start_OpensMainWindowWithLicenceCount_AndUiThreadErrorsReachTheHandler()
        {
            string title = null;
            bool thrown = false;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                timer.Stop();
                FPrincipal main = Application.OpenForms.OfType<FPrincipal>().Single();
                title = main.Text;
                main.Paint += delegate
                {
                    if (!thrown)
                    {
                        thrown = true;
                        throw new InvalidOperationException("falha");
                    }
                };
                main.Invalidate();
            };
            timer.Start();
            using (Dialogs dialogs = new Dialogs(Dialogs.Press("Abort")))
            {
                typeof(FPrincipal).Assembly.EntryPoint.Invoke(null, null);
                Assert.Equal("UniaoSped - Licenças: 0", title);
                Assert.Equal(new[] { "Unhandled Exception" }, dialogs.Captions);
            }
            timer.Dispose();
        }

        [Fact]
        public void LicenceMenu_WrongKey_IsRefusedAndNothingChanges()
        {
            using (FPrincipal main = new FPrincipal())
            using (Dialogs dialogs = new Dialogs(Dialogs.Type("CHAVE|5", "OK"), Dialogs.Press("OK")))
            {
                main.Show();
                string title = main.Text;
                main.MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Licença").PerformClick();
                Assert.Equal(new[] { "UniaoSped", "Senha de acesso inválida" }, dialogs.Captions);
                Assert.Equal(title, main.Text);
                Assert.Equal("1", Settings.Default.licencas);
            }
        }

        [Fact]
        public void AddLicence_Cancelled_ShowsNoMessageAndChangesNothing()
        {
            using (Dialogs dialogs = new Dialogs(Dialogs.Type("CHAVE|5", "Cancelar")))
            {
                Assert.Equal("", Functions.addLicenca());
                Assert.Equal(new[] { "UniaoSped" }, dialogs.Captions);
            }
            string duas = Functions.geraSenha("2");
            Settings.Default.licencas = duas;
            try
            {
                using (Dialogs dialogs = new Dialogs(Dialogs.Press("Cancel")))
                {
                    Assert.Equal("", Functions.addLicenca());
                    Assert.Equal(new[] { "Licença" }, dialogs.Captions);
                    Assert.Equal(duas, Settings.Default.licencas);
                }
            }
            finally
            {
                Settings.Default.licencas = "1";
            }
        }
    }
}
