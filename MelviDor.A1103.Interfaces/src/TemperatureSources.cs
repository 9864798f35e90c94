namespace MelviDor.A1103.Interfaces
{
	/// <summary>
	/// Places a temperature reading can come from, each value set explicitly.
	/// </summary>
	public enum TemperatureSources : int
	{
		None 		= 0,
		FromCells 	= 1,
		FromMainBoard = 2,
	}
}
