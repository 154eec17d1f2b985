using System;
using System.IO;
using System.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;

namespace Valdera.Kernel.IO
{
	/// <summary>
	/// This class implements a subset of the GDIFF file format.
	/// </summary>
	public sealed class UbiGDiff
	{
		/*
		 * Magic number: identifies this file as a GDIFF file.
		 */
		private const Int32 MAGIC = unchecked((Int32)0xD1FFD1FF);

		/*
		 * Version number written after the magic number.
		 */
		private const byte VERSION = 4;

		/**
		 * EOF marks the end of the diffs
		 */
		private const Int32 EOF = 0x00;

		/* -------------------------------------------------------------------------
		 * DATA operations
		 * -------------------------------------------------------------------------
		 */

		/**
		 * DATA_DIRECT_MAX is the maximum length of a data block that is
		 * to be written directly to the output stream.
		 */
		private const Int32 DATA_DIRECT_MAX = 0xF6;	// 00000000 .. 11110110

		/**
		 * DATA_S indicates that the length of the data block
		 * is stored as the two-byte, unsigned integer that follows.
		 */
		private const Int32 DATA_S = 0xF7;			 // 11110111

		/**
		 * DATA_I indicates that the length of the data block
		 * is stored as the four-byte, signed integer that follows.
		 */
		private const Int32 DATA_I = 0xF8;		// 11111000


		/* -------------------------------------------------------------------------
		 * COPY operations
		 * -------------------------------------------------------------------------
		 */

		/**
		 * COPY_S_B indicates that the offset is an unsigned, two-byte integer
		 * followed by an unsigned byte-length.
		 */
		private const Int32 COPY_S_B = 0xF9;		// 11111001

		/**
		 * COPY_S_S indicates that the offset is an unsigned, two-byte integer
		 * followed by an unsigned, two-byte integer for the length.
		 */
		private const Int32 COPY_S_S = 0xFA;		// 11111010

		/**
		 * COPY_S_I indicates that the offset is an unsigned, two-byte integer
		 * followed by a signed, four-byte length.
		 */
		private const Int32 COPY_S_I = 0xFB;		// 11111011

		/**
		 * COPY_I_B indicates that the offset is a signed, four-byte integer
		 * followed by an unsigned byte-length.
		 */
		private const Int32 COPY_I_B = 0xFC;		// 11111100

		/**
		 * COPY_I_S indicates that the offset is a signed, four-byte integer
		 * followed by an unsigned, two-byte length.
		 */
		private const Int32 COPY_I_S = 0xFD;		// 11111101

		/**
		 * COPY_I_I indicates that the offset is a signed, four-byte integer
		 * followed by a signed, four-byte length.
		 */
		private const Int32 COPY_I_I = 0xFE;		// 11111110

		/**
		 * COPY_L_I indicates that the offset is an eight-byte integer
		 * followed by a signed, four-byte length.
		 */
		private const Int32 COPY_L_I = 0xFF;		// 11111111


		/* -------------------------------------------------------------------------
		 * Merge support
		 * -------------------------------------------------------------------------
		 */

		/**
		 * This class is used to keep track of mappings between dst offset ranges and
		 * a particular source file offset (with provenance of the latter
		 * maintained as a file number).
		 * <p>
		 * COPY_* operations map to source file number -1 for ease of
		 * decoding during the Merge phase.
		 * <p>
		 * Overlapping dst offsets and file numbers are not supposed to
		 * be present in any MergeEntry structures.
		 */
		public class MergeEntry : UbiObject
		{
			/* package */ internal long _dstOffset;
			/* package */ internal int  _srcFileNum;
			/* package */ internal long _srcOffset;
			/* package */ internal int  _length;
			
			internal MergeEntry(long dstOffset,
								int srcFileNum,
						   		long srcOffset,
								int length) 
			{
				_dstOffset = dstOffset;
				_srcFileNum = srcFileNum;
				_srcOffset = srcOffset;
				_length = length;
			}
			
