/*
 * Holds tax codes as three-digit string constants, with one test for the three salary-tax base
 * rate codes. Each constant is compared as an exact string.
 */
namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    public static class DSNHelperDonneesFiscales
    {
        public const string CodeTaxeAssujettiCVAE = "011";
        public const string CodeTaxeNonAssujettiCVAE = "012";
        public const string CodeTaxeAssujettiTaxeSurSalaire = "009";
        public const string CodeTaxeAssietteTaxeSurSalaire1ierTaux = "015";
        public const string CodeTaxeAssietteTaxeSurSalaire2emeTaux = "016";
        public const string CodeTaxeAssietteTaxeSurSalaire3emeTaux = "017";

        /// <summary>
        /// String == is an exact ordinal match, so null, padded or other codes such as "009" give
        /// false.
        /// </summary>
        public static bool EstCodeAssieteTaxeSurSalaireTauxUnDeuxOuTrois(string codeTaxe)
        {
            return codeTaxe == CodeTaxeAssietteTaxeSurSalaire1ierTaux
                   || codeTaxe == CodeTaxeAssietteTaxeSurSalaire2emeTaux
                   || codeTaxe == CodeTaxeAssietteTaxeSurSalaire3emeTaux;
        }
    }
}
