using AlteTra.Model.DeclarationDSN;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// Une référence de cotisations sur un bordereau de déclaration DSN.
    /// </summary>
    public class DeclarationCotisationsBordereaux
    {
        private readonly Edition_Bordereau _bordereau;
        private readonly Edition_CotisationAgregeeBordereau _cotisationAgregee;
        private readonly Edition_Declaration _declaration;

        /// <summary>
        /// Siret de l'établissement concerné
        /// </summary>
        public string Siret
        {
            get { return _bordereau.Siret; }
        }

        /// <summary>
        /// Date de début de la période du bordereau
        /// </summary>
        public string DateDebutPeriode
        {
            get { return _bordereau.DateDebutPeriode; }
        }

        /// <summary>
        /// Date de fin de la période du bordereau
        /// </summary>
        public string DateFinPeriode
        {
            get { return _bordereau.DateFinPeriode; }
        }

        /// <summary>
        /// Titre du groupe sur SIRET
        /// </summary>
        public string TitreGroupeSiret
        {
            get { return "SIRET : " + Siret; }
        }

        /// <summary>
        /// Titre du groupe sur période
        /// </summary>
        public string TitreGroupePeriode
        {
            get { return "Période du " + DateDebutPeriode + " au " + DateFinPeriode; }
        }

        /// <summary>
        /// Libellé total du groupe sur période
        /// </summary>
        public string LibelleTotalGroupePeriode
        {
            // The label names the total-amount element S21.G00.22.005 and repeats the SIRET and
            // period of the group.
            get { return "Montant total des cotisations (S21.G00.22.005) - SIRET " + Siret + ", du " + DateDebutPeriode + " au " + DateFinPeriode; }
        }

        /// <summary>
        /// Siret de l'établissement
        /// </summary>
        public string SiretEtablissement
        {
            // Built by joining SIREN and NIC from the declaration header, whereas Siret is read
            // from the slip.
            get { return _declaration.Entete.SirenEtablissement + _declaration.Entete.NicEtablissement; }
        }

        /// <summary>
        /// Siret de l'Urssaf concernée
        /// </summary>
        public string SiretUrssaf
        {
            get { return _declaration.Entete.SiretURSSAF; }
        }

        /// <summary>
        /// Code établissement, provenant des sous-établissements
        /// </summary>
        public string CodeEtablissement
        {
            get { return _declaration.Entete.CodeEtablissement; }
        }

        /// <summary>
        /// Montant total calculé des cotisations pour le bordereau
        /// </summary>
        public string MontantTotalSIRETPeriode
        {
            get { return _bordereau.MontantTotal; }
        }

        /// <summary>
        /// Indique si le montant total du bordereau a été modifié
        /// </summary>
        public bool MontantTotalSIRETPeriodeModifie
        {
            get { return _bordereau.MontantTotalModifie; }
        }

        /// <summary>
        /// Montant total déclaré dans le bordereau
        /// </summary>
        public string MontantTotalDeclaration
        {
            get { return _bordereau.MontantTotalDeclaration; }
        }

        /// <summary>
        /// Commentaire en rapport avec l'ensemble du bordereau
        /// </summary>
        public string Commentaire
        {
            get
            {
                var result = string.Empty;
                if (_bordereau.ExisteSaisieManuelleCotisations)
                    result += "Il existe des cotisations saisies manuellement, les montants cotisations agrégées / montant total déclaré dans le bordereau ne sont pas vérifiés.\r\n";
                if (_bordereau.ExisteMontantsNegatifsCotisations)
                    result += "(*) Montants calculés négatifs : le montant déclaré a été mis à zéro. Vous devez contacter votre URSSAF.\r\n";

                // Notices about manual entries or negative amounts take priority over the sum
                // check.
                if (result != string.Empty)
                    return result;

                // Shown only when no manual entry or negative-amount notice applies; returns null
                // when the aggregated sum equals the slip total.
                if (PaieOutils.CompareNullableProperty(_bordereau.MontantTotalCotisations, _bordereau.MontantTotal) == 0)
                    return null;

                return "!!! Attention, la somme des cotisations agrégées (" + _bordereau.MontantTotalCotisations + ") est différente du montant total déclaré dans le bordereau (" + _bordereau.MontantTotal + ").";
            }
        }

        /// <summary>
        /// Code et libellé de la cotisation (si présente)
        /// </summary>
        public string CodeLibelleCotisation
        {
            get { return _cotisationAgregee == null ? null : _cotisationAgregee.CodeLibelleCotisation; }
        }

        /// <summary>
        /// Qualifiant de la ligne (S21.G00.22.002) de la cotisation (si présente)
        /// </summary>
        public string Qualifiant
        {
            get { return _cotisationAgregee == null ? null : _cotisationAgregee.Qualifiant; }
        }

        /// <summary>
        /// Assiette de la ligne (S21.G00.22.008) de la cotisation (si présente)
        /// </summary>
        public string Assiette
        {
            get { return _cotisationAgregee == null ? null : _cotisationAgregee.Assiette; }
        }

        /// <summary>
        /// Indique si l'assiette a été modifiée
        /// </summary>
        public bool AssietteModifiee
        {
            // Manually entered lines are never flagged as modified, even when the base changed.
            get { return _cotisationAgregee == null ? false : (!_cotisationAgregee.SaisieManuelle && _cotisationAgregee.AssietteModifiee); }
        }

        /// <summary>
        /// Taux de la ligne (S21.G00.22.009) de la cotisation (si présente)
        /// </summary>
        public string Taux
        {
            get { return _cotisationAgregee == null ? null : _cotisationAgregee.Taux; }
        }

        /// <summary>
        /// Indique si le Taux a été modifié
        /// </summary>
        public bool TauxModifie
        {
            get { return _cotisationAgregee == null ? false : (!_cotisationAgregee.SaisieManuelle && _cotisationAgregee.TauxModifie); }
        }

        /// <summary>
        /// Réduction de la ligne (S21.G00.22.013) de la cotisation (si présente)
        /// </summary>
        public string Reduction
        {
            get { return _cotisationAgregee == null ? null : _cotisationAgregee.Reduction; }
        }

        /// <summary>
        /// Indique si la Réduction a été modifiée
        /// </summary>
        public bool ReductionModifiee
        {
            get { return _cotisationAgregee == null ? false : (!_cotisationAgregee.SaisieManuelle && _cotisationAgregee.ReductionModifiee); }
        }

        /// <summary>
        /// Montant de la cotisation (S21.G00.22.016) (si présente)
        /// </summary>
        public string Montant
        {
            get { return _cotisationAgregee == null ? null : _cotisationAgregee.Montant; }
        }

        /// <summary>
        /// Indique si le montant a été modifié
        /// </summary>
        public bool MontantModifie
        {
            // Derived from the three flags above, so it is also false for manual entries and when
            // no aggregated contribution is present.
            get { return AssietteModifiee || TauxModifie || ReductionModifiee; }
        }

        /// <summary>
        /// Code Insee pour la cotisation (si présente)
        /// </summary>
        public string CodeInsee
        {
            get { return _cotisationAgregee == null ? null : _cotisationAgregee.CodeInsee; }
        }

        /// <summary>
        /// Assiette en tant que nombre décimal (si présente)
        /// </summary>
        public decimal? AssietteAsDecimal
        {
            get
            {
                // Null or empty text gives null, not zero, so a missing value stays distinct from
                // an amount of zero.
                if (!string.IsNullOrEmpty(Assiette))
                    return DADSUDecimalHelper.StringToDecimal(Assiette);
                return null;
            }
        }

        /// <summary>
        /// Taux de la cotisation (si présente)
        /// </summary>
        public decimal? TauxAsDecimal
        {
            get
            {
                if (!string.IsNullOrEmpty(Taux))
                    return DADSUDecimalHelper.StringToDecimal(Taux);
                return null;
            }
        }

        /// <summary>
        /// Réduction de la cotisation (si présente)
        /// </summary>
        public decimal? ReductionAsDecimal
        {
            get
            {
                if (!string.IsNullOrEmpty(Reduction))
                    return DADSUDecimalHelper.StringToDecimal(Reduction);
                return null;
            }
        }

        /// <summary>
        /// Montant de la cotisation (si présent)
        /// </summary>
        public decimal? MontantAsDecimal
        {
            get
            {
                if (!string.IsNullOrEmpty(Montant))
                    return DADSUDecimalHelper.StringToDecimal(Montant);
                return null;
            }
        }

        /// <summary>
        /// cotisationAgregee may be null for a slip-level line; every contribution property then
        /// returns null or false.
        /// </summary>
        internal DeclarationCotisationsBordereaux(Edition_Declaration declaration, Edition_Bordereau bordereau, Edition_CotisationAgregeeBordereau cotisationAgregee)
        {
            _declaration = declaration;
            _bordereau = bordereau;
            _cotisationAgregee = cotisationAgregee;
        }
    }
}
