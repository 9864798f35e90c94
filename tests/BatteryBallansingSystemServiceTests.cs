using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MelviDor.A1103.Engine;
using MelviDor.A1103.Interfaces;
using MelviDor.ProtocolEngine;
using Xunit;

namespace MelviDor.Tests
{
    public class BatteryBallansingSystemServiceTests : IDisposable
    {
        private readonly StandIn _StandIn = new StandIn("a1103");
        private readonly BatteryBallansingSystemService _Service;
        /// <summary>
        /// Keyed by cell number, so a repeated report of a cell overwrites the earlier one and
        /// Count counts distinct cells; the event handler writes it while WaitFor's polling reads
        /// it.
        /// </summary>
        private readonly ConcurrentDictionary<byte, CellInfo> _Cells = new ConcurrentDictionary<byte, CellInfo>();
        /// <summary>
        /// Holds the most recent BMS report; it is null until the first one arrives.
        /// </summary>
        private BmsInfo _Bms;

        public BatteryBallansingSystemServiceTests()
        {
            _Service = new BatteryBallansingSystemService(_StandIn.Port);
            _Service.CellStateChanged += cell => _Cells[cell.No] = cell;
            _Service.BmsStateChanged += bms => _Bms = bms;
        }

        public void Dispose()
        {
            _StandIn.Dispose();
        }

        /// <summary>
        /// Waits a few seconds at most for frames the device sends by itself.
        /// </summary>
        private void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            // Polls every 50 ms for up to 10 seconds. The final Assert checks the condition again,
            // so a success at the last moment still passes and a timeout fails the test.
            while (!condition() && watch.Elapsed < TimeSpan.FromSeconds(10))
                Thread.Sleep(50);
            Assert.True(condition());
        }

        [Fact]
        public void MonitorReportsVersionCellsAndBmsState()
        {
            Assert.Equal("1.4.12", _Service.Version);

            WaitFor(() => _Cells.Count == 8 && _Bms != null);

            var cell = _Cells[3];
            Assert.Equal(new object[] { CellStates.NormalVoltage, (short)3621, (short)253, (short)303, (byte)3 },
                new object[] { cell.State, cell.Voltage, cell.Thermo, cell.ThermoBallancer, cell.Version });
            Assert.Equal(new object[] { BmsStates.Charging, (byte)8, true, true, false, false, (short)245, (short)600, (short)512 },
                new object[] { _Bms.BmsState, _Bms.ElementCount, _Bms.PowerIsOn, _Bms.ChargerIsOn, _Bms.RelayEnabled, _Bms.ChargeEnabled, _Bms.ThermoAdc, _Bms.ChargeInputAdc, _Bms.CurrentSensorAdc });
        }

        [Fact]
        public void CellCountTakesEffectAtReset()
        {
            _Service.Ping();
            Assert.True(_Service.SetProgrammingMode(true));
            // The count is accepted in programming mode but is not yet in effect: GetBmsInfo still
            // reports 8 until programming mode is left and the device is reset.
            Assert.True(_Service.SetCellCount(12));
            Assert.Equal(8, _Service.GetBmsInfo().ElementCount);
            Assert.True(_Service.SetProgrammingMode(false));
            _Service.Reset();

            Assert.Equal(12, _Service.GetBmsInfo().ElementCount);
        }

        [Fact]
        public void LevelsRoundTripAndUnknownParameterIsRefused()
        {
            Assert.True(_Service.SetParameter(GlobalSettingsParameterNames.ElementWarningAdcValue, 3200));
            Assert.Equal(3200, _Service.GetParameter(GlobalSettingsParameterNames.ElementWarningAdcValue));
            // SetParameter refuses ElementsCount and signals this by returning false rather than
            // throwing.
            Assert.False(_Service.SetParameter(GlobalSettingsParameterNames.ElementsCount, 3200));
        }

