// Fichier genere par l'outil "MainGenRun"
// A partir du fichier "IsisFacturation.def"
// Attention, toute modification manuelle dans ce fichier pourrait etre ecrasee

using System;

using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Main;
using Sage.Components.Tenant.Model;
using Sage.Components.Tenant.Velnefen;
using AlteTra.Orchestra.Velnefen.Main;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Velnefen.Administration;
using AlteTra.Orchestra.Model.IsisCiel;


namespace AlteTra.Orchestra.Velnefen.IsisCiel
{
	/// <summary>
	///   Object Velnefen des objets de type IsisFacturation
	/// </summary> 
	[Serializable]
	public sealed class IsisFacturationObject : PaieOrchestraObject, IIsisFacturation
	{

		#region constructeur

		/// <summary>
		/// The constructor hands the model and main manager to the base class before anything else
		/// runs. The factory link that every property accessor relies on is therefore in place by
		/// the time ConstructorUserCode is called.
		/// </summary>
		private IsisFacturationObject(IsisFacturationModel model, UbiMainManager mainManager) : base(model, mainManager)
		{

			#region ConstructorUserCode

            // This runs as the last construction step. The method body is empty, so construction
            // currently adds nothing beyond what the base constructor does.
            ConstructorUserCode();

            #endregion ConstructorUserCode

		} // fin du constructeur

		#endregion

		#region proprietes

        /// <summary>
        /// Every scalar property below follows one pattern. The getter reads, and the setter
        /// writes, through a typed accessor of the base class, keyed by the descriptor that Model
        /// exposes for that field. None of these values is kept in a field of this class.
        /// </summary>
        public string CodeClient     
        {
            get
            {
                // Model is resolved again from GetFactory on every access rather than being cached
                // in the object.
                return StringPropertyValue(Model.CodeClientProperty);
            }
            set
            {
                SetStringPropertyValue(Model.CodeClientProperty, value);
            }
        } // fin de la propriete CodeClient

        /// <summary>
        /// IDClient is a long stored under its own descriptor, apart from the string CodeClient. No
        /// code in this class keeps the two in step, so a caller changing one must update the other
        /// itself.
        /// </summary>
        public long IDClient     
        {
            get
            {
                return LongPropertyValue(Model.IDClientProperty);
            }
            set
            {
                SetLongPropertyValue(Model.IDClientProperty, value);
            }
        } // fin de la propriete IDClient

        public string CodeProduit     
        {
            get
            {
                return StringPropertyValue(Model.CodeProduitProperty);
            }
            set
            {
                SetStringPropertyValue(Model.CodeProduitProperty, value);
            }
        } // fin de la propriete CodeProduit

        /// <summary>
        /// As with the client pair, IDProduit and CodeProduit are stored independently, and setting
        /// one leaves the other unchanged.
        /// </summary>
        public long IDProduit     
        {
            get
            {
                return LongPropertyValue(Model.IDProduitProperty);
            }
            set
            {
                SetLongPropertyValue(Model.IDProduitProperty, value);
            }
        } // fin de la propriete IDProduit

        /// <summary>
        /// Quantite is a field of its own. The QuantiteM1 to QuantiteM11 fields further down are
        /// also stored separately, and this class computes none of them from the others.
        /// </summary>
        public int Quantite     
        {
            get
            {
                return IntPropertyValue(Model.QuantiteProperty);
            }
            set
            {
                SetIntPropertyValue(Model.QuantiteProperty, value);
            }
        } // fin de la propriete Quantite

        public int Mois     
        {
            get
            {
                return IntPropertyValue(Model.MoisProperty);
            }
            set
            {
                SetIntPropertyValue(Model.MoisProperty, value);
            }
        } // fin de la propriete Mois

        /// <summary>
        /// Mois and Annee are plain ints. Nothing here checks their range, so any int reaches the
        /// store unchanged through the setter.
        /// </summary>
        public int Annee     
        {
            get
            {
                return IntPropertyValue(Model.AnneeProperty);
            }
            set
            {
                SetIntPropertyValue(Model.AnneeProperty, value);
            }
        } // fin de la propriete Annee

        /// <summary>
        /// Date fields go through UbiDate accessors rather than System.DateTime. Callers must
        /// therefore convert values before assigning them.
        /// </summary>
        public UbiDate DateFinContrat     
        {
            get
            {
                return DatePropertyValue(Model.DateFinContratProperty);
            }
            set
            {
                SetDatePropertyValue(Model.DateFinContratProperty, value);
            }
        } // fin de la propriete DateFinContrat

        public UbiDate DateDemande     
        {
            get
            {
                return DatePropertyValue(Model.DateDemandeProperty);
            }
            set
            {
                SetDatePropertyValue(Model.DateDemandeProperty, value);
            }
        } // fin de la propriete DateDemande

