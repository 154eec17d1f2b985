/*
 * Converts a zip archive to and from a flat byte stream. InputStream writes a magic number and
 * version. Then, for each entry, it writes a Begin tag, tagged metadata fields, a Data tag, and
 * the entry's uncompressed bytes, in which 0x9F is doubled and 0x9F 0x00 ends the entry.
 * OutputStream accepts those bytes in chunks of any size, parses the same layout in the same order
 * and writes each entry to a ZipOutputStream. GetCrc checksums the serialized form of an archive.
 * The static constructor sets the library-wide ZipStrings code page to 850 when UbiZipDiff is
 * first used.
 */
using System;
using System.Collections;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace Valdera.Kernel.IO
{
    public static class UbiZipDiff
    {
        const int BufferSize = 1 << 15;
        const int Magic = 0x10DECA10;
        const short Version = 1;
        const string EmptyDeflatedComment = "@@@EmptyDeflated";
        /// <summary>
        /// Escape byte for entry data: a doubled 0x9F stands for one data byte, and 0x9F followed
        /// by 0 ends the entry.
        /// </summary>
        const byte EndOfData = 0x9F;
        static bool _traceEnabled = false;

        public static bool TraceEnabled { set { _traceEnabled = value; } }

        //--------------------------------------

        public static int GetCrc (string zipFileName)
        {
            // The CRC is taken over the serialized stream, not the zip file's own bytes. The
            // finally block closes the archive even if building the stream throws.
            var zipFile = new ZipFile (zipFileName);
            try {
                using (var istream = new InputStream (zipFile)) return UbiFile.GetCrc (istream);
            } finally {
                zipFile.Close();
            }
        }

        internal static void InitializeEncoding()
        {
            ZipStrings.CodePage = 850;
        }

        static UbiZipDiff()
        {
            InitializeEncoding();
        }

        //--------------------------------------

        [Serializable]
        public abstract class TagEnum : UbiEnum
        {
            /// <summary>
            /// Tags appear in this order for every entry; both streams use the same fixed order and
            /// OutputStream checks each tag byte, so changing the order on one side breaks the
            /// other.
            /// </summary>
            public static readonly byte Begin       = 1;
            public static readonly byte Name        = 2;
            public static readonly byte Method      = 3;
            public static readonly byte Size        = 4;
            public static readonly byte Time        = 5;
            public static readonly byte Crc         = 6;
            public static readonly byte Comment     = 7;
            public static readonly byte Extra       = 8;
            public static readonly byte Data        = 9;
            public static readonly byte EndOfFile   = 10;
            protected TagEnum() { }
        }

		public class InputStream : UbiInputStream
		{
			private readonly byte[] _buf = new byte [BufferSize];
			/// <summary>
			/// Sized so that a fully escaped read still fits: 16383 bytes that are all 0x9F double
			/// to 32766, within the 32768-byte _buf.
			/// </summary>
			private readonly byte[] _unescapedBuf = new byte [BufferSize / 2 - 1];
			private readonly ZipFile _zipFile;
			private IEnumerator _entries;
            private System.IO.Stream _zipStream;
			/// <summary>
			/// _beg to _end is the range of _buf not yet handed to the reader.
			/// </summary>
			private int _beg, _end;
			private ZipEntry _entry;
            /// <summary>
            /// True while an entry's bytes are being streamed; false when the next thing to emit is
            /// an entry header.
            /// </summary>
            private bool _insideData;
            private long _dataProcessed;
			private long _progressTotal, _progressCurrent;

			/// <summary>
			/// The magic and version are written only if the archive has at least one entry, so an
			/// empty archive yields no bytes at all.
			/// </summary>
			public InputStream(ZipFile zipFile)
			{
				_zipFile = zipFile;
				_initProgress();
        
				_entries = _zipFile.GetEnumerator();

                if (_entries.MoveNext())
                {
                    _entry = (ZipEntry) _entries.Current;
                    _zipStream = _zipFile.GetInputStream (_entry);
                    _fillBufferFromHeader();
                }
			}

			private void _initProgress() 
			{
				// Both counters start at 1, so the progress percentage never divides by zero;
				// Math.Abs counts an unknown size of -1 as 1.
				_progressTotal = _progressCurrent = 1;
			
				var entries = _zipFile.GetEnumerator();
				if (entries == null) throw new UbiException ("corrupted zip file: " + _zipFile.Name);

				while (entries.MoveNext()) {
					var entry = (ZipEntry) entries.Current;
					_progressTotal += Math.Abs (entry.Size);
				}
			}

            /// <summary>
            /// Copies as many buffered bytes as are both requested and available; returns 0 when
            /// the buffer is empty.
            /// </summary>
            private int _readFromBuffer (byte[] bytes, int offset, int len)
            {
                var toRead = Math.Min (len, _end - _beg);
                if (toRead > 0) {
                    Buffer.BlockCopy (_buf, _beg, bytes, offset, toRead);
                    _beg += toRead;
                }
                return toRead;
            }

			/// <summary>
			/// Writes the tag, a 2-byte length (-1 for null) and the bytes; throws if there are
			/// more than 0x7fff bytes or they would not fit in _buf.
			/// </summary>
			private void _putBytesInfo (byte tag, byte[] bytes)
			{
				var len = bytes == null ? -1 : bytes.Length;
				_buf[_end++] = tag;
                UbiInteger.WriteShort ((short) len, _buf, _end);
                _end += 2;

				if (bytes == null) return;

				if (len > 0x7fff || _end + 3 + len > BufferSize) 
                    throw new UbiException ("cannot write zip entry tag #" + tag + ": len=" + bytes.Length);

				Buffer.BlockCopy (bytes, 0, _buf, _end, len);
				_end += len;
			}

			private void _putStringInfo (byte tag, string str)
			{
                _putBytesInfo (tag, str == null ? null : UbiString.ToUtfBytes (str));
			}

			/// <summary>
			/// Fixed-size fields carry no length prefix; the reader knows their size from the tag
			/// order.
			/// </summary>
			private void _putIntInfo (byte tag, int val) 
			{
				_buf[_end++] = tag;
				UbiInteger.WriteInt (val, _buf, _end);
				_end += 4;
			}

			private void _putLongInfo (byte tag, long val) 
			{
				_buf[_end++] = tag;
				UbiInteger.WriteLong (val, _buf, _end);
				_end += 8;
			}

            /// <summary>
            /// Refills _buf with the next chunk of the current entry, doubling each 0x9F. Once the
            /// entry yields no more bytes, it writes the end marker and checks the byte total
            /// against the declared size, recording the total if the size was unknown, and returns
            /// true.
            /// </summary>
            private bool _readFromZipStream()
            {
                _beg = _end = 0;
                var len = _zipStream.Read (_unescapedBuf, 0, _unescapedBuf.Length);
            
                if (len > 0)
                {
                    _dataProcessed += len;

                    for (var i = 0; i < len; i++)
                    {
                        var b = _unescapedBuf[i];
                        _buf[_end++] = b;
                        if (b == EndOfData) _buf[_end++] = b;
                    }

                    return false;
                }

                // entry is done; write stop marker, verify if size is as expected
                _buf[_end++] = EndOfData;
                _buf[_end++] = 0;

                if (_entry.Size < 0) _entry.Size = _dataProcessed;
                else if (_dataProcessed != _entry.Size) throw new UbiException ("entry corrupted: expected " + _entry.Size + " bytes, got " + _dataProcessed + " bytes");

                _progressCurrent += Math.Abs (_entry.Size);

                _zipStream.Close();
                _zipStream = null;
                return true;
            }

			private void _fillBufferFromHeader() 
			{
				UbiInteger.WriteInt (Magic, _buf, _end);
				_end += 4;
				UbiInteger.WriteShort (Version, _buf, _end);
				_end += 2;
			}

            /// <summary>
            /// Runs only after the reader has drained the buffer. When the entry ends, it moves to
            /// the next entry (or null at the end) and switches back to header mode.
            /// </summary>
            private void _fillBufferFromData()
            {
                UbiCore.Assert (_beg == _end);
                _beg = 0;

                if (_readFromZipStream())
                {
                    _entry = _entries.MoveNext() ? (ZipEntry) _entries.Current : null;
                    _zipStream = (_entry == null) ? null : _zipFile.GetInputStream (_entry);
                    _insideData = false;
                    _dataProcessed = 0;
                }
            }

			/// <summary>
			/// Emits the entry header. An entry whose comment is the EmptyDeflatedComment marker is
			/// reported as Deflated with no comment; OutputStream._processEntry sets that marker,
			/// so an archive it wrote serializes back to the method and null comment it was given.
			/// </summary>
			private void _fillBufferFromEntry()
			{
				_beg = _end = 0;

				_buf[_end++] = TagEnum.Begin;

				if (_traceEnabled) UbiLog.Debug ("reading entry:\t" + _entry.Name + ", size=" + _entry.Size + ", time=" + _entry.DateTime);

				var method    = (int) _entry.CompressionMethod;
				var comment   = _entry.Comment;

				if (comment == EmptyDeflatedComment) {
					method  = (int) CompressionMethod.Deflated;
					comment = null;
				}

				_putStringInfo (TagEnum.Name   , _entry.Name);
				_putIntInfo    (TagEnum.Method , method);
				_putLongInfo   (TagEnum.Size   , _entry.Size);
                // The time is sent as milliseconds of the entry's local time, through
                // UbiTimestamp.
                _putLongInfo   (TagEnum.Time   , new UbiTimestamp (_entry.DateTime.ToLocalTime()).Millis);
				_putLongInfo   (TagEnum.Crc    , _entry.Crc);
				_putStringInfo (TagEnum.Comment, comment);
				_putBytesInfo  (TagEnum.Extra  , _entry.ExtraData);

				_buf[_end++] = TagEnum.Data;
				_insideData = true;
			}

			/// <summary>
			/// Reports progress as the share of bytes in finished entries. Then it streams entry
			/// data, or else starts the next entry's header, or else returns false at the end of
			/// the archive.
			/// </summary>
			private bool _fillBuffer()
			{
				UbiIO.RefreshProgressWatcher (100.0 * _progressCurrent / _progressTotal, _entry == null ? null : _entry.Name);

				if (_insideData) {
					_fillBufferFromData();
					return true;
				} else if (_entry != null) {
					_fillBufferFromEntry();
					return true;
				} else {
					return false;
				}
			}

            public override int ReadByte()
            {
                throw new UbiException ("single byte read not supported");
            }

            /// <summary>
            /// Closes both the current entry stream and the archive, so the stream owns the ZipFile
            /// passed to it.
            /// </summary>
            public override void Close()
            {
                if (_zipStream != null) _zipStream.Close();
                _zipFile.Close();
            }
            
            /// <summary>
            /// Refills and copies until len bytes are delivered or nothing is left. Returns -1, not
            /// 0, when nothing could be read; otherwise returns the count.
            /// </summary>
            public override int Read (byte[] bytes, int offset, int len)
            {
                var pos  = offset;
                var left = len;
                var more = true;
                
                while (left > 0 && more) {
                    if (_beg == _end) more = _fillBuffer();
                    var read = _readFromBuffer (bytes, pos, left);
                    pos  += read;
                    left -= read;
                }
        
                return left == len ? -1 : len - left;
            }
		}

		/// <summary>
		/// Parses serialized bytes back into zip entries; _version stays 0 until the magic and
		/// version have been checked.
		/// </summary>
		public class OutputStream : UbiOutputStream
		{
			private readonly byte[] _buf = new byte [BufferSize];
			private readonly byte[] _unescapedBuf = new byte [BufferSize];
			private readonly byte[] _singleByteBuf = new byte [1];
			private readonly ZipOutputStream _zipStream;
			private int _beg, _end;
			private ZipEntry _entry;
            private long _dataProcessed;
            private short _version = 0;

			public OutputStream (ZipOutputStream zipStream)
			{
				_zipStream = zipStream;
			}

			/// <summary>
			/// Moves the unread bytes to the start of _buf.
			/// </summary>
			private void _shiftBuffer()
			{
				if (_beg < _end) Buffer.BlockCopy (_buf, _beg, _buf, 0, _end - _beg);
				_end -= _beg;
				_beg = 0;
			}

			private void _checkTag (byte tag) 
			{
				var foundTag = _buf[_beg++];
				if (foundTag != tag) throw new UbiException ("corrupted stream: expected tag " + tag + ", got " + foundTag);
			}

			/// <summary>
			/// Reads the 2-byte length after the tag, where -1 marks null; throws if the field runs
			/// past the buffered bytes.
			/// </summary>
			private int _getInfoLen (byte tag) 
			{
				_checkTag (tag);
				var len = UbiInteger.ReadShort (_buf, _beg);
				_beg += 2;
				if (_beg + len > _end) throw new UbiException ("cannot get info: len=" + len);
				return len;
			}

			private string _getStringInfo (byte tag)
			{
				var len = _getInfoLen (tag);
				if (len < 0) return null;
                var result = UbiString.FromUtfBytes (_buf, _beg, len);
				_beg += len;
				return result;
			}

			private byte[] _getBytesInfo (byte tag) 
			{
				var len = _getInfoLen (tag);
				if (len < 0) return null;
				var result = new byte [len];
				Buffer.BlockCopy (_buf, _beg, result, 0, len);
				_beg += len;
				return result;
			}

			private int _getIntInfo (byte tag) 
			{
				_checkTag (tag);
				var result = UbiInteger.ReadInt (_buf, _beg);
				_beg += 4;
				return result;
			}

			private long _getLongInfo (byte tag) 
			{
				_checkTag (tag);
				var result = UbiInteger.ReadLong (_buf, _beg);
				_beg += 8;
				return result;
			}

			/// <summary>
			/// Throws if either the magic number or the version does not match.
			/// </summary>
			private void _processHeader()
			{
				var magic = UbiInteger.ReadInt (_buf, _beg);
				_beg += 4;
				if (magic != Magic) throw new UbiException ("input is not a serialized zip");
				
				_version = UbiInteger.ReadShort (_buf, _beg);
				_beg += 2;
				if (_version != Version) throw new UbiException ("version mismatch: got " + _version + ", expected " + Version);
			}

			/// <summary>
			/// Reads fields in the order InputStream wrote them. A size or CRC of -1 leaves the
			/// entry's value unset, and an empty Deflated entry without a comment gets the marker
			/// comment.
			/// </summary>
			private void _processEntry()
			{
				_checkTag (TagEnum.Begin);
			
				var name      = _getStringInfo (TagEnum.Name);
				var method    = _getIntInfo    (TagEnum.Method) ;
				var size      = _getLongInfo   (TagEnum.Size);
				var time      = _getLongInfo   (TagEnum.Time);
				var crc       = _getLongInfo   (TagEnum.Crc);
				var comment   = _getStringInfo (TagEnum.Comment);
				var extraData = _getBytesInfo  (TagEnum.Extra);

				if (_traceEnabled) UbiLog.Debug ("writing entry:\t" + name + ", size=" + size + ", time=" + new UbiTimestamp(time));

				_entry = new ZipEntry (name);
				_entry.CompressionMethod = (CompressionMethod) method;
				if (size != -1) _entry.Size = size;
                _entry.DateTime = new UbiTimestamp(time).ToDateTime(true);
				if (crc  != -1) _entry.Crc  = crc;
				if (comment != null) _entry.Comment = comment;
				if (comment == null && size == 0 && method == (int) CompressionMethod.Deflated) 
					_entry.Comment = EmptyDeflatedComment;
				
				if (extraData != null) _entry.ExtraData = extraData;
				
				_zipStream.PutNextEntry (_entry);

				_checkTag (TagEnum.Data);
				_dataProcessed = 0;
			}

			/// <summary>
			/// Unescapes up to the last complete pair: 0x9F 0x9F becomes one 0x9F, 0x9F 0x00 ends
			/// the entry, and any other byte after 0x9F throws. Example: 41 9F 9F 42 9F 00 writes
			/// 41 9F 42 and closes the entry. Output is never longer than input, so _unescapedBuf
			/// fits.
			/// </summary>
			private void _processData()
			{
				var pos = 0;
				var stop = false;

				while (_beg < _end - 1 && ! stop) {
                    var b = _buf[_beg++];
					if (b == EndOfData) {
						b = _buf[_beg++];
						if (b == 0) stop = true;
						else if (b == EndOfData) _unescapedBuf[pos++] = b;
                        else throw new UbiException ("data corrupted: got " + b + " after end-of-data marker");
					} else {
						_unescapedBuf[pos++] = b;
					}
                }

				_zipStream.Write (_unescapedBuf, 0, pos);
                _dataProcessed += pos;

				// At the end marker, the bytes written must match the declared size when it is
				// known.
				if (stop) {
					if (_entry.Size >= 0 && _entry.Size != _dataProcessed)
						throw new UbiException ("stream corrupted: expected " + _entry.Size + " + bytes in entry, got " + _dataProcessed + " bytes");
					_zipStream.CloseEntry();
					_entry = null;
				}
			}

			/// <summary>
			/// Parses while at least two bytes remain, since an escape pair needs two. Entry
			/// headers are parsed only from the start of _buf: if _beg has moved past 0, the unread
			/// bytes are shifted to the front and the method returns to wait for more input. A
			/// single leftover byte, which may be half a pair, is kept at index 0.
			/// </summary>
			private void _processBuffer()
			{
				while (_beg < _end - 1) {
					if (_version == 0) {
						_processHeader();
					} else if (_entry == null) {
						if (_beg == 0) {
							_processEntry();
						} else {
							_shiftBuffer();
							return;
						}
					} else {
						_processData();
					}
				}

				if (_beg == _end - 1) {
					_buf[0] = _buf[_beg];
					_beg = 0;
					_end = 1;
				} else {
					_beg = _end = 0;
				}
			}

			/// <summary>
			/// Buffered bytes are parsed only when _buf is full; then as much input as fits is
			/// copied, and Write loops until all of it is taken.
			/// </summary>
			private int _writeToBuffer (byte[] bytes, int offset, int len)
			{
				if (_end == _buf.Length) _processBuffer();

				var written = Math.Min (len, _buf.Length - _end);
				Buffer.BlockCopy (bytes, offset, _buf, _end, written);
				_end += written;

				return written;
			}

			public override void WriteByte (byte b)
			{
				_singleByteBuf[0] = b;
				Write (_singleByteBuf, 0, 1);
			}

			public override void Write (byte[] bytes, int offset, int len)
			{
				var pos = 0;
			
				while (pos < len) {
					var written = _writeToBuffer (bytes, offset + pos, len - pos);
					pos += written;
				}
			}
            
			/// <summary>
			/// Flushes only the zip stream; bytes still in _buf are parsed only when the buffer
			/// fills or on Close.
			/// </summary>
			public override void Flush()
			{
				_zipStream.Flush();
			}
			
			/// <summary>
			/// Parses everything still buffered before closing the zip stream.
			/// </summary>
			public override void Close()
			{
				while (_beg < _end) _processBuffer();
				_zipStream.Close();
			}
		}
    }
}
