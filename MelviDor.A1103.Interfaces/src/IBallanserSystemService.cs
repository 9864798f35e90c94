namespace MelviDor.A1103.Interfaces
{
    /// <summary>
    /// The balancing system service; nothing calls through it, so it has no members.
    /// </summary>
    public interface IBallanserSystemService
    {
    }
}
