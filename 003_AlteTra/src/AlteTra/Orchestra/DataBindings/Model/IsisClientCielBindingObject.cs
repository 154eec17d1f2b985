using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.DataBinding;
using AlteTra.Orchestra.Model.IsisCiel;
using Valdera.Kernel.Domains;
using AlteTra.Orchestra.Model.Administration;
using DeclarationsSocialesProtocolGenerated;
using Isis;

namespace AlteTra.Orchestra.DataBindings.Model
{
	/// <summary>
	///     Class to bind object 'IsisClientCiel'.
	/// </summary>
	/// <remarks>
	///     The factory name allows to find corresponding data binding object in the datasource designer.
	/// </remarks>
    [UbiDataBindingManagerType(typeof(IsisClientCielBindingManager))]
    [UbiDataBindingFactoryName("IIsisClientCiel")]
    [Serializable]
    public sealed class IsisClientCielBindingObject : PaieOrchestraDataBindingObject
    {
        //================================================================================================
        //    Managed type gestion
        //================================================================================================
        #region Managed type gestion

        /// <summary>
        ///     Constructeur by default needed. DO not remove it.
        /// </summary>
        public IsisClientCielBindingObject()
            : base()
        {

        }

        #endregion

        //================================================================================================
        //    Properties
        //================================================================================================
        #region Properties
	
		/// <summary>
		///     Method that return 'IsisClientCielInstance' object.
		/// </summary>
		/// <value>
		///     The IsisClientCiel Instance.
		/// </value>
		public IIsisClientCiel IsisClientCielInstance
		{
			get
			{
				// The "as" cast gives null when the attached transactable is not an
				// IIsisClientCiel, so the getters below fall back to their defaults instead of
				// throwing; the setters then throw NullReferenceException.
				return this.Transactable as IIsisClientCiel;
			}
		}
		
		/// <summary>
		///     Method that read / write case of Transactable model for CodeClient
		/// </summary>
		public string CodeClient
		{
			get
			{
				// Getters never return null for strings, so bound text boxes show an empty string
				// when no client is attached.
				return this.IsisClientCielInstance?.CodeClient ?? "";
			}
			set
			{
				this.IsisClientCielInstance.CodeClient = value;
			}
		}

		/// <summary>
		///     Method that read / write case of Transactable model for RaisonSociale
		/// </summary>
		public string RaisonSociale
		{
			get
			{
				return this.IsisClientCielInstance?.RaisonSociale ?? "";
			}
			set
			{
				this.IsisClientCielInstance.RaisonSociale = value;
			}
		}

		/// <summary>
		///     Method that read / write case of Transactable model for RaisonSocialeComplementaire
		/// </summary>
		public string RaisonSocialeComplementaire
		{
			get
			{
				return this.IsisClientCielInstance?.RaisonSocialeComplementaire ?? "";
			}
			set
			{
				this.IsisClientCielInstance.RaisonSocialeComplementaire = value;
			}
		}

		/// <summary>
		///     Method that read / write case of Transactable model for FamilleClient
		/// </summary>	
		public FamilleEnum FamilleClient
		{
			get
			{
				// The cast of 0 yields the first enum value only if that member is declared as 0;
				// the localized label below is computed from this default too.
				return this.IsisClientCielInstance?.FamilleClient ?? 0;
			}

			set
			{
				this.IsisClientCielInstance.FamilleClient = value;
			}
		}

