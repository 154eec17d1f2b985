/*
 * Describes one DSN rubrique to compare: its number, an optional nature, a label and whether it
 * sits under the employee or the contract. NbDecimales and ExpressionMontant stay settable so that
 * the first evaluation of values can fill them in.
 */
using static AlteTra.CalculsDADSU.Cahier.SxxBase;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    internal class ComparateurDsnRubrique
    {
        internal enum ParentProcheEnum { Salarie, Contrat }
        public string Numero { get; }
        public string Nature { get; }
        public string NumeroNature {
            get
            {
                // With Numero "A" and Nature "B" this gives "A - B". A null or empty Nature gives
                // just "A".
                return string.IsNullOrEmpty(Nature) ? Numero : Numero + " - " + Nature;
            }
        }
        public string Libelle { get; }
        public int? NbDecimales { get; set; }
        public ParentProcheEnum ParentProche { get; }
        public ExpressionMontantEnum ExpressionMontant { get; set; } = ExpressionMontantEnum.Arrondir;

        internal ComparateurDsnRubrique(string numero, string nature, string libelle, ParentProcheEnum parentProche)
        {
            Numero = numero;
            Nature = nature;
            Libelle = libelle;
            ParentProche = parentProche;
            // Null means "not read yet". ComparateurDsnRubriqueValeurDsn replaces it from the
            // first matching data line.
            NbDecimales = null;
        }
    }
}
