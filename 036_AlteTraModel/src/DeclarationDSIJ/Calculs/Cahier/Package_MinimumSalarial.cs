/*
 * Extends the minimum-salary element with a work-contract child and a rule on Montant. The element
 * counts as part of the flow, and passes verification, only when Montant has a value other than
 * zero. Its contract is reported among its children.
 */
namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    #region Using directives

    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;


    #endregion

    [Serializable]
    public class Package_MinimumSalarial : Class_MinimumSalarial
    {
        #region Properties

        // Properties

        // Variables privees :
        private Class_ContratDeTravail _contratDeTravail;

        #endregion

        #region Constructor

        private Package_MinimumSalarial()
            : this(null)
        {
        }

        public Package_MinimumSalarial(Class_Base parent)
            : base(parent)
        {
            // The contract is created once here, with this element as its parent. The property
            // setter throws, so this instance is always the one GetEnfants reports.
            this._contratDeTravail = new Class_ContratDeTravail(this); 
        }

        #endregion

        #region Packages

        // Packages
        public Class_ContratDeTravail ContratDeTravail
        {
            get { return this._contratDeTravail; }
            set { throw new Exception("Cannot set read-only property "); }
        }

        #endregion

        #region Méthodes Overridées
        /// <summary>
        /// Retourne la fabrique contenue par la liste des enfants
        /// </summary>
        protected override List<Class_Base> GetEnfants()
        {
            return new List<Class_Base>(base.GetEnfants()) { this._contratDeTravail };
        }

        public override bool EstDansFlux()
        {
            // On inclut le salaire minimum a partir du moment ou le montant est different de null et different de x,00
            return this.Montant != null && this.Montant != 0 ? true : false;
        }

        public override string MessageChampObligatoire(string propertyName)
        {
            // Only the Montant name gets a custom message; every other property name falls through
            // to the base text.
            if (propertyName == "Montant")
                return " - Salaire minimum : le montant est obligatoire.";
            return base.MessageChampObligatoire(propertyName);
        }

        protected override string Verifie()
        {
            // This is the same test as EstDansFlux. A null or zero Montant returns the Montant
            // message instead of running the base checks, so base messages appear only once the
            // amount is set.
            if (!this.Montant.HasValue || this.Montant.Value == 0)
                return MessageChampObligatoire("Montant");
            return base.Verifie();
        }

        #endregion
    }
}
