using System;
using MelviDor.A11013;
using MelviDor.A11013.ControllerConfigurator;
using MelviDor.A11013.Interfaces;
using Xunit;

namespace MelviDor.Tests
{
    public class MotorDriverServiceClientProxyTests : IClassFixture<A11013StandIn>, IDisposable
    {
        private readonly MotorDriverServiceClientProxy _Proxy;

        public MotorDriverServiceClientProxyTests(A11013StandIn standIn)
        {
            _Proxy = new MotorDriverServiceClientProxy(standIn.Port);
        }

        public void Dispose()
        {
            _Proxy.Port.Close();
        }

        [Fact]
        public void LiveReadsAreScaled()
        {
            float v1, v2;
            _Proxy.GetVoltages(out v1, out v2);

            // The device's 483 and 121 tenths read as 48.3 and 12.1, and temperature 253 reads as
            // 25.3. With the accelerator input at 1200, Current is 1200 / 4 = 300 and Velocity is
            // 1200.
            Assert.Equal(48.3f, _Proxy.Voltage);
            Assert.Equal(new[] { 48.3f, 12.1f }, new[] { v1, v2 });
            Assert.Equal(25.3f, _Proxy.Temperature);
            Assert.Equal(300, _Proxy.Current);
            Assert.False(_Proxy.Break);
            Assert.Equal(MotorDriverServiceStates.Ok, _Proxy.State);
            Assert.Equal(1200, _Proxy.Velocity);
            Assert.Equal(new[] { 4, 7 }, _Proxy.LastErrors);
        }

        [Fact]
        public void SettingsRoundTrip()
        {
            // The device stores every Set and returns it from the matching Get, so each value read
            // below is the one just written.
            _Proxy.AcceleratorMin = 777;
            _Proxy.VoltageMin = 48.57f;
            _Proxy.DriveFrequency = DriveFrequencys.Df8kHz;
            _Proxy.AcceleratorMode = AcceleratorMode.FromExternalBus;
            _Proxy.InterlockType = InterlockType.FromBus;
            _Proxy.MainContactorSettings = new MotorDriverServiceClientProxy.PrechargeSettings { StartPwm = 90, StartTimeoutMs = 1500, HoldPwm = 180 };
            _Proxy.VelocityMax = -1;
            _Proxy.FieldWeaking = 5;

            Assert.Equal(777, _Proxy.AcceleratorMin);
            // The expected 48.5 shows that tenths are kept by cutting off rather than rounding:
            // 48.57 becomes 485 and reads back as 48.5.
            Assert.Equal(48.5f, _Proxy.VoltageMin);
            Assert.Equal(DriveFrequencys.Df8kHz, _Proxy.DriveFrequency);
            Assert.Equal(AcceleratorMode.FromExternalBus, _Proxy.AcceleratorMode);
            Assert.Equal(InterlockType.FromBus, _Proxy.InterlockType);
            var contactor = _Proxy.MainContactorSettings;
            Assert.Equal(new object[] { (byte)90, (short)1500, (byte)180 }, new object[] { contactor.StartPwm, contactor.StartTimeoutMs, contactor.HoldPwm });
            // -1 round-trips, so the maximum velocity is carried as a signed value.
            Assert.Equal(-1, _Proxy.VelocityMax);
            Assert.Equal(5, _Proxy.FieldWeaking);
        }

        [Fact]
        public void GetVersionReadsThreeValues()
        {
            short product, major, minor;

            Assert.True(_Proxy.GetVersion(out product, out major, out minor));
            Assert.Equal(new short[] { 13, 1, 4 }, new[] { product, major, minor });
        }
    }

    public class MotorControllerWithoutDeviceTests
    {
        [Fact]
        public void PingThrowsWhenNoDeviceAnswers()
        {
            using (var pty = new PtyPair())
            {
                var proxy = new MotorDriverServiceClientProxy(pty.HostEnd);
                try
                {
                    // Nothing answers on the pty's device end, so Ping throws
                    // InvalidOperationException.
                    Assert.Throws<InvalidOperationException>(() => proxy.Ping());
                }
                finally
                {
                    proxy.Port.Close();
                }
            }
        }

        [Fact]
        public void TemperatureConversionsAreInverse()
        {
            // The two conversions are checked at neighbouring points rather than on one value. ADC
            // 500 gives 26.1, and 260 gives ADC 502, just above 500, because a higher reading
            // means a lower temperature.
            Assert.Equal(26.1f, MainForm.calc_temperature(500));
            Assert.Equal(502, MainForm.calc_adc_from_temperature(260));
        }

        [Fact]
        public void ReadingsPastTheTableGiveItsHotAndColdEnds()
        {
            // Readings beyond the table are held at its ends: a low 10 gives the hot end, 155, and
            // a high 1020 gives the cold end, -55.
            Assert.Equal(155.0f, MainForm.calc_temperature(10));
            Assert.Equal(-55.0f, MainForm.calc_temperature(1020));
        }
    }
}
