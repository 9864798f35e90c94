/*
 * Checks two controls from the NorbeLio simulation UI: the guard on Water's fill percentage, and
 * the functional keys of Keypad3x4 in ShiftAndEnter mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NorbeLio.Simulation.UI.WF;
using Xunit;

namespace MelviDor.Tests
{
    public class NorbeLioTests
    {
        [Fact]
        public void WaterRefusesFillOutsideZeroToHundred()
        {
            var water = new Water { FillPercentage = 100 };

            // 100 itself is accepted, while 100.5 and -1 throw a plain Exception with distinct
            // messages. A refused value leaves the fill at 100.
            Assert.Equal("Water overflow.", Assert.Throws<Exception>(() => water.FillPercentage = 100.5).Message);
            Assert.Equal("Water fill percentage value cannot be negative.", Assert.Throws<Exception>(() => water.FillPercentage = -1).Message);
            Assert.Equal(100, water.FillPercentage);
        }

        [Fact]
        public void ShiftAndEnterModeRenamesFunctionalKeysAndReportsSAndE()
        {
            var keypad = new Keypad3x4();
            using (var form = new Form())
            {
                form.Controls.Add(keypad);
                // The form is shown so the buttons can be selected; otherwise PerformClick raises
                // no Click.
                form.Show();
                var left = (Button)keypad.Controls.Find("LeftFunctionalButton", true)[0];
                var right = (Button)keypad.Controls.Find("RightFunctionalButton", true)[0];
                var clicks = new List<char>();
                keypad.KeyClick += (sender, e) => clicks.Add(e.Character);

                // Switching the mode after the handler is attached renames the left and right
                // buttons, and they then report 'S' and 'E' through KeyClick.
                keypad.FunctionalKeys = Keypad3x4.KeypadFunctionalKeys.ShiftAndEnter;
                left.PerformClick();
                right.PerformClick();

                Assert.Equal(new[] { "Shift", "Enter" }, new[] { left.Text, right.Text });
                Assert.Equal(new[] { 'S', 'E' }, clicks);
            }
        }
    }
}
