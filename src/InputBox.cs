using System.Windows.Forms;

namespace UniaoSped
{
    public partial class InputBox : Form
    {
        /// <param name="rotulo">Texto mostrado acima da caixa de texto.</param>
        /// <param name="tamanhoMaximo">Número máximo de caracteres; 0 não limita.</param>
        /// <param name="ocultarTexto">Mostra o texto digitado como senha.</param>
        public InputBox(string rotulo, int tamanhoMaximo, bool ocultarTexto)
        {
            InitializeComponent();
            lblRotulo.Text = rotulo;
            txtValor.MaxLength = tamanhoMaximo;
            txtValor.UseSystemPasswordChar = ocultarTexto;
        }

        /// <summary>Mostra a caixa e devolve o texto digitado, ou "" quando não foi fechada com OK.</summary>
        public new string Show()
        {
            return ShowDialog() == DialogResult.OK ? txtValor.Text : "";
        }
    }
}
