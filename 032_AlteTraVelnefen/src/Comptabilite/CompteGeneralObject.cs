/*
 * Represents a general ledger account whose values are read and written through property
 * descriptors of the model returned by GetFactory(). Code, Libelle and Sens go straight to those
 * descriptors. Collectif, Analytique, CompteRattachement and LibelleRattachement go public
 * accessor → Implementation (PreferencesHelper) → DataAccess → model property. LibelleFinal is
 * derived from the two label properties, and the auxiliary accounts are reached through an index
 * lookup. The nested Factory is itself the CompteGeneralModel: it creates instances through the
 * private constructor, and its FactoryContext is built in the Factory constructor.
 */
using System;
using System.Xml.Serialization;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Script;
using Valdera.Security.Model;

using AlteTra.Velnefen;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.Main;
using AlteTra.Model.Parametres;
using Valdera.Kernel.Collections;
using AlteTra.GenerationCOPLAT;

namespace AlteTra.Velnefen.Comptabilite
{
    /// <summary>
    /// Compte comptable
    /// </summary>
    [Serializable]
    public sealed class CompteGeneralObject : PaieObject, ICompteGeneral
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur d'une instance de la classe CompteGeneralObject
        /// </summary>
        private CompteGeneralObject(CompteGeneralModel model, UbiMainManager mainManager)
            : base(model, mainManager)
        {
            // Runs after the base constructor has bound the object to its model and manager; the
            // hook has an empty body here.
            ConstructorUserCode();
        }
        #endregion

        #region Accesseurs
      
        /// <summary>
        /// Code
        /// </summary>
        public string Code
        {
            get { return StringPropertyValue(Model.CodeProperty); }
            set { SetStringPropertyValue(Model.CodeProperty, value); }
        }

      
        /// <summary>
        /// Libellé du compte principal
        /// </summary>
        public string Libelle
        {
            get { return StringPropertyValue(Model.LibelleProperty); }
            set { SetStringPropertyValue(Model.LibelleProperty, value); }
        }

      
        /// <summary>
        /// Accesseur Data access
        /// </summary>
        private bool CollectifDataAccess
        {
            // Raw storage for Collectif. Read and write it only from CollectifImplementation so
            // that the PreferencesHelper step is not bypassed.
            get { return BooleanPropertyValue(Model.CollectifProperty); }
            set { SetBooleanPropertyValue(Model.CollectifProperty, value); }
        }

        /// <summary>
        /// Collectif
        /// </summary>
        public bool Collectif
        {
            get { return CollectifImplementation; }
            set { CollectifImplementation = value; }
        }

      
        /// <summary>
        /// Sens comptable
        /// </summary>
        public SensComptableEnum Sens
        {
            // The untyped enum value from the model is cast to SensComptableEnum, so a stored
            // value outside the enum's members is returned unchanged as a bare number.
            get { return (SensComptableEnum)base.EnumPropertyValue(Model.SensProperty); }
            set { base.SetEnumPropertyValue(Model.SensProperty, value); }
        }

      
        /// <summary>
        /// Accesseur Data access
        /// </summary>
        private bool AnalytiqueDataAccess
        {
            get { return BooleanPropertyValue(Model.AnalytiqueProperty); }
            set { SetBooleanPropertyValue(Model.AnalytiqueProperty, value); }
        }

        /// <summary>
        /// Analytique
        /// </summary>
        public bool Analytique
        {
            get { return AnalytiqueImplementation; }
            set { AnalytiqueImplementation = value; }
        }

      
        /// <summary>
        /// Accesseur Data access
        /// </summary>
        private string CompteRattachementDataAccess
        {
            get { return StringPropertyValue(Model.CompteRattachementProperty); }
            set { SetStringPropertyValue(Model.CompteRattachementProperty, value); }
        }

        /// <summary>
        /// CompteRattachement
        /// </summary>
        public string CompteRattachement
        {
            get { return CompteRattachementImplementation; }
            set { CompteRattachementImplementation = value; }
        }

      
        /// <summary>
        /// Accesseur Data access
        /// </summary>
        private string LibelleRattachementDataAccess
        {
            get { return StringPropertyValue(Model.LibelleRattachementProperty); }
            set { SetStringPropertyValue(Model.LibelleRattachementProperty, value); }
        }

        /// <summary>
        /// LibelleRattachement
        /// </summary>
        public string LibelleRattachement
        {
            get { return LibelleRattachementImplementation; }
            set { LibelleRattachementImplementation = value; }
        }

      
        /// <summary>
        /// Propriété calculée LibelleFinal
        /// </summary>
        public string LibelleFinal
        {
            get { return LibelleFinalImplementation; }
        }

        /// <summary>
        /// Liste de comptes Auxiliaires
        /// </summary>
        public UbiList<ICompteAuxiliaire> ComptesAuxiliaires
        {
            // The model returns a general collection, which is cast to the typed list; it is
            // read-only here, so add or remove items on the returned list itself.
            get { return (UbiList<ICompteAuxiliaire>)CollectionPropertyValue(Model.ComptesAuxiliairesProperty); }
        }

