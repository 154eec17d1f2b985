using System;
using System.IO;

using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Cryptography;
using Valdera.Kernel.IO;

namespace Valdera.Kernel.IO {
/**
 * this class computes the difference of binary files
 * A similar idea is exposed in the rsync algorithm
 * except this implementation has few restrictions and runs faster
 * thanks to a different table indexing
 * note: short files are not recommendable, in the case ubianalysis-gdiff will produce
 * a difference file that is bigger than the original source
 * @see rsync algorithm
 * @see xdelta gnu project algorithm
 */
public sealed class UbiBinDiff {

  private const int TABLE_SIZE = 65536;   // computing adlers always derives on this modulus so we choose 2^16 for high speed computation
  private const int BLOCK_SIZE = 256;     // block size, file is divided in chunks of this size for rsync algorithm
  private const int READ_SIZE = 8192;     // buffer size for read operations
  private const int DIGEST_MAGIC = unchecked ((int) 0xDADA1916);   // magic number for recognizing a digest file

  private BlockInfo[] _blockInfos = null; // only first signature is kept, next are chained
  private readonly UbiCrc32 _crc32 = new UbiCrc32();
		
  public UbiBinDiff() 
  {
  }

  /**
   * initialize block information in memory
   */
  private void _initBlockInfos()
  {
    _blockInfos = new BlockInfo [TABLE_SIZE];
  }

  /**
   * creates rolling checksum from scratch
   * @param int offset offset of the first character in bytes
   * @param int len number of bytes in the block
   * @return rolling checksum (adler32-like)
   */
  private static int _newRollingChecksum (byte [] bytes, int offset, int len)
  {
    int a = 0, b = 0;
    int end = offset + len;
    for (int i = offset; i < end; i++)
    {
      int c = bytes [i];
      b += c;
      a += (end - i) * c;
    }
    // the high half holds the position-weighted sum, the low 16 bits the plain byte sum; e.g.
    // bytes 1,2 give a = 2*1 + 1*2 = 4, b = 3, so 0x00040003
    return ((a << 16) | (b & 0xFFFF));
  }
  
  /**
   * updates rolling checksum upon characters shifting
   * @param int offset offset of the block's next character in bytes
   * @param int len size of block in bytes
   * @param int chk previous value of the the rolling checksum
   * @return int the updated rolling checksum value
   */
  private static int _updateRollingChecksum (byte [] bytes, int offset, int len, int chk)
  {
    int a = ((chk >> 16) & 0xFFFF);
    int b = (chk & 0xFFFF);
    // offset is the first byte of the shifted window, so the outgoing byte sits just before it and
    // the incoming byte is the window's last
    int outc = bytes [offset - 1];
    int inc = bytes [offset + len - 1];
    b += (inc - outc);
    // each remaining byte moves one place closer to the end, so the weighted sum gains the new
    // plain sum and loses len copies of the outgoing byte
    a += (b - len * outc);
    return ((a << 16) | (b & 0xFFFF));
  }
  
  /**
   * compute a strong digest based on CRC32 (both used in rsync algorithm)
   * combines upper and lower part
   * @param bytes stream's content
   * @param offset start position in bytes
   * @param len length of the stream in bytes
   * @returns int digest value
   */
  private int _strongChecksum (byte [] bytes, int offset, int len) {
    _crc32.Reset ();
    _crc32.Update (bytes, offset, len);
    long val = _crc32.Value;
    // folds the 64-bit CRC value into 32 bits so it fits in a digest record
    return (int) ((val >> 32) ^ val);
  }
  
  /**
   * write an integer in 4 bytes on a stream
   * @param os destination stream
   * @param val integer value to write
   */
  private static void _writeInt (Stream os, int val)
  {
    os.WriteByte ((byte) (val >> 24));
    os.WriteByte ((byte) (val >> 16));
    os.WriteByte ((byte) (val >> 8));
    os.WriteByte ((byte) val);
  }
  
