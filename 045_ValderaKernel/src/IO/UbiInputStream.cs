/*
 * Base for read-only, forward-only streams: reading is reported as supported, while writing,
 * seeking, and getting Length or Position each throw a UbiException, so subclasses only need to
 * supply Read.
 */
using System.IO;

namespace Valdera.Kernel.IO
{
    public abstract class UbiInputStream : Stream
    {
        private static Valdera.Kernel.Core.UbiException _invalidWriteAttempt()
        {
            return new Valdera.Kernel.Core.UbiException ("Invalid attempt to write to InputStream");
        }

        private static Valdera.Kernel.Core.UbiException _invalidSeekAttempt()
        {
            return new Valdera.Kernel.Core.UbiException ("Invalid attempt to seek on InputStream");
        }

        /// <summary>
        /// Callers that check CanWrite or CanSeek first can avoid the exceptions thrown below.
        /// </summary>
        public override bool CanRead  { get { return true;  } }
        public override bool CanWrite { get { return false; } }
        public override bool CanSeek  { get { return false; } }

        /// <summary>
        /// Flush does nothing because no written data can exist.
        /// </summary>
        public override void Flush() {}
        public override void SetLength (long len) { throw _invalidWriteAttempt(); }
        public override void Write (byte[] bytes, int offset, int len) { throw _invalidWriteAttempt(); }
        public override long Seek (long pos, SeekOrigin origin) { throw _invalidSeekAttempt(); }

        public override long Length
        {
            get { throw _invalidSeekAttempt(); }
        }
        
        public override long Position
        {
            get { throw _invalidSeekAttempt(); }
            set { throw _invalidSeekAttempt(); }
        }
    }
}
