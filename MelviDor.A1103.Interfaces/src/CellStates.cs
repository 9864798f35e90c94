namespace MelviDor.A1103.Interfaces
{
    /// <summary>
    /// Cell conditions: None is 0 and the rest count up, so OverHeatPlate is 7.
    /// </summary>
    public enum CellStates : int
    {
        None = 0,
        Discharged,
        NormalVoltage,
        ChargedVoltage,
        Ballancing,
        Overcharge,
        LostConnection,
        OverHeatPlate,
    }
}
