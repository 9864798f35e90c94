namespace NorbeLio.Simulation.UI.WF
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    [ToolboxBitmap(typeof(Keypad3x4))]
    [DefaultEvent("KeyClick")]
    [ToolboxItemFilter("System.Windows.Forms", ToolboxItemFilterType.Require)]
    public partial class Keypad3x4 : UserControl
    {
        public Keypad3x4()
        {
            InitializeComponent();
        }
    }
}
