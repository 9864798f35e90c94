namespace MelviDor.A1103.Interfaces
{
    /// <summary>
    /// Names global settings, mostly per-element ADC thresholds plus the element count. None is 0,
    /// so ElementsCount is 8.
    /// </summary>
    public enum GlobalSettingsParameterNames
    {
        None = 0,
        ElementEndAdcValue,
        ElementStartBallancingAdcValue,
        ElementEndBallancingAdcValue,
        ElementMinElementAdcValue,
        ElementAllowDischargeMinAdcValue,
        ElementChargedAdcValue,
        ElementWarningAdcValue,
        ElementsCount
    }
}
