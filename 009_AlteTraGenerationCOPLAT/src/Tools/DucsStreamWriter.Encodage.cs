/*
 * Creates or overwrites a file (append is false) and writes it with DucsCst.DucsEncoding.
 */
using AlteTra.GenerationCOPLAT.Main;
using System.IO;


namespace AlteTra.GenerationCOPLAT.Tools {

    public sealed class DucsStreamWriter : StreamWriter {

        public DucsStreamWriter(string path)
            : base(path, false, DucsCst.DucsEncoding) {

        }
    }
}
