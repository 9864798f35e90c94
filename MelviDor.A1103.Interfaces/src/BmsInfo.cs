/*
 * Holds one snapshot of battery management status: the current state, element count, four on/off
 * flags and three raw ADC readings.
 */
namespace MelviDor.A1103.Interfaces
{
    public class BmsInfo
    {
        public BmsStates BmsState;
        public byte ElementCount;
        public bool PowerIsOn;
        public bool ChargerIsOn;
        public bool RelayEnabled;
        public bool ChargeEnabled;
        public short ThermoAdc;
        public short ChargeInputAdc;
        public short CurrentSensorAdc;
    }
}
