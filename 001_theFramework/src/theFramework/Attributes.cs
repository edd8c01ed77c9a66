namespace theFramework {
    /// <summary>
    /// Members carry explicit numbers that are not contiguous; keep the numbers when editing, since
    /// stored data may rely on them.
    /// </summary>
    public enum AnalyzerTableNumbers : int
    {
        [Analyzer]
        I3 = 3,
        [Analyzer]
        I5 = 5,
        [Analyzer]
        I5VET = 7,
        [Analyzer]
        I5OP = 9,
        [Analyzer]
        I3LAB = 10,
        /// <summary>
        /// RETIC passes an empty RawFileIDs array, unlike the other models.
        /// </summary>
        [Analyzer(RawFileIDs = new char[] { })]
        RETIC = 11
    };

    /// <summary>
    /// The underlying values follow declaration order from 0, so reordering changes stored indices.
    /// </summary>
    public enum CalibrationFactorNames5 : int { WBC, RBC, HGB, MCV, RDWcv, PLT, MPV };
}