			/// <summary>
			/// Compares this MergeEntry with the offset, returning 0 iff this 
			/// MergeEntry contains the offset, -1 if it is before this 
			/// MergeEntry, and 1 if it is after this
			/// MergeEntry.
			/// </summary>
			/// <param name="offset">to compare with</param>
			/// <returns>comparison index</returns>
			public int CompareDstOffset(long offset) 
			{
				if (_dstOffset > offset) return 1;
				if (_dstOffset + _length <= offset) return -1;
				return 0;
			}

			/**
			 * Merges entry2 with this entry, returning a new mergeEntry
			 * and adjusting the input entries accordingly.
			 */
			public MergeEntry Merge(MergeEntry entry2, int used2, bool atEnd)	// end of entry2
			{
				long start1 = _dstOffset;
				long end1 = _dstOffset + _length;
				
				long start2 = entry2._srcOffset + used2;
				long end2 = entry2._srcOffset + entry2._length;
				
				// Entries that do not overlap in offset range contribute nothing, so a null return
				// tells the caller to stop walking forward.
				if (end1 <= start2 || end2 <= start1) return null;

                // left is how far this entry's start lies before the still-unused part of entry2,
                // and right is how far its end lies past entry2's end. For example, this entry at
                // 100..200 against an entry2 source range of 150..180 gives left=50 and right=20,
                // so the new length is 30.
                long left = (start1 < start2) ? start2 - start1 : 0L;
                long right = (end1 > end2) ? end1 - end2 : 0L;

                long newEntryDstOffset = entry2._dstOffset + used2;
                int newEntrySrcFileNum = _srcFileNum;
                long newEntrySrcOffset = _srcOffset + left;
                // The last entry1 takes whatever of entry2 is left, even beyond this entry's own
                // end, so a copy that runs past the previous output still keeps its full length.
                int newEntryLength = (int)(atEnd ? entry2._length - used2 : _length - (left + right));

                UbiCore.Assert(newEntryLength > 0);

                return new MergeEntry(newEntryDstOffset, 
									newEntrySrcFileNum, 
									newEntrySrcOffset, 
									newEntryLength);			
			}
		}

		private static readonly IComparer _entryComparator = new AnonymousClassIComparer();
		internal class AnonymousClassIComparer : IComparer
		{
			public int Compare(object key, object elt) 
			{
				long offset = UbiInteger.UnboxLong(key);
				UbiGDiff.MergeEntry entry = (UbiGDiff.MergeEntry)elt;
				// The result is negated because CompareDstOffset orders the entry against the
				// offset, while the lookup expects the key compared against the element.
				return -entry.CompareDstOffset(offset);
			}
		}

		private static int _findEntry(UbiArrayList v, long offset) 
		{
			int index = v.LookupSorted(UbiInteger.BoxLong(offset), _entryComparator);
			return index;
		}

		private static void _verifyMergeEntries(UbiArrayList v) 
		{
			// Entries must tile the output with no gaps or overlaps, starting at 0, each one
			// beginning where the previous one ended.
			int expectedOffset = 0;
			for (int i = 0; i < v.Count; i++) 
			{
				MergeEntry me = (MergeEntry)v[i];
				if (me._dstOffset != expectedOffset) 
				{
					throw new UbiException("bad merge entry: i=" + i + 
						", expected dstOffset=" + expectedOffset +
						", got " + me._dstOffset);
				}
				expectedOffset += me._length;
			}
		}


#region Public members

