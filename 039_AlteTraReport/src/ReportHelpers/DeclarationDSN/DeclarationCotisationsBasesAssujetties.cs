/*
 * Each instance is one report row of subject bases for an employee period. It holds the
 * declaration, the employee and the period the row belongs to, plus only one of three detail
 * objects: a base, a base component or an individual contribution. The other two detail objects
 * are null. The type tag set by the chosen internal constructor drives every branch in the
 * getters. CodeBase, Montant, Reduction and CodeInsee read from the matching detail object and
 * return null where that kind has no such value. The group titles join name or date strings for
 * report grouping.
 */
using System;

using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.Main;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class DeclarationCotisationsBasesAssujetties
    {
        #region Private properties

        private readonly Edition_Declaration _declaration;
        private readonly Edition_Salarie _salarie;
        private readonly Edition_PeriodeSalarie _periodeSalarie;
        /// <summary>
        /// Only the detail field matching _typeLigne is set and the other two stay null, so they
        /// may be read only inside the type checks below.
        /// </summary>
        private readonly Edition_BaseAssujettie _baseAssujetie;
        private readonly Edition_ComposantBaseAssujettie _composantBaseAssujettie;
        private readonly Edition_CotisationIndividuelle _cotisationIndividuelle;

        /// <summary>
        /// Set once through the constructor chain; decides which detail field every getter reads.
        /// </summary>
        private readonly TypeLignesBasesAssujetties _typeLigne;

        #endregion

        public int TypeLigne
        {
            // Exposes the tag to the report as a number, going through UInt16 before widening to
            // int.
            get { return Convert.ToUInt16(_typeLigne); }
        }

        /// <summary>
        /// Permet d'obtenir le titre du groupe lié au salarié.
        /// </summary>
        public string TitreGroupeSalarie
        {
            // C# concatenation treats a null part as empty text, so a missing first name still
            // yields the prefix, the last name and a trailing space.
            get { return "Salarié " + NomSalarie + " " + PrenomSalarie; }
        }

        /// <summary>
        /// Permet d'obtenir le titre du groupe lié à la période.
        /// </summary>
        public string TitreGroupePeriode
        {
            // Uses the period's start and end strings as stored, without reformatting.
            get { return "Période du " + DateDebutPeriode + " au " + DateFinPeriode; }
        }

        /// <summary>
        /// Permet d'obtenir le titre du groupe lié au type des lignes.
        /// </summary>
        public string TitreGroupeTypeLigne
        {
            get
            {
                // Any tag other than the two tested, including BasesAssujetties, falls through to
                // the base title.
                if (_typeLigne == TypeLignesBasesAssujetties.ComposantBaseAssujettie)
                {
                    return "Composant de base assujettie";
                }
                if (_typeLigne == TypeLignesBasesAssujetties.CotisationIndividuelle)
                {
                    return "Cotisation individuelle";
                }
                return "Base assujettie";
            }
        }

        /// <summary>
        /// Permet d'obtenir le Siret établissement.
        /// </summary>
        public string SiretEtablissement
        {
            // The SIRET is built by appending the NIC to the SIREN; a null part simply drops out
            // of the result.
            get { return _declaration.Entete.SirenEtablissement + _declaration.Entete.NicEtablissement; }
        }

        /// <summary>
        /// Permet d'obtenir le Siret URSSAF.
        /// </summary>
        public string SiretUrssaf
        {
            get { return _declaration.Entete.SiretURSSAF; }
        }

        /// <summary>
        /// Permet d'obtenir le code établissement.
        /// </summary>
        public string CodeEtablissement
        {
            get { return _declaration.Entete.CodeEtablissement; }
        }

        /// <summary>
        /// Permet d'obtenir le nom du salarié.
        /// </summary>
        public string NomSalarie
        {
            get { return _salarie.NomSalarie; }
        }

        /// <summary>
        /// Permet d'obtenir le prénom du salarié.
        /// </summary>
        public string PrenomSalarie
        {
            get { return _salarie.PrenomSalarie; }
        }

        /// <summary>
        /// Permet d'obtenir le code du salarié.
        /// </summary>
        public string CodeSalarie
        {
            get { return _salarie.CodeSalarie; }
        }

        /// <summary>
        /// Permet d'obtenir le code de la base.
        /// </summary>
        public string CodeBase
        {
            get
            {
                // Each branch reads only the detail object set for that tag; a tag outside the
                // three cases returns null instead of throwing.
                switch (_typeLigne)
                {
                    case TypeLignesBasesAssujetties.BasesAssujetties:
                        return _baseAssujetie.CodeBase;
                    case TypeLignesBasesAssujetties.ComposantBaseAssujettie:
                        return _composantBaseAssujettie.Code;
                    case TypeLignesBasesAssujetties.CotisationIndividuelle:
                        return _cotisationIndividuelle.Code;
                }
                return null;
            }
        }

        /// <summary>
        /// Permet d'obtenir le date début de la période.
        /// </summary>
        public string DateDebutPeriode
        {
            get { return _periodeSalarie.DateDebutPeriode; }
        }

        /// <summary>
        /// Permet d'obtenir le date fin de la période.
        /// </summary>
        public string DateFinPeriode
        {
            get { return _periodeSalarie.DateFinPeriode; }
        }

        /// <summary>
        /// Permet d'obtenir le montant.
        /// </summary>
        public string Montant
        {
            get
            {
                switch (_typeLigne)
                {
                    case TypeLignesBasesAssujetties.BasesAssujetties:
                        return _baseAssujetie.Montant;
                    case TypeLignesBasesAssujetties.ComposantBaseAssujettie:
                        return _composantBaseAssujettie.Montant;
                    case TypeLignesBasesAssujetties.CotisationIndividuelle:
                        // Edition_CotisationIndividuelle has no amount field, so its assessment
                        // base fills the amount column for these rows.
                        return _cotisationIndividuelle.Assiette;
                }
                return null;
            }
        }

        /// <summary>
        /// Permet d'obtenir le réduction.
        /// </summary>
        public string Reduction
        {
            get
            {
                // Only individual contributions carry a reduction; base and component rows give
                // null, which also keeps ReductionAsDecimal null.
                if (_typeLigne == TypeLignesBasesAssujetties.CotisationIndividuelle)
                {
                    return _cotisationIndividuelle.Reduction;
                }

                return null;
            }
        }

        /// <summary>
        /// Permet d'obtenir le Montant dans le version Decimal.
        /// </summary>
        public decimal? MontantAsDecimal
        {
            get
            {
                // A null or empty amount yields null rather than a parsed value; otherwise the
                // text goes through the StringToDecimal extension.
                if (string.IsNullOrEmpty(Montant))
                {
                    return null;
                }
                return Montant.StringToDecimal();
            }
        }

        /// <summary>
        /// Permet d'obtenir le Réduction dans le version Decimal.
        /// </summary>
        public decimal? ReductionAsDecimal
        {
            get
            {
                if (string.IsNullOrEmpty(Reduction))
                {
                    return null;
                }
                return Reduction.StringToDecimal();
            }
        }

        /// <summary>
        /// Permet d'obtenir le code insee.
        /// </summary>
        public string CodeInsee
        {
            get
            {
                // The INSEE code exists only on individual contribution rows.
                if (_typeLigne == TypeLignesBasesAssujetties.CotisationIndividuelle)
                {
                    return _cotisationIndividuelle.CodeInsee;
                }

                return null;
            }
        }

        #region Internal interface.

        /// <summary>
        /// The only constructor that stores fields; it keeps the tag next to the detail object, so
        /// the getters never have to infer the kind from which field is null.
        /// </summary>
        private DeclarationCotisationsBasesAssujetties(
            Edition_Declaration declaration,
            Edition_Salarie salarie,
            Edition_PeriodeSalarie periodeSalarie,
            TypeLignesBasesAssujetties typeLigne,
            Edition_BaseAssujettie baseAssujetie,
            Edition_ComposantBaseAssujettie composantBaseAsujettie,
            Edition_CotisationIndividuelle cotisationIndividuelle
            )
        {
            _declaration = declaration;
            _salarie = salarie;
            _periodeSalarie = periodeSalarie;
            _typeLigne = typeLigne;
            _baseAssujetie = baseAssujetie;
            _composantBaseAssujettie = composantBaseAsujettie;
            _cotisationIndividuelle = cotisationIndividuelle;
        }

        /// <summary>
        /// Overload for a subject base row: tags it BasesAssujetties and leaves the component and
        /// contribution fields null.
        /// </summary>
        internal DeclarationCotisationsBasesAssujetties(
            Edition_Declaration declaration,
            Edition_Salarie salarie,
            Edition_PeriodeSalarie periodeSalarie,
            Edition_BaseAssujettie baseAssujetie
            )
            : this(declaration, salarie, periodeSalarie, TypeLignesBasesAssujetties.BasesAssujetties, baseAssujetie, null, null)
        {
            
        }

        /// <summary>
        /// Overload for a base component row: tags it ComposantBaseAssujettie and leaves the base
        /// and contribution fields null.
        /// </summary>
        internal DeclarationCotisationsBasesAssujetties(
            Edition_Declaration declaration,
            Edition_Salarie salarie,
            Edition_PeriodeSalarie periodeSalarie,
            Edition_ComposantBaseAssujettie composantBaseAssujetie
            )
            : this(declaration, salarie, periodeSalarie, TypeLignesBasesAssujetties.ComposantBaseAssujettie, null, composantBaseAssujetie, null)
        {

        }

        /// <summary>
        /// Overload for an individual contribution row: tags it CotisationIndividuelle and leaves
        /// the base and component fields null.
        /// </summary>
        internal DeclarationCotisationsBasesAssujetties(
            Edition_Declaration declaration,
            Edition_Salarie salarie,
            Edition_PeriodeSalarie periodeSalarie,
            Edition_CotisationIndividuelle cotisationIndividuelle
            )
            : this(declaration, salarie, periodeSalarie, TypeLignesBasesAssujetties.CotisationIndividuelle, null, null, cotisationIndividuelle)
        {

        }
        #endregion
    }
}
