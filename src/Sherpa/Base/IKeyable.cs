namespace Thermo.Sherpa.Base
{
    /// <summary>
    /// An object that reports a key unique to it.
    /// </summary>
    public interface IKeyable
    {
        string UniqueKey { get; }
    }
}
