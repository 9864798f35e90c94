using System.Windows.Forms;

namespace MelviDor.A11013.ControllerConfigurator
{
    /// <summary>
    /// Edits the main contactor (precharge) settings: start PWM, start time in ms and hold PWM
    /// </summary>
    public partial class MainContactorSettings : Form
    {
        public MainContactorSettings()
        {
            InitializeComponent();
        }
    }
}