        /// <summary>
        /// This is a boolean stored under its own descriptor. No code in this class reads it or
        /// changes it as a side effect of setting another property.
        /// </summary>
        public bool FacturationFaite     
        {
            get
            {
                return BooleanPropertyValue(Model.FacturationFaiteProperty);
            }
            set
            {
                SetBooleanPropertyValue(Model.FacturationFaiteProperty, value);
            }
        } // fin de la propriete FacturationFaite

        /// <summary>
        /// IdIsisProduit is read with GuidPropertyValue and returned as a non-nullable Guid.
        /// IdFacturationPrincipale further down uses the nullable reader instead, yet both setters
        /// go through the same SetGuidPropertyValue.
        /// </summary>
        public Guid IdIsisProduit     
        {
            get
            {
                return GuidPropertyValue(Model.IdIsisProduitProperty);
            }
            set
            {
                SetGuidPropertyValue(Model.IdIsisProduitProperty, value);
            }
        } // fin de la propriete IdIsisProduit

        public ActionEnum Action     
        {
            get
            {
                // The base accessor returns an untyped enum value, which is cast here to
                // ActionEnum. The setter passes the ActionEnum straight to SetEnumPropertyValue.
                return (ActionEnum)(EnumPropertyValue(Model.ActionProperty));
            }
            set
            {
                SetEnumPropertyValue(Model.ActionProperty, value);
            }
        } // fin de la propriete Action

        public string Commentaire     
        {
            get
            {
                return StringPropertyValue(Model.CommentaireProperty);
            }
            set
            {
                SetStringPropertyValue(Model.CommentaireProperty, value);
            }
        } // fin de la propriete Commentaire

        public int NoOrdre     
        {
            get
            {
                return IntPropertyValue(Model.NoOrdreProperty);
            }
            set
            {
                SetIntPropertyValue(Model.NoOrdreProperty, value);
            }
        } // fin de la propriete NoOrdre

        /// <summary>
        /// QuantiteM1 through QuantiteM11 are eleven separate int fields that share one accessor
        /// pattern. Adding another would mean adding a descriptor to the model as well as a
        /// property here.
        /// </summary>
        public int QuantiteM1     
        {
            get
            {
                return IntPropertyValue(Model.QuantiteM1Property);
            }
            set
            {
                SetIntPropertyValue(Model.QuantiteM1Property, value);
            }
        } // fin de la propriete QuantiteM1

        public int QuantiteM2     
        {
            get
            {
                return IntPropertyValue(Model.QuantiteM2Property);
            }
            set
            {
                SetIntPropertyValue(Model.QuantiteM2Property, value);
            }
        } // fin de la propriete QuantiteM2

        public int QuantiteM3     
        {
            get
            {
                return IntPropertyValue(Model.QuantiteM3Property);
            }
            set
            {
                SetIntPropertyValue(Model.QuantiteM3Property, value);
            }
        } // fin de la propriete QuantiteM3

        public int QuantiteM4     
        {
            get
            {
                return IntPropertyValue(Model.QuantiteM4Property);
            }
            set
            {
                SetIntPropertyValue(Model.QuantiteM4Property, value);
            }
        } // fin de la propriete QuantiteM4

        public int QuantiteM5     
        {
            get
            {
                return IntPropertyValue(Model.QuantiteM5Property);
            }
            set
            {
                SetIntPropertyValue(Model.QuantiteM5Property, value);
            }
        } // fin de la propriete QuantiteM5

        public int QuantiteM6     
        {
            get
            {
                return IntPropertyValue(Model.QuantiteM6Property);
            }
            set
            {
                SetIntPropertyValue(Model.QuantiteM6Property, value);
            }
        } // fin de la propriete QuantiteM6

        public int QuantiteM7     
        {
            get
            {
                return IntPropertyValue(Model.QuantiteM7Property);
            }
            set
            {
                SetIntPropertyValue(Model.QuantiteM7Property, value);
            }
        } // fin de la propriete QuantiteM7

        public int QuantiteM8     
        {
            get
            {
                return IntPropertyValue(Model.QuantiteM8Property);
            }
            set
            {
                SetIntPropertyValue(Model.QuantiteM8Property, value);
            }
        } // fin de la propriete QuantiteM8

        public int QuantiteM9     
        {
            get
            {
                return IntPropertyValue(Model.QuantiteM9Property);
            }
            set
            {
                SetIntPropertyValue(Model.QuantiteM9Property, value);
            }
        } // fin de la propriete QuantiteM9

