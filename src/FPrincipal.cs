using System;
using System.Windows.Forms;
using UniaoSped.Properties;

namespace UniaoSped
{
    public partial class FPrincipal : Form
    {
        public FPrincipal()
        {
            InitializeComponent();
            Text = Functions.AssemblyTitle + " - Licenças: " + Functions.convertSenha(Settings.Default.licencas);
        }

        private void licencaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string titulo = Functions.addLicenca();
            if (titulo != "")
            {
                Text = titulo;
            }
        }
    }
}
