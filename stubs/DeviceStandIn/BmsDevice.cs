// Stand-in for the A1103 battery balancing system (BMS). Not part of the programs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MelviDor.A1103.Interfaces;

namespace DeviceStandIn
{
    /// <summary>
    /// Answers every request of BatteryBallansingSystemService and CellCalibrationService from its
    /// own state, and reports its cells and its state by itself about once a second while not in
    /// programming mode. A pty keeps what is written before the program opens its end, which a COM
    /// port does not, so it reports only once the program has talked to it; and it holds its
    /// reports for a few seconds after each request, so that they do not cut into an exchange.
    /// </summary>
    public class BmsDevice
    {
        private const byte Address = 1;
        private static readonly TimeSpan ReportPeriod = TimeSpan.FromSeconds(1);
        private static readonly TimeSpan QuietAfterRequest = TimeSpan.FromSeconds(3);
        private static readonly string[] ChannelSettings = { "InputChannellSource", "OutputChannellSource", "ParameterShort" };

        private class Cell
        {
            public short Voltage;
            public short Thermo;
            public short ThermoBallancer;
            public byte Version = 3;
            public CellStates State = CellStates.NormalVoltage;
            public bool Ballancing;
        }

        private readonly DeviceLink _Link;
        private readonly List<Cell> _Cells = new List<Cell>();
        private byte _PendingCellCount;
        private bool _ProgrammingMode;
        private DateTime? _LastRequest;
        private readonly BmsInfo _Bms = new BmsInfo
        {
            BmsState = BmsStates.Charging,
            PowerIsOn = true,
            ChargerIsOn = true,
            ThermoAdc = 245,
            ChargeInputAdc = 600,
            CurrentSensorAdc = 512
        };

        /// <summary>Settings that a Get reads and a Set writes, by the metod name after Get/Set and the channel.</summary>
        private readonly Dictionary<string, object> _Stored = new Dictionary<string, object>
        {
            { "InputChannellSource1", (byte)InputSources.ChargerOn },
            { "InputChannellSource2", (byte)InputSources.PowerOn },
            { "OutputChannellSource1", (byte)OutputSources.AllowDischarge },
            { "OutputChannellSource2", (byte)OutputSources.AllowCharge },
            { "OutputChannellSource3", (byte)OutputSources.Beeper },
            { "OutputChannellSource4", (byte)OutputSources.Heater },
            { "ParameterShort" + (byte)GlobalSettingsParameterNames.ElementEndAdcValue, (short)4150 },
            { "ParameterShort" + (byte)GlobalSettingsParameterNames.ElementStartBallancingAdcValue, (short)3900 },
            { "ParameterShort" + (byte)GlobalSettingsParameterNames.ElementEndBallancingAdcValue, (short)3850 },
            { "ParameterShort" + (byte)GlobalSettingsParameterNames.ElementMinElementAdcValue, (short)2800 },
            { "ParameterShort" + (byte)GlobalSettingsParameterNames.ElementAllowDischargeMinAdcValue, (short)3000 },
            { "ParameterShort" + (byte)GlobalSettingsParameterNames.ElementChargedAdcValue, (short)4100 },
            { "ParameterShort" + (byte)GlobalSettingsParameterNames.ElementWarningAdcValue, (short)3100 },
            { "TemperatureSource", (byte)TemperatureSources.FromCells },
            { "HeaterOnTemperature", (byte)5 },
            { "HeaterDelta", (byte)3 },
            { "FrozenTemperature", unchecked((byte)-10) },
            { "RunLimit", (short)100 },
        };

        public BmsDevice(string portName)
        {
            _Link = new DeviceLink(portName, Address);
            _SetCellCount(8);
        }

        public void Run()
        {
            new Thread(_Report) { IsBackground = true }.Start();
            _Link.Serve(typeof(InterfaceMetods), (metod, args) =>
            {
                lock (this)
                {
                    _LastRequest = DateTime.Now;
                    return _Answer((InterfaceMetods)metod, args);
                }
            });
        }

