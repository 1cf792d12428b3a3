using System;
using System.IO;

namespace System.IO
{
    public static class Extensions
    {
        /// <summary>
        /// Read the content of the stream into a byte[] filling an initial buffer chunk of chunkSize
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="chunkSize"></param>
        /// <returns></returns>
        public static byte[] ReadToEnd(this Stream stream, int chunkSize = 1024)
        {
            // A null stream yields an empty array instead of throwing.
            if (stream == null)
            {
                return new byte[0];
            }
            // For seekable streams the buffer is sized to the remaining bytes, so one Read usually
            // returns everything.
            if (stream.CanSeek)
            {
                var left = stream.Length - stream.Position;

                if (left < int.MaxValue)
                {
                    chunkSize = (int)left;
                }
            }

            var buffer = new byte[0]; var temp = new byte[chunkSize]; var bytesRead = 0;

            // Each pass grows the result by exactly the bytes read, and the loop ends when Read
            // returns 0.
            while ((bytesRead = stream.Read(temp, 0, chunkSize)) > 0)
            {
                var previousLength = buffer.Length;

                Array.Resize(ref buffer, previousLength + bytesRead);
                Array.Copy(temp, 0, buffer, previousLength, bytesRead);
            }

            return buffer;
        }
    }
}
