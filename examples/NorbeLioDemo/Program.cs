using System;
using System.Drawing;
using System.Windows.Forms;
using NorbeLio.Simulation.UI.WF;

namespace NorbeLioDemo
{
    /// <summary>
    /// Example: a digit key fills the water to ten times the digit, the right functional key
    /// toggles the LED, the left one switches the functional keys between * # and Shift Enter.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            var keypad = new Keypad3x4 { Location = new Point(10, 10), Size = new Size(180, 200) };
            var water = new Water { Location = new Point(210, 10), Size = new Size(86, 200), BorderStyle = BorderStyle.FixedSingle };
            var led = new LedMarker { Location = new Point(320, 10), Size = new Size(30, 30) };
            var form = new Form { Text = "NorbeLio controls", ClientSize = new Size(370, 220) };
            form.Controls.AddRange(new Control[] { keypad, water, led });

            keypad.KeyClick += (sender, e) =>
            {
                if (char.IsDigit(e.Character))
                    water.FillPercentage = 10 * (e.Character - '0');
                else if (e.Character == '#' || e.Character == 'E')
                    led.Value = !led.Value;
                else
                    keypad.FunctionalKeys = keypad.FunctionalKeys == Keypad3x4.KeypadFunctionalKeys.StarAndSharp
                        ? Keypad3x4.KeypadFunctionalKeys.ShiftAndEnter
                        : Keypad3x4.KeypadFunctionalKeys.StarAndSharp;
            };
            Application.Run(form);
        }
    }
}
