/*
 * Base for write-only byte streams. It reports CanWrite as true and CanRead and CanSeek as false,
 * and each read, seek, length and position member throws a UbiException. Subclasses still have to
 * supply the block Write and Flush that Stream leaves abstract.
 */
using System.IO;
using System.Web;

namespace Valdera.Kernel.IO
{
	public abstract class UbiOutputStream : Stream
	{
		private readonly byte[] _singleByte = new byte[1];

		public UbiOutputStream(): base()
		{
		}
        
		private static Valdera.Kernel.Core.UbiException _invalidReadAttempt()
		{
			return new Valdera.Kernel.Core.UbiException("Invalid attempt to read to OutputStream");
		}

		private static Valdera.Kernel.Core.UbiException _invalidSeekAttempt()
		{
			return new Valdera.Kernel.Core.UbiException("Invalid attempt to seek on OutputStream");
		}

		public override bool CanRead
		{
			get { return false; }
		}

		public override bool CanWrite
		{
			get { return true; }
		}

		public override bool CanSeek
		{
			get { return false; }
		}

		public override void SetLength(long len)
		{
			throw _invalidSeekAttempt();
		}

		public override int Read(byte[] bytes, int offset, int len)
		{
			throw _invalidReadAttempt();
		}
    
		public override long Seek(long pos, SeekOrigin origin)
		{
			throw _invalidSeekAttempt();
		}    

		public override long Length
		{
			get {throw _invalidSeekAttempt();}
		}

		public override long Position
		{
			get {throw _invalidSeekAttempt();}
			set {throw _invalidSeekAttempt();}
		}

		/// <summary>
		/// Sends one byte through the subclass's block Write, reusing a per-instance one-element
		/// buffer so no array is allocated per byte.
		/// </summary>
		public void Write(byte bval)
		{
			_singleByte[0] = bval;
			Write(_singleByte, 0, 1);
		}
	}
}