        /// <summary>
        /// Generate a new set of merge entries based on two sets of existing
        /// merge entries.
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <param name="fileNum2"></param>
        /// <returns>new combined merge entry list</returns>
		internal static UbiArrayList CombineEntries(UbiArrayList v1, UbiArrayList v2, int fileNum2) 
		{
			UbiArrayList result = new UbiArrayList();
			
			for (int e2i = 0; e2i < v2.Count; e2i++) 
			{
				MergeEntry entry2 = (MergeEntry)v2[e2i];
				// A data block of the newer diff already points at bytes stored in that diff file,
				// so it passes through unchanged.
				if (entry2._srcFileNum == fileNum2) 
				{
					result.Add(entry2);
				}
				else 
				{
					// A copy in the newer diff refers to the output of the previous step, and must
					// be re-expressed in terms of the previous entries v1.
					UbiCore.Assert(entry2._srcFileNum == (fileNum2 - 1));
					int usedFromEntry2 = 0;
					for (int v1i = _findEntry(v1, entry2._srcOffset); v1i < v1.Count; v1i++) 
					{
						// A negative index means the copy offset lies past every v1 entry. The
						// whole length is then mapped to the bytes just after the last v1 entry.
						if (v1i < 0) 
						{
							MergeEntry lastEntry = (MergeEntry)v1[(v1.Count - 1)];
							MergeEntry newEntry = 
								new MergeEntry(entry2._dstOffset + usedFromEntry2,
											  fileNum2 - 1,
											  lastEntry._srcOffset + lastEntry._length,
											  entry2._length);
							result.Add(newEntry);
							usedFromEntry2 += newEntry._length;
							break;
						}

						MergeEntry entry1 = (MergeEntry)v1[v1i];
						MergeEntry newEntry2 = entry1.Merge(entry2, usedFromEntry2, (v1i == v1.Count - 1));
						if (newEntry2 == null) 
						{
							// We are merging in a later set of diffs that touch a later part of the e3 set.
							break;
						}
						result.Add(newEntry2);
						usedFromEntry2 += newEntry2._length;
					}
				}
			}
			_verifyMergeEntries(result);
			return result;
		}

		private static UbiArrayList _getMergeEntries(String fileName, int i) 
		{
			using (FileStream aStream = File.OpenRead(fileName)) 
			{
				Reader reader = new Reader(null, aStream, null);
				// Entries from diff file i copy from file i-1 and read data bytes from file i
				// itself.
				return reader.GetMergeEntries(i - 1);
			}
		}



		/// <summary>
		/// Merge multiple GDIFF files into a single file.
		/// </summary>
		/// <param name="diffFilenames"></param>
		/// <param name="diffOutput"></param>
		public static void Merge(String[] diffFilenames, Stream diffOutput) 
		{
			UbiCore.Assert(diffFilenames.Length >= 2);

			// Index 0 here makes copies map to file -1, which WriteMergeEntry emits again as COPY
			// operations against the original base.
			UbiArrayList merged = _getMergeEntries(diffFilenames[0], 0);
			for (int i = 1; i < diffFilenames.Length; i++) 
				merged = CombineEntries(merged, _getMergeEntries(diffFilenames[i], i), i);

			FileStream[] files = new FileStream[diffFilenames.Length];
			Writer writer = new Writer(diffOutput);
			try 
			{
				for (int i = 0; i < files.Length; i++) files[i] = File.OpenRead(diffFilenames[i]);
				for (int mei = 0; mei < merged.Count; mei++)
				{
					UbiGDiff.MergeEntry me = (MergeEntry)merged[mei];
					writer.WriteMergeEntry(me, files);
				}
			}
			finally 
			{
				for (int i = 0; i < files.Length; i++) 
				{
					if (files[i] != null) files[i].Close();
				}
				writer.Close();
			}
		}	


		/// <summary>
		/// Merge multiple GDIFF files into a single file.
		/// </summary>
		/// <param name="diffFilenames"></param>
		/// <param name="outFilename"></param>
		public static void Merge(String[] diffFilenames, String outFilename) 
		{
			using(Stream outStream = File.Create(outFilename))
			{
				Merge(diffFilenames, outStream);
			}
		}