  /**
   * read an integer in 4 bytes from a stream
   * @param inStream source input stream
   * @returns read integer value
   */
  private static int _readInt (Stream inStream)
  {
    int b0 = inStream.ReadByte () & 0xFF;
    int b1 = inStream.ReadByte () & 0xFF;
    int b2 = inStream.ReadByte () & 0xFF;
    int b3 = inStream.ReadByte () & 0xFF;
    return (b0 << 24) | (b1 << 16) | (b2 << 8) | b3;
  }
  
  /**
   * get the array index out of the block's rolling checksum
   * because adlers are modulo ... we wisely use this modulo 
   * as source for indexing, actually the Weak typo comes from
   * the fact that Adlers are hashes that are generated from block's content
   * thus implying possible collisions
   * @param Weak block's weak check value
   * @returns array index
   */
  private static int _tableIndex (int chk)
  {
    // the result can be negative when chk is negative, since % keeps the sign of the dividend
    return ((chk >> 16) ^ chk) % TABLE_SIZE;
  }
  
  /**
   * memorize block signature
   * @param blockIndex block's index to memorise
   * @param Weak
   * @param Strong
   */
  private void _memorizeDigest (int blockIndex, int chk1, int chk2)
  {
    BlockInfo bi = new BlockInfo (blockIndex, chk1, chk2);
    int index = _tableIndex (chk1);
    // new entries go at the head of the chain, so later blocks are found before earlier ones with
    // the same index
    BlockInfo next = _blockInfos [index];	// set next
    _blockInfos [index] = bi;				// insert at first row
    if (next != null)		// something to link to
      bi._next = next;				// rows are chained
  }
  
  /**
   * generates the digest of a data stream
   * @param dataInput input data stream
   * @param digestOutput output digest stream
   */
  public void GenerateDigest (Stream dataInput, Stream digestOutput, bool memorize)
  {
    if (memorize)
      _initBlockInfos ();
    _writeInt (digestOutput, DIGEST_MAGIC);
    byte [] buf = new byte [BLOCK_SIZE];
    int blockIndex = 0;
    // only full blocks are digested; a trailing partial block of the old file is never matched and
    // its bytes come back only as literal data
    while (dataInput.Read (buf, 0, buf.Length) == buf.Length)
    {
      int weakCheck = _newRollingChecksum (buf, 0, BLOCK_SIZE);
      int strongCheck = _strongChecksum (buf, 0, BLOCK_SIZE);
      _writeInt (digestOutput, weakCheck);
      _writeInt (digestOutput, strongCheck);
      if (memorize)
        _memorizeDigest (blockIndex, weakCheck, strongCheck);
      blockIndex++;
    }
  }
	
  /**
   * generates the digest of a data file
   * @param dataFilename data file name
   * @param digestFilename output digest filename
   */
  public void GenerateDigest (string dataFilename, string digestFilename, bool memorize)
  {
    using (Stream s1 = File.OpenRead (dataFilename))
    using (Stream s2 = File.Create (digestFilename))
      GenerateDigest (s1, s2, memorize);
  }

  /** 
   * load a digest in memory from the given inStream
   * @param digestInput input stream
   * @throws exception if input is not a proper digest file
   */
  public void LoadDigest (Stream digestInput)
  {
    _initBlockInfos ();
    int magic = _readInt (digestInput);
    if (magic != DIGEST_MAGIC)
      throw new UbiException ("input is not a digest for binary diff");
    int blockIndex = 0;
    long len = digestInput.Length;
    // needs a seekable stream, since it relies on Length and Position; each record is 8 bytes,
    // weak then strong
    while (digestInput.Position < len)
    {
      int weakCheck = _readInt (digestInput);
      int strongCheck = _readInt (digestInput);
      _memorizeDigest (blockIndex, weakCheck, strongCheck);
      blockIndex++;
    }
  }
  
  /**
   * load a digest in memory
   * @param digestFilename input filename
   */
  public void LoadDigest (string digestFilename)
  {
    using (Stream istr = File.OpenRead (digestFilename))
      LoadDigest (istr);
  }

