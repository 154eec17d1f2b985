/*
 * Normalises a NIC field to exactly five characters after the base SIRET translation.
 */
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    class NicTranslator : SiretTranslator
    {
        public override object Translate(string value, UbiProperty property, ImportModel importModel)
        {
            string nic = (string)base.Translate(value, property, importModel);

            if (!string.IsNullOrEmpty(nic))
            {
                // Longer values keep their first five characters; shorter ones are left-padded
                // with zeros, so "42" becomes "00042".
                if (nic.Length > 5)
                {
                    nic = nic.Substring(0, 5);
                }
                else
                    while (nic.Length < 5)
                    {
                        nic = "0" + nic;
                    }
            }


            // Null or empty results from the base translation pass through unchanged.
            return nic;
        }
    }
}
