/*
 * Drives a balancer device over a serial bus. Each public call sends one numbered method through
 * the shared SerialBusProcessor and checks the typed reply array, throwing
 * InvalidOperationException on a null reply or on a wrong count or type. Replies the device sends
 * on its own arrive through the processor's ReceivedDataFromDevice event, which drains pending
 * answers and turns CellState and BmsState replies into CellStateChanged and BmsStateChanged.
 * _LoadBmsInfo is shared by that event path and GetBmsInfo, so both parse the BMS reply by the
 * same rules.
 */
using System;
using System.IO.Ports;
using MelviDor.A1103.Interfaces;
using MelviDor.ProtocolEngine;

namespace MelviDor.A1103.Engine
{
	public class BatteryBallansingSystemService : IBallanserSystemService
	{
		/// <summary>
		/// One processor serves both the request and answer calls and the event-driven draining in
		/// _TryReceiveData.
		/// </summary>
		private SerialBusProcessor _SerialPortProcessor;

		public BatteryBallansingSystemService(string portName)
		{
			// The port is opened inside _CreateSerialPort, so it is already open when the
			// processor is built on it.
			_SerialPortProcessor = new SerialBusProcessor(_CreateSerialPort(portName), 1);
			_SerialPortProcessor.ReceivedDataFromDevice += _SerialPortProcessor_ReceivedDataFromDevice;
		}

		/// <summary>
		/// Reads at most ten answers per notification. It stops early at the first read that yields
		/// no reply or an unrecognised method number. A malformed CellState or BmsState reply
		/// throws out of this handler.
		/// </summary>
		private void _SerialPortProcessor_ReceivedDataFromDevice()
		{
			for (int i = 0; i < 10; i++)
			{
				if (!_TryReceiveData())
				{
					return;
				}
			}
		}

		/// <summary>
		/// Returns true only when a reply was recognised as CellState or BmsState and handled,
		/// which lets the caller's loop keep draining.
		/// </summary>
		private bool _TryReceiveData()
		{
			byte metodNumber;
			var res = _SerialPortProcessor.WaitAnswer(out metodNumber);

			if (res == null)
			{
				return false;
			}

			switch ((InterfaceMetods)metodNumber)
			{
				case InterfaceMetods.CellState:

					// Four values are required; the balancer thermo reading and the version
					// after them are optional.
					if (res.Length < 4 || !(res[0] is byte) || !(res[1] is byte) || !(res[2] is short) || !(res[3] is short))
					{
						throw new InvalidOperationException();
					}

					// Version starts at 1 and is replaced only when a sixth value is present.
					CellInfo cellInfo = new CellInfo
										{
											No = (byte)res[0],
											State = (CellStates)(byte)res[1],
											Voltage = (short)res[2],
											Thermo = (short)res[3],
											Version = 1,
										};

					// Unlike the first four values, a fifth value of the wrong type is ignored
					// rather than rejected, and so is a sixth.
					if (res.Length > 4 && res[4] is short)
					{
						cellInfo.ThermoBallancer = (short)res[4];
					}

					if (res.Length > 5 && res[5] is byte)
					{
						cellInfo.Version = (byte)res[5];
					}

					if (CellStateChanged != null)
						CellStateChanged(cellInfo);

					return true;

				case InterfaceMetods.BmsState:

					// The reply is parsed only when someone is subscribed. With no subscribers, a
					// malformed BMS reply is consumed without an exception.
					if (BmsStateChanged != null)
					{
						BmsStateChanged(_LoadBmsInfo(res));
					}

					return true;

				default:
					return false;
			}
		}

		/// <summary>
		/// Requires exactly nine values in this order: state byte, element-count byte, four flags,
		/// and three raw ADC shorts. Any other count or type throws.
		/// </summary>
		private BmsInfo _LoadBmsInfo(object[] res)
		{
			if (res.Length != 9
				|| !(res[0] is byte) || !(res[1] is byte)
				|| !(res[2] is bool) || !(res[3] is bool) || !(res[4] is bool) || !(res[5] is bool)
				|| !(res[6] is short) || !(res[7] is short) || !(res[8] is short)
				)
			{
				throw new InvalidOperationException();
			}

			return new BmsInfo
			{
				BmsState = (BmsStates)(byte)res[0],
				ElementCount = (byte)res[1],
				PowerIsOn = (bool)res[2],
				ChargerIsOn = (bool)res[3],
				RelayEnabled = (bool)res[4],
				ChargeEnabled = (bool)res[5],
				ThermoAdc = (short)res[6],
				ChargeInputAdc = (short)res[7],
				CurrentSensorAdc = (short)res[8]
			};
		}

