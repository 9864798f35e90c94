namespace MelviDor.A1103.Interfaces
{
    /// <summary>
    /// Values are implicit, so Stoped is 0 and Frozen is 7.
    /// </summary>
    public enum BmsStates
    {
        Stoped,
        Waiting,
        Charging,
        Charged,
        BallancingWait,
        Discharge,
        Discharged,
        Frozen
    }
}
