using System.Windows.Forms;

namespace MelviDor.A11013.ControllerConfigurator
{
    /// <summary>
    /// Asks for one choice out of comboBoxItems, which the caller fills
    /// </summary>
    public partial class ComboEditBox : Form
    {
        public ComboEditBox()
        {
            InitializeComponent();
        }

        public string Caption
        {
            get { return labelCaption.Text; }
            set { labelCaption.Text = value; Text = value; }
        }
    }
}