		public delegate void CellStateChangedEventHandler(CellInfo cellInfo);
		public delegate void BmsStateChangedEventHandler(BmsInfo bmsInfo);

		private static SerialBusSerialPort _CreateSerialPort(string comPort)
		{
			// The line runs at 19200 baud with 8 data bits, no parity, two stop bits and RTS
			// handshaking. Reads time out after 1000 ms and writes after 500 ms.
			var port = new SerialBusSerialPort(comPort, 19200, Parity.None, 8, StopBits.Two)
			{
				Handshake = Handshake.RequestToSend,
				ReadTimeout = 1000,
				WriteTimeout = 500
			};

			port.Open();

			port.ReceivedBytesThreshold = 1;

			return port;
		}

		/// <summary>
		/// Only the presence of an answer is checked; its contents are ignored.
		/// </summary>
		public void Ping()
		{
			var res = _SerialPortProcessor.InvokeAndWaitAnswer((byte)InterfaceMetods.Ping);
			if (res == null)
			{
				throw new InvalidOperationException();
			}
		}

		public void Reset()
		{
			// Invoke sends the command without waiting for an answer, unlike the other commands
			// here.
			_SerialPortProcessor.Invoke((byte)InterfaceMetods.Reset);
		}

		public string Version
		{
			get
			{
				var res = _SerialPortProcessor.InvokeAndWaitAnswer((byte)InterfaceMetods.VersionGet);

				if (res == null)
				{
					throw new InvalidOperationException();
				}
				if (res.Length < 3 || !(res[0] is byte) || !(res[1] is byte) || !(res[2] is byte))
				{
					throw new InvalidOperationException();
				}

				// Only the first three values are checked, and any extra values are ignored. For
				// example, a reply of {1, 4, 2} gives "1.4.2".
				return res[0] + "." + res[1] + "." + res[2];
			}
		}

		public bool SetCellCount(byte count)
		{
			// The returned bool is the device's own result flag. The "< 1" check lets extra reply
			// values through, whereas the channel-source setters demand exactly one.
			var res = _SerialPortProcessor.InvokeAndWaitAnswer((byte)InterfaceMetods.SetCellCount, count);

			if (res == null)
			{
				throw new InvalidOperationException();
			}
			if (res.Length < 1 || !(res[0] is bool))
			{
				throw new InvalidOperationException();
			}

			return (bool)res[0];
		}

		public bool SetProgrammingMode(bool programmingMode)
		{
			var res = _SerialPortProcessor.InvokeAndWaitAnswer((byte)InterfaceMetods.SetProgrammingMode, programmingMode);

			if (res == null)
			{
				throw new InvalidOperationException();
			}
			if (res.Length < 1 || !(res[0] is bool))
			{
				throw new InvalidOperationException();
			}

			return (bool)res[0];
		}

		public BmsInfo GetBmsInfo()
		{
			var res = _SerialPortProcessor.InvokeAndWaitAnswer((byte)InterfaceMetods.BmsState);

			if (res == null)
			{
				throw new InvalidOperationException();
			}

			return _LoadBmsInfo(res);
		}

		public InputSources GetInputSource(byte chNum)
		{
			// The reply must be exactly one byte, which is cast to InputSources as is, with no
			// range check.
			var res = _SerialPortProcessor.InvokeAndWaitAnswer((byte)InterfaceMetods.GetInputChannellSource, chNum);
			if (res == null || res.Length != 1 || !(res[0] is byte))
			{
				throw new InvalidOperationException();
			}
			return (InputSources)(byte)res[0];
		}

		public bool SetInputSource(byte chNum, InputSources inpSource)
		{
			var res = _SerialPortProcessor.InvokeAndWaitAnswer((byte)InterfaceMetods.SetInputChannellSource, chNum, (byte)inpSource);
			if (res == null || res.Length != 1 || !(res[0] is bool))
			{
				throw new InvalidOperationException();
			}
			return (bool)res[0];
		}