        public int QuantiteM10     
        {
            get
            {
                return IntPropertyValue(Model.QuantiteM10Property);
            }
            set
            {
                SetIntPropertyValue(Model.QuantiteM10Property, value);
            }
        } // fin de la propriete QuantiteM10

        public int QuantiteM11     
        {
            get
            {
                return IntPropertyValue(Model.QuantiteM11Property);
            }
            set
            {
                SetIntPropertyValue(Model.QuantiteM11Property, value);
            }
        } // fin de la propriete QuantiteM11

        /// <summary>
        /// MoisDeFacturation and AnneeDeFacturation are distinct fields from Mois and Annee above.
        /// Writing one pair does not touch the other.
        /// </summary>
        public int MoisDeFacturation     
        {
            get
            {
                return IntPropertyValue(Model.MoisDeFacturationProperty);
            }
            set
            {
                SetIntPropertyValue(Model.MoisDeFacturationProperty, value);
            }
        } // fin de la propriete MoisDeFacturation

        public int AnneeDeFacturation     
        {
            get
            {
                return IntPropertyValue(Model.AnneeDeFacturationProperty);
            }
            set
            {
                SetIntPropertyValue(Model.AnneeDeFacturationProperty, value);
            }
        } // fin de la propriete AnneeDeFacturation

        public bool NePasFacturer     
        {
            get
            {
                return BooleanPropertyValue(Model.NePasFacturerProperty);
            }
            set
            {
                SetBooleanPropertyValue(Model.NePasFacturerProperty, value);
            }
        } // fin de la propriete NePasFacturer

        public CasFacturationEnum CasFacturation     
        {
            get
            {
                // The same cast-on-read pattern as Action applies here, using CasFacturationEnum.
                return (CasFacturationEnum)(EnumPropertyValue(Model.CasFacturationProperty));
            }
            set
            {
                SetEnumPropertyValue(Model.CasFacturationProperty, value);
            }
        } // fin de la propriete CasFacturation

        public Guid? IdFacturationPrincipale     
        {
            get
            {
                // A null result from the nullable reader lets this field express an unset link.
                // IdIsisProduit, by contrast, has no such state.
                return NullableGuidPropertyValue(Model.IdFacturationPrincipaleProperty);
            }
            set
            {
                SetGuidPropertyValue(Model.IdFacturationPrincipaleProperty, value);
            }
        } // fin de la propriete IdFacturationPrincipale

        public UbiList<IIsisDepassementBulletinsDetail> IsisDepassementBulletinsDetails     
        {
            get
            {
                // The collection comes from the generic CollectionPropertyValue and is cast to a
                // typed UbiList. This property has no setter, so callers change the contents of
                // the list rather than replacing it.
                return (UbiList<IIsisDepassementBulletinsDetail>)(CollectionPropertyValue(Model.IsisDepassementBulletinsDetailsProperty));
            }
        } // fin de la propriete IsisDepassementBulletinsDetails

        /// <summary>
        /// This method finds a single detail of this facturation by year and month without walking
        /// the IsisDepassementBulletinsDetails collection.
        /// </summary>
        public IIsisDepassementBulletinsDetail GetFromIsisDepassementBulletinsDetails(int annee, int mois)
        {
            // It uses the SecondaryKey index defined on the detail model, not on this one. The
            // index is looked up through World on each call.
            UbiIndex ndx = World.IsisCielModel.IsisDepassementBulletinsDetailModel.SecondaryKey;
            // The key values are passed in the order this object's InstanceId, then annee, then
            // mois. A call (annee = a, mois = m) therefore searches on (InstanceId, a, m), and
            // swapping the arguments would search for a different detail.
            return (IIsisDepassementBulletinsDetail)ndx.GetFirstThat(MainManagerObject, InstanceId, annee, mois);
        } // GetFirst

        public UbiList<IIsisFacturation> IsisFacturationsLiees     
        {
            get
            {
                // This is another read-only collection of IsisFacturation objects, cast in the
                // same way as the detail list above.
                return (UbiList<IIsisFacturation>)(CollectionPropertyValue(Model.IsisFacturationsLieesProperty));
            }
        } // fin de la propriete IsisFacturationsLiees

        public IIsisFacturation GetFromIsisFacturationsLiees(Guid instanceId)
        {
            // The index here belongs to IsisFacturationModel, the model of this same class. The
            // lookup therefore searches IsisFacturation objects keyed by this instance's
            // InstanceId together with the instanceId argument.
            UbiIndex ndx = World.IsisCielModel.IsisFacturationModel.IdxFacturationPrincipaleIndex;
            // The argument order is this object's InstanceId first, then the requested instanceId,
            // matching how GetFromIsisDepassementBulletinsDetails places InstanceId ahead of its
            // own keys.
            return (IIsisFacturation)ndx.GetFirstThat(MainManagerObject, InstanceId, instanceId);
        } // GetFirst