  /** 
   * generate differences with given binary data
   * @param dataInput input data stream ex: FileStream
   * @param diffOutput output stream for differences
   */
  public void GenerateDifferences (Stream dataInput, Stream diffOutput)
  {
    if (_blockInfos == null)
      throw new UbiException ("cannot generate diff: digest has not been loaded");
    UbiGDiff.Writer wrtr = new UbiGDiff.Writer (diffOutput);
    byte [] buf = new byte [READ_SIZE];
    int bufLen = dataInput.Read (buf, 0, buf.Length);
    // assumes the first read returned at least BLOCK_SIZE bytes; the buffer is zero-filled beyond
    // bufLen
    int curWeak = _newRollingChecksum (buf, 0, BLOCK_SIZE);
    int curIndex = 0, newOff = 0, newLen = 0, blockBase = 0, blockLen = 0;
    // keeps two blocks of lookahead so the window and the next window start always lie inside
    // valid buffer data
    const int MARGIN = 2 * BLOCK_SIZE;
    while (curIndex + MARGIN < bufLen)
    {
      int blockIndex = -1;
		
      // test availability of block's signature with the given weak value when available determine block's content strong signature		
      BlockInfo curInfo = _blockInfos [_tableIndex (curWeak)];
      if (curInfo != null)
      {
        // eventually identical content, compute strong signature
        int curStrong = 0;
        // scan list of hits (several blocks share the same weak signature)
        for (; curInfo != null; curInfo = curInfo._next)
          // matching weak ?
          if (curInfo._rollingChecksum == curWeak)
        {
          // compute strong signature if not yet done
          if (curStrong == 0)
            curStrong = _strongChecksum (buf, curIndex, BLOCK_SIZE);
          // matching strong signature ?
          if (curInfo._strongChecksum == curStrong)
          {
            // found a similar block
            blockIndex = curInfo._index;
            break;
          }
          // turn back to read list: there was a hit on the index but the block content does not match
          // this nicely addresses the weak hash algorithm issue
        }
      }

      // test presence of corresponding block's content or record would exceed buffer size (the new block)
      if (blockIndex == -1)
      {
        if (blockLen > 0)
        {
          // a run of matched blocks is flushed as one copy of blockLen * BLOCK_SIZE bytes starting
          // at blockBase * BLOCK_SIZE in the old file
          wrtr.WriteBlock (blockBase * (long)BLOCK_SIZE, blockLen * BLOCK_SIZE);
          blockLen = 0;
        }
        if (newLen == 0)
        {
          newOff = curIndex;
        }
        newLen++;
        // no match: slide the window by one byte and extend the pending literal run
        curIndex++;
        curWeak = _updateRollingChecksum (buf, curIndex, BLOCK_SIZE, curWeak);
      }
      else
      {
        if (newLen > 0)
        {
          wrtr.WriteData (buf, newOff, newLen);
          newLen = 0;
        }
        if (blockLen > 0)
          if (blockIndex != blockBase + blockLen)
        {
          wrtr.WriteBlock (blockBase * (long)BLOCK_SIZE, blockLen * BLOCK_SIZE);
          blockLen = 0;
        }
        if (blockLen == 0)
        {
          blockBase = blockIndex;
        }
        blockLen++;
        // after a match, jump a whole block and start the checksum from scratch, as the rolling
        // update only handles one-byte shifts
        curIndex += BLOCK_SIZE;
        curWeak = _newRollingChecksum (buf, curIndex, BLOCK_SIZE);				
      }

      // when the lookahead would run past the buffer, pending literals are flushed first because
      // their offsets are about to be invalidated
      if (!(curIndex + MARGIN < READ_SIZE))
      {
        if (newLen > 0)
        {
          wrtr.WriteData (buf, newOff, newLen);
          newLen = 0;
        }
        // slides unread bytes to the front, then refills the space freed at the end
        Buffer.BlockCopy (buf, curIndex, buf, 0, READ_SIZE - curIndex); // left buffer adjusted (copy buff into buff)
        int newRead = (dataInput.Read (buf, READ_SIZE - curIndex, curIndex));	// read data in remaining chamber	
        if (newRead > 0)
          bufLen = READ_SIZE - curIndex + newRead;
        else
          bufLen -= curIndex;
        curIndex = 0;
      }
    }
	
    // flushes pending blocks / unaligned tail data
    if (blockLen > 0)
    {
      wrtr.WriteBlock (blockBase * (long)BLOCK_SIZE, blockLen * BLOCK_SIZE);
      blockLen = 0;
    }
    // unmatched tail bytes, including those left inside the margin, are always written as literal
    // data
    if (newLen == 0)
      newOff = curIndex;
    newLen += (bufLen - curIndex);
    wrtr.WriteData (buf, newOff, newLen);

    // prepare EOF
    wrtr.WriteEndOfFile ();
  }
	