        /// <summary>
        /// Retrouve un ICompteAuxiliaire dans la liste des ComptesAuxiliaires grâce à l'instanceId
        /// </summary>
        public ICompteAuxiliaire GetFromComptesAuxiliaires(Guid instanceId)
        {
            // Searches the auxiliary-account index rather than the ComptesAuxiliaires list, using
            // both this account's InstanceId and the requested id as keys.
            UbiIndex index = World.ComptabiliteModel.CompteAuxiliaireModel.IdxCompteCollectifIndex;
            // Returns the first index entry that matches both keys, cast to ICompteAuxiliaire.
            return (ICompteAuxiliaire)index.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
        }

        #endregion // Accesseurs


        #region Accesseurs Génériques

        /// <summary>
        /// Factory derives from CompteGeneralModel, so the factory returned by GetFactory() is the
        /// model and the cast holds for instances the Factory creates.
        /// </summary>
        private CompteGeneralModel Model
        {
            get { return (CompteGeneralModel)GetFactory(); }
        }

        /// <summary>
        /// Context is assigned in the Factory constructor, so this cast gives the nested
        /// FactoryContext type.
        /// </summary>
        private Factory.FactoryContext FactoryContext
        {
            get { return (Factory.FactoryContext)GetFactory().Context; }
        }

        #endregion


        private void ConstructorUserCode()
        {
        }
        /// <summary>
        /// Chooses the display label. For example, LibelleRattachement "Charges sociales" with
        /// Libelle "Salaires" gives "Charges sociales", while LibelleRattachement null or "" gives
        /// "Salaires".
        /// </summary>
        private string LibelleFinalImplementation
        {
            get
            {
                // Reads through the public property, so the value has already passed through
                // LibelleRattachementImplementation and PreferencesHelper.
                if (!String.IsNullOrEmpty(LibelleRattachement))
                {
                    return LibelleRattachement;
                }
                else
                {
                    return Libelle;
                }
            }
        }
        #region Métier
        private bool CollectifImplementation
        {
            // Passes the property name and the value currently stored through CollectifDataAccess
            // to PreferencesHelper, and returns whatever the helper gives back.
            get { return PreferencesHelper.GetBooleanValue(this, Model.CollectifProperty.Name, CollectifDataAccess); }
            // Gives the helper a callback that writes the new value into the model property;
            // whether and when that write happens is decided inside PreferencesHelper.
            set { PreferencesHelper.SetBooleanValue(this, Model.CollectifProperty.Name, value, val => CollectifDataAccess = value); }
        }
        private bool AnalytiqueImplementation
        {
            // Same pattern as Collectif: the helper gets the property name and the value stored
            // through AnalytiqueDataAccess.
            get { return PreferencesHelper.GetBooleanValue(this, Model.AnalytiqueProperty.Name, AnalytiqueDataAccess); }
            set { PreferencesHelper.SetBooleanValue(this, Model.AnalytiqueProperty.Name, value, val => AnalytiqueDataAccess = value); }
        }
        private string CompteRattachementImplementation
        {
            // Same pattern for the string field; the stored value from
            // CompteRattachementDataAccess is handed to the helper along with the name.
            get { return PreferencesHelper.GetStringValue(this, Model.CompteRattachementProperty.Name, CompteRattachementDataAccess); }
            set { PreferencesHelper.SetStringValue(this, Model.CompteRattachementProperty.Name, value, val => CompteRattachementDataAccess = value); }
        }
        private string LibelleRattachementImplementation
        {
            // LibelleFinal depends on this getter, so a change to the helper's behaviour here also
            // changes the computed label.
            get { return PreferencesHelper.GetStringValue(this, Model.LibelleRattachementProperty.Name, LibelleRattachementDataAccess); }
            set { PreferencesHelper.SetStringValue(this, Model.LibelleRattachementProperty.Name, value, val => LibelleRattachementDataAccess = value); }
        }
        #endregion //Métier
        #region Factory Context




        /// <summary>
        /// Factory pour créer des instances de CompteGeneralObject
        /// </summary>
        [Serializable]
        public sealed class Factory : CompteGeneralModel, IMasterDataFactory
        {
            /// <summary>
            /// Registers the model with the concrete object type and the interface name
            /// "ICompteGeneral".
            /// </summary>
            internal Factory(PaieModel model) : base(model, typeof(CompteGeneralObject), "ICompteGeneral")
            {
                // The context is created only after base construction so that it receives a fully
                // built model; the object's FactoryContext accessor relies on it being set.
                Context = new FactoryContext(this); 
            }

            /// <summary>
            /// Crée une nouvelle instance de l'objet géré par la Factory.
            /// </summary>
            /// <param name="mainManager">UbiMainManager</param>
            /// <returns>Une nouvelle instance de l'objet géré par la Factory</returns>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                // The only way to build an instance, because the constructor is private.
                return new CompteGeneralObject(this, mainManager);
            }

            /// <summary>
            /// Contexte de la factory.
            /// </summary>
            public sealed class FactoryContext : PaieObject.Factory.FactoryContext
            {
                internal FactoryContext(CompteGeneralModel model)
                        : base(model)
                {
                    FactoryContextConstructorUserCode();
                }

                /// <summary>
                /// Hides the base Model with a typed version; the cast holds because the
                /// constructor only accepts a CompteGeneralModel.
                /// </summary>
                public new CompteGeneralModel Model
                {
                    get { return (CompteGeneralModel)base.Model; }
                }

                /// <summary>
                /// Empty hook; no object rules are registered for this type here.
                /// </summary>
                private void FactoryContextConstructorUserCode()
                {
                }
            }
        }
        #endregion // Factory Context
    }
}