        private void _Report()
        {
            while (true)
            {
                Thread.Sleep(ReportPeriod);
                lock (this)
                {
                    if (_ProgrammingMode || _LastRequest == null || DateTime.Now - _LastRequest < QuietAfterRequest)
                        continue;
                    for (byte no = 0; no < _Cells.Count; no++)
                    {
                        var cell = _Cells[no];
                        var state = cell.Ballancing ? CellStates.Ballancing : cell.State;
                        _Link.Send((byte)InterfaceMetods.CellState, no, (byte)state, cell.Voltage, cell.Thermo, cell.ThermoBallancer, cell.Version);
                    }
                    _Link.Send((byte)InterfaceMetods.BmsState, _BmsState());
                }
            }
        }

        private object[] _BmsState()
        {
            return new object[]
            {
                (byte)_Bms.BmsState, (byte)_Cells.Count, _Bms.PowerIsOn, _Bms.ChargerIsOn, _Bms.RelayEnabled, _Bms.ChargeEnabled,
                _Bms.ThermoAdc, _Bms.ChargeInputAdc, _Bms.CurrentSensorAdc
            };
        }

        private void _SetCellCount(byte count)
        {
            while (_Cells.Count > count)
                _Cells.RemoveAt(_Cells.Count - 1);
            while (_Cells.Count < count)
            {
                int no = _Cells.Count;
                _Cells.Add(new Cell { Voltage = (short)(3600 + 7 * no), Thermo = (short)(250 + no), ThermoBallancer = (short)(300 + no) });
            }
            _PendingCellCount = count;
        }

        /// <summary>The cell a request names, or null for one it does not have.</summary>
        private Cell _CellOf(object[] args)
        {
            var no = (byte)args[0];
            return no < _Cells.Count ? _Cells[no] : null;
        }

        /// <summary>The answer's values, or null for a request that gets no answer.</summary>
        private object[] _Answer(InterfaceMetods metod, object[] args)
        {
            Cell cell;
            switch (metod)
            {
                case InterfaceMetods.Reset:
                    _SetCellCount(_PendingCellCount);
                    _ProgrammingMode = false;
                    return null;
                case InterfaceMetods.Ping:
                    return new object[0];
                case InterfaceMetods.VersionGet:
                    return new object[] { (byte)1, (byte)4, (byte)12 };
                case InterfaceMetods.BmsState:
                    return _BmsState();
                case InterfaceMetods.SetCellCount:
                    _PendingCellCount = (byte)args[0];
                    return new object[] { true };
                case InterfaceMetods.SetProgrammingMode:
                    _ProgrammingMode = (bool)args[0];
                    return new object[] { true };
                case InterfaceMetods.CellCalibrate:
                    cell = _CellOf(args);
                    if (cell != null)
                        cell.Voltage += (short)args[1];
                    return null;
                case InterfaceMetods.SetIsLastModule:
                    return null;
                case InterfaceMetods.SetCellVoltageAdc:
                    cell = _CellOf(args);
                    if (cell != null)
                        cell.Voltage = (short)args[1];
                    return new object[] { cell != null };
                case InterfaceMetods.TurnBallancingChannel:
                    cell = _CellOf(args);
                    if (cell != null)
                        cell.Ballancing = (bool)args[1];
                    return new object[] { cell != null };
                case InterfaceMetods.EnableOutputN:
                    var output = (byte)args[0];
                    if (output == 1)
                        _Bms.RelayEnabled = (bool)args[1];
                    else if (output == 2)
                        _Bms.ChargeEnabled = (bool)args[1];
                    return new object[] { output >= 1 && output <= 4 };
            }

            var name = metod.ToString();
            var setting = name.Substring(3);
            var channel = ChannelSettings.Contains(setting);
            var key = channel ? setting + args[0] : setting;
            if (name.StartsWith("Get") && _Stored.ContainsKey(key))
                return new[] { _Stored[key] };
            if (name.StartsWith("Set"))
            {
                var accepted = _Stored.ContainsKey(key);
                if (accepted)
                    _Stored[key] = args[channel ? 1 : 0];
                return new object[] { accepted };
            }
            // A channel or parameter it does not have, or a request it does not know: no answer.
            return null;
        }
    }
}
