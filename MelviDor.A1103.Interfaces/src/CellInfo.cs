namespace MelviDor.A1103.Interfaces
{
    /// <summary>
    /// Holds one cell's number, state, voltage, two temperature readings and version byte.
    /// </summary>
    public class CellInfo
    {
        public byte No;
        public CellStates State;
        public short Voltage;
        public short Thermo;
        public short ThermoBallancer;
        public byte Version;
    }
}
