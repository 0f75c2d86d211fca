namespace Thermo.Sherpa.Common.CoreData
{
    /// <summary>
    /// The kind of experiment a batch runs.
    /// </summary>
    public enum ExperimentType
    {
        None,
        Screening,
        Quantitation
    }
}
