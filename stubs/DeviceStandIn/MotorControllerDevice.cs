// Stand-in for the A11013 motor controller. Not part of the programs.
using System;
using System.Collections.Generic;
using MelviDor.A11013.Interfaces;

namespace DeviceStandIn
{
    /// <summary>
    /// Answers every request of MotorDriverServiceClientProxy from its own state; each Set stores
    /// what the next Get returns.
    /// </summary>
    public class MotorControllerDevice
    {
        private readonly DeviceLink _Link;

        /// <summary>Set metod to the Get metod that reads the same setting back.</summary>
        private static readonly Dictionary<InterfaceMetods, InterfaceMetods> _SetToGet = new Dictionary<InterfaceMetods, InterfaceMetods>
        {
            { InterfaceMetods.AcceleratorMinSet, InterfaceMetods.AcceleratorMinGet },
            { InterfaceMetods.AcceleratorMaxSet, InterfaceMetods.AcceleratorMaxGet },
            { InterfaceMetods.AcceleratorOverSet, InterfaceMetods.AcceleratorOverGet },
            { InterfaceMetods.CurrentMaxSet, InterfaceMetods.CurrentMaxGet },
            { InterfaceMetods.CurrentFieldMaxSet, InterfaceMetods.CurrentFieldMaxGet },
            { InterfaceMetods.TimeStampSet, InterfaceMetods.TimeStampGet },
            { InterfaceMetods.DriveFrequencySet, InterfaceMetods.DriveFrequencyGet },
            { InterfaceMetods.DecreaseTemperatureSet, InterfaceMetods.DecreaseTemperatureGet },
            { InterfaceMetods.MaxTemperatureSet, InterfaceMetods.MaxTemperatureGet },
            { InterfaceMetods.VoltageMaxCutoffSet, InterfaceMetods.VoltageMaxCutoffGet },
            { InterfaceMetods.VoltageMinSet, InterfaceMetods.VoltageMinGet },
            { InterfaceMetods.VoltageMinCutoffSet, InterfaceMetods.VoltageMinCutoffGet },
            { InterfaceMetods.VoltageMaxSet, InterfaceMetods.VoltageMaxGet },
            { InterfaceMetods.VoltageDecreaseSet, InterfaceMetods.VoltageDecreaseGet },
            { InterfaceMetods.PrechargeSettingsSet, InterfaceMetods.PrechargeSettingsGet },
            { InterfaceMetods.AcceleratorModeSet, InterfaceMetods.AcceleratorModeGet },
            { InterfaceMetods.VelocityMinSet, InterfaceMetods.VelocityMinGet },
            { InterfaceMetods.VelocityMaxSet, InterfaceMetods.VelocityMaxGet },
            { InterfaceMetods.InterlockTypeSet, InterfaceMetods.InterlockTypeGet },
            { InterfaceMetods.FieldWeakingSet, InterfaceMetods.FieldWeakingGet },
        };

        /// <summary>Stored settings, by their Get metod.</summary>
        private readonly Dictionary<InterfaceMetods, object[]> _Settings = new Dictionary<InterfaceMetods, object[]>
        {
            { InterfaceMetods.AcceleratorMinGet, new object[] { (short)500 } },
            { InterfaceMetods.AcceleratorMaxGet, new object[] { (short)4500 } },
            { InterfaceMetods.AcceleratorOverGet, new object[] { (short)4800 } },
            { InterfaceMetods.CurrentMaxGet, new object[] { (short)80 } },
            { InterfaceMetods.CurrentFieldMaxGet, new object[] { (short)40 } },
            { InterfaceMetods.TimeStampGet, new object[] { (byte)10 } },
            { InterfaceMetods.DriveFrequencyGet, new object[] { (byte)DriveFrequencys.Df16kHz } },
            { InterfaceMetods.DecreaseTemperatureGet, new object[] { (short)70 } },
            { InterfaceMetods.MaxTemperatureGet, new object[] { (short)85 } },
            { InterfaceMetods.VoltageMaxCutoffGet, new object[] { (short)600 } },
            { InterfaceMetods.VoltageMinGet, new object[] { (short)400 } },
            { InterfaceMetods.VoltageMinCutoffGet, new object[] { (short)360 } },
            { InterfaceMetods.VoltageMaxGet, new object[] { (short)580 } },
            { InterfaceMetods.VoltageDecreaseGet, new object[] { (short)420 } },
            { InterfaceMetods.PrechargeSettingsGet, new object[] { (byte)120, (short)500, (byte)200 } },
            { InterfaceMetods.AcceleratorModeGet, new object[] { (byte)AcceleratorMode.FromAccelInput } },
            { InterfaceMetods.VelocityMinGet, new object[] { 300 } },
            { InterfaceMetods.VelocityMaxGet, new object[] { 6000 } },
            { InterfaceMetods.InterlockTypeGet, new object[] { (byte)InterlockType.FromKSI } },
            { InterfaceMetods.FieldWeakingGet, new object[] { (byte)3 } },
        };

