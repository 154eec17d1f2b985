/*
 * Wraps one CaisseExterne record as a typed object over a generic property store. Each scalar
 * property reads and writes through base accessors, keyed by a property descriptor taken from
 * Model. Each collection property is a typed cast over the base collection storage. The GetFrom
 * methods look up one child through indexes owned by other models, reached via World. The nested
 * Factory is both the model and the creator: within this class, only its NewInstance calls the
 * private constructor, and its constructor installs the FactoryContext that instances later read
 * back.
 */
using System;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Velnefen.Outils;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
namespace AlteTra.Velnefen.LienPaieExterne {
    [Serializable()]
    public sealed class CaisseExterneObject : TiersObject, ICaisseExterne {

        // Constructor used by factory to create instance
        private CaisseExterneObject(CaisseExterneModel model, UbiMainManager mainManager)
            : base(model, mainManager) {
            // Runs after the base constructor has stored the model and manager, so setup added to
            // ConstructorUserCode can already read properties through Model.
            ConstructorUserCode();
        }
        #region properties  TypeOrganisme et accessors
        public TypeOrganismeEnum TypeOrganisme {
            get {
                // EnumPropertyValue returns an untyped value, so it is cast back to the enum here;
                // DecalagePaie follows the same pattern with its own enum type.
                return (TypeOrganismeEnum)EnumPropertyValue(Model.TypeOrganismeProperty);
            }
            set {
                SetEnumPropertyValue(Model.TypeOrganismeProperty, value);
            }
        }
        #endregion
        #region properties  CodeDestinataire et accessors
        public string CodeDestinataire {
            get {
                // The descriptor from Model selects which stored field is read or written, so
                // pairing a property with the wrong descriptor reads and writes another field
                // without any error.
                return StringPropertyValue(Model.CodeDestinataireProperty);
            }
            set {
                SetStringPropertyValue(Model.CodeDestinataireProperty, value);
            }
        }
        #endregion
        #region properties  CodeDelegataireGestion et accessors
        public string CodeDelegataireGestion {
            get {
                return StringPropertyValue(Model.CodeDelegataireGestionProperty);
            }
            set {
                SetStringPropertyValue(Model.CodeDelegataireGestionProperty, value);
            }
        }
        #endregion
        #region properties  EstGroupe et accessors
        public bool EstGroupe {
            get {
                // Booleans go through the type-specific accessor pair; the three flags below use
                // the same pair with their own descriptors.
                return BooleanPropertyValue(Model.EstGroupeProperty);
            }
            set {
                SetBooleanPropertyValue(Model.EstGroupeProperty, value);
            }
        }
        #endregion
        #region properties  NePasDeclarerDADSU et accessors
        public bool NePasDeclarerDADSU {
            get {
                return BooleanPropertyValue(Model.NePasDeclarerDADSUProperty);
            }
            set {
                SetBooleanPropertyValue(Model.NePasDeclarerDADSUProperty, value);
            }
        }
        #endregion
        #region properties  NePasDeclarerDSN et accessors
        public bool NePasDeclarerDSN {
            get {
                return BooleanPropertyValue(Model.NePasDeclarerDSNProperty);
            }
            set {
                SetBooleanPropertyValue(Model.NePasDeclarerDSNProperty, value);
            }
        }
        #endregion
        #region properties  CodeCaisseMSA et accessors
        public string CodeCaisseMSA {
            get {
                return StringPropertyValue(Model.CodeCaisseMSAProperty);
            }
            set {
                SetStringPropertyValue(Model.CodeCaisseMSAProperty, value);
            }
        }
        #endregion
        #region properties  DecalagePaie et accessors
        public DecalagePaieCaisseEnum DecalagePaie {
            get {
                return (DecalagePaieCaisseEnum)EnumPropertyValue(Model.DecalagePaieProperty);
            }
            set {
                SetEnumPropertyValue(Model.DecalagePaieProperty, value);
            }
        }
        #endregion
        #region properties  CodeCaisseCIBTP et accessors
        public string CodeCaisseCIBTP {
            get {
                return StringPropertyValue(Model.CodeCaisseCIBTPProperty);
            }
            set {
                SetStringPropertyValue(Model.CodeCaisseCIBTPProperty, value);
            }
        }
        #endregion

        #region properties  collection ContratExternes

        /// <summary>
        /// Retourne une représentation typée de la collection ContratExternes sous forme d'une collection d'interfaces
        /// </summary>
        public UbiList<IContratExterne> ContratExternes
        {
            // The cast assumes the collection stored under this descriptor holds IContratExterne
            // items; any other list type makes the getter throw InvalidCastException at runtime.
            get => (UbiList<IContratExterne>)CollectionPropertyValue(Model.ContratExternesProperty);
        }
        
        /// <summary>
        /// Retourne un objet contenu dans la collection ContratExternes à partir de la clé primaire
        /// </summary>
        public IContratExterne GetFromContratExternes(Guid instanceId)
        {
            // The index belongs to the ContratExterne model, not to this one, so it is reached
            // through World rather than through Model.
            UbiIndex index = World.LienPaieExterneModel.ContratExterneModel.IdxCaisseExterneIndex;
			// Two keys are passed after the manager: this object's InstanceId first, then the
			// requested instanceId. The match is cast to IContratExterne.
			return (IContratExterne) index.GetFirstThat(MainManagerObject, InstanceId, instanceId);
        }
        #endregion
        #region properties  collection CaisseExterneParametrageVersements

