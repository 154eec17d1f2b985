using System;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Exploitation;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Orchestra.Velnefen.Main;
using AlteTra.Orchestra.Model.IsisCiel;

namespace AlteTra.Orchestra.Velnefen.Administration
{
    /// <summary>
    /// This is the implementation part of a <see cref="IClientPaie"/> instance. It contains
    /// implementation of a <see cref="IClientPaie"/>. An <see cref="UbiObject"/>
    /// is an instance of a meta <see cref="IClientPaie"/> that is able to define or to create all of the components
    /// depending on the specificity of this object.
    /// </summary>
    [Serializable]
    public sealed class ClientPaieObject : PaieOrchestraObject, IClientPaie
    {
		/// <summary>
		/// Internal version of the standard constructor.
		/// To instantiate use the valid model name to do this.
		/// </summary>
		/// <param name="model">The factory used to create this object.</param>
		/// <param name="mainManager">The valid owner.</param>
		private ClientPaieObject(ClientPaieModel model, UbiMainManager mainManager) : base(model, mainManager)
		{
			// Hook for custom initialisation; runs after the base constructor has bound the model
			// and main manager.
			ConstructorUserCode();
		}
		/// <summary>
		/// Code client paie 	
		/// </summary>
		public string Code
		{
			get
			{
				return StringPropertyValue(Model.CodeProperty);
			}
			set
			{
				SetStringPropertyValue(Model.CodeProperty, value);
			}
		}

