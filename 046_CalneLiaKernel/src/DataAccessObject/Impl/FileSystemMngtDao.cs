/*
 * Reads a text file into a list of its lines, returning null rather than an empty list when no
 * file exists at the path.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CalneLia.Exceptions;

namespace CalneLia.Kernel.DataAccessObject.Impl
{
    internal class FileSystemMngtDao : IFileSystemMngtDao
    {
        public List<string> GetLines(string path)
        {
            List<string> lines = null;

            if (File.Exists(path))
            {
                lines = File.ReadAllLines(path).ToList();
            }

            return lines;
        }
    }
}