        [Fact]
        public void ConfigurationRoundTrips()
        {
            Assert.True(_Service.SetInputSource(2, InputSources.ChargerOn));
            Assert.True(_Service.SetOutputSource(4, OutputSources.PulseOff));
            Assert.True(_Service.SetTemperatureSource(TemperatureSources.FromMainBoard));
            Assert.True(_Service.SetHeaterDelta(-5));

            Assert.Equal(InputSources.ChargerOn, _Service.GetInputSource(2));
            Assert.Equal(OutputSources.PulseOff, _Service.GetOutputSource(4));
            Assert.Equal(TemperatureSources.FromMainBoard, _Service.GetTemperatureSource());
            Assert.Equal(-5, _Service.GetHeaterDelta());
            // Input channel 3 is refused, while channel 2 was accepted above.
            Assert.False(_Service.SetInputSource(3, InputSources.PowerOn));
        }

        [Fact]
        public void CalibrationAndSwitchesShowInTheNextReports()
        {
            Assert.True(_Service.SetCellVoltage(0, 3700));
            // CalibrateCell adds its offset to the cell's reported voltage, so cell 1 is expected
            // at 3607 + 25 = 3632 in the next report.
            using (var calibration = new CellCalibrationService(_StandIn.Port))
                calibration.CalibrateCell(1, 25);
            Assert.True(_Service.TurnBallancingChannel(2, true));
            Assert.True(_Service.EnableOutput(1, true));
            // With eight cells numbered 0 to 7, cell 8 is refused.
            Assert.False(_Service.SetCellVoltage(8, 3700));

            WaitFor(() => _Cells.Count == 8 && _Bms != null);

            Assert.Equal(3700, _Cells[0].Voltage);
            Assert.Equal(3607 + 25, _Cells[1].Voltage);
            Assert.Equal(CellStates.Ballancing, _Cells[2].State);
            // Enabling output 1 shows up as RelayEnabled, while ChargeEnabled stays false.
            Assert.True(_Bms.RelayEnabled);
            Assert.False(_Bms.ChargeEnabled);
        }
    }

    public class BatteryBallansingSystemWithoutDeviceTests
    {
        [Fact]
        public void PingThrowsWhenNoDeviceAnswers()
        {
            using (var pty = new PtyPair())
            {
                var service = new BatteryBallansingSystemService(pty.HostEnd);

                // Nothing is attached to the device end, so Ping gets no answer and throws.
                Assert.Throws<InvalidOperationException>(() => service.Ping());
            }
        }

        [Fact]
        public void CellReportWithoutBallancerThermoIsReported()
        {
            using (var pty = new PtyPair())
            {
                var service = new BatteryBallansingSystemService(pty.HostEnd);
                // TrySetResult keeps only the first report and ignores later ones instead of
                // throwing.
                var reported = new TaskCompletionSource<CellInfo>();
                service.CellStateChanged += cell => reported.TrySetResult(cell);
                var device = new SerialBusSerialPort(pty.DeviceEnd, 19200, Parity.None, 8, StopBits.Two);
                device.Open();
                try
                {
                    // Sends a CellState frame with only four values: cell 2, its state, its
                    // voltage and its thermo reading. It carries no ballancer temperature and no
                    // version.
                    new SerialBusProcessor(device, 1).Invoke((byte)InterfaceMetods.CellState, (byte)2, (byte)CellStates.Ballancing, (short)3650, (short)240);

                    Assert.True(reported.Task.Wait(5000));
                    var info = reported.Task.Result;
                    // The values absent from the frame come out as ThermoBallancer 0 and Version
                    // 1.
                    Assert.Equal(new object[] { (byte)2, CellStates.Ballancing, (short)3650, (short)240, (short)0, (byte)1 },
                        new object[] { info.No, info.State, info.Voltage, info.Thermo, info.ThermoBallancer, info.Version });
                }
                finally
                {
                    // Closed in finally so the device end is released before PtyPair is disposed,
                    // even when an assertion fails.
                    device.Close();
                }
            }
        }
    }
}
