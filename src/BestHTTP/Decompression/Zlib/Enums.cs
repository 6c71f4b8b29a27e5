namespace BestHTTP.Decompression.Zlib
{
    /// <summary>
    /// The compression strategy to use with the compression algorithm.
    /// </summary>
    public enum CompressionStrategy
    {
        /// <summary>
        /// A Default strategy is used for most compression.
        /// </summary>
        Default = 0,

        /// <summary>
        /// Used for data produced by a filter (or predictor), rather than text. 
        /// </summary>
        /// <remarks>Filtered data consists mostly of small values with a somewhat random distribution. In this case,
        /// the compression algorithm is tuned to compress them better. The effect of Filtered is to force more Huffman
        /// coding and less string matching; it is a half-step between Default and HuffmanOnly.</remarks>
        Filtered = 1,

        /// <summary>
        /// Forces Huffman encoding only (no string match).
        /// </summary>
        HuffmanOnly = 2
    }

    /// <summary>
    /// Used internaly by the ZlibStream.
    /// </summary>
    internal enum ZlibStreamFlavor { ZLIB = 1950, DEFLATE = 1951, GZIP = 1952 }

    /// <summary>
    /// Used internaly by the DeflateStream to identify the compression level used for the deflate operation.
    /// </summary>
    enum DeflateFlavor { Store, Fast, Slow }

    /// <summary>
    /// Used internaly by the Deflate to identify the progress.
    /// </summary>
    enum BlockState { NeedMore = 0, BlockDone, FinishStarted, FinishDone }
}
