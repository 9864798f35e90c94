namespace MelviDor.A1103.Interfaces
{
    /// <summary>
    /// Choices of input channel source: None 0, ChargerOn 1, PowerOn 2.
    /// </summary>
    public enum InputSources : int
    {
        None = 0,
        ChargerOn,
        PowerOn
    }
}
