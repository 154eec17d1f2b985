/*
 * Opens a file for reading, decoded with DucsCst.DucsEncoding.
 */
using AlteTra.GenerationCOPLAT.Main;
using System.IO;


namespace AlteTra.GenerationCOPLAT.Tools {

    public sealed class DucsStreamReader : StreamReader {

        public DucsStreamReader(string path)
            : base(path, DucsCst.DucsEncoding) {

        }
    }
}
