/*
 * Gives a program access to a motor driver over a serial line: each property or method turns into
 * one command code from InterfaceMetods, sent through a single SerialBusProcessor that the
 * constructor binds to the opened port and to the bus address EmkAddr.LocalMVC. Reads follow one
 * pattern: Invoke with the code, then WaitAnswer, then check that the expected element of the
 * answer has the expected boxed type, and throw InvalidOperationException if it does not. Writes,
 * Reset and CurrentFieldTest call Invoke with the code and arguments and never wait for an answer.
 * Voltage-type values travel as Int16 tenths and are scaled to float here, while current and
 * temperature limits are passed through raw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;

using MelviDor.ProtocolEngine;
using MelviDor.A11013.Interfaces;

namespace MelviDor.A11013
{
    /// <summary>
    /// Beyond IMotorDriverService it adds members such as FieldCurrent, CurrentFieldMax, the
    /// voltage limits, velocity, interlock and precharge settings, and a setter for Accelerator;
    /// these are reachable only through this class type, not through the interface.
    /// </summary>
    public class MotorDriverServiceClientProxy : IMotorDriverService
    {
        #region IMotorDriverService Members


        /// <summary>
        /// Последовательный порт к которому подлежит подключение драйвера
        /// </summary>
        public SerialPort Port { get; private set; }
        /// <summary>
        /// Created once in the constructor and shared by every member, so every command goes to the
        /// same port and the same bus address.
        /// </summary>
        private SerialBusProcessor _SerialPortProcessor;


        /// <summary>
        /// The port is opened during construction, so if opening fails the exception leaves the
        /// constructor and no proxy is created.
        /// </summary>
        public MotorDriverServiceClientProxy(string portName)
        {
            // The same object is stored as Port and handed to the processor, so Reconnect reopens
            // exactly the port the processor sends on.
            SerialBusSerialPort port = _CreateSerialPort(portName);
            Port = port;
            _SerialPortProcessor = new SerialBusProcessor(port, EmkAddr.LocalMVC);
        }

        /// <summary>
        /// Line settings are fixed at 19200 baud, no parity, 8 data bits and two stop bits; the
        /// driver must use the same framing.
        /// </summary>
        private static SerialBusSerialPort _CreateSerialPort(string comPort)
        {
            SerialBusSerialPort port;

            port = new SerialBusSerialPort(comPort, 19200, Parity.None, 8, StopBits.Two);
            // Read and write timeouts of 500 ms bound how long a single port operation may block.
            port.ReadTimeout = 500;
            port.WriteTimeout = 500;
            port.Open();
            // A threshold of 1 makes SerialPort raise DataReceived as soon as any byte is in the
            // input buffer.
            port.ReceivedBytesThreshold = 1;

            return port;
        }


        /// <summary>
        /// Перечисляет последовательные СОМ порты компьютера
        /// </summary>
        public static IEnumerable<string> EnumerateComPorts()
        {
            // Windows lists serial devices under this registry key, each value's data being a port
            // name. Being an iterator, the key is opened only when enumeration starts and is
            // disposed when it ends.
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("HARDWARE\\DEVICEMAP\\SERIALCOMM"))
            {
                // Without the key nothing is yielded, and values whose data is not a string are
                // skipped.
                if (key != null)
                    foreach (string valueName in key.GetValueNames())
                        if (key.GetValue(valueName) is string str)
                            yield return str;
            }
        }

        /// <summary>
        /// Переподключение
        /// </summary>
        public void Reconnect()
        {
            // Only the port is reopened; the existing processor is reused, so a new proxy is not
            // needed after the port was closed.
            Port.Open();
        }

        /// <summary>Запрос тока (*10)</summary>
        public Int16 Current
        {
            get 
            {
                // The answer is read right after the command on the shared processor; any element
                // that is not an Int16, or an empty answer, throws instead of returning a value.
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.CurrentGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                if (ret.Length < 1 || !(ret[0] is Int16))
                    throw (new InvalidOperationException());
                return (Int16)ret[0]; 
            }
        }

        /// <summary>Запрос тока возбуждения, только для двигателя постоянного тока (*10)</summary>
        public Int16 FieldCurrent
        {
            get
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.CurrentFieldGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                if (ret.Length < 1 || !(ret[0] is Int16))
                    throw (new InvalidOperationException());
                return (Int16)ret[0]; 
            }
        }
        /// <summary>Значение напряжения (*10)</summary>
        public float Voltage
        {
            get 
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.VolatageGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                if (ret.Length < 1 || !(ret[0] is Int16))
                    throw (new InvalidOperationException());
                // Dividing by 10.0F gives float division of the tenths: a raw 245 becomes 24.5 V,
                // and a raw -5 becomes -0.5.
                return (Int16)ret[0] / 10.0F; 
            }
        }

        
        /// <summary>
        /// Uses the same command as Voltage but also reads an optional second value. An answer of
        /// {480, 125} gives v1 = 48.0 and v2 = 12.5; an answer with one element, or whose second
        /// element is not an Int16, gives v2 = 0.
        /// </summary>
        public void GetVoltages(out float v1, out float v2)
        {
            _SerialPortProcessor.Invoke((byte)InterfaceMetods.VolatageGet);
            object[] ret = _SerialPortProcessor.WaitAnswer();
            if (ret.Length < 1 || !(ret[0] is Int16))
                throw (new InvalidOperationException());
            v1 = (Int16)ret[0] / 10.0F;

            if (ret.Length > 1 && ret[1] is Int16)
            {
                v2 = (Int16)ret[1] / 10.0F;
            }
            else
            {
                v2 = 0;
            }
        }

        /// <summary>
        /// Test temperature sensor
        /// </summary>
        public float Temperature
        {
            get
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.TemperatureGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                if (ret.Length < 1 || !(ret[0] is Int16))
                    throw (new InvalidOperationException());
                return (Int16)ret[0] / 10.0F;
            }
        }

        /// <summary>
        /// Ping to driver
        /// </summary>
        public void Ping()
        {
            _SerialPortProcessor.Invoke((byte)InterfaceMetods.Ping);
            object[] ret = _SerialPortProcessor.WaitAnswer();
            // Only a null answer counts as failure; the content is not inspected, so an empty
            // answer still passes.
            if (ret == null)
                throw (new InvalidOperationException());
        }

        /// <summary>
        /// Reset to driver
        /// </summary>
        public void Reset()
        {
            // The single argument byte 1 is sent with the code, and the method returns without
            // waiting for any reply.
            _SerialPortProcessor.Invoke((byte)InterfaceMetods.Reset, (byte)1);
        }

        /// <summary>
        /// Current field test for brushdc
        /// </summary>
        public void CurrentFieldTest()
        {
            // Sends the fixed Int16 argument 10101 and, like Reset, does not wait for an answer.
            _SerialPortProcessor.Invoke((byte)InterfaceMetods.CurrentFieldTest, (Int16)10101);
        }

        /// <summary>
        /// Запрос версии и текущего проекта
        /// </summary>
        public bool GetVersion(out Int16 product, out Int16 verMajor, out Int16 verMinor)
        {
            //Запрос версии драйвера:

            product = 0;
            // The outs are cleared first so that fields not filled by a short answer read as 0.
            verMajor = 0;
            verMinor = 0;

            _SerialPortProcessor.Invoke((byte)InterfaceMetods.VersionGet);
            object[] ret = _SerialPortProcessor.WaitAnswer();
            if (ret.Length < 1 || !(ret[0] is Int16))
                throw (new InvalidOperationException());
            // The answer length picks the layout. With fewer than three elements only the first is
            // used, as the minor version: {5} gives product 0, major 0, minor 5. With three or
            // more, {2, 1, 7} gives product 2, major 1, minor 7, and every one of the three must
            // be an Int16.
            if (ret.Length < 3)
            {
                verMinor = (Int16)ret[0];
            }
            else
            {
                if (!(ret[1] is Int16) || !(ret[2] is Int16))
                    throw (new InvalidOperationException());
                product = (Int16)ret[0];
                verMajor = (Int16)ret[1];
                verMinor = (Int16)ret[2];
            }
            // The result is true whenever the method returns; every failure is reported by an
            // exception instead.
            return true;
        }

        /// <summary>
        /// Текущие значения акселератора
        /// </summary>
        public Int16 Accelerator
        {
            get
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.AcceleratorGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                if (ret.Length < 1 || !(ret[0] is Int16))
                    throw (new InvalidOperationException());
                return (Int16)ret[0]; 
            }
            // The value is sent unchanged as an Int16 and no answer is awaited, so a later read of
            // Accelerator shows whether the driver accepted it.
            set 
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.AcceleratorSet, value);
            }
        }
        /// <summary>
        /// Минимальные значения акселератора
        /// </summary>
        public Int16 AcceleratorMin
        {
            get
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.AcceleratorMinGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                if (ret.Length < 1 || !(ret[0] is Int16))
                    throw (new InvalidOperationException());
                return (Int16)ret[0]; 
            }
            set
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.AcceleratorMinSet, value);
            }
        }
        /// <summary>
        /// Максимальные значения акселератора
        /// </summary>
        public Int16 AcceleratorMax
        {
            get
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.AcceleratorMaxGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                if (ret.Length < 1 || !(ret[0] is Int16))
                    throw (new InvalidOperationException());
                return (Int16)ret[0]; 
            }
            set
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.AcceleratorMaxSet, value);
            }
        }
        /// <summary>
        /// Критические значения акселератора
        /// </summary>
        public Int16 AcceleratorOver
        {
            get
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.AcceleratorOverGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                if (ret.Length < 1 || !(ret[0] is Int16))
                    throw (new InvalidOperationException());
                return (Int16)ret[0]; 
            }
            set
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.AcceleratorOverSet, value);
            }
        }

        /// <summary>
        /// Педаль тормоза
        /// </summary>
        public bool Break
        {
            get 
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.BreakGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                // Unlike most reads, this answer must hold a Boolean; an Int16 or Byte here
                // throws.
                if (ret.Length < 1 || !(ret[0] is Boolean))
                    throw (new InvalidOperationException());
                return (Boolean)ret[0]; 
            }
        }

        /// <summary>
        /// Мксимальное значениe тока(*10)
        /// </summary>
        public Int16 CurrentMax
        {
            get
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.CurrentMaxGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                if (ret.Length < 1 || !(ret[0] is Int16))
                    throw (new InvalidOperationException());
                // Returned as the raw tenths, without the division applied to Voltage, so 150
                // means 15.0 A.
                return (Int16)ret[0]; // *10
            }
            set
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.CurrentMaxSet, value);
            }
        }

        /// <summary>
        /// Мксимальное значениe тока возбуждения, только для двигателя постоянного тока(*10)
        /// </summary>
        public Int16 CurrentFieldMax
        {
            get
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.CurrentFieldMaxGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                if (ret.Length < 1 || !(ret[0] is Int16))
                    throw (new InvalidOperationException());
                return (Int16)ret[0]; // *10
            }
            set
            {
                // The setter expects the same tenths the getter returns; no scaling happens in
                // either direction.
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.CurrentFieldMaxSet, value);
            }
        }


        /// <summary>
        /// Состояние драйвера
        /// </summary>
        public MotorDriverServiceStates State
        {
            get
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.StateGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                // The state arrives as a Byte and is cast to the enum without a range check, so a
                // byte with no named member gives an unnamed enum value rather than an exception.
                if (ret.Length < 1 || !(ret[0] is Byte))
                    throw (new InvalidOperationException());
                return (MotorDriverServiceStates)(Byte)ret[0];
            }
        }

        /// <summary>
        /// Not documented as scaled; the single byte is passed through in both directions.
        /// </summary>
        public byte TimeStamp
        {
            get
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.TimeStampGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                if (ret.Length < 1 || !(ret[0] is Byte))
                    throw (new InvalidOperationException());
                return (byte)ret[0];
            }
            set
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.TimeStampSet, value);
            }
        }

        public DriveFrequencys DriveFrequency
        {
            get
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.DriveFrequencyGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                if (ret.Length < 1 || !(ret[0] is Byte))
                    throw (new InvalidOperationException());
                // The enum numbering starts at 4, so the byte 4 reads as Df32kHz and the byte 10
                // as Df8kHz.
                return (DriveFrequencys)(Byte)ret[0];
            }
            set
            {
                // The enum is sent as its underlying number in one byte: Df20kHz goes out as 7.
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.DriveFrequencySet, (byte)value);
            }
        }

        /// <summary>
        /// Both directions pass the Int16 through with no scaling.
        /// </summary>
        public Int16 DecreaseTemperature
        {
            get
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.DecreaseTemperatureGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                if (ret.Length < 1 || !(ret[0] is Int16))
                    throw (new InvalidOperationException());
                return (Int16)ret[0]; // *10
            }
            set
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.DecreaseTemperatureSet, value);
            }
        }

        /// <summary>
        /// Максимальная температура - защита(*10)
        /// </summary>
        public Int16 MaxTemperature
        {
            // Tenths of a degree are passed through raw, so 850 means 85.0 °C; compare
            // Temperature, which divides by 10.
            get
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.MaxTemperatureGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                if (ret.Length < 1 || !(ret[0] is Int16))
                    throw (new InvalidOperationException());
                return (Int16)ret[0]; // *10
            }
            set
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.MaxTemperatureSet, value);
            }
        }

        public AcceleratorMode AcceleratorMode
        {
            get
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.AcceleratorModeGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                if (ret.Length < 1 || !(ret[0] is Byte))
                    throw (new InvalidOperationException());

                // The byte is cast straight to AcceleratorMode: 0 means FromAccelInput, 1
                // FromExternalBus, and other bytes give unnamed values.
                return (AcceleratorMode)(Byte)ret[0];
            }

            set
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.AcceleratorModeSet, (Byte)value);
            }
        }

        public InterlockType InterlockType
        {
	        get 
	        {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.InterlockTypeGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                if (ret.Length < 1 || !(ret[0] is Byte))
                    throw (new InvalidOperationException());

                // InterlockType numbers from 0 (None) to 3 (FromBus); the byte is cast without
                // checking that range.
                return (InterlockType)(Byte)ret[0];
	        }

            set
            {
                // The enum goes out as one byte, so FromInterlock is sent as 2.
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.InterlockTypeSet, (Byte)value);
            }
        }
        public bool Interlock
        {
	        get 
	        {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.InterlockGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                // Like Break, this answer must be a Boolean.
                if (ret.Length < 1 || !(ret[0] is Boolean))
                    throw (new InvalidOperationException());
                return (bool)ret[0];
	        }
        }





        public float VoltageMinCutoff
        {
            get
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.VoltageMinCutoffGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                if (ret.Length < 1 || !(ret[0] is Int16))
                    throw (new InvalidOperationException());
                // Read back in volts by dividing the tenths by 10.
                return (Int16)ret[0] / 10.0F;
            }
            set
            {
                // The cast truncates toward zero after scaling: 24.57 becomes 245.7 and then 245,
                // which reads back as 24.5. Values that fit range from -3276.8 to 3276.7.
                Int16 volt = (Int16)(value * 10);
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.VoltageMinCutoffSet, volt);
            }
        }

        public float VoltageMin
        {
            get
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.VoltageMinGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                if (ret.Length < 1 || !(ret[0] is Int16))
                    throw (new InvalidOperationException());
                return (Int16)ret[0] / 10.0F;
            }
            set
            {
                // Same scaling and truncation as VoltageMinCutoff, so a value set here reads back
                // rounded down to the nearest tenth.
                Int16 volt = (Int16)(value * 10);
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.VoltageMinSet, volt);
            }
        }

        public float VoltageMax
        {
            get
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.VoltageMaxGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                if (ret.Length < 1 || !(ret[0] is Int16))
                    throw (new InvalidOperationException());
                return (Int16)ret[0] / 10.0F;
            }
            set
            {
                // Same conversion as the other voltage setters; only the command code differs.
                Int16 volt = (Int16)(value * 10);
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.VoltageMaxSet, volt);
            }
        }
        public float VoltageDecreasePower
        {
            get
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.VoltageDecreaseGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                if (ret.Length < 1 || !(ret[0] is Int16))
                    throw (new InvalidOperationException());
                // Scaled by 10 in both directions, so it round-trips through the same tenths as
                // the voltage limits.
                return (Int16)ret[0] / 10.0F; // *10
            }
            set
            {
                Int16 volt = (Int16)(value * 10);
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.VoltageDecreaseSet, volt);
            }
        }

        public float VoltageMaxCutoff
        {
            get
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.VoltageMaxCutoffGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                if (ret.Length < 1 || !(ret[0] is Int16))
                    throw (new InvalidOperationException());
                return (Int16)ret[0] / 10.0F;
            }
            set
            {
                // Converted like the other voltage limits before sending.
                Int16 volt = (Int16)(value * 10);
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.VoltageMaxCutoffSet, volt);
            }
        }

        /// <summary>
        /// The field order matches the order of the answer and of the setter's arguments: byte,
        /// Int16, byte.
        /// </summary>
        public struct PrechargeSettings
        {
            public byte StartPwm;
            /// <summary>
            /// msec
            /// </summary>
            public Int16 StartTimeoutMs;
            public byte HoldPwm;
        }
        public PrechargeSettings MainContactorSettings
        {
            get
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.PrechargeSettingsGet);

                PrechargeSettings ret;
                object[] tryGetRet = _SerialPortProcessor.WaitAnswer();
                // The answer must have exactly three elements with types Byte, Int16, Byte in that
                // order; any other count or type throws.
                if (tryGetRet.Length != 3 || !(tryGetRet[0] is Byte) || !(tryGetRet[1] is Int16) || !(tryGetRet[2] is Byte))
                    throw (new InvalidOperationException());

                ret.StartPwm = (Byte)tryGetRet[0];
                ret.StartTimeoutMs = (Int16)tryGetRet[1];
                ret.HoldPwm = (Byte)tryGetRet[2];

                return ret;
            }

            set
            {
                // The three fields are passed as separate arguments in the same order the getter
                // expects to read them back.
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.PrechargeSettingsSet, value.StartPwm, value.StartTimeoutMs, value.HoldPwm);
            }
        }

        //===========================- velocity - =====================
        public Int32 Velocity
        {
            get
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.VelocityGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                // Speed values are Int32, not Int16, in both the answer check and the setters.
                if (ret.Length < 1 || !(ret[0] is Int32))
                    throw (new InvalidOperationException());
                return (Int32)ret[0]; 
            }
        }
        public Int32 VelocityMin
        {
            get
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.VelocityMinGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                if (ret.Length < 1 || !(ret[0] is Int32))
                    throw (new InvalidOperationException());
                return (Int32)ret[0]; 
            }
            set
            {
                // The Int32 is passed through unchanged, and no answer is awaited.
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.VelocityMinSet, value);
            }
        }
        public Int32 VelocityMax
        {
            get
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.VelocityMaxGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                if (ret.Length < 1 || !(ret[0] is Int32))
                    throw (new InvalidOperationException());
                return (Int32)ret[0];
            }
            set
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.VelocityMaxSet, value);
            }
        }

        //================ get error ============================
        public int[] LastErrors
        {
            get
            {
                // Unlike the other reads, nothing throws here: elements that are not Int16 are
                // skipped, and an empty answer gives an empty array.
                List<int> err = new List<int>();
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.LastErrors);
                object[] ret = _SerialPortProcessor.WaitAnswer();

                for (int i = 0; i < ret.Length; i++)
                {
                    // An answer of {Int16 3, Byte 1, Int16 7} gives [3, 7].
                    if (ret[i] is Int16)
                        err.Add((Int16)ret[i]);
                }
                return err.ToArray();
            }
        }
        public byte FieldWeaking
        {
            get
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.FieldWeakingGet);
                object[] ret = _SerialPortProcessor.WaitAnswer();
                // The answer must be a byte; the setter sends the byte unchanged.
                if (ret.Length < 1 || !(ret[0] is byte))
                    throw (new InvalidOperationException());

                return (byte)ret[0];
            }

            set
            {
                _SerialPortProcessor.Invoke((byte)InterfaceMetods.FieldWeakingSet, value);
            }
        }
        #endregion
    }
}
