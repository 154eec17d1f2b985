/*
 * Cleans the value with the base translator and then keeps at most its first nine characters: "123
 * 456 789 00012" becomes "12345678900012" and then "123456789".
 */
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    internal class SirenTranslator : SiretTranslator
    {
        public override object Translate(string value, UbiProperty property, ImportModel importModel)
        {
            string siret = (string)base.Translate(value, property, importModel);
            if (!string.IsNullOrEmpty(siret))
            {
                if (siret.Length > 9)
                {
                    siret = siret.Substring(0, 9);
                }
            }
            return siret;
        }
    }
}
