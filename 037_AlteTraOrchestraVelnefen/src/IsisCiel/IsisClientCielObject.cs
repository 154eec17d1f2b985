// Fichier genere par l'outil "MainGenRun"
// A partir du fichier "IsisClientCiel.def"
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
	///   Velnefen des objets de type IsisClientCiel
	/// </summary> 
	[Serializable]
	public sealed class IsisClientCielObject : PaieOrchestraObject, IIsisClientCiel
	{

		#region constructeur

		/// <summary>
		/// Private so instances are only made through Factory.NewInstance, which passes itself as
		/// the model; property reads and writes go through that model's property descriptors.
		/// </summary>
		private IsisClientCielObject(IsisClientCielModel model, UbiMainManager mainManager) : base(model, mainManager)
		{

			#region ConstructorUserCode

            // Hook for hand-written setup, run after the base constructor has bound the model and
            // main manager.
            ConstructorUserCode();

            #endregion ConstructorUserCode

		} // fin du constructeur

		#endregion

		#region proprietes

        public string CodeClient     
        {
            get
            {
                return StringPropertyValue(Model.CodeClientProperty);
            }
            set
            {
                SetStringPropertyValue(Model.CodeClientProperty, value);
            }
        } // fin de la propriete CodeClient

        public string RaisonSociale     
        {
            get
            {
                return StringPropertyValue(Model.RaisonSocialeProperty);
            }
            set
            {
                SetStringPropertyValue(Model.RaisonSocialeProperty, value);
            }
        } // fin de la propriete RaisonSociale

        public string RaisonSocialeComplementaire     
        {
            get
            {
                return StringPropertyValue(Model.RaisonSocialeComplementaireProperty);
            }
            set
            {
                SetStringPropertyValue(Model.RaisonSocialeComplementaireProperty, value);
            }
        } // fin de la propriete RaisonSocialeComplementaire

        /// <summary>
        /// Stored as an enum value in the model and cast back on read; FillDefaultValues sets it to
        /// Aucun.
        /// </summary>
        public FamilleEnum FamilleClient     
        {
            get
            {
                return (FamilleEnum)(EnumPropertyValue(Model.FamilleClientProperty));
            }
            set
            {
                SetEnumPropertyValue(Model.FamilleClientProperty, value);
            }
        } // fin de la propriete FamilleClient

        public string Adresse1     
        {
            get
            {
                return StringPropertyValue(Model.Adresse1Property);
            }
            set
            {
                SetStringPropertyValue(Model.Adresse1Property, value);
            }
        } // fin de la propriete Adresse1

        public string Adresse2     
        {
            get
            {
                return StringPropertyValue(Model.Adresse2Property);
            }
            set
            {
                SetStringPropertyValue(Model.Adresse2Property, value);
            }
        } // fin de la propriete Adresse2

        public string Adresse3     
        {
            get
            {
                return StringPropertyValue(Model.Adresse3Property);
            }
            set
            {
                SetStringPropertyValue(Model.Adresse3Property, value);
            }
        } // fin de la propriete Adresse3

        public string CodePostal     
        {
            get
            {
                return StringPropertyValue(Model.CodePostalProperty);
            }
            set
            {
                SetStringPropertyValue(Model.CodePostalProperty, value);
            }
        } // fin de la propriete CodePostal

        public string Ville     
        {
            get
            {
                return StringPropertyValue(Model.VilleProperty);
            }
            set
            {
                SetStringPropertyValue(Model.VilleProperty, value);
            }
        } // fin de la propriete Ville

        public string Pays     
        {
            get
            {
                return StringPropertyValue(Model.PaysProperty);
            }
            set
            {
                SetStringPropertyValue(Model.PaysProperty, value);
            }
        } // fin de la propriete Pays

        public string Nom     
        {
            get
            {
                return StringPropertyValue(Model.NomProperty);
            }
            set
            {
                SetStringPropertyValue(Model.NomProperty, value);
            }
        } // fin de la propriete Nom

        public string Prenom     
        {
            get
            {
                return StringPropertyValue(Model.PrenomProperty);
            }
            set
            {
                SetStringPropertyValue(Model.PrenomProperty, value);
            }
        } // fin de la propriete Prenom

        public string Email     
        {
            get
            {
                return StringPropertyValue(Model.EmailProperty);
            }
            set
            {
                SetStringPropertyValue(Model.EmailProperty, value);
            }
        } // fin de la propriete Email

        public string Telephone     
        {
            get
            {
                return StringPropertyValue(Model.TelephoneProperty);
            }
            set
            {
                SetStringPropertyValue(Model.TelephoneProperty, value);
            }
        } // fin de la propriete Telephone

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

        /// <summary>
        /// Nullable: a client with no Sage client identifier reads back null rather than an empty
        /// Guid.
        /// </summary>
        public Guid? IdClientSage     
        {
            get
            {
                return NullableGuidPropertyValue(Model.IdClientSageProperty);
            }
            set
            {
                SetGuidPropertyValue(Model.IdClientSageProperty, value);
            }
        } // fin de la propriete IdClientSage

        public bool ClientTest     
        {
            get
            {
                return BooleanPropertyValue(Model.ClientTestProperty);
            }
            set
            {
                SetBooleanPropertyValue(Model.ClientTestProperty, value);
            }
        } // fin de la propriete ClientTest

        public bool SupprimeIsis     
        {
            get
            {
                return BooleanPropertyValue(Model.SupprimeIsisProperty);
            }
            set
            {
                SetBooleanPropertyValue(Model.SupprimeIsisProperty, value);
            }
        } // fin de la propriete SupprimeIsis

        /// <summary>
        /// Computed on each access and read-only; the order follows the order of Produits.
        /// </summary>
        public UbiList<IIsisProduit> ProduitsActifsClient     
        {
            get
            {
                return ProduitsActifsClientImplementation;
            }
        } // fin de la propriete ProduitsActifsClient

        public TypeClientEnum TypeClient     
        {
            get
            {
                return (TypeClientEnum)(EnumPropertyValue(Model.TypeClientProperty));
            }
            set
            {
                SetEnumPropertyValue(Model.TypeClientProperty, value);
            }
        } // fin de la propriete TypeClient

        public string Siret     
        {
            get
            {
                return StringPropertyValue(Model.SiretProperty);
            }
            set
            {
                SetStringPropertyValue(Model.SiretProperty, value);
            }
        } // fin de la propriete Siret

        public long IDClientISIS     
        {
            get
            {
                return LongPropertyValue(Model.IDClientISISProperty);
            }
            set
            {
                SetLongPropertyValue(Model.IDClientISISProperty, value);
            }
        } // fin de la propriete IDClientISIS

        public string CodeClientISIS     
        {
            get
            {
                return StringPropertyValue(Model.CodeClientISISProperty);
            }
            set
            {
                SetStringPropertyValue(Model.CodeClientISISProperty, value);
            }
        } // fin de la propriete CodeClientISIS

        /// <summary>
        /// Child collection held by the model; it has no setter, so the list itself cannot be
        /// replaced, only its contents changed.
        /// </summary>
        public UbiList<IIsisProduit> Produits     
        {
            get
            {
                return (UbiList<IIsisProduit>)(CollectionPropertyValue(Model.ProduitsProperty));
            }
        } // fin de la propriete Produits

        /// <summary>
        /// Looks up a product among this client's products through the client index on IsisProduit,
        /// filtered by this client's InstanceId and the given product id.
        /// </summary>
        public IIsisProduit GetFromProduits(Guid instanceId)
        {
            UbiIndex ndx = World.IsisCielModel.IsisProduitModel.IdxIsisClientCielIndex;
            // Returns the first match only; the result can be null when the id does not belong to
            // this client.
            return (IIsisProduit)ndx.GetFirstThat(MainManagerObject, InstanceId, instanceId);
        } // GetFirst

        public IClientSage ClientSage     
        {
            get
            {
                return (IClientSage)(GetPropertyValue(Model.ClientSageProperty));
            }
            set
            {
                SetPropertyValue(Model.ClientSageProperty, value);
            }
        } // fin de la propriete ClientSage


        /// <summary>
        /// Each object's factory is its model, so this cast holds for every instance built by
        /// Factory.
        /// </summary>
        private IsisClientCielModel Model
        {
            get
            {
                return (IsisClientCielModel)GetFactory();
            }
        } // fin de la propriete Model

        /// <summary>
        /// The context is set in the Factory constructor, so it always exists once an instance can
        /// be built.
        /// </summary>
        private IsisClientCielObject.Factory.FactoryContext FactoryContext
        {
            get
            {
                return (IsisClientCielObject.Factory.FactoryContext)(GetFactory().Context);
            }
        } // fin de la propriete FactoryContext

        #endregion proprietes

        #region fonctions

        #region ConstructorUserCode
        private void ConstructorUserCode()
        {
        }
        #endregion ConstructorUserCode

        /// <summary>
        ///   Remplir les attributs de l'objet avec les valeurs par defaut
        /// </summary>
        public override void FillDefaultValues()
        {
            // Appel des attributs par defaut de la classe de base
            base.FillDefaultValues();

            // Attributs heritant directement de l'objet
            FamilleClient = FamilleEnum.Aucun;
            
        } // fin de FillDefaultValues

        #region Implementation

        /// <summary>
        /// Builds a new list on every read from the full Produits collection, so adding to or
        /// removing from the result never changes the client's products.
        /// </summary>
        private UbiList<IIsisProduit> ProduitsActifsClientImplementation
        {
            get
            {
                // A fresh empty list is returned when the client has no products or none is
                // active.
                UbiList<IIsisProduit> collection = PaieOrchestraUbiList.IsisCiel.IsisProduitCollection();
                foreach(IIsisProduit Produit in Produits)
                {
                    // A product is active only if neither the client has disabled it nor it is
                    // flagged as deleted in ISIS; either flag alone excludes it.
                    if(!Produit.DesactiveParClient && !Produit.SupprimeIsis)
                        collection.Add(Produit);
                }
                return collection;
            }
        }

        #endregion Implementation

        #endregion fonctions

        #region Fabrique

        /// <summary>
        ///   Fabrique de [IsisClientCielObject]
        /// </summary>
        [Serializable()]
        public sealed class Factory : IsisClientCielModel
        {
            /// <summary>
            /// The interface name given here ties this factory to IIsisClientCiel for lookups by
            /// interface name.
            /// </summary>
            internal Factory(PaieOrchestraModel model) : base(model, typeof(IsisClientCielObject), "IIsisClientCiel") 
            {
                // The context is built after the base constructor so that it can read this factory
                // as its model.
                Context = new IsisClientCielObject.Factory.FactoryContext(this);
            } // fin du constructeur

            /// <summary>
            /// The only place instances of this class are constructed.
            /// </summary>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                return new IsisClientCielObject(this, mainManager);
            } // fin de la methode NewInstance

            #region FactoryContext

            /// <summary>
            ///   Contexte reserve a la fabrique de [IsisClientCielObject]
            /// </summary>
            public sealed class FactoryContext : PaieOrchestraObject.Factory.FactoryContext
            {
                /// <summary>
                /// Runs the user hook after the base context has stored the model.
                /// </summary>
                internal FactoryContext(IsisClientCielModel model) : base(model)
                {
                    FactoryContextConstructorUserCode();
                } // fin du constructeur

                #region proprietes

                /// <summary>
                /// Narrows the base context model to the client model type; the cast holds because
                /// only this factory builds this context.
                /// </summary>
                public IsisClientCielModel Model
                {
                    get
                    {
                        return (IsisClientCielModel)(base.Model);
                    }
                } // fin de la propriete Model

                #endregion proprietes

                #region FactoryContextConstructorUserCode
                private void FactoryContextConstructorUserCode()
                {
                }
                #endregion FactoryContextConstructorUserCode

            }  // fin de la classe FactoryContext

            #endregion FactoryContext

        }  // fin de la classe Factory

        #endregion Fabrique

    } // fin de la classe IsisClientCielObject

} // fin du module IsisCiel
