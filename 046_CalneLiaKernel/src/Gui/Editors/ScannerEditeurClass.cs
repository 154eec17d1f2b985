/*
 * Class object for the scanner editor: NewInstance builds a bare ScannerEditeur, while
 * _ChargerPiece_ builds one and loads the given document into it before returning it.
 */
using CalneLia.Kernel.Core.Common;

// ReSharper disable once CheckNamespace
namespace CalneLia.Kernel.Gui.Editors
{
    public sealed class ScannerEditeurClass : EditeurGOOClass
    {
        public ScannerEditeur _ChargerPiece_(string unePiece)
        {
            ScannerEditeur _re = (ScannerEditeur)NewInstance();
            _re.ChargerPiece_(unePiece);
            return _re;
        }

        public override object NewInstance()
        {
            return new ScannerEditeur();
        }
    }
}
