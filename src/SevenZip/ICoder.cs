/*
 * Declares small coder contracts: a progress callback taking input and output sizes, setters for
 * coder and decoder properties, and a writer of coder properties to a stream.
 */
namespace SevenZip {
    using System.IO;

    public interface ICodeProgress {
        void SetProgress(long inSize, long outSize);
    }

    public interface ISetCoderProperties {
        void SetCoderProperties(CoderPropID[] propIDs, object[] properties);
    }

    public interface ISetDecoderProperties {
        void SetDecoderProperties(byte[] properties);
    }

    public interface IWriteCoderProperties {
        void WriteCoderProperties(Stream outStream);
    }
}