        /// <summary>Live readings: accelerator input in mV, voltages and temperature in tenths.</summary>
        private short _AcceleratorInput = 1200;
        private short _BusAccelerator;
        private short _Voltage = 483;
        private short _Voltage2 = 121;
        private short _Temperature = 253;
        private bool _Break = false;
        private MotorDriverServiceStates _State = MotorDriverServiceStates.Ok;
        private bool _Interlock = true;
        private short[] _LastErrors = { 4, 7 };

        public MotorControllerDevice(string portName)
        {
            _Link = new DeviceLink(portName, EmkAddr.LocalMVC);
        }

        public void Run()
        {
            _Link.Serve(typeof(InterfaceMetods), (metod, args) => Answer((InterfaceMetods)metod, args));
        }

        /// <summary>The accelerator reading: the bus value in FromExternalBus mode, else the input.</summary>
        private short Accelerator
        {
            get
            {
                var fromBus = (byte)_Settings[InterfaceMetods.AcceleratorModeGet][0] == (byte)AcceleratorMode.FromExternalBus;
                return Math.Max((short)0, Math.Min((short)6000, fromBus ? _BusAccelerator : _AcceleratorInput));
            }
        }

        /// <summary>The answer's values, or null for a request that gets no answer.</summary>
        private object[] Answer(InterfaceMetods metod, object[] args)
        {
            InterfaceMetods get;
            if (_SetToGet.TryGetValue(metod, out get))
            {
                _Settings[get] = args;
                return null;
            }
            object[] stored;
            if (_Settings.TryGetValue(metod, out stored))
                return stored;

            switch (metod)
            {
                case InterfaceMetods.Ping:
                    return new object[0];
                case InterfaceMetods.VersionGet:
                    return new object[] { (short)13, (short)1, (short)4 };
                case InterfaceMetods.CurrentGet:
                    return new object[] { (short)(Accelerator / 4) };
                case InterfaceMetods.CurrentFieldGet:
                    return new object[] { (short)(Accelerator / 16) };
                case InterfaceMetods.VolatageGet:
                    return new object[] { _Voltage, _Voltage2 };
                case InterfaceMetods.AcceleratorGet:
                    return new object[] { Accelerator };
                case InterfaceMetods.AcceleratorSet:
                    _BusAccelerator = (short)args[0];
                    return null;
                case InterfaceMetods.BreakGet:
                    return new object[] { _Break };
                case InterfaceMetods.TemperatureGet:
                    return new object[] { _Temperature };
                case InterfaceMetods.StateGet:
                    return new object[] { (byte)_State };
                case InterfaceMetods.VelocityGet:
                    return new object[] { (int)Accelerator };
                case InterfaceMetods.LastErrors:
                    return Array.ConvertAll(_LastErrors, e => (object)e);
                case InterfaceMetods.InterlockGet:
                    return new object[] { _Interlock };
                default:
                    // Reset, CurrentFieldTest and anything unknown: printed, not answered.
                    return null;
            }
        }
    }
}