        #region Code metier ClientPaie
        /// <summary>
        /// <see cref="IClientPaie.CodeClientSage"/>.
        /// </summary>
        public string CodeClientSage
        {
            get
            {
                return CodeClientSageImplementation;
            }
        }
        #endregion
		/// <summary>
		/// Libelle client 	
		/// </summary>
		public string Libelle
		{
			get
			{
				return StringPropertyValue(Model.LibelleProperty);
			}
			set
			{
				SetStringPropertyValue(Model.LibelleProperty, value);
			}
		}
		/// <summary>
		/// Raison sociale client 	
		/// </summary>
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
		}
		/// <summary>
		/// Marque 	
		/// </summary>
		public TypeMarque Marque
		{
			get
			{
				// The stored enum value is cast back to TypeMarque; the property has no null
				// state, unlike BisTer.
				return (TypeMarque)EnumPropertyValue(Model.MarqueProperty);
			}
			set
			{
				SetEnumPropertyValue(Model.MarqueProperty, value);
			}
		}
		/// <summary>
		/// Adresse du client 	
		/// </summary>
		public string Adresse
		{
			get
			{
				return StringPropertyValue(Model.AdresseProperty);
			}
			set
			{
				SetStringPropertyValue(Model.AdresseProperty, value);
			}
		}
		/// <summary>
		/// Complément d'adresse 	
		/// </summary>
		public string Complement
		{
			get
			{
				return StringPropertyValue(Model.ComplementProperty);
			}
			set
			{
				SetStringPropertyValue(Model.ComplementProperty, value);
			}
		}
		/// <summary>
		/// Code postal du client 	
		/// </summary>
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
		}
		/// <summary>
		/// Ville du client 	
		/// </summary>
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
		}
		/// <summary>
		/// Numéro 	
		/// </summary>
		public string Numero
		{
			get
			{
				return StringPropertyValue(Model.NumeroProperty);
			}
			set
			{
				SetStringPropertyValue(Model.NumeroProperty, value);
			}
		}
		/// <summary>
		/// Indice 	
		/// </summary>
		public BisTerEnum? BisTer
		{
			get
			{
				// Cast to a nullable enum so an unset index reads as null rather than a default
				// member.
				return (BisTerEnum?)EnumPropertyValue(Model.BisTerProperty);
			}
			set
			{
				SetEnumPropertyValue(Model.BisTerProperty, value);
			}
		}
		/// <summary>
		/// Id de client Sage 	
		/// </summary>
		public Guid IdClientSage
		{
			get
			{
				// Linked vendor customer id kept as a plain Guid alongside the ClientSage
				// reference below; the two are set independently by these accessors.
				return GuidPropertyValue(Model.IdClientSageProperty);
			}
			set
			{
				SetGuidPropertyValue(Model.IdClientSageProperty, value);
			}
		}
		/// <summary>
		/// Numéro 	
		/// </summary>
		public string NumeroVoie
		{
			get
			{
				return StringPropertyValue(Model.NumeroVoieProperty);
			}
			set
			{
				SetStringPropertyValue(Model.NumeroVoieProperty, value);
			}
		}

        

        #region Attribut metier ConnexionInterdite
        /// <summary>
        /// <see cref="IClientPaie.ConnexionInterdite"/>.
        /// </summary>
        public bool ConnexionInterdite
        {
            get
            {
                return ConnexionInterditeImplementation;
            }
        }
        #endregion
		public UbiList<IBaseSociete> BasesSocietes
		{
			get
			{
				return (UbiList<IBaseSociete>)CollectionPropertyValue(Model.BasesSocietesProperty);
			}
		}
		/// <summary>
		/// Gets from BasesSocietes collection the item thanks to its.
		/// </summary>
		/// <param name="instanceId">The item identity to retrieve.</param>
		/// <returns>The found values or null.</returns>
		public IBaseSociete GetFromBasesSocietes(Guid instanceId)
		{
			UbiIndex index = World.AdministrationModel.BaseSocieteModel.IdxClientPaieIndex;

			// The index key pairs this client's own InstanceId with the requested id, so a base
			// belonging to another client is never returned even if its id matches; null when
			// nothing matches.
			return (IBaseSociete)index.GetFirstThat(MainManagerObject, new object[] {InstanceId,instanceId});
		}
		public IClientSage ClientSage
		{
			get
			{
				return (IClientSage)GetPropertyValue(Model.ClientSageProperty);
			}
			set
			{
				SetPropertyValue(Model.ClientSageProperty, value);
			}
		}
		public UbiList<IMessage> MessagesRecus
		{
			get
			{
				// MessagesRecus is read through the association collection rather than a direct
				// property, so it reflects the IClientPaieMessage links and has no setter; adding
				// goes through AddMessagesRecus.
				return (UbiList<IMessage>)GetIndirectCollection(Model.AssociationsClientPaieMessageProperty,false,null,null,null); 			
			}
		}
		/// <summary>
		/// Ajout à la collection MessagesRecus
		/// </summary>
		public IAssociationClientPaieMessage AddMessagesRecus(IMessage message)
		{
			// The association is created through the administration manager and linked only by
			// ids; nothing is added to AssociationsClientPaieMessage here, so the new item reaches
			// MessagesRecus only through whatever the manager does with the created object.
			IAssociationClientPaieMessage result = MainManager.AdministrationManager.CreateAssociationClientPaieMessage();
			result.IdClientPaie = InstanceId;
			// Reads message.InstanceId, so a null message throws before the association is
			// returned, after it has already been created.
			result.IdMessage = message.InstanceId; 

			return result;
		}
		public UbiList<IAssociationClientPaieMessage> AssociationsClientPaieMessage
		{
			get
			{
				return (UbiList<IAssociationClientPaieMessage>)CollectionPropertyValue(Model.AssociationsClientPaieMessageProperty);
			}
		}
		/// <summary>
		/// Gets from AssociationsClientPaieMessage collection the item thanks to its.
		/// </summary>
		/// <param name="idMessage">The item identity to retrieve.</param>
		/// <returns>The found values or null.</returns>
		public IAssociationClientPaieMessage GetFromAssociationsClientPaieMessage(Guid idMessage)
		{
			UbiIndex index = World.AdministrationModel.AssociationClientPaieMessageModel.SecondaryKey;

			// Same composite key shape as the bases lookup: this client's InstanceId first, then
			// the message id, so only this client's association with that message is found.
			return (IAssociationClientPaieMessage)index.GetFirstThat(MainManagerObject, new object[] {InstanceId,idMessage});
		}
		public UbiList<IUtilisateur> Utilisateurs
		{
			get
			{
				return (UbiList<IUtilisateur>)CollectionPropertyValue(Model.UtilisateursProperty);
			}
		}
		/// <summary>
		/// Gets from Utilisateurs collection the item thanks to its.
		/// </summary>
		/// <param name="instanceId">The item identity to retrieve.</param>
		/// <returns>The found values or null.</returns>
		public IUtilisateur GetFromUtilisateurs(Guid instanceId)
		{
			UbiIndex index = World.AdministrationModel.UtilisateurModel.IdxClientPaieIndex;

			// Scoped to this client by putting InstanceId first in the key; an id of a user of
			// another client yields null.
			return (IUtilisateur)index.GetFirstThat(MainManagerObject, new object[] {InstanceId,instanceId});
		}
		public UbiList<IIsisProduit> IsisProduits
		{
			get
			{
				return (UbiList<IIsisProduit>)CollectionPropertyValue(Model.IsisProduitsProperty);
			}
		}
		/// <summary>
		/// Gets from IsisProduits collection the item thanks to its.
		/// </summary>
		/// <param name="idClientPaie">The item identity to retrieve.</param>
		/// <returns>The found values or null.</returns>
		public IIsisProduit GetFromIsisProduits(Nullable<Guid> idClientPaie)
		{
			UbiIndex index = World.IsisCielModel.IsisProduitModel.IdxClientPaieIndex;

			// Unlike the other lookups, the key holds only the supplied idClientPaie and never
			// this client's InstanceId, so the result depends entirely on the argument; passing
			// another client's id returns that client's product.
			return (IIsisProduit)index.GetFirstThat(MainManagerObject, new object[] {idClientPaie});
		}

        #region Methodes metier ClientPaie
        /// <summary>
        /// <see cref="ClientPaieHelperObject.GetIsisProduitActif()"/>.
        /// </summary>
        public IIsisProduit GetIsisProduitActif()
        {
            return GetIsisProduitActifImplementation();
        }

        /// <summary>
        /// <see cref="ClientPaieHelperObject.GetIsisProduit()"/>
        /// </summary>
        public IIsisProduit GetIsisProduit()
        {
            return GetIsisProduitImplementation();
        }
        #endregion

		/// <summary>
		/// Internal Model accessor.
		/// </summary>
		private new ClientPaieModel Model
		{
			get
			{
				// The factory that created this object is always a ClientPaieModel, since only
				// Factory (which derives from it) calls the private constructor.
				return (ClientPaieModel)GetFactory();
			}
		}
		/// <summary>
		/// Internal Model Context accessor.
		/// </summary>
		private new Factory.FactoryContext FactoryContext
		{
			get
			{
				return (Factory.FactoryContext)GetFactory().Context;
			}
		} 
		/// <summary>
		/// Constructor user code.
		/// </summary>
		private void ConstructorUserCode()
		{
		}

        /// <summary>
        /// Helper typé du client paie.
        /// </summary>
        public new ClientPaieHelperObject Helper
        {
            get
            {
                // The helper is obtained through the base class, which builds it via CreateHelper
                // below; the cast holds because CreateHelper always returns a
                // ClientPaieHelperObject.
                return GetHelper<ClientPaieHelperObject>();
            }
        }

        /// <summary>
        /// Création d'un helper.
        /// </summary>
        protected override PaieOrchestraHelperObject CreateHelper()
        {
            // Must return a ClientPaieHelperObject, otherwise the cast in Helper fails at run
            // time.
            return new ClientPaieHelperObject(this);
        }

		#region Private
        #region Implementation Code metier
        /// <summary>
        /// Implémentation de <see cref="IClientPaie.CodeClientSage"/>.
        /// </summary>
        private string CodeClientSageImplementation
        {
            get
            {
                // CodeClientSage is read-only here because its value is computed by the helper
                // rather than stored in a model property.
                return Helper.CodeClientSage;
            }
        }
        #endregion
        #region Private Implementation ConnexionInterdite
        /// <summary>
        /// Implémentation de <see cref="IClientPaie.ConnexionInterdite"/>.
        /// </summary>
        private bool ConnexionInterditeImplementation
        {
            get
            {
                // Read-only for the same reason: the helper decides whether login is forbidden, so
                // there is no property to set.
                return Helper.ConnexionInterdite;
            }
        }
        #endregion
        #region Private Implementation methodes
        /// <summary>
        /// Implémentation de <see cref="IClientPaie.GetIsisProduitActif()"/>.
        /// </summary>
        private IIsisProduit GetIsisProduitActifImplementation()
        {
            // Product selection rules live in the helper; this object only forwards the call.
            return Helper.GetIsisProduitActif();
        }

        /// <summary>
        /// Implémentation de <see cref="IClientPaie.GetIsisProduit()"/>.
        /// </summary>
        private IIsisProduit GetIsisProduitImplementation()
        {
            return Helper.GetIsisProduit();
        }
        #endregion
		#endregion
		#region Factory & FactoryContext
		/// <summary>
		/// Creates UbiObject instances.
		/// </summary>
		[Serializable]
		public sealed class Factory : ClientPaieModel
		{
			/// <summary>
			/// Creates a new instance of the factory class.
			/// </summary>
			internal Factory(AlteTra.Orchestra.Model.Main.PaieOrchestraModel model) : base(model, typeof(ClientPaieObject), "IClientPaie")
			{
				// The context is created in the constructor so every instance made by this factory
				// shares one FactoryContext.
				Context=new FactoryContext(this);
			}
			/// <summary>
			/// Generate an instance associated wiht this model.
			/// </summary>
			/// <param name="mainManager">Owner of the instance to create.</param>
			/// <returns>A kind of <see cref="UbiObject"/> instance.</returns>
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				// The only path that reaches the private constructor, so all instances are created
				// through the factory.
				return new ClientPaieObject(this, mainManager);
			}
			/// <summary>
			/// A meta model context for all corresponding instances.
			/// Internal constructor.
			/// </summary>
			public sealed class FactoryContext : PaieOrchestraObject.Factory.FactoryContext
			{
				/// <summary>
				/// Internal constructor.
				/// </summary>
				/// <param name="model">Model that owns this Oid.</param>
				internal FactoryContext(ClientPaieModel model) : base(model)
				{
					// Hook for custom context setup, run after the base context constructor.
					FactoryContextConstructorUserCode();
				}
				/// <summary>
				/// Returns the owner model.
				/// </summary>
                public new ClientPaieModel Model
				{
					get
					{
						return (ClientPaieModel)base.Model;
					}
				}	
				/// <summary>
				/// FactoryContext constructor user code.
				/// </summary>
				private void FactoryContextConstructorUserCode()
				{
				}
			}
		}
		#endregion
    }

}
