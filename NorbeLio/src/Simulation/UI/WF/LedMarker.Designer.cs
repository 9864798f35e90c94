namespace NorbeLio.Simulation.UI.WF
{
    using System.Windows.Forms;

    public partial class LedMarker : UserControl
    {
        public LedMarker()
        {
            InitializeComponent();
        }
    }
}
