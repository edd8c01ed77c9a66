namespace QCCodeDetectorCompact.Finder2
{

    /// <summary>
    /// Options for barcode orientation.
    /// </summary>
    [System.FlagsAttribute]
    public enum OrientationType
    {
        /// <summary>
        /// No barcode, region or content restriction.
        /// </summary>
        SearchNone = 0,
        /// <summary>
        /// Restrict search to horizontal region.
        /// </summary>
        SearchHorizontal = 1,
        /// <summary>
        /// Restrict search to vertical region.
        /// </summary>
        SearchVertical = 2,
        /// <summary>
        /// Restrict search to top-left to bottom-right diagonal region.
        /// </summary>
        SearchLeftTopToBottomDiagonal = 4,
        /// <summary>
        /// Restricts search to bottom-left to top-right diagonal region.
        /// </summary>
        SearchLeftBottomToTopDiagonal = 8,
        /// <summary>
        /// Combines all options.
        /// </summary>
        SearchAll = 15,
    }
    
    /// <summary>
    /// Determine which thresholding algorithm to use.
    /// </summary>
    public enum TwoDThresholdFilterMethod
    {
        Adaptive,
        OTSU,
    }

    /// <summary>
    /// Kinds of supported symbologies.
    /// </summary>
    [System.FlagsAttribute]
    public enum SymbologyFilter
    {
        /// <summary>
        /// FindAll combines the 1D and 2D groups, as 4097663 plus 30720 gives 4128383.
        /// </summary>
        FindAll = 4128383,
        /// <summary>
        /// Combined bits of every one-dimensional symbology, including all GS1 DataBar kinds.
        /// </summary>
        FindAll1D = 4097663,
        /// <summary>
        /// Combined bits 4096, 2048, 8192 and 16384 for Data Matrix, PDF417, QR Code and Aztec.
        /// </summary>
        FindAll2D = 30720,
        FindAztec = 16384,
        FindCodabar = 1024,
        FindCode128 = 64,
        FindCode39 = 32,
        FindDataMatrix = 4096,
        FindEAN13 = 2,
        FindEAN2 = 128,
        FindEAN5 = 256,
        FindEAN8 = 1,
        FindGS1 = 512,
        /// <summary>
        /// Combines the five GS1 DataBar bits from 131072 to 2097152, which add up to 4063232.
        /// </summary>
        FindGS1DataBar = 4063232,
        FindGS1DataBarExpanded = 262144,
        FindGS1DataBarExpandedStacked = 2097152,
        FindGS1DataBarLimited = 524288,
        FindGS1DataBarOmnidirectional = 131072,
        FindGS1DataBarStacked = 1048576,
        FindInterleaved2of5 = 16,
        FindNone = 0,
        FindPatchCode = 65536,
        FindPDF417 = 2048,
        FindQRCode = 8192,
        FindTriopticCode39 = 32768,
        FindUPCA = 8,
        FindUPCE = 4,
    }
}