		public OutputSources GetOutputSource(byte chNum)
		{
			// Same one-byte contract as GetInputSource, mapped to OutputSources.
			var res = _SerialPortProcessor.InvokeAndWaitAnswer((byte)InterfaceMetods.GetOutputChannellSource, chNum);
			if (res == null || res.Length != 1 || !(res[0] is byte))
			{
				throw new InvalidOperationException();
			}
			return (OutputSources)(byte)res[0];
		}

		public bool SetOutputSource(byte chNum, OutputSources outpSource)
		{
			// The enum is narrowed to a byte before sending, so values above 255 would not
			// survive.
			var res = _SerialPortProcessor.InvokeAndWaitAnswer((byte)InterfaceMetods.SetOutputChannellSource, chNum, (byte)outpSource);
			if (res == null || res.Length != 1 || !(res[0] is bool))
			{
				throw new InvalidOperationException();
			}
			return (bool)res[0];
		}

		public TemperatureSources GetTemperatureSource()
		{
			var res = _SerialPortProcessor.InvokeAndWaitAnswer((byte)InterfaceMetods.GetTemperatureSource);
			if (res == null || res.Length != 1 || !(res[0] is byte))
			{
				throw new InvalidOperationException();
			}
			return (TemperatureSources)(byte)res[0];
		}

		public bool SetTemperatureSource(TemperatureSources tSource)
		{
			var res = _SerialPortProcessor.InvokeAndWaitAnswer((byte)InterfaceMetods.SetTemperatureSource, (byte)tSource);
			if (res == null || res.Length != 1 || !(res[0] is bool))
			{
				throw new InvalidOperationException();
			}
			return (bool)res[0];
		}

		public sbyte GetHeaterDelta()
		{
			// The device returns the signed delta as a raw byte, which _ToSbyte turns back into a
			// signed value.
			var res = _SerialPortProcessor.InvokeAndWaitAnswer((byte)InterfaceMetods.GetHeaterDelta);
			if (res == null || res.Length != 1 || !(res[0] is byte))
			{
				throw new InvalidOperationException();
			}
			return _ToSbyte(res[0]);
		}

		public bool SetHeaterDelta(sbyte delta)
		{
			// The cast keeps the bit pattern, so a delta of -5 goes out as 251 and comes back as
			// -5 through _ToSbyte.
			var res = _SerialPortProcessor.InvokeAndWaitAnswer((byte)InterfaceMetods.SetHeaterDelta, (byte)delta);

			if (res == null)
			{
				throw new InvalidOperationException();
			}
			if (res.Length < 1 || !(res[0] is bool))
			{
				throw new InvalidOperationException();
			}

			return (bool)res[0];
		}

		public short GetRunLimit()
		{
			var res = _SerialPortProcessor.InvokeAndWaitAnswer((byte)InterfaceMetods.GetRunLimit);
			// Unlike the byte-valued getters, this reply must hold a short.
			if (res == null || res.Length != 1 || !(res[0] is short))
			{
				throw new InvalidOperationException();
			}
			return (short)res[0];
		}

		public bool SetRunLimit(short runLimit)
		{
			var res = _SerialPortProcessor.InvokeAndWaitAnswer((byte)InterfaceMetods.SetRunLimit, runLimit);

			if (res == null)
			{
				throw new InvalidOperationException();
			}
			if (res.Length < 1 || !(res[0] is bool))
			{
				throw new InvalidOperationException();
			}

			return (bool)res[0];
		}

		public sbyte GetHeaterOnTemperature()
		{
			var res = _SerialPortProcessor.InvokeAndWaitAnswer((byte)InterfaceMetods.GetHeaterOnTemperature);
			if (res == null || res.Length != 1 || !(res[0] is byte))
			{
				throw new InvalidOperationException();
			}
			return _ToSbyte(res[0]);
		}

		/// <summary>
		/// Interprets the byte as two's complement. For example, 251 is above 127, so it becomes
		/// -(256 - 251) = -5, while 100 stays 100. The value must be a boxed byte, or the unboxing
		/// cast throws.
		/// </summary>
		private static sbyte _ToSbyte(object res)
		{
			var unsignedValue = (byte) res;

			return (sbyte) (unsignedValue > 127 ? -(256 - unsignedValue) : unsignedValue);
		}

