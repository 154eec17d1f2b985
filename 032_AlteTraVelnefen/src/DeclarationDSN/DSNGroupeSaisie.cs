/*
 * Holds one DSN group as entered, as a serializable object rather than a model-backed one: values
 * sit in private fields and auto-properties instead of property descriptors. Its two lists are
 * created with the object and can't be replaced. Each of the five amounts is kept as a domain id
 * and a stored value, and the combined variant is built from that pair. Any change to an amount
 * goes through the base variant helpers, so domain and value stay consistent. The static FACTORY
 * is passed to the base constructor, and its CreateObject overloads are how serialization builds
 * instances, with or without a main manager.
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
    /// A DSN group as entered: its items and sub-group kinds (made empty with the object), its labels and up to five amounts kept as variants, and the DSN group and nature it was filled from.
    /// </summary>
    [System.Serializable]
    public class DSNGroupeSaisie : PaieSerializableObject, IDSNGroupeSaisie
    {
        /// <summary>
        /// FACTORY is a static readonly field, so it is initialised before this constructor first
        /// runs and is never null here.
        /// </summary>
        public DSNGroupeSaisie(object parent, UbiMainManager mainManager) :
            base(FACTORY, parent, mainManager)
        {
        }

        /// <summary>
        /// Readonly: callers change the contents, but the list instance stays the same for the
        /// object's lifetime.
        /// </summary>
        private readonly UbiList<IDSNRubriqueSaisie> _rubriques = new UbiList<IDSNRubriqueSaisie>();
        private readonly UbiList<IDSNTypeGroupeSaisie> _typeGroupes = new UbiList<IDSNTypeGroupeSaisie>();

        public UbiList<IDSNRubriqueSaisie> Rubriques
        {
            get { return _rubriques; }
        }

        public UbiList<IDSNTypeGroupeSaisie> TypeGroupes
        {
            get { return _typeGroupes; }
        }

        public string Numero { get; set; }

        public string Libelle { get; set; }

        public string Nature { get; set; }

        public string LibelleNature { get; set; }

        /// <summary>
        /// Amount slot 1 keeps two fields, the domain id and the stored value; the three properties
        /// below are views over this pair.
        /// </summary>
        private Nullable<Int64> _montant1Domaine;
        private object _montant1Stocke;

        public Nullable<Int64> Montant1Domaine
        {
            get { return _montant1Domaine; }
            // Passes the stored value by reference, so the base helper can adjust it when the
            // domain changes.
            set { SetVariantDomainPropertyValue(ref _montant1Domaine, value, ref _montant1Stocke); }
        }

        public object Montant1Stocke
        {
            get { return _montant1Stocke; }
            // The domain is passed by value, so this setter can only change the stored value,
            // interpreted against the current domain.
            set { SetVariantValuePropertyValue(_montant1Domaine, ref _montant1Stocke, value); }
        }

        public UbiVariant Montant1
        {
            // Builds the variant from the current pair on every read; nothing is cached.
            get { return VariantPropertyValue(_montant1Domaine, _montant1Stocke); }
            // Writes both the domain and the stored value from one variant.
            set { SetVariantPropertyValue(ref _montant1Domaine, ref _montant1Stocke, value); }
        }

        /// <summary>
        /// Slot 2 follows the same domain, stored-value and variant pattern as slot 1.
        /// </summary>
        private Nullable<Int64> _montant2Domaine;
        private object _montant2Stocke;

        public Nullable<Int64> Montant2Domaine
        {
            get { return _montant2Domaine; }
            set { SetVariantDomainPropertyValue(ref _montant2Domaine, value, ref _montant2Stocke); }
        }

        public object Montant2Stocke
        {
            get { return _montant2Stocke; }
            set { SetVariantValuePropertyValue(_montant2Domaine, ref _montant2Stocke, value); }
        }

        public UbiVariant Montant2
        {
            get { return VariantPropertyValue(_montant2Domaine, _montant2Stocke); }
            set { SetVariantPropertyValue(ref _montant2Domaine, ref _montant2Stocke, value); }
        }

        /// <summary>
        /// Slot 3, same pattern: the domain setter may adjust the stored value, and the variant is
        /// built from the pair.
        /// </summary>
        private Nullable<Int64> _montant3Domaine;
        private object _montant3Stocke;

        public Nullable<Int64> Montant3Domaine
        {
            get { return _montant3Domaine; }
            set { SetVariantDomainPropertyValue(ref _montant3Domaine, value, ref _montant3Stocke); }
        }

        public object Montant3Stocke
        {
            get { return _montant3Stocke; }
            set { SetVariantValuePropertyValue(_montant3Domaine, ref _montant3Stocke, value); }
        }

        public UbiVariant Montant3
        {
            get { return VariantPropertyValue(_montant3Domaine, _montant3Stocke); }
            set { SetVariantPropertyValue(ref _montant3Domaine, ref _montant3Stocke, value); }
        }

        /// <summary>
        /// Slot 4, same pattern as the other slots.
        /// </summary>
        private Nullable<Int64> _montant4Domaine;
        private object _montant4Stocke;

        public Nullable<Int64> Montant4Domaine
        {
            get { return _montant4Domaine; }
            set { SetVariantDomainPropertyValue(ref _montant4Domaine, value, ref _montant4Stocke); }
        }

        public object Montant4Stocke
        {
            get { return _montant4Stocke; }
            set { SetVariantValuePropertyValue(_montant4Domaine, ref _montant4Stocke, value); }
        }

        public UbiVariant Montant4
        {
            get { return VariantPropertyValue(_montant4Domaine, _montant4Stocke); }
            set { SetVariantPropertyValue(ref _montant4Domaine, ref _montant4Stocke, value); }
        }

        /// <summary>
        /// Slot 5 is the last amount slot; there are no further fields.
        /// </summary>
        private Nullable<Int64> _montant5Domaine;
        private object _montant5Stocke;

        public Nullable<Int64> Montant5Domaine
        {
            get { return _montant5Domaine; }
            set { SetVariantDomainPropertyValue(ref _montant5Domaine, value, ref _montant5Stocke); }
        }

        public object Montant5Stocke
        {
            get { return _montant5Stocke; }
            set { SetVariantValuePropertyValue(_montant5Domaine, ref _montant5Stocke, value); }
        }

        public UbiVariant Montant5
        {
            get { return VariantPropertyValue(_montant5Domaine, _montant5Stocke); }
            set { SetVariantPropertyValue(ref _montant5Domaine, ref _montant5Stocke, value); }
        }

        public string Label { get; set; }

        /// <summary>
        /// A plain int, set independently of which amount slots hold values; nothing here limits it
        /// to five.
        /// </summary>
        public int NbMontants { get; set; }

        /// <summary>
        /// Labels 1 to 5 pair with Montant1 to Montant5 by position.
        /// </summary>
        public string LibelleMontant1 { get; set; }

        public string LibelleMontant2 { get; set; }

        public string LibelleMontant3 { get; set; }

        public string LibelleMontant4 { get; set; }

        public string LibelleMontant5 { get; set; }

        public DSNRubriqueGroupePaie GroupeDSN { get; set; }

        public DSNRubriqueGroupeNaturePaie GroupeNatureDADSU { get; set; }

        public string ClesEtLibelle { get; set; }

        #region Factory
        /// <summary>
        /// Shared by every instance and passed to the base constructor.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        public sealed class Factory : DSNGroupeSaisieModel
        {
            public Factory() :
                    base("IDSNGroupeSaisie", typeof(DSNGroupeSaisie))
            {
            }

            /// <summary>
            /// Builds an instance with no main manager (null).
            /// </summary>
            public override UbiSerializableObject CreateObject(object parent)
            {
                return new DSNGroupeSaisie(parent, null);
            }

            /// <summary>
            /// Variant of the above that passes the caller's main manager through to the
            /// constructor.
            /// </summary>
            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new DSNGroupeSaisie(parent, mainManager);
            }
        }
        #endregion // Factory
    }
}
