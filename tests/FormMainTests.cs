using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using MelviDor.A1103.Configurator;
using Xunit;

namespace MelviDor.Tests
{
    public class FormMainTests
    {
        [Fact]
        public void CancelLocksEditingAgainAndTheGridKeepsUpdatingWithItsEditLinks()
        {
            using (var standIn = new StandIn("a1103"))
            using (var form = new FormMain(new string[0]))
            {
                // The form is shown so that PerformClick works: Button.PerformClick raises no
                // Click for a control that cannot be selected.
                form.Show();
                T Find<T>(string name) => (T)(object)form.Controls.Find(name, true)[0];
                var grid = Find<DataGridView>("dataGridViewChannels");

                // Connect, Enable editing and Cancel come before the stand-in's first report.
                Find<ComboBox>("comboBoxPort").Text = standIn.Port;
                Find<Button>("buttonConnect").PerformClick();
                Find<Button>("buttonEdit").PerformClick();
                Find<Button>("buttonCancel").PerformClick();

                var watch = Stopwatch.StartNew();
                // The test thread owns the form, so it pumps messages with Application.DoEvents
                // while it waits up to 10 seconds for the eight channel rows.
                while (grid.Rows.Count < 8 && watch.Elapsed < TimeSpan.FromSeconds(10))
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }

                Assert.Equal(8, grid.Rows.Count);
                Assert.Equal("...", grid.Rows[7].Cells[3].Value);
                Assert.True(grid.Columns[3].ReadOnly && grid.Columns[4].ReadOnly);
                Assert.False(Find<Panel>("panelEditedParams").Enabled);
            }
        }
    }
}
