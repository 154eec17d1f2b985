/*
 * Internal contract for writing an object through an XMLGenerator.
 */
using CalneLia.Kernel.Core.Xml;

namespace CalneLia.Kernel.Core
{
    internal interface IObjetLangageGoo
    {
        void XmlOn_(XMLGenerator anXMLGenerator);
    }
}
