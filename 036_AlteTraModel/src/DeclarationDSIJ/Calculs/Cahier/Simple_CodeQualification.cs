/*
 * Internal code that inherits Simple_AttributProfessionnel unchanged and, unlike its siblings,
 * carries no Obsolete attribute.
 */
namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    internal class Simple_CodeQualification : Simple_AttributProfessionnel
    {
        public Simple_CodeQualification(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }
    }
}
