/*
 * Tests UbiIO's zip helpers and UbiBinDiff. The zip tests pack a folder and extract it again. The
 * diff tests follow a fixed order of calls: GenerateDigest reads the old file into the diff
 * object, GenerateDifferences compares a new version against that digest, and the static
 * ApplyDifferences rebuilds the new version from the old file and the diff. Every test works in
 * its own temp folder and deletes it in finally.
 */
using System;
using System.IO;
using System.Linq;
using Valdera.Kernel.IO;
using Xunit;

namespace Valdera.Kernel.Tests
{
    public class FileTests
    {
        [Fact]
        public void ZipsAFolderAndRebuildsAFileFromItsBinaryDiff()
        {
            string dir = Path.Combine(Path.GetTempPath(), "kernel-io-" + Guid.NewGuid());
            string source = Path.Combine(dir, "src");
            Directory.CreateDirectory(source);
            // A fixed seed gives the same random content on every run.
            var random = new Random(7);
            byte[] oldBytes = new byte[20000];
            random.NextBytes(oldBytes);
            // Keeps bytes 0 to 8999, puts 5 new bytes in place of the 100 bytes from 9000 to 9099,
            // then keeps the rest: 9000 + 5 + 10900 = 19905 bytes.
            byte[] newBytes = oldBytes.Take(9000).Concat(new byte[] { 1, 2, 3, 4, 5 }).Concat(oldBytes.Skip(9100)).ToArray();
            string oldFile = Path.Combine(source, "bulletin-v1.bin");
            string newFile = Path.Combine(source, "bulletin-v2.bin");
            File.WriteAllBytes(oldFile, oldBytes);
            File.WriteAllBytes(newFile, newBytes);
            try
            {
                string zip = Path.Combine(dir, "bulletins.zip");
                UbiIO.CreateZipFile(source, zip);
                Directory.CreateDirectory(Path.Combine(dir, "out"));
                UbiIO.ExtractZipFile(zip, Path.Combine(dir, "out"));
                Assert.Equal(newBytes, File.ReadAllBytes(Path.Combine(dir, "out", "bulletin-v2.bin")));

                var diff = new UbiBinDiff();
                // The digest must exist before GenerateDifferences runs on the same object, which
                // compares against it.
                diff.GenerateDigest(oldFile, Path.Combine(dir, "v1.digest"), true);
                diff.GenerateDifferences(newFile, Path.Combine(dir, "v2.gdiff"));
                UbiBinDiff.ApplyDifferences(oldFile, Path.Combine(dir, "v2.gdiff"), Path.Combine(dir, "v2.rebuilt"));
                Assert.Equal(newBytes, File.ReadAllBytes(Path.Combine(dir, "v2.rebuilt")));
                // The diff must be smaller than a quarter of the new file, 19905 / 4 = 4976 bytes,
                // so unchanged blocks are referenced rather than copied.
                Assert.True(new FileInfo(Path.Combine(dir, "v2.gdiff")).Length < newBytes.Length / 4);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ExtractsTheFilesOfASubfolderFromAZipWithoutFolderEntries()
        {
            string dir = Path.Combine(Path.GetTempPath(), "kernel-io-" + Guid.NewGuid());
            Directory.CreateDirectory(Path.Combine(dir, "src", "2024"));
            File.WriteAllText(Path.Combine(dir, "src", "2024", "bulletin.txt"), "net 2150.00");
            try
            {
                UbiIO.CreateZipFile(Path.Combine(dir, "src"), Path.Combine(dir, "bulletins.zip"));
                // The out folder is not created beforehand, so extraction itself must create it
                // and the 2024 subfolder from the entry's path.
                UbiIO.ExtractZipFile(Path.Combine(dir, "bulletins.zip"), Path.Combine(dir, "out"));
                Assert.Equal("net 2150.00", File.ReadAllText(Path.Combine(dir, "out", "2024", "bulletin.txt")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void RebuildsAFileFromABinaryDiffReadInPieces()
        {
            string dir = Path.Combine(Path.GetTempPath(), "kernel-io-" + Guid.NewGuid());
            Directory.CreateDirectory(dir);
            var random = new Random(7);
            byte[] oldBytes = new byte[20000];
            byte[] inserted = new byte[1000];
            random.NextBytes(oldBytes);
            random.NextBytes(inserted);
            // Inserts 1000 random bytes at offset 9000 without removing any, so the new version is
            // 21000 bytes long.
            byte[] newBytes = oldBytes.Take(9000).Concat(inserted).Concat(oldBytes.Skip(9000)).ToArray();
            string oldFile = Path.Combine(dir, "bulletin-v1.bin");
            File.WriteAllBytes(oldFile, oldBytes);
            try
            {
                var diff = new UbiBinDiff();
                diff.GenerateDigest(oldFile, Path.Combine(dir, "v1.digest"), true);
                var diffBytes = new MemoryStream();
                // The stream overloads are used here; the new version is never written to disk.
                diff.GenerateDifferences(new MemoryStream(newBytes), diffBytes);
                var rebuilt = new MemoryStream();
                // PieceStream makes the applier read the diff in chunks of at most 100 bytes, so
                // it must keep reading until it has each whole record.
                UbiBinDiff.ApplyDifferences(oldFile, new PieceStream(diffBytes.ToArray()), rebuilt);
                Assert.Equal(newBytes, rebuilt.ToArray());
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // Hands out at most 100 bytes a read, as a network stream does.
        private sealed class PieceStream : MemoryStream
        {
            public PieceStream(byte[] bytes) : base(bytes) { }

            public override int Read(byte[] buffer, int offset, int count)
            {
                // A request for 4096 bytes returns at most 100, and fewer at the end of the data.
                return base.Read(buffer, offset, Math.Min(count, 100));
            }
        }
    }
}
