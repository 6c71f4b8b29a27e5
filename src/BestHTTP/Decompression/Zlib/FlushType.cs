namespace BestHTTP.Decompression.Zlib {
    /// <summary>
    /// The inflate operation (compression, decompression) status.
    /// </summary>
    public enum FlushType
    {
        /// <summary>No flush at all.</summary>
        None,
        /// <summary>Closes the current block, but doesn't flush it to
        /// the output. Used internally only in hypothetical
        /// scenarios.  This was supposed to be removed by 1.0, but it
        /// was not.</summary>
        Partial,
        /// <summary>Use this during compression to specify that all
        /// pending output should be flushed to the output buffer and
        /// the output should be aligned on a byte boundary.  You might
        /// use this in a video game to flush the decompressor at each
        /// frame: you would decompress after each frame and flush the
        /// codec to keep the latency down.  You can also use this when
        /// using compression+encryption in overdrive, to flush after
        /// compressing each packet.
        /// 
        /// This one can be tricky.  If the application uses a flush point (in 
        /// zlib) in the middle of the stream, and then decompression hangs
        /// waiting for more input, that probably means the application 
        /// ended up with a corrupted stream. Make sure your application 
        /// can always send all available (uncompressed) data 
        /// to the compression library.
        /// </summary>
        Sync,
        /// <summary>Feedback from PPP community: 
        /// <para>
        /// This is apparently used in the PPP community. He used the term
        /// 32-bit SYNC for Inflate/Compress because he uses a "Line
        /// Control Protocol" where he tells the peer decompressor
        /// how he wants the next byte to arrive in terms of byte boundaries.
        /// </para>
        /// </summary>
        Full,
        /// <summary>
        /// The encoder finishes the current deflate block and emits a new empty
        /// block (with Z_NO_FLUSH). This makes all the input data available, which
        /// decoder can then use. This is used to avoid deadlocks at the application
        /// layer.
        /// </summary>
        Finish
    }
}
