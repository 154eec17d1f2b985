/*
 * Holds one entered DSN item in memory rather than through model property descriptors. The value
 * is kept as a nullable domain id plus a stored object, and the other fields are plain
 * auto-properties. The static FACTORY builds instances with or without a main manager.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;

namespace AlteTra.Velnefen.DeclarationDSN {

    /// <summary>
    /// A DSN item as entered: its value kept as a variant, and the number, labels and DSN item it was filled from.
    /// </summary>
    [System.Serializable]
    public class DSNRubriqueSaisie : PaieSerializableObject, IDSNRubriqueSaisie
    {
        /// <summary>
        /// Every instance is bound to the shared static FACTORY. Parent and mainManager are passed
        /// through as given, and mainManager is null when the object is created through
        /// CreateObject(parent).
        /// </summary>
        public DSNRubriqueSaisie(object parent, UbiMainManager mainManager) :
            base(FACTORY, parent, mainManager)
        {
        }

        private Nullable<Int64> _valeurDomaine;
        private object _valeurStockee;

        /// <summary>
        /// The domain and the stored value are set through helpers that take both fields by
        /// reference, so either setter may change both fields. Valeur combines the two into a
        /// UbiVariant.
        /// </summary>
        public Nullable<Int64> ValeurDomaine
        {
            get { return _valeurDomaine; }
            set { SetVariantDomainPropertyValue(ref _valeurDomaine, value, ref _valeurStockee); }
        }

        public object ValeurStockee
        {
            get { return _valeurStockee; }
            set { SetVariantValuePropertyValue(_valeurDomaine, ref _valeurStockee, value); }
        }

        public UbiVariant Valeur
        {
            get { return VariantPropertyValue(_valeurDomaine, _valeurStockee); }
            set { SetVariantPropertyValue(ref _valeurDomaine, ref _valeurStockee, value); }
        }

        public string Numero { get; set; }

        public string Libelle { get; set; }

        public string LibelleTable { get; set; }

        public DSNRubriqueDonneePaie RubriqueDSN { get; set; }

        #region Factory
        /// <summary>
        /// Created once, when the class is initialised. The manager factory assigns this same
        /// instance as DSNRubriqueSaisieModel.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        public sealed class Factory : DSNRubriqueSaisieModel
        {
            public Factory() :
                    base("IDSNRubriqueSaisie", typeof(DSNRubriqueSaisie))
            {
            }

            public override UbiSerializableObject CreateObject(object parent)
            {
                return new DSNRubriqueSaisie(parent, null);
            }

            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new DSNRubriqueSaisie(parent, mainManager);
            }
        }
        #endregion // Factory
    }
}