        public IIsisProduit IsisProduit     
        {
            get
            {
                // This is an object reference read through the generic GetPropertyValue and cast
                // to IIsisProduit. It is stored under a different descriptor from IdIsisProduit,
                // and this class does not copy either value into the other.
                return (IIsisProduit)(GetPropertyValue(Model.IsisProduitProperty));
            }
            set
            {
                SetPropertyValue(Model.IsisProduitProperty, value);
            }
        } // fin de la propriete IsisProduit

        public IIsisFacturation IsisFacturationPrincipale     
        {
            get
            {
                // The reference points to another object of this same type. A facturation can thus
                // name a principal one, and IsisFacturationsLiees reads through an index on the
                // same model.
                return (IIsisFacturation)(GetPropertyValue(Model.IsisFacturationPrincipaleProperty));
            }
            set
            {
                SetPropertyValue(Model.IsisFacturationPrincipaleProperty, value);
            }
        } // fin de la propriete IsisFacturationPrincipale


        /// <summary>
        /// The cast succeeds because the Factory that created this object derives from
        /// IsisFacturationModel and passed itself to the constructor.
        /// </summary>
        private IsisFacturationModel Model
        {
            get
            {
                return (IsisFacturationModel)GetFactory();
            }
        } // fin de la propriete Model

        /// <summary>
        /// The cast depends on the Factory constructor having set Context to an
        /// IsisFacturationObject.Factory.FactoryContext. No member of this class reads the
        /// property.
        /// </summary>
        private IsisFacturationObject.Factory.FactoryContext FactoryContext
        {
            get
            {
                return (IsisFacturationObject.Factory.FactoryContext)(GetFactory().Context);
            }
        } // fin de la propriete FactoryContext

        #endregion proprietes

        #region fonctions

        #region ConstructorUserCode
        /// <summary>
        /// The body is empty, so calling it during construction has no effect.
        /// </summary>
        private void ConstructorUserCode()
        {
        }
        #endregion ConstructorUserCode

        #endregion fonctions

        #region Fabrique

        /// <summary>
        ///   Fabrique de [IsisFacturationObject]
        /// </summary>
        [Serializable()]
        public sealed class Factory : IsisFacturationModel
        {
            /// <summary>
            /// The factory is itself an IsisFacturationModel, built with the owning
            /// PaieOrchestraModel, the concrete type IsisFacturationObject and the interface name
            /// "IIsisFacturation". Being internal, it can only be created inside its own assembly.
            /// </summary>
            internal Factory(PaieOrchestraModel model) : base(model, typeof(IsisFacturationObject), "IIsisFacturation") 
            {
                // The context is set here, at construction, before any instance exists. The
                // object's private FactoryContext property casts GetFactory().Context to this
                // nested type, and that cast only holds because of this assignment.
                Context = new IsisFacturationObject.Factory.FactoryContext(this);
            } // fin du constructeur

            /// <summary>
            /// This is the only path to an instance, since the object constructor is private. The
            /// factory passes itself as the model, which is what later lets the object's Model
            /// property cast GetFactory() back to IsisFacturationModel.
            /// </summary>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                return new IsisFacturationObject(this, mainManager);
            } // fin de la methode NewInstance

            #region FactoryContext

            /// <summary>
            ///   Contexte reserve a la fabrique de [IsisFacturationObject]
            /// </summary>
            public sealed class FactoryContext : PaieOrchestraObject.Factory.FactoryContext
            {
                /// <summary>
                /// The context receives the factory as its model. Its own Model property later
                /// casts that value back.
                /// </summary>
                internal FactoryContext(IsisFacturationModel model) : base(model)
                {
                    // This hook runs after the base context is built and is empty.
                    FactoryContextConstructorUserCode();
                } // fin du constructeur

                #region proprietes

                public IsisFacturationModel Model
                {
                    get
                    {
                        // The cast is valid because the Factory constructor passes itself, an
                        // IsisFacturationModel, into this context.
                        return (IsisFacturationModel)(base.Model);
                    }
                } // fin de la propriete Model

                #endregion proprietes

                #region FactoryContextConstructorUserCode
                /// <summary>
                /// As with the object's own hook, this method is empty and changes nothing.
                /// </summary>
                private void FactoryContextConstructorUserCode()
                {
                }
                #endregion FactoryContextConstructorUserCode

            }  // fin de la classe FactoryContext

            #endregion FactoryContext

        }  // fin de la classe Factory

        #endregion Fabrique

    } // fin de la classe IsisFacturationObject

} // fin du module IsisCiel