  /**
   * generate differences on the fly with comparing to the hashes of the sourceFilename
   * @param dataFilename input original data file
   * @param diffFilename output difference file 
   */
  public void GenerateDifferences (string dataFilename, string diffFilename)
  {
    using (Stream s1 = File.OpenRead (dataFilename))
    using (Stream s2 = File.Create (diffFilename))
      GenerateDifferences (s1, s2);
  }
	
  /** generate new data from original source and differences
   * @param sourceFilename input original (old) data file
   * @param diffInput input difference file stream
   * @param dataOutput output modified data stream
   */
  public static void ApplyDifferences (string sourceFilename, Stream diffInput, Stream dataOutput)
  {
    using (FileStream fis = File.OpenRead (sourceFilename))
      new UbiGDiff.Reader (fis, diffInput, dataOutput).Process ();
  }
	
  /** generate new data from original source and differences
   * @param sourceFilename input original (old) data file
   * @param diffFilename input difference file
   * @param outFilename output modified data file 
   */
  public static void ApplyDifferences (string sourceFilename, string diffFilename, string outFilename)
  {
    using (Stream s1 = File.OpenRead (diffFilename))
    using (Stream s2 = File.Create (outFilename))
      ApplyDifferences (sourceFilename, s1, s2);
  }
  
  private class BlockInfo
  {
    internal int _index;
    internal int _rollingChecksum;
    internal int _strongChecksum;
    internal BlockInfo _next = null;
    internal BlockInfo (int index, int rollingChecksum, int strongChecksum) 
    {
      _index = index;
      _rollingChecksum = rollingChecksum;
      _strongChecksum = strongChecksum;
    }
  }

  /** for test purpose only
   */
  public class Test {

    private long _ms1;
    private long _ms2;

    internal void _monitor (string msg) {
      // milliseconds since 1970-01-01, using the tick count of the Unix epoch
      _ms2 = ((System.DateTime.Now.Ticks - 621355968000000000L) / TimeSpan.TicksPerMillisecond);
      Console.WriteLine (msg + ": " + (_ms2 - _ms1) + " ms");
      _ms1 = _ms2;
    }

    private static string _digestFilename (string fname) {
      return fname + ".digest";
    }

    private static string _diffFilename (string fname) {
      return fname + ".gdiff";
    }

    private static string _testFilename (string fname) {
      return fname + ".test";
    }

    private void _run (string file1, string file2)
    {
      UbiBinDiff diff = new UbiBinDiff ();
		
      _ms1 = ((System.DateTime.Now.Ticks - 621355968000000000L) / TimeSpan.TicksPerMillisecond);
      diff.GenerateDigest (file1, _digestFilename (file1), true);
      _monitor ("processing old file");

      diff.GenerateDifferences (file2, _diffFilename (file2));
      _monitor ("computing difference");
		
      ApplyDifferences (file1, _diffFilename (file2), _testFilename (file2));
      _monitor ("re-generating new file");
    }

    public static void Main (string [] args)
    {
      try
      {
        if (args.Length != 2)
          throw new UbiException ("bad usage: UbiBinDiff.Test file1 file2");
        new UbiBinDiff.Test ()._run (args [0], args [1]);
      }
      catch (Exception e)
      { 
        Console.Error.WriteLine (e.StackTrace); 
      }
    }
  }
}

}
