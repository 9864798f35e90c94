namespace MelviDor.A1103.Interfaces
{
    /// <summary>
    /// Choices of output channel source: None is 0 and AllowChargeAdndDischarge is 6.
    /// </summary>
    public enum OutputSources : int
    {
        None = 0,
        AllowDischarge,
        AllowCharge,
        Beeper,
        Heater,
        PulseOff,
        AllowChargeAdndDischarge,
    }
}
