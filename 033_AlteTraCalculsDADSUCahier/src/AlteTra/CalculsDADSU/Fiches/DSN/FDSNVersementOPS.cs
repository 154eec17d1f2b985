/*
 * Payment to a collecting body read from the S21.G00.20 group: identifier, assignment entity, bank
 * details, attachment dates, payment mode and date, paying SIRET and amount, all returned as raw
 * strings. It overrides the base's identifier and entity, so the inherited Label shows real
 * values. Its payment components are attached through AddComposantVersement, and the contract
 * title is obtained from the declaration for this group. TypeOrganisme is overridden with its own
 * auto-property, so the value is stored at this level.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
    [Serializable]

    public class FDSNVersementOPS : FDSNVersement
    {
        #region Attributs & Propriétés
        /// <summary>
        /// Empty at construction and filled in call order by AddComposantVersement.
        /// </summary>
        public List<FDSNComposantVersement> ComposantsVersement { get; } = new List<FDSNComposantVersement>();

        /// <summary>
        /// Name of the ComposantsVersement property as a string, for code that refers to the list
        /// by name.
        /// </summary>
        public const string ListeComposantsVersement_Name = "ComposantsVersement";

        #endregion
        #region Constructeurs
        public FDSNVersementOPS(DSNBase dsn, RubriqueGroupe groupe)
            : base(dsn, groupe)
        { }
        #endregion

        #region Accesseurs

        public override string IdOPS
        {
            get { return GetValeur("S21.G00.20.001"); }
        }

        public override string EntiteAffectation
        {
            get { return GetValeur("S21.G00.20.002"); }
        }

        public virtual string Bic
        {
            get { return GetValeur("S21.G00.20.003"); }
        }

        public virtual string Iban
        {
            get { return GetValeur("S21.G00.20.004"); }
        }

        public virtual string DateDebutRattachement
        {
            get { return GetValeur("S21.G00.20.006"); }
        }

        public virtual string DateFinRattachement
        {
            get { return GetValeur("S21.G00.20.007"); }
        }

        public virtual string CodeDelegataireGestion
        {
            get { return GetValeur("S21.G00.20.008"); }
        }

        public virtual string ModePaiement
        {
            get { return GetValeur("S21.G00.20.010"); }
        }

        public virtual string DatePaiement
        {
            get { return GetValeur("S21.G00.20.011"); }
        }

        public virtual string SiretPayeur
        {
            get { return GetValeur("S21.G00.20.012"); }
        }
            
        public virtual string Montant
        {
            get { return GetValeur("S21.G00.20.005"); }
        }

        public string IntituleContrat
        {
            // Not read from this group's own values; the declaration resolves the title from the
            // group.
            get { return Dsn.GetIntituleContrat(Groupe); }
        }

        /// <summary>
        /// This auto-property has its own backing storage, so a value set through this type is
        /// independent of the base class's field.
        /// </summary>
        public override string TypeOrganisme { get; set; }
        #endregion

        #region Overrides

        public override string Label
        {
            get { return IdOPS + " " + EntiteAffectation; }
        }

        #endregion
        #region Methodes

        /// <summary>
        /// Adds without checking for duplicates, so adding the same component twice lists it twice.
        /// </summary>
        internal void AddComposantVersement(FDSNComposantVersement composantVersement)
        {
            ComposantsVersement.Add(composantVersement);
        }

        #endregion

    }// FDSNVersementOPS
}
