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

    /// <summary>
    /// BO FormatCodeDUCSBindingObject 
    /// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(FormatCodeDUCSBindingManager))]
	[UbiDataBindingFactoryName("IFormatCodeDUCS")]
	public sealed class FormatCodeDUCSBindingObject : PaieDataBindingObject
	{
		#region "Constructeurs"
			public FormatCodeDUCSBindingObject()
				: base()
			{
			}
		#endregion //Constructeurs
	
		/// <summary>
		/// Objet IFormatCodeDUCS.
		/// </summary>
		public IFormatCodeDUCS FormatCodeDUCSInstance 
		{
			get
			{
				// Uses "as": a transactable of another type gives null and the getters return
				// defaults.
				return this.Transactable as IFormatCodeDUCS;
			}
		}
		
		#region "Propriétés"

		#region "Propriétés Scalaires"

		/// <summary>
		/// Code du format de code DUCS
		/// </summary>		
		public string Code
		{
			get
			{
				// Code and Libelle read as "" when the business object is missing or the field is
				// null.
				return this.FormatCodeDUCSInstance != null ? this.FormatCodeDUCSInstance.Code ?? "" : "";
			}
			set
			{
				this.FormatCodeDUCSInstance.Code = value;
			}
		}

		/// <summary>
		/// Libelle du format de code DUCS
		/// </summary>		
		public string Libelle
		{
			get
			{
				return this.FormatCodeDUCSInstance != null ? this.FormatCodeDUCSInstance.Libelle ?? "" : "";
			}
			set
			{
				this.FormatCodeDUCSInstance.Libelle = value;
			}
		}

		/// <summary>
		/// Identifiant du suffixe associé à la zone Montant
		/// </summary>		
		public Guid IdSuffixeMontant
		{
			get
			{
				// The suffix identifiers read as Guid.Empty with no business object, the same
				// value as "no suffix set".
				return this.FormatCodeDUCSInstance != null ? this.FormatCodeDUCSInstance.IdSuffixeMontant : Guid.Empty;
			}
			set
			{
				this.FormatCodeDUCSInstance.IdSuffixeMontant = value;
			}
		}

		/// <summary>
		/// Identifiant du suffixe associé à la zone Montant 2
		/// </summary>		
		public Guid IdSuffixeMontant2
		{
			get
			{
				return this.FormatCodeDUCSInstance != null ? this.FormatCodeDUCSInstance.IdSuffixeMontant2 : Guid.Empty;
			}
			set
			{
				this.FormatCodeDUCSInstance.IdSuffixeMontant2 = value;
			}
		}

		/// <summary>
		/// Identifiant du suffixe associé à la zone Pourcentage Cotisation
		/// </summary>		
		public Guid IdSuffixePourcentageCotisation
		{
			get
			{
				return this.FormatCodeDUCSInstance != null ? this.FormatCodeDUCSInstance.IdSuffixePourcentageCotisation : Guid.Empty;
			}
			set
			{
				this.FormatCodeDUCSInstance.IdSuffixePourcentageCotisation = value;
			}
		}

		/// <summary>
		/// Identifiant du suffixe associé à la zone Quantite 2
		/// </summary>		
		public Guid IdSuffixeQuantite2
		{
			get
			{
				return this.FormatCodeDUCSInstance != null ? this.FormatCodeDUCSInstance.IdSuffixeQuantite2 : Guid.Empty;
			}
			set
			{
				this.FormatCodeDUCSInstance.IdSuffixeQuantite2 = value;
			}
		}
			
		#endregion //Propriétés Scalaires
		
		#region "Liens Vers Suffixe code DUCS"
		
		/// <summary>
		/// Méthode de création d'un nouveau suffixe rattaché au format.
		/// </summary>
		/// <returns>Le nouveau SuffixeFormatCodeDUCSBindingObject créé.</returns>
		public SuffixeFormatCodeDUCSBindingObject NewSuffixesCodeDUCS()
		{
			SuffixeFormatCodeDUCSBindingObject bindingobRes = new SuffixeFormatCodeDUCSBindingObject();
			bindingobRes.SetBusinessObject(bindingobRes.CreateObject());
			// Sets the parent key so a suffix added through SuffixesCodeDUCS belongs to this
			// format; InstanceId is read at call time, so a format not yet saved gives whatever id
			// it has then.
			bindingobRes.IdFormatCodeDUCS = this.InstanceId;
			return bindingobRes;
		}
		
		/// <summary>
		/// Liste de BindingObject pour "Liste des codes DUCS" dans une relation 1:N.
		/// </summary>
		public UbiDataBindingLinkProperty<SuffixeFormatCodeDUCSBindingObject> SuffixesCodeDUCS
		{
			get
			{
				// Rebuilt on every read, so changes go through the model's SuffixesCodeDUCS list,
				// not through this returned collection.
				UbiDataBindingLinkProperty<SuffixeFormatCodeDUCSBindingObject> ret =
							new UbiDataBindingLinkProperty<SuffixeFormatCodeDUCSBindingObject>(new UbiDataBindingLinkProperty<SuffixeFormatCodeDUCSBindingObject>.NewDataBindingObject(this.NewSuffixesCodeDUCS));
				UbiList<ISuffixeFormatCodeDUCS> tmpList =
							this.FormatCodeDUCSInstance != null ? this.FormatCodeDUCSInstance.SuffixesCodeDUCS : null;
				// A null list gives an empty collection; it is never null.
				if (tmpList != null)
				{
					foreach (ISuffixeFormatCodeDUCS tmp in tmpList)
					{
						SuffixeFormatCodeDUCSBindingObject bindObj = new SuffixeFormatCodeDUCSBindingObject();
						// Each item is cast to UbiTransactable; an item that is not one throws
						// InvalidCastException.
						bindObj.SetBusinessObject(tmp);
						ret.Add(bindObj);
					}
				}
				return ret;
			}
		}

		#endregion //Liens Vers Suffixe code DUCS

		#region "DataBindings vers Suffixe"

		#region "DataBindings vers Suffixe Montant"
		
		/// <summary>
		/// Méthode de création d'un nouveau suffixe.
		/// </summary>
		/// <returns>Le nouveau SuffixeFormatCodeDUCSBindingObject créé.</returns>
		private SuffixeFormatCodeDUCSBindingObject NewSuffixeMontant()
		{
			// Unlike NewSuffixesCodeDUCS, no IdFormatCodeDUCS is set: a suffix made here for the
			// Montant slot is not tied to this format.
			SuffixeFormatCodeDUCSBindingObject bindingobRes = new SuffixeFormatCodeDUCSBindingObject();
			bindingobRes.SetBusinessObject(bindingobRes.CreateObject());
			return bindingobRes;
		}
		
		/// <summary>
		/// Lien vers Suffixe Montant en lien N:1
		/// </summary>
		public UbiDataBindingLinkProperty<SuffixeFormatCodeDUCSBindingObject> SuffixeMontant
		{
			get
			{
				// Holds zero or one item, since the format points to a single Montant suffix.
				UbiDataBindingLinkProperty<SuffixeFormatCodeDUCSBindingObject> ret = new UbiDataBindingLinkProperty<SuffixeFormatCodeDUCSBindingObject>(new UbiDataBindingLinkProperty<SuffixeFormatCodeDUCSBindingObject>.NewDataBindingObject(this.NewSuffixeMontant));
				// Reads the linked object, not IdSuffixeMontant, so the two can differ until the
				// model brings them in line.
				ISuffixeFormatCodeDUCS tmp = this.FormatCodeDUCSInstance != null ? this.FormatCodeDUCSInstance.SuffixeMontant : null;
				if (tmp != null)
				{
					SuffixeFormatCodeDUCSBindingObject bindObj = new SuffixeFormatCodeDUCSBindingObject();
					bindObj.SetBusinessObject(tmp);
					ret.Add(bindObj);
				}
				return ret;
			}
		}

		#endregion //DataBindings vers Suffixe Montant

		#region "DataBindings vers Suffixe Montant 2"
		
		/// <summary>
		/// Méthode de création d'un nouveau suffixe.
		/// </summary>
		/// <returns>Le nouveau SuffixeFormatCodeDUCSBindingObject créé.</returns>
		private SuffixeFormatCodeDUCSBindingObject NewSuffixeMontant2()
		{
			SuffixeFormatCodeDUCSBindingObject bindingobRes = new SuffixeFormatCodeDUCSBindingObject();
			bindingobRes.SetBusinessObject(bindingobRes.CreateObject());
			return bindingobRes;
		}
		
		/// <summary>
		/// Lien vers Suffixe Montant 2 en lien N:1
		/// </summary>
		public UbiDataBindingLinkProperty<SuffixeFormatCodeDUCSBindingObject> SuffixeMontant2
		{
			get
			{
				// Same zero-or-one pattern as SuffixeMontant, for the Montant 2 slot.
				UbiDataBindingLinkProperty<SuffixeFormatCodeDUCSBindingObject> ret = new UbiDataBindingLinkProperty<SuffixeFormatCodeDUCSBindingObject>(new UbiDataBindingLinkProperty<SuffixeFormatCodeDUCSBindingObject>.NewDataBindingObject(this.NewSuffixeMontant2));
				ISuffixeFormatCodeDUCS tmp = this.FormatCodeDUCSInstance != null ? this.FormatCodeDUCSInstance.SuffixeMontant2 : null;
				if (tmp != null)
				{
					SuffixeFormatCodeDUCSBindingObject bindObj = new SuffixeFormatCodeDUCSBindingObject();
					bindObj.SetBusinessObject(tmp);
					ret.Add(bindObj);
				}
				return ret;
			}
		}

		#endregion //DataBindings vers Suffixe Montant 2

		#region "DataBindings vers Suffixe Pourcentage Cotisation"
		
		/// <summary>
		/// Méthode de création d'un nouveau suffixe.
		/// </summary>
		/// <returns>Le nouveau SuffixeFormatCodeDUCSBindingObject créé.</returns>
		private SuffixeFormatCodeDUCSBindingObject NewSuffixePourcentageCotisation()
		{
			SuffixeFormatCodeDUCSBindingObject bindingobRes = new SuffixeFormatCodeDUCSBindingObject();
			bindingobRes.SetBusinessObject(bindingobRes.CreateObject());
			return bindingobRes;
		}
		
		/// <summary>
		/// Lien vers Suffixe Pourcentage Cotisation en lien N:1
		/// </summary>
		public UbiDataBindingLinkProperty<SuffixeFormatCodeDUCSBindingObject> SuffixePourcentageCotisation
		{
			get
			{
				// Same zero-or-one pattern, for the Pourcentage Cotisation slot.
				UbiDataBindingLinkProperty<SuffixeFormatCodeDUCSBindingObject> ret = new UbiDataBindingLinkProperty<SuffixeFormatCodeDUCSBindingObject>(new UbiDataBindingLinkProperty<SuffixeFormatCodeDUCSBindingObject>.NewDataBindingObject(this.NewSuffixePourcentageCotisation));
				ISuffixeFormatCodeDUCS tmp = this.FormatCodeDUCSInstance != null ? this.FormatCodeDUCSInstance.SuffixePourcentageCotisation : null;
				if (tmp != null)
				{
					SuffixeFormatCodeDUCSBindingObject bindObj = new SuffixeFormatCodeDUCSBindingObject();
					bindObj.SetBusinessObject(tmp);
					ret.Add(bindObj);
				}
				return ret;
			}
		}

		#endregion //DataBindings vers Suffixe Pourcentage Cotisation

		#region "DataBindings vers Suffixe Quantite 2"
		
		/// <summary>
		/// Méthode de création d'un nouveau suffixe.
		/// </summary>
		/// <returns>Le nouveau SuffixeFormatCodeDUCSBindingObject créé.</returns>
		private SuffixeFormatCodeDUCSBindingObject NewSuffixeQuantite2()
		{
			SuffixeFormatCodeDUCSBindingObject bindingobRes = new SuffixeFormatCodeDUCSBindingObject();
			bindingobRes.SetBusinessObject(bindingobRes.CreateObject());
			return bindingobRes;
		}
		
		/// <summary>
		/// Lien vers Suffixe Quantite 2 en lien N:1
		/// </summary>
		public UbiDataBindingLinkProperty<SuffixeFormatCodeDUCSBindingObject> SuffixeQuantite2
		{
			get
			{
				// Same zero-or-one pattern, for the Quantite 2 slot.
				UbiDataBindingLinkProperty<SuffixeFormatCodeDUCSBindingObject> ret = new UbiDataBindingLinkProperty<SuffixeFormatCodeDUCSBindingObject>(new UbiDataBindingLinkProperty<SuffixeFormatCodeDUCSBindingObject>.NewDataBindingObject(this.NewSuffixeQuantite2));
				ISuffixeFormatCodeDUCS tmp = this.FormatCodeDUCSInstance != null ? this.FormatCodeDUCSInstance.SuffixeQuantite2 : null;
				if (tmp != null)
				{
					SuffixeFormatCodeDUCSBindingObject bindObj = new SuffixeFormatCodeDUCSBindingObject();
					bindObj.SetBusinessObject(tmp);
					ret.Add(bindObj);
				}
				return ret;
			}
		}

		#endregion //DataBindings vers Suffixe Quantite 2

		#endregion //DataBindings vers Suffixe
		
		#region "Liens Vers Codes DUCS"
		
		/// <summary>
		/// Méthode de création d'un nouveau code DUCS rattaché au format.
		/// </summary>
		/// <returns>Le nouveau CodeDUCSBindingObject créé.</returns>
		public CodeDUCSBindingObject NewCodesDUCS()
		{
			CodeDUCSBindingObject bindingobRes = new CodeDUCSBindingObject();
			bindingobRes.SetBusinessObject(bindingobRes.CreateObject());
			// Ties a new code DUCS to this format through its IdFormatCodeDUCS, as is done for
			// suffixes.
			bindingobRes.IdFormatCodeDUCS = this.InstanceId;
			return bindingobRes;
		}
		
		/// <summary>
		/// Liste de BindingObject pour "Codes DUCS" dans une relation 1:N.
		/// </summary>
		public UbiDataBindingLinkProperty<CodeDUCSBindingObject> CodesDUCS
		{
			get
			{
				UbiDataBindingLinkProperty<CodeDUCSBindingObject> ret =
							new UbiDataBindingLinkProperty<CodeDUCSBindingObject>(new UbiDataBindingLinkProperty<CodeDUCSBindingObject>.NewDataBindingObject(this.NewCodesDUCS));
				UbiList<ICodeDUCS> tmpList =
							this.FormatCodeDUCSInstance != null ? this.FormatCodeDUCSInstance.CodesDUCS : null;
				// A null list gives an empty collection; one binding object per ICodeDUCS, in list
				// order.
				if (tmpList != null)
				{
					foreach (ICodeDUCS tmp in tmpList)
					{
						CodeDUCSBindingObject bindObj = new CodeDUCSBindingObject();
						bindObj.SetBusinessObject(tmp);
						ret.Add(bindObj);
					}
				}
				return ret;
			}
		}

		#endregion //Liens Vers Codes DUCS
		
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
			// Without an "InstanceId" key, null means "not found".
			if (keys.Contains("InstanceId") == false)
			{
				return null;
			}
			else
			{
				System.Guid pKInstanceId = (System.Guid)keys["InstanceId"];
				return PaieMainManager.DeclarationDUCSManager.GetFormatCodeDUCSByPK(pKInstanceId);
			}
		}
		
		/// <summary>
		/// Compare la primary key et la collection
		/// </summary>
		/// <param name="values">Collection de valeurs</param>
		/// <returns>Vrai si la PrimaryKey existe</returns>
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// The cast runs only when the key exists; a non-Guid value throws.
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
			return PaieMainManager.DeclarationDUCSManager.CreateFormatCodeDUCS();
		}
		
		#endregion //Création

		#endregion //Surcharge des méthodes de DataBindingManager
		#endregion //Modèle Business
	}

	/// <summary>
	/// BO FormatCodeDUCSBindingManager 
	/// </summary>
	public class FormatCodeDUCSBindingManager : PaieDataBindingManager
	{
		#region "Constructeurs"
		public FormatCodeDUCSBindingManager()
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
			// The transactable is attached after construction; until then the getters return
			// defaults.
			UbiDataBindingObject newRecord = new FormatCodeDUCSBindingObject();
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
				return typeof(FormatCodeDUCSBindingObject); 
			}
		}
		
		/// <summary>
		/// Selection.
		/// </summary>
		/// <param name="keys">Collection de clefs</param>
		/// <returns>Pour réponse l'objet business sélectionné</returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Same lookup as FormatCodeDUCSBindingObject.SelectObject; the two must stay in step.
			if (keys.Contains("InstanceId") == false)
			{
				return null;
			}
			else
			{
				System.Guid pKInstanceId = (System.Guid)keys["InstanceId"];
				return PaieMainManager.DeclarationDUCSManager.GetFormatCodeDUCSByPK(pKInstanceId);
			}
		}
		
		/// <summary>
		/// Le record manager Prm va bien sûr contenir SelectObjects et Select afin de permettre la recherche par critère. 
		/// </summary>
		/// <returns>La liste des business objet</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<FormatCodeDUCSBindingObject> SelectObjects()
		{
			// Typed list for designer data sources; each item is cast and a foreign type throws.
			return base.SelectObjects().ConvertAll(delegate(UbiDataBindingObject item){return (FormatCodeDUCSBindingObject)item;});
		}
				
		/// <summary>
		/// Le record manager Prm va bien sûr contenir SelectObjects et Select afin de permettre la recherche par critère. 
		/// </summary>
		/// <param name="keys">collection de clé</param>
		/// <returns>binding object</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new FormatCodeDUCSBindingObject Select(IDictionary keys)
		{
			// A null from the base stays null after the cast.
			return (FormatCodeDUCSBindingObject)base.Select(keys);
		}
		
		#endregion //Lecture
		#endregion //Surcharge des méthodes de RecordManager
	}
}