        /// <summary>
        /// Retourne une représentation typée de la collection CaisseExterneParametrageVersements sous forme d'une collection d'interfaces
        /// </summary>
        public UbiList<ICaisseExterneParametrageVersement> CaisseExterneParametrageVersements
        {
            get => (UbiList<ICaisseExterneParametrageVersement>)CollectionPropertyValue(Model.CaisseExterneParametrageVersementsProperty);
        }
        
        /// <summary>
        /// Retourne un objet contenu dans la collection CaisseExterneParametrageVersements à partir de la clé primaire
        /// </summary>
        public ICaisseExterneParametrageVersement GetFromCaisseExterneParametrageVersements(string codePopulation)
        {
            // This lookup uses the SecondaryKey index of the parametrage versement model instead
            // of a named index, and is keyed by a population code rather than a Guid.
            UbiIndex index = World.DeclarationDSNModel.CaisseExterneParametrageVersementModel.SecondaryKey;
			// Passes the same two-part shape as GetFromContratExternes: this object's InstanceId
			// first, then codePopulation.
			return (ICaisseExterneParametrageVersement) index.GetFirstThat(MainManagerObject, InstanceId, codePopulation);
        }
        #endregion
        #region properties  collection CotisationEtablissementDSN

        /// <summary>
        /// Retourne une représentation typée de la collection CotisationEtablissementDSN sous forme d'une collection d'interfaces
        /// </summary>
        public UbiList<ICotisationEtablissementDSN> CotisationEtablissementDSN
        {
            get => (UbiList<ICotisationEtablissementDSN>)CollectionPropertyValue(Model.CotisationEtablissementDSNProperty);
        }
        
        /// <summary>
        /// Retourne un objet contenu dans la collection CotisationEtablissementDSN à partir de la clé primaire
        /// </summary>
        public ICotisationEtablissementDSN GetFromCotisationEtablissementDSN(Guid idCaisse)
        {
            UbiIndex index = World.DeclarationDSNModel.CotisationEtablissementDSNModel.CaisseIndex;
			// Unlike the two lookups above, only the given idCaisse is passed to the index,
			// without this object's InstanceId.
			return (ICotisationEtablissementDSN) index.GetFirstThat(MainManagerObject, idCaisse);
        }
        #endregion
        #region "Model and FactoryContext"
        private CaisseExterneModel Model {
            get {
                // GetFactory returns the factory that built the instance. Factory derives from
                // CaisseExterneModel, so this cast holds for every object created through
                // NewInstance.
                return (CaisseExterneModel)GetFactory();
            }
        }
        private Factory.FactoryContext FactoryContext {
            get {
                // The Factory constructor set Context to a Factory.FactoryContext, so this cast
                // holds for objects it creates.
                return (Factory.FactoryContext)GetFactory().Context;
            }
        }
        #endregion
        /// <summary>
        /// Initialiser ici les créations de variable spécifiques à l'utilisateur
        /// </summary>
        private void ConstructorUserCode() {
        }
        #region "Factory"
        /// <summary>
        /// Marked Serializable like the object itself, since the object keeps a reference to it as
        /// its model.
        /// </summary>
        [Serializable()]
        public sealed class Factory : CaisseExterneModel {
            /// <summary>
            /// Constructor call by UbiFactory registry : set the factory context
            /// </summary>
            internal Factory(PaieModel model)
                : base(model, typeof(CaisseExterneObject), "ICaisseExterne") {
                 // Context must be assigned here, before any instance reads its FactoryContext
                 // property; otherwise that property's cast would not find a
                 // Factory.FactoryContext.
                 Context = new Factory.FactoryContext(this);
            }
            /// <summary>
            /// Create an instance of model class
            /// </summary>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager) {
                // Passes the factory itself as the model argument, which is what lets the Model
                // property cast GetFactory() back to CaisseExterneModel.
                return new CaisseExterneObject(this, mainManager);
            }
            /// <summary>
            /// Define a subclass to handle the Factory context
            /// </summary>
            public sealed class FactoryContext : TiersObject.Factory.FactoryContext {
                internal FactoryContext(CaisseExterneModel model)
                    : base(model) {
                    // Like the object's own hook, this runs only after base(model) has completed.
                    FactoryContextConstructorUserCode();
                }
                /// <summary>
                /// Returns the instance of the model
                /// </summary>
                public new CaisseExterneModel Model {
                    get {
                        // Hides the inherited Model with a narrower type, so callers of this
                        // context get CaisseExterneModel without casting themselves.
                        return (CaisseExterneModel)base.Model;
                    }
                }
                /// <summary>
                /// Initialiser ici les créations de variable spécifiques à l'utilisateur
                /// </summary>
                private void FactoryContextConstructorUserCode() {
                }
            }
        }
        #endregion   //end of Factory 
    }
}