		/// <summary>
		/// Apply diffs to the specified source file to achieve a new output file.
		/// </summary>
		/// <param name="srcFilename"></param>
		/// <param name="diffFilenames"></param>
		/// <param name="dstOutput">target output stream</param>
		public static void ApplyDiffs(String srcFilename, String[] diffFilenames, 
								Stream dstOutput) 
		{
			UbiCore.Assert(diffFilenames.Length >= 1);

			// Numbering starts at 1 so that copies map to file 0, the source file opened first in
			// files.
			UbiArrayList merged = _getMergeEntries(diffFilenames[0], 1);
			for (int i = 1; i < diffFilenames.Length; i++) 
			{
				int fileNum = i + 1;
				merged = CombineEntries(merged, _getMergeEntries(diffFilenames[i], fileNum), fileNum);
			}
			byte[] buf = new byte[32000];

			FileStream[] files = new FileStream[1 + diffFilenames.Length];
			try 
			{
				files[0] = File.OpenRead(srcFilename);
				for (int i = 0; i < diffFilenames.Length; i++) files[i + 1] = File.OpenRead(diffFilenames[i]);

				for (int mei = 0; mei < merged.Count; mei++) 
				{
					MergeEntry me = (MergeEntry)merged[mei];
					FileStream fs = files[me._srcFileNum];
					fs.Seek(me._srcOffset, SeekOrigin.Begin);
					int len = me._length;
					while (len > 0) 
					{
						int chunkLen = fs.Read(buf, 0, Math.Min(len, buf.Length));
						if (chunkLen < 0) chunkLen = 0;
						// Bytes that cannot be read are filled with zeros, so the output length
						// always equals the merged length.
						for (; chunkLen < Math.Min(len, buf.Length); chunkLen++) buf[chunkLen] = 0;
						len -= chunkLen;
						dstOutput.Write(buf, 0, chunkLen);
					}
				}
			}
			finally 
			{
				for (int i = 0; i < files.Length; i++) 
				{
					if (files[i] != null) files[i].Close();
				}
			}
		}
		

		/// <summary>
		/// Applies all of the diffFilenames to srcFilename, writing the updated
		/// data to outFilename.
		/// </summary>
		/// <param name="srcFilename"></param>
		/// <param name="diffFilenames"></param>
		/// <param name="outFilename"></param>
		public static void ApplyDiffs(String srcFilename, String[] diffFilenames, 
								String outFilename) 
		{
			using(FileStream fileStream = File.Create(outFilename))
			{
				ApplyDiffs(srcFilename, diffFilenames, fileStream);
			}
		}

#endregion

        /**
         * Class Writer
         * 
         * Responsible for writing a GDIFF file.
         */
		public class Writer
		{
			private Stream _os;
			private byte[] _mergeBuf;

			private void _writeByte(int val) 
			{
				_os.WriteByte((byte)val);
			}

			private void _writeShort(int val) 
			{
				// Values are written big-endian, most significant byte first, to match the Reader.
				_writeByte((val >> 8) & 0xFF);
				_writeByte((val >> 0) & 0xFF);
			}

			private void _writeInt(int val) 
			{
				_writeByte((val >> 24) & 0xFF);
				_writeByte((val >> 16) & 0xFF);
				_writeByte((val >>  8) & 0xFF);
				_writeByte((val >>  0) & 0xFF);
			}

			private void _writeLong(long val) 
			{
				_writeByte(((int)(val >> 56) & 0xFF));
				_writeByte(((int)(val >> 48) & 0xFF));
				_writeByte(((int)(val >> 40) & 0xFF));
				_writeByte(((int)(val >> 32) & 0xFF));
				_writeByte(((int)(val >> 24) & 0xFF));
				_writeByte(((int)(val >> 16) & 0xFF));
				_writeByte(((int)(val >>  8) & 0xFF));
				_writeByte(((int)(val >>  0) & 0xFF));
			}		

#region Public members			

			public Writer(Stream os) 
			{
				_os = os;
				_writeInt(MAGIC);
				_writeByte(UbiGDiff.VERSION);
			}


			/// <summary>
			/// Close the diff file. This writes the end-of-file marker
			/// and closes the underlying stream.
			/// </summary>
			public void Close() 
			{
				// Writes the same 0x00 end marker as WriteEndOfFile.
				_writeByte(0x00);
				_os.Close();
				_os = null;
			}
			
			
			/// <summary>
			/// Write the end-of-file marker and flush, without closing
			/// the underlying stream.
			/// </summary>
			public void WriteEndOfFile() 
			{
				_writeByte(UbiGDiff.EOF);
				_os.Flush();
				_os = null;
			}


