using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.Core.DatabaseSos
{
    /// <summary>
    /// Objects the SOS serializer can write, link, mark and read.
    /// </summary>
    public interface ISos
    {
        void Ecrire_(ISosSerializer sos);

        void Link_(ISosSerializer sos);

        // marque les objects ECriture en GOIni par exemple
        void PropagerMarquage_(ISosSerializer sos);

        void Read_(ISosSerializer sos);

        bool IsObjetLangageGOO();

        /// <summary>
        /// Class descriptor of the object, used by the serializer.
        /// </summary>
        CoalaClass ThisClass { get; }
    }
}
