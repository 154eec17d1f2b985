/*
 * Holds an entered DADS-U item whose value is split between a nullable domain number and a stored
 * object. ValeurDomaine, ValeurStockee and Valeur are three views of that one pair, and all of
 * them go through variant helpers of PaieSerializableObject. The static FACTORY is passed to the
 * base constructor and creates instances for a parent, with or without a main manager.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;

namespace AlteTra.Velnefen.DeclarationDADSU {

    /// <summary>
    /// A DADS-U item as entered: its value kept as a variant, and the number, labels and DADS-U item it was filled from.
    /// </summary>
    [System.Serializable]
    public class DADSURubriqueSaisie : PaieSerializableObject, IDADSURubriqueSaisie
    {
        public DADSURubriqueSaisie(object parent, UbiMainManager mainManager) :
            base(FACTORY, parent, mainManager)
        {
        }

        /// <summary>
        /// These two fields make up one value, so neither setter writes its own field directly.
        /// </summary>
        private Nullable<Int64> _valeurDomaine;
        private object _valeurStockee;

        public Nullable<Int64> ValeurDomaine
        {
            get { return _valeurDomaine; }
            // The stored object is passed by ref, so changing the domain may also change it.
            set { SetVariantDomainPropertyValue(ref _valeurDomaine, value, ref _valeurStockee); }
        }

        public object ValeurStockee
        {
            get { return _valeurStockee; }
            // The domain goes in by value, so this setter can change only the stored object.
            set { SetVariantValuePropertyValue(_valeurDomaine, ref _valeurStockee, value); }
        }

        public UbiVariant Valeur
        {
            get { return VariantPropertyValue(_valeurDomaine, _valeurStockee); }
            // Both fields go in by ref, so one UbiVariant can set the domain and the stored value
            // together.
            set { SetVariantPropertyValue(ref _valeurDomaine, ref _valeurStockee, value); }
        }

        public string Numero { get; set; }

        public string Libelle { get; set; }

        public string LibelleTable { get; set; }

        public RubriqueDonneePaie RubriqueDADSU { get; set; }

        #region Factory
        /// <summary>
        /// As a static field, FACTORY is initialised before any constructor hands it to the base
        /// class.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        public sealed class Factory : DADSURubriqueSaisieModel
        {
            public Factory() :
                    base("IDADSURubriqueSaisie", typeof(DADSURubriqueSaisie))
            {
            }

            public override UbiSerializableObject CreateObject(object parent)
            {
                // This overload has no main manager to give, so null is passed.
                return new DADSURubriqueSaisie(parent, null);
            }

            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new DADSURubriqueSaisie(parent, mainManager);
            }
        }
        #endregion // Factory
    }
}