			public void WriteData(byte[] data, int offset, int len) 
			{
				// Lengths 1..0xF6 are encoded in the command byte itself. A length of 0 would
				// produce the EOF byte and end the reading early.
				if (len <= DATA_DIRECT_MAX) 
				{
					_writeByte(len);
				}
				else if (len <= 0xFFFF) 
				{
					_writeByte(DATA_S);
					_writeShort(len);
				}
				else 
				{
					_writeByte(DATA_I);
					_writeInt(len);
				}
				// When data is null only the header is written, and the caller must then write
				// exactly len bytes itself, as WriteMergeEntry does.
				if (data != null) _os.Write(data, offset, len);
			}


			public void WriteBlock(long offset, int len) 
			{
				// The smallest encoding that fits is chosen. Offsets up to 0xFFFF take two bytes
				// and offsets up to 0x7FFFFFFF take four bytes, so the signed four-byte value read
				// back is never negative.
				if (offset <= 0xFFFFL) 
				{
					if (len <= 0xFF) 
					{
						_writeByte(COPY_S_B);
						_writeShort((int)offset);
						_writeByte(len);
					}
					else if (len <= 0xFFFF) 
					{
						_writeByte(COPY_S_S);
						_writeShort((int)offset);
						_writeShort(len);
					}
					else 
					{
						_writeByte(COPY_S_I);
						_writeShort((int)offset);
						_writeInt(len);
					}
				}
				else if (offset <= 0x7FFFFFFFL) 
				{
					if (len <= 0xFF) 
					{
						_writeByte(COPY_I_B);
						_writeInt((int)offset);
						_writeByte(len);		
					}
					else if (len <= 0xFFFF) 
					{
						_writeByte(COPY_I_S);
						_writeInt((int)offset);
						_writeShort(len);
					}
					else 
					{
						_writeByte(COPY_I_I);
						_writeInt((int)offset);
						_writeInt(len);
					}
			
				}
				else 
				{
					_writeByte(COPY_L_I);
					_writeLong(offset);
					_writeInt(len);
				}
			}
			

			/// <summary>
			/// Add a block of data based on a merge entry - this is the same as
			/// writing data, however the source data is obtained from an input stream.
			/// </summary>
			/// <param name="entry"></param>
			/// <param name="files"></param>
			public void WriteMergeEntry(MergeEntry entry, FileStream[] files) 
			{
				long srcOffset = entry._srcOffset;
				int length = entry._length;
				int srcfileNum = entry._srcFileNum;
				if (srcfileNum == -1) 
				{
					WriteBlock(srcOffset, length);
				}
				else 
				{
					if (_mergeBuf == null) _mergeBuf = new byte[32000];
					WriteData(null, 0, length);

					FileStream fs = files[srcfileNum];
					fs.Seek(srcOffset, SeekOrigin.Begin);
					int len = length;
					while (len > 0) 
					{
						int chunkLen = Math.Min(_mergeBuf.Length, len);
						int tmp = fs.Read(_mergeBuf, 0, chunkLen);
						// A short or failed read is padded with zeros, so the byte count promised
						// by the DATA header is always written.
						if (tmp <= 0) 
						{
							Array.Clear(_mergeBuf, 0, chunkLen);
							tmp = chunkLen;
						}
						_os.Write(_mergeBuf, 0, tmp);
						len -= tmp;
					}
				}
			}

#endregion
		}


        /**
         * Class Reader
         * 
         * Responsible for extracting a GDIFF file and applying it to a 
         * file or outputStream.
         */
        public class Reader
        {
            private const int BUF_SIZE = 32*1024;  // 32KB
						
			private FileStream					_src;
			private Stream						_diffs;
			private Stream						_dst;
			private byte[]						_dataBuf;

			public Reader(FileStream src, Stream diffs, Stream dst)
			{
				_src = src;
				_diffs = diffs;
				_dst = dst;
			}

			private int	_readByte() 
			{
				return _diffs.ReadByte();
			}


