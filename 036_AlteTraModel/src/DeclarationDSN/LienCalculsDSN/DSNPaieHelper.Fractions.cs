using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    static public partial class DSNPaieHelper
    {
        /// <summary>
        /// Le bloc est une base assujettie (S21.G00.78), seul bloc où s'applique la règle du
        /// fonctionnaire en détachement.
        /// </summary>
        private static bool EstBloc78FonctionnaireDetache(DSNRubriqueGroupePaie groupe)
        {
            return groupe != null && groupe.Numero == "S21.G00.78";
        }

        public partial class InfoEtablissement
        {
            /// <summary>
            /// Table des fractions d'un régime : la première pour les échéances normales, la seconde
            /// pour l'échéance du 15.
            /// </summary>
            private bool[] _getTableFractions(RegimeDeclarationDSN regime, bool echeance15)
            {
                bool[][] fractions = regime == RegimeDeclarationDSN.Agricole ? _fractionsRegimeAgricole : _fractionsRegimeGeneral;
                return fractions[echeance15 ? 1 : 0];
            }

            /// <summary>
            /// La fraction (de 1 à 9) est cochée pour le régime et l'échéance ; faux hors bornes.
            /// </summary>
            public bool GetNumeroFractionEstActif(RegimeDeclarationDSN regime, bool echeance15, int numeroFraction)
            {
                return numeroFraction >= 1 && numeroFraction <= 9 && _getTableFractions(regime, echeance15)[numeroFraction - 1];
            }

            /// <summary>
            /// Coche ou décoche la fraction (de 1 à 9) pour le régime et l'échéance ; sans effet hors bornes.
            /// </summary>
            public void SetNumeroFraction(RegimeDeclarationDSN regime, bool echeance15, int numeroFraction, bool actif)
            {
                if (numeroFraction >= 1 && numeroFraction <= 9)
                    _getTableFractions(regime, echeance15)[numeroFraction - 1] = actif;
            }
        }
    }
}
