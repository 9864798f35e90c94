using System;
using System.Windows.Forms;

namespace MelviDor.A11013.ControllerConfigurator
{
    /// <summary>
    /// Asks for one whole number within MinValue..MaxValue
    /// </summary>
    public partial class NumEditBox : Form
    {
        public NumEditBox()
        {
            InitializeComponent();
        }

        public string Caption
        {
            get { return labelCaption.Text; }
            set { labelCaption.Text = value; Text = value; }
        }

        public int Value { get; set; }

        public int MinValue { get; set; }

        public int MaxValue { get; set; }

        /// <summary>
        /// The range is applied only now, so the properties may be set in any order; a value
        /// outside it is shown at the nearest end.
        /// </summary>
        private void NumEditBox_Load(object sender, EventArgs e)
        {
            numericUpDownValue.Minimum = MinValue;
            numericUpDownValue.Maximum = MaxValue;
            numericUpDownValue.Value = Math.Max(MinValue, Math.Min(MaxValue, Value));
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            Value = (int)numericUpDownValue.Value;
        }
    }
}
