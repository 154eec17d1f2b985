/*
 * Holds an uploaded file's name, MIME type and raw bytes, fixed once built, and Save writes the
 * bytes to a path through UbiFile.SaveBinary.
 */
namespace Valdera.Kernel.Http {
    public sealed class UbiUploadData  {

        private UbiUploadData(string fileName, string mimeType, byte[] data) {
            FileName = fileName;
            MimeType = mimeType;
            Data = data;
        }

        public string FileName { get; }
        public string MimeType { get; }
        public byte[] Data { get; }

        public void Save(string fileName)
        {
            IO.UbiFile.SaveBinary(fileName, Data);
        }
    }

}