		public bool SetHeaterOnTemperature(sbyte temp)
		{
			// Negative temperatures are sent as their byte bit pattern, for example -10 as 246.
			var res = _SerialPortProcessor.InvokeAndWaitAnswer((byte)InterfaceMetods.SetHeaterOnTemperature, (byte)temp);

			if (res == null)
			{
				throw new InvalidOperationException();
			}
			if (res.Length < 1 || !(res[0] is bool))
			{
				throw new InvalidOperationException();
			}

			return (bool)res[0];
		}

		public sbyte GetFrozenTemperature()
		{
			var res = _SerialPortProcessor.InvokeAndWaitAnswer((byte)InterfaceMetods.GetFrozenTemperature);
			if (res == null || res.Length != 1 || !(res[0] is byte))
			{
				throw new InvalidOperationException();
			}
			return _ToSbyte(res[0]);
		}

		public bool SetFrozenTemperature(sbyte temp)
		{
			var res = _SerialPortProcessor.InvokeAndWaitAnswer((byte)InterfaceMetods.SetFrozenTemperature, (byte)temp);

			if (res == null)
			{
				throw new InvalidOperationException();
			}
			if (res.Length < 1 || !(res[0] is bool))
			{
				throw new InvalidOperationException();
			}

			return (bool)res[0];
		}

		public short GetParameter(GlobalSettingsParameterNames paramName)
		{
			// The parameter name is sent as one byte and the value comes back as exactly one
			// short.
			var res = _SerialPortProcessor.InvokeAndWaitAnswer((byte)InterfaceMetods.GetParameterShort, (byte)paramName);

			if (res == null)
			{
				throw new InvalidOperationException();
			}
			if (res.Length != 1 || !(res[0] is short))
			{
				throw new InvalidOperationException();
			}

			return (short)res[0];
		}

		public bool SetParameter(GlobalSettingsParameterNames paramName, short paramValue)
		{
			// Sends the name byte followed by the short value. The reply must be exactly one bool.
			var res = _SerialPortProcessor.InvokeAndWaitAnswer((byte)InterfaceMetods.SetParameterShort, (byte)paramName, paramValue);

			if (res == null)
			{
				throw new InvalidOperationException();
			}
			if (res.Length != 1 || !(res[0] is bool))
			{
				throw new InvalidOperationException();
			}

			return (bool)res[0];
		}

		public bool SetCellVoltage(byte cellNo, short cellVoltage)
		{
			// cellVoltage travels as a short and is applied to cellNo. The device's bool reply
			// says whether it was accepted.
			var res = _SerialPortProcessor.InvokeAndWaitAnswer((byte)InterfaceMetods.SetCellVoltageAdc, cellNo, cellVoltage);

			if (res == null)
			{
				throw new InvalidOperationException();
			}
			if (res.Length != 1 || !(res[0] is bool))
			{
				throw new InvalidOperationException();
			}

			return (bool)res[0];
		}

		public bool TurnBallancingChannel(byte cellNo, bool turnOn)
		{
			// The cell number and on/off flag are passed straight through. Nothing here checks
			// cellNo against the configured cell count.
			var res = _SerialPortProcessor.InvokeAndWaitAnswer((byte)InterfaceMetods.TurnBallancingChannel, cellNo, turnOn);

			if (res == null)
			{
				throw new InvalidOperationException();
			}
			if (res.Length != 1 || !(res[0] is bool))
			{
				throw new InvalidOperationException();
			}

			return (bool)res[0];
		}

		public bool EnableOutput(byte outPutN, bool turnOn)
		{
			// The output number and flag are passed straight through, and the reply must be
			// exactly one bool.
			var res = _SerialPortProcessor.InvokeAndWaitAnswer((byte)InterfaceMetods.EnableOutputN, outPutN, turnOn);

			if (res == null)
			{
				throw new InvalidOperationException();
			}
			if (res.Length != 1 || !(res[0] is bool))
			{
				throw new InvalidOperationException();
			}

			return (bool)res[0];
		}

		/// <summary>
		/// Raised only from _TryReceiveData when a drained reply carries the CellState method
		/// number.
		/// </summary>
		public event CellStateChangedEventHandler CellStateChanged;

		/// <summary>
		/// Raised only for BmsState replies drained by the event path. GetBmsInfo returns its
		/// result directly instead.
		/// </summary>
		public event BmsStateChangedEventHandler BmsStateChanged;
	}
}
