/*
 * Checks the ReadToEnd stream extension on a seekable stream, on a gzip stream that cannot seek,
 * and on null.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using Xunit;

namespace Shared.Tests
{
    public class StreamTests
    {
        [Fact]
        public void SeekableStreamGivesTheBytesFromItsPositionToItsEnd()
        {
            // Reading starts at the current position, so the first two bytes are skipped.
            var stream = new MemoryStream(new byte[] { 1, 2, 3, 4, 5 }) { Position = 2 };

            Assert.Equal(new byte[] { 3, 4, 5 }, stream.ReadToEnd());
        }

        [Fact]
        public void StreamThatCannotSeekIsReadWholeAcrossSeveralReads()
        {
            var data = Enumerable.Range(0, 100).Select(i => (byte)i).ToArray();
            var compressed = new MemoryStream();
            // leaveOpen is true, so disposing the compressor finishes the gzip data but leaves
            // compressed open for reading back.
            using (var zip = new GZipStream(compressed, CompressionMode.Compress, true))
            {
                zip.Write(data, 0, data.Length);
            }
            compressed.Position = 0;
            var stream = new GZipStream(compressed, CompressionMode.Decompress);

            Assert.False(stream.CanSeek);
            Assert.Equal(data, stream.ReadToEnd(7));
        }

        [Fact]
        public void NullStreamGivesAnEmptyArray()
        {
            // A null stream yields an empty array rather than throwing.
            Assert.Empty(((Stream)null).ReadToEnd());
        }
    }
}