			private int _readShort() 
			{
				// ReadByte returns -1 at the end of the stream, so a truncated file yields
				// negative or garbled values rather than an exception.
				int b = _diffs.ReadByte() << 8;
				b |= _diffs.ReadByte();
				return b;
			}


			private int _readInt() 
			{
				int b = _diffs.ReadByte() << 24;
				b |= _diffs.ReadByte() << 16;
				b |= _diffs.ReadByte() <<  8;
				b |= _diffs.ReadByte() <<  0;
				return b;
			}


			private long _readLong() 
			{
				long b = ((long)_diffs.ReadByte()) << 56;
				b |= ((long)_diffs.ReadByte()) << 48;
				b |= ((long)_diffs.ReadByte()) << 40;
				b |= ((long)_diffs.ReadByte()) << 32;
				b |= ((long)_diffs.ReadByte()) << 24;
				b |= ((long)_diffs.ReadByte()) << 16;
				b |= ((long)_diffs.ReadByte()) <<  8;
				b |= ((long)_diffs.ReadByte()) <<  0;
				return b;
			}


			private static void _checkLength(int len) 
			{
				if (len < 0) throw new UbiException("bad GDIFF file: negative length " + len);
			}


			private static void _checkOffset(long offset) 
			{
				if (offset < 0) throw new UbiException("bad GDIFF file: negative offset " + offset);
			}


			private void _readDiffs(int count) 
			{
				int done = 0;
				while (done < count) 
				{
					int n = _diffs.Read(_dataBuf, done, count - done);
					if (n <= 0) 
					{
						Array.Clear(_dataBuf, done, count - done);
						break;
					}
					done += n;
				}
			}


			private void _processData(int len) 
			{
				_checkLength(len);
				int left = len;
				while (left > BUF_SIZE) 
				{
					_readDiffs(BUF_SIZE);
					_dst.Write(_dataBuf, 0, BUF_SIZE);
					left -= BUF_SIZE;
				}
				_readDiffs(left);
				_dst.Write(_dataBuf, 0, left);
			}


			private void _processBlock(long offset, int len) 
			{
				_checkOffset(offset);
				_checkLength(len);
				_src.Seek(offset, SeekOrigin.Begin);
				int left = len;
				while (left > BUF_SIZE) 
				{
					_src.Read(_dataBuf, 0, BUF_SIZE);
					_dst.Write(_dataBuf, 0, BUF_SIZE);
					left -= BUF_SIZE;
				}
				// Clearing the buffer makes a short final read from the source write zeros instead
				// of stale bytes.
				Array.Clear(_dataBuf, 0, _dataBuf.Length);
				_src.Read(_dataBuf, 0, left);
				_dst.Write(_dataBuf, 0, left);
			}

            /// <summary>
            /// Performs the actual patching.
            /// </summary>

			public void Process() 
			{
				if (_readInt() != MAGIC) throw new UbiException("bad GDIFF file: magic number mismatch");
				if (_readByte() != VERSION) throw new UbiException("bad GDIFF file: version mismatch");

				_dataBuf = new byte[BUF_SIZE];
				
				int cmd;
				// Reading stops both at the 0x00 marker and at the end of the stream, where
				// ReadByte returns -1.
				while ((cmd = _diffs.ReadByte()) > EOF) 
				{
					long offset;
					switch (cmd) 
					{
						case DATA_S:
							_processData(_readShort());
							break;
						case DATA_I:
							_processData(_readInt());
							break;
						case COPY_S_B:
							offset = _readShort();
							_processBlock(offset, _readByte());
							break;
						case COPY_S_S:
							offset = _readShort();
							_processBlock(offset, _readShort());
							break;
						case COPY_S_I:
							offset = _readShort();
							_processBlock(offset, _readInt());
							break;
						case COPY_I_B:
							offset = _readInt();
							_processBlock(offset, _readByte());
							break;
						case COPY_I_S:
							offset = _readInt();
							_processBlock(offset, _readShort());
							break;
						case COPY_I_I:
							offset = _readInt();
							_processBlock(offset, _readInt());
							break;
						case COPY_L_I:
							offset = _readLong();
							_processBlock(offset, _readInt());
							break;
						default:
							// Any other command byte from 1 to 0xF6 is itself the length of the
							// data that follows.
							_processData(cmd);
							break;
					}

				}
			}
			