		/// <summary>
		///     Method that expose Localized label of 'FamilleClient' enumerate.
		/// </summary>
		public string FamilleClientLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(this.FamilleClient);
			}
		}
		/// <summary>
		///     Method that read / write case of Transactable model for Adresse1
		/// </summary>
		public string Adresse1
		{
			get
			{
				return this.IsisClientCielInstance?.Adresse1 ?? "";
			}
			set
			{
				this.IsisClientCielInstance.Adresse1 = value;
			}
		}

		/// <summary>
		///     Method that read / write case of Transactable model for Adresse2
		/// </summary>
		public string Adresse2
		{
			get
			{
				return this.IsisClientCielInstance?.Adresse2 ?? "";
			}
			set
			{
				this.IsisClientCielInstance.Adresse2 = value;
			}
		}

		/// <summary>
		///     Method that read / write case of Transactable model for Adresse3
		/// </summary>
		public string Adresse3
		{
			get
			{
				return this.IsisClientCielInstance?.Adresse3 ?? "";
			}
			set
			{
				this.IsisClientCielInstance.Adresse3 = value;
			}
		}

		/// <summary>
		///     Method that read / write case of Transactable model for CodePostal
		/// </summary>
		public string CodePostal
		{
			get
			{
				return this.IsisClientCielInstance?.CodePostal ?? "";
			}
			set
			{
				this.IsisClientCielInstance.CodePostal = value;
			}
		}

		/// <summary>
		///     Method that read / write case of Transactable model for Ville
		/// </summary>
		public string Ville
		{
			get
			{
				return this.IsisClientCielInstance?.Ville ?? "";
			}
			set
			{
				this.IsisClientCielInstance.Ville = value;
			}
		}

		/// <summary>
		///     Method that read / write case of Transactable model for Pays
		/// </summary>
		public string Pays
		{
			get
			{
				return this.IsisClientCielInstance?.Pays ?? "";
			}
			set
			{
				this.IsisClientCielInstance.Pays = value;
			}
		}

		/// <summary>
		///     Method that read / write case of Transactable model for Nom
		/// </summary>
		public string Nom
		{
			get
			{
				return this.IsisClientCielInstance?.Nom ?? "";
			}
			set
			{
				this.IsisClientCielInstance.Nom = value;
			}
		}

		/// <summary>
		///     Method that read / write case of Transactable model for Prenom
		/// </summary>
		public string Prenom
		{
			get
			{
				return this.IsisClientCielInstance?.Prenom ?? "";
			}
			set
			{
				this.IsisClientCielInstance.Prenom = value;
			}
		}

		/// <summary>
		///     Method that read / write case of Transactable model for Email
		/// </summary>
		public string Email
		{
			get
			{
				return this.IsisClientCielInstance?.Email ?? "";
			}
			set
			{
				this.IsisClientCielInstance.Email = value;
			}
		}

		/// <summary>
		///     Method that read / write case of Transactable model for Telephone
		/// </summary>
		public string Telephone
		{
			get
			{
				return this.IsisClientCielInstance?.Telephone ?? "";
			}
			set
			{
				this.IsisClientCielInstance.Telephone = value;
			}
		}

		/// <summary>
		///     Method that read / write case of Transactable model for IDClient
		/// </summary>
		public long IDClient
		{
			get
			{
				return this.IsisClientCielInstance?.IDClient ?? 0;
			}
			set
			{
				this.IsisClientCielInstance.IDClient = value;
			}
		}

		/// <summary>
		///     Method that read / write case of Transactable model for IdClientSage
		/// </summary>
		public Guid? IdClientSage
		{
			get
			{
				// The Guid stays nullable here: null means either no client is attached or the
				// client has no IdClientSage; both cases look the same to the caller.
				Guid? value = this.IsisClientCielInstance?.IdClientSage;
				if(value == null)
					return null;
				return value;
			}
			set
			{
				this.IsisClientCielInstance.IdClientSage = value;
			}
		}

		/// <summary>
		///     Method that read / write case of Transactable model for ClientTest
		/// </summary>
		public bool ClientTest
		{
			get
			{
				return this.IsisClientCielInstance?.ClientTest ?? false;
			}
			set
			{
				this.IsisClientCielInstance.ClientTest = value;
			}
		}

		/// <summary>
		///     Method that read / write case of Transactable model for SupprimeIsis
		/// </summary>
		public bool SupprimeIsis
		{
			get
			{
				return this.IsisClientCielInstance?.SupprimeIsis ?? false;
			}
			set
			{
				this.IsisClientCielInstance.SupprimeIsis = value;
			}
		}

		/// <summary>
		///     Method that read / write case of Transactable model for ProduitsActifsClient
		/// </summary>
		public Valdera.Kernel.Collections.UbiList<IIsisProduit> ProduitsActifsClient
		{
			get
			{
				// Unlike the string getters this one can return null, both when no client is
				// attached and when the list is null; bound controls must accept a null list.
				// There is no setter, so the list can only be changed through the model.
				Valdera.Kernel.Collections.UbiList<IIsisProduit> value = this.IsisClientCielInstance?.ProduitsActifsClient;
				if(value == null)
					return null;
				return value;
			}
		}

		/// <summary>
		///     Method that read / write case of Transactable model for TypeClient
		/// </summary>	
		public TypeClientEnum TypeClient
		{
			get
			{
				// Same zero default as FamilleClient; the localized label depends on it.
				return this.IsisClientCielInstance?.TypeClient ?? 0;
			}

			set
			{
				this.IsisClientCielInstance.TypeClient = value;
			}
		}

		/// <summary>
		///     Method that expose Localized label of 'TypeClient' enumerate.
		/// </summary>
		public string TypeClientLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(this.TypeClient);
			}
		}
		/// <summary>
		///     Method that read / write case of Transactable model for Siret
		/// </summary>
		public string Siret
		{
			get
			{
				return this.IsisClientCielInstance?.Siret ?? "";
			}
			set
			{
				this.IsisClientCielInstance.Siret = value;
			}
		}

		/// <summary>
		///     Method that read / write case of Transactable model for IDClientISIS
		/// </summary>
		public long IDClientISIS
		{
			get
			{
				// Zero is the value shown when no client is attached, like IDClient.
				return this.IsisClientCielInstance?.IDClientISIS ?? 0;
			}
			set
			{
				this.IsisClientCielInstance.IDClientISIS = value;
			}
		}

		/// <summary>
		///     Method that read / write case of Transactable model for CodeClientISIS
		/// </summary>
		public string CodeClientISIS
		{
			get
			{
				return this.IsisClientCielInstance?.CodeClientISIS ?? "";
			}
			set
			{
				this.IsisClientCielInstance.CodeClientISIS = value;
			}
		}

		/// <summary>
		///     Method to link to 'IsisProduit' objects.
		/// </summary>
		public Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<IsisProduitBindingObject> Produits
		{
			get
			{
				// A new link property is built on every read, wrapping each product in a fresh
				// binding object, so edits go to the shared IIsisProduit instances and not to any
				// cached wrapper. NewProduits is handed over as the factory for rows added through
				// the link.
				UbiDataBindingLinkProperty<IsisProduitBindingObject> proprietes = new UbiDataBindingLinkProperty<IsisProduitBindingObject>(NewProduits);
				Valdera.Kernel.Collections.UbiList<IIsisProduit> sortie = this.IsisClientCielInstance?.Produits;
            	// A missing client or a null list yields an empty link property, never null.
            	if (sortie != null)
                {
                    foreach (IIsisProduit itemInstance in sortie)
                    {
                        IsisProduitBindingObject itemBinding = new IsisProduitBindingObject();
                        itemBinding.SetBusinessObject(itemInstance);
                        proprietes.Add(itemBinding);
                    }
                }
                return proprietes;
			}
		}
		
		/// <summary>
		///     Create instance of 'IsisProduit' object.
		/// </summary>
        public IsisProduitBindingObject NewProduits()
        {
            IsisProduitBindingObject itemBinding = new IsisProduitBindingObject();
            // The new product is created first and attached, then tied to this client by
            // InstanceId, so the link holds even before the product is saved.
            itemBinding.SetBusinessObject(itemBinding.CreateObject());
            itemBinding.IdIsisClientCiel = InstanceId;
            return itemBinding;
        }

		/// <summary>
		///     Method to link to 'ClientSage' objects.
		/// </summary>
		public Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<ClientSageBindingObject> ClientSage
		{
			get
			{
				UbiDataBindingLinkProperty<ClientSageBindingObject> proprietes = new UbiDataBindingLinkProperty<ClientSageBindingObject>(NewClientSage);
				// A single linked object is exposed as a one-element list so it binds the same way
				// as the collections; with no link it is empty.
				IClientSage sortie = this.IsisClientCielInstance?.ClientSage;
            	if (sortie != null)
                {
                    ClientSageBindingObject itemBinding = new ClientSageBindingObject();
                    itemBinding.SetBusinessObject(sortie);
                    proprietes.Add(itemBinding);
                }
                return proprietes;
			}
		}
		
		/// <summary>
		///     Create instance of 'ClientSage' object.
		/// </summary>
        private ClientSageBindingObject NewClientSage()
        {
            ClientSageBindingObject itemBinding = new ClientSageBindingObject();
            // Unlike NewProduits, nothing links the new ClientSage back to this client here; the
            // association is left to the caller.
            itemBinding.SetBusinessObject(itemBinding.CreateObject());
            return itemBinding;
        }
        #endregion

        //================================================================================================
        //    Methods
        //================================================================================================
        #region Methods
        /// <summary>
        ///     Overriden method that return a lastly opened 'IsisClientCiel' object matching by values.
        /// </summary>
        /// <param name="keys">
        ///     The primary test to verify if an object can be set.
        /// </param>
        /// <returns>
        ///     The 'IsisClientCiel' object.
        /// </returns>
        public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
        {
            // Returns null when the key is missing, so callers must handle a failed lookup; the
            // lookup uses InstanceId only.
            if (!(keys.Contains("InstanceId")))
                return null;            
            // The cast throws InvalidCastException if the "InstanceId" entry is not a boxed Guid,
            // including when it is null.
            System.Guid selectedInstanceId = (System.Guid)keys["InstanceId"];
            return PaieOrchestraMainManager.IsisCielManager.GetIsisClientCiel(selectedInstanceId);
        }

        /// <summary>
        ///     Overriden method to verify if 'IsisClientCiel' object is matching.
        /// </summary>
        /// <param name="values">
        ///     The primary test to verify if an object can be set.
        /// </param>
        /// <returns>
        ///     'True' if values of objects are matching. othesrwise, 'False'
        /// </returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The key is checked first so a missing entry gives false; a present entry that is not
            // a Guid throws on the cast.
            return (values.Contains("InstanceId") && ((System.Guid)values["InstanceId"] == this.InstanceId));
        }

        /// <summary>
        ///     Overriden method to create 'IsisClientCiel' object.
        /// </summary>
        /// <returns>
        ///     The 'IsisClientCiel' object.
        /// </returns>
        public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
        {
            // Creation goes through IsisCielManager, so the new object comes from the same source
            // that SelectObject looks up.
            return PaieOrchestraMainManager.IsisCielManager.CreateIsisClientCiel();
        }

        #endregion
    }
}
