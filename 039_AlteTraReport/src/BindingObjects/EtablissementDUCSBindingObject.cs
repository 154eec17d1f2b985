namespace AlteTra.Report.BindingObjects
{
	using System;
	using System.ComponentModel;
	using System.Collections.Generic;
	using System.Collections;
	using Valdera.Kernel.DataBinding;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.Meta;
	using AlteTra.Model.DeclarationDUCS;
	using AlteTra.Model.Declarations;

    /// <summary>
    /// BO EtablissementDUCSBindingObject 
    /// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(EtablissementDUCSBindingManager))]
	[UbiDataBindingFactoryName("IEtablissementDUCS")]
	public sealed class EtablissementDUCSBindingObject : PaieDataBindingObject
	{
		#region "Constructeurs"
			public EtablissementDUCSBindingObject()
				: base()
			{
			}
		#endregion //Constructeurs
	
		/// <summary>
		/// Objet IEtablissementDUCS.
		/// </summary>
		public IEtablissementDUCS EtablissementDUCSInstance 
		{
			get
			{
				// Uses "as", so a transactable of another type gives null and every getter falls
				// back to its default instead of throwing.
				return this.Transactable as IEtablissementDUCS;
			}
		}
		
		#region "Propriétés"

		#region "Propriétés Scalaires"

		/// <summary>
		/// Identifiant de l'établissement déclaration associé
		/// </summary>		
		public Guid IdEtablissementDeclarations
		{
			get
			{
				// With no business object, the identifier reads as Guid.Empty, which looks the
				// same as an unset link.
				return this.EtablissementDUCSInstance != null ? this.EtablissementDUCSInstance.IdEtablissementDeclarations : Guid.Empty;
			}
			set
			{
				this.EtablissementDUCSInstance.IdEtablissementDeclarations = value;
			}
		}

		/// <summary>
		/// etablissement est exluVLU (si oui donnée VLU non envoyé)
		/// </summary>		
		public bool ExcluVLU
		{
			get
			{
				// Reads as false with no business object, the same value as an establishment that
				// is not excluded.
				return this.EtablissementDUCSInstance != null ? this.EtablissementDUCSInstance.ExcluVLU : false;
			}
			set
			{
				// Setters have no null guard; writing before SetBusinessObject throws.
				this.EtablissementDUCSInstance.ExcluVLU = value;
			}
		}

		/// <summary>
		/// établissement est declarant VLU
		/// </summary>		
		public bool EstDeclarantVLU
		{
			get
			{
				return this.EtablissementDUCSInstance != null ? this.EtablissementDUCSInstance.EstDeclarantVLU : false;
			}
			set
			{
				this.EtablissementDUCSInstance.EstDeclarantVLU = value;
			}
		}
			
		/// <summary>
		/// si vrai, l'établissement courant ne produit pas de DUCS pour la période en cours
		/// </summary>		
		public bool NonDeclare
		{
			get
			{
				return this.EtablissementDUCSInstance != null ? this.EtablissementDUCSInstance.NonDeclare : false;
			}
			set
			{
				this.EtablissementDUCSInstance.NonDeclare = value;
			}
		}

		#endregion //Propriétés Scalaires
		
		#region "Liens Vers Etablissement Déclarations"
		
		/// <summary>
		/// Méthode de création d'un nouvel établissement déclarations.
		/// </summary>
		/// <returns>Le nouvel EtablissementDeclarationsBindingObject créé.</returns>
		private EtablissementDeclarationsBindingObject NewEtablissementDeclarations()
		{
			EtablissementDeclarationsBindingObject bindingobRes = new EtablissementDeclarationsBindingObject();
			bindingobRes.SetBusinessObject(bindingobRes.CreateObject());
			return bindingobRes;
		}
		
		/// <summary>
		/// Lien vers Etablissement Déclarations en lien N:1
		/// </summary>
		public UbiDataBindingLinkProperty<EtablissementDeclarationsBindingObject> EtablissementDeclarations
		{
			get
			{
				// A new link property on every read, with a factory so the binding layer can
				// create a blank EtablissementDeclarations when the user adds one.
				UbiDataBindingLinkProperty<EtablissementDeclarationsBindingObject> ret = new UbiDataBindingLinkProperty<EtablissementDeclarationsBindingObject>(new UbiDataBindingLinkProperty<EtablissementDeclarationsBindingObject>.NewDataBindingObject(this.NewEtablissementDeclarations));
				IEtablissementDeclarations tmp = this.EtablissementDUCSInstance != null ? this.EtablissementDUCSInstance.EtablissementDeclarations : null;
				// With no linked object the list stays empty (zero items) rather than null.
				if (tmp != null)
				{
					// Each read wraps the same model object in a fresh binding object, so state
					// kept on an earlier wrapper is not seen here.
					EtablissementDeclarationsBindingObject bindObj = new EtablissementDeclarationsBindingObject();
					bindObj.SetBusinessObject(tmp);
					ret.Add(bindObj);
				}
				return ret;
			}
		}

		#endregion //Liens Vers Etablissement Déclarations
		
		#endregion //Propriétés

		#region "Modèle Business"
		#region "Surcharge des méthodes de DataBindingManager"
		#region "Recherche"
		
		/// <summary>
		/// Selection.
		/// </summary>
		/// <param name="keys">Collection de clefs</param>
		/// <returns>Pour réponse l'objet business sélectionné</returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Without an "InstanceId" key there is nothing to look up, so null means "not found".
			if (keys.Contains("InstanceId") == false)
			{
				return null;
			}
			else
			{
				// The value must be a boxed Guid; any other type throws InvalidCastException.
				System.Guid pKInstanceId = (System.Guid)keys["InstanceId"];
				return PaieMainManager.DeclarationDUCSManager.GetEtablissementDUCSByPK(pKInstanceId);
			}
		}
		
		/// <summary>
		/// Compare la primary key et la collection
		/// </summary>
		/// <param name="values">Collection de valeurs</param>
		/// <returns>Vrai si la PrimaryKey existe</returns>
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// Short-circuit: the cast runs only when the key exists, but a non-Guid value still
			// throws.
			return values.Contains("InstanceId") && (System.Guid)values["InstanceId"] == this.InstanceId;
		}
		
		#endregion //Recherche

		#region "Création"
		
		/// <summary>
		/// Création d'un objet métier.
		/// </summary>
		/// <returns>Le nouvel objet métier</returns>
		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DeclarationDUCSManager.CreateEtablissementDUCS();
		}
		
		#endregion //Création

		#endregion //Surcharge des méthodes de DataBindingManager
		#endregion //Modèle Business
	}

	/// <summary>
	/// BO EtablissementDUCSBindingManager 
	/// </summary>
	public class EtablissementDUCSBindingManager : PaieDataBindingManager
	{
		#region "Constructeurs"
		public EtablissementDUCSBindingManager()
			: base()
		{
		}
		#endregion //Constructeurs

		#region "Surcharge des méthodes de RecordManager"
		#region "Lecture"

		/// <summary>
		/// Nouvelle instance de la datasource.
		/// </summary>
		/// <param name="transactable">Transactable associé à la source</param>
		/// <returns>Une nouvelle instance de la datasource</returns>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// The binding object is built first and attached to the transactable afterwards; the
			// getters read defaults until SetBusinessObject has run.
			UbiDataBindingObject newRecord = new EtablissementDUCSBindingObject();
			newRecord.SetBusinessObject(transactable);
			return newRecord;
		}
		
		/// <summary>
		/// methode qui retourne le type binding object
		/// </summary>
		public override Type DataBindingObjectType
		{
			get 
			{ 
				return typeof(EtablissementDUCSBindingObject); 
			}
		}
		
		/// <summary>
		/// Selection.
		/// </summary>
		/// <param name="keys">Collection de clefs</param>
		/// <returns>Pour réponse l'objet business sélectionné</returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Same lookup as EtablissementDUCSBindingObject.SelectObject; the two must stay in
			// step.
			if (keys.Contains("InstanceId") == false)
			{
				return null;
			}
			else
			{
				System.Guid pKInstanceId = (System.Guid)keys["InstanceId"];
				return PaieMainManager.DeclarationDUCSManager.GetEtablissementDUCSByPK(pKInstanceId);
			}
		}
		
		/// <summary>
		/// Le record manager Prm va bien sûr contenir SelectObjects et Select afin de permettre la recherche par critère. 
		/// </summary>
		/// <returns>La liste des business objet</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<EtablissementDUCSBindingObject> SelectObjects()
		{
			// Hides the base method with a typed list for designer data sources; each item is
			// cast, so a base result of another type throws.
			return base.SelectObjects().ConvertAll(delegate(UbiDataBindingObject item){return (EtablissementDUCSBindingObject)item;});
		}
				
		/// <summary>
		/// Le record manager Prm va bien sûr contenir SelectObjects et Select afin de permettre la recherche par critère. 
		/// </summary>
		/// <param name="keys">collection de clé</param>
		/// <returns>binding object</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new EtablissementDUCSBindingObject Select(IDictionary keys)
		{
			// Hides the base Select with a typed result; a null from the base stays null after the
			// cast.
			return (EtablissementDUCSBindingObject)base.Select(keys);
		}
		
		#endregion //Lecture
		#endregion //Surcharge des méthodes de RecordManager
	}
}
