namespace Thermo.Sherpa.Common.Interfaces
{
    /// <summary>
    /// A compound database, handed in by the program that opens it.
    /// </summary>
    public interface ICdb
    {
    }

    /// <summary>
    /// A compound database that imported data is written to.
    /// </summary>
    public interface IImportDestinationCdb : ICdb
    {
    }
}