			/// <summary>
			/// prevFileNum is the file that COPY offsets refer to. Data blocks are attributed to
			/// prevFileNum + 1, this diff file, with their offset inside it.
			/// </summary>
			internal UbiArrayList GetMergeEntries(int prevFileNum) 
			{
				UbiArrayList v = new UbiArrayList();

				if (_readInt() != MAGIC) throw new UbiException("bad GDIFF file: magic number mismatch");
				if (_readByte() != VERSION) throw new UbiException("bad GDIFF file: version mismatch");

				int cmd;
				// Counting starts at 5 because the header holds a 4-byte magic number followed by
				// a 1-byte version.
				long diffOffset = 5;
				long dstOffset = 0;
				while ((cmd = _diffs.ReadByte()) > EOF) 
				{
					diffOffset++;
					long offset;
					int len;
					switch (cmd) 
					{
						case DATA_S: 
						{
							len = _readShort();
							_checkLength(len);
							diffOffset += 2;
							// diffOffset now points at the first data byte, after the command byte
							// and the length field.
							v.Add(new MergeEntry(dstOffset, prevFileNum + 1, diffOffset, len));
							_diffs.Seek(len, SeekOrigin.Current);
							diffOffset += len;
							break;
						}
						case DATA_I: 
						{
							len = _readInt();
							_checkLength(len);
							diffOffset += 4;
							v.Add(new MergeEntry(dstOffset, prevFileNum + 1, diffOffset, len));
							_diffs.Seek(len, SeekOrigin.Current);
							diffOffset += len;
							break;
						}
						case COPY_S_B: 
						{
							offset = _readShort();
							len = _readByte();
							_checkOffset(offset);
							_checkLength(len);
							v.Add(new MergeEntry(dstOffset, prevFileNum, offset, len));
							diffOffset += 3;
							break;
						}
						case COPY_S_S: 
						{
							offset = _readShort();
							len = _readShort();
							_checkOffset(offset);
							_checkLength(len);
							v.Add(new MergeEntry(dstOffset, prevFileNum, offset, len));
							diffOffset += 4;
							break;
						}
						case COPY_S_I:
						{
							offset = _readShort();
							len = _readInt();
							_checkOffset(offset);
							_checkLength(len);
							v.Add(new MergeEntry(dstOffset, prevFileNum, offset, len));
							diffOffset += 6;
							break;
						}
						case COPY_I_B: 
						{
							offset = _readInt();
							len = _readByte();
							_checkOffset(offset);
							_checkLength(len);
							v.Add(new MergeEntry(dstOffset, prevFileNum, offset, len));
							diffOffset += 5;
						}
						break;
						case COPY_I_S: 
						{
							offset = _readInt();
							len = _readShort();
							_checkOffset(offset);
							_checkLength(len);
							v.Add(new MergeEntry(dstOffset, prevFileNum, offset, len));
							diffOffset += 6;
							break;
						}
						case COPY_I_I: 
						{
							offset = _readInt();
							len = _readInt();
							_checkOffset(offset);
							_checkLength(len);
							v.Add(new MergeEntry(dstOffset, prevFileNum, offset, len));
							diffOffset += 8;
							break;
						}
						case COPY_L_I:
						{
							offset = _readLong();
							len = _readInt();
							_checkOffset(offset);
							_checkLength(len);
							v.Add(new MergeEntry(dstOffset, prevFileNum, offset, len));
							diffOffset += 12;
							break;
						}
						default: 
						{	
							len = cmd;
							v.Add(new MergeEntry(dstOffset, prevFileNum + 1, diffOffset, len));
							_diffs.Seek(cmd, SeekOrigin.Current);
							diffOffset += cmd;
							break;
						}
					}
					// Every operation advances the output position by its length, which keeps the
					// entries contiguous.
					dstOffset += len;
				}
				
				_verifyMergeEntries(v);
				return v;
			}
		}
    }
}
