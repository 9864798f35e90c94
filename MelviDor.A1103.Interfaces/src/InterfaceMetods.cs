namespace MelviDor.A1103.Interfaces
{
    /// <summary>
    /// Numbers the interface commands as int values counting up from Reset at 0. Inserting or
    /// reordering a member shifts every later value.
    /// </summary>
    public enum InterfaceMetods : int
    {
        Reset = 0,
        Ping,
        VersionGet,
        CellState,
        BmsState,
        SetCellCount,
        SetProgrammingMode,
        CellCalibrate,
        SetIsLastModule,
        SetParameterShort,
        GetParameterShort,
        UpdateParameterShort,
        CellStateFromBms,
        UpdateParameterShortFromBms,
        GetInputChannellSource,
        SetInputChannellSource,
        GetOutputChannellSource,
        SetOutputChannellSource,
        GetExt1SignalOnSource,
        SetExt1SignalOnSource,
        SetCellVoltageAdc,
        SetDisableBallancing,
        /// <summary>
        /// The count before this reaches only 21 (SetDisableBallancing), so 22 and 23 have no name.
        /// From 24 the count resumes, ending at SetRunLimit as 35.
        /// </summary>
        TurnBallancingChannel = 24,
        EnableOutputN,
        GetFrozenTemperature,
        SetFrozenTemperature,
        GetHeaterOnTemperature,
        SetHeaterOnTemperature,
        GetHeaterDelta,
        SetHeaterDelta,
        GetTemperatureSource,
        SetTemperatureSource,
        GetRunLimit,
        SetRunLimit,
    }
}
