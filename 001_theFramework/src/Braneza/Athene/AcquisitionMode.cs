namespace Braneza.Athene
{
    /// <summary>
    /// The underlying values run from 0 in declaration order, so inserting a member shifts later
    /// ones.
    /// </summary>
    public enum OutcomeTypes : int { Vet, Calibration, QC, Blank };
    public enum SamplingModes : int { Open, Closed, STAT };
}
