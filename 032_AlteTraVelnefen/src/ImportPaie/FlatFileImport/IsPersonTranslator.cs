/*
 * Turns a text field into a boolean, either by matching a true/false label pair from the import
 * model or by reading it as an integer.
 */
using System;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    class IsPersonTranslator : IImportTranslator
    {
        public object Translate(string value, UbiProperty property, ImportModel importModel)
        {
            string format = importModel.FormatTrueFalse;
            string[] booleans = format.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if(booleans.Length == 2)
            {
                // For a format "Y/N", only "Y" gives true; any other value, including "N", gives
                // false.
                return value == booleans[0] ? true : false;
            }
            else
            {
                // Any non-zero integer is true; unparseable or empty text leaves zero and gives
                // false.
                int isPersonInt = 0;
                bool ret = int.TryParse(value, out isPersonInt);
                return isPersonInt == 0 ? false : true;
            }
            
        }
    }
}
