using System;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDSN;
using static Valdera.Kernel.Domains.UbiCSharpEnum;
using Valdera.Kernel.DateTime;



namespace AlteTra.Report.BindingObjects
{

	/// <summary>
	/// "Binding Object" representant les AssociationDSNGroupeDeclarationDSNGroupeSalaries sous forme d'objet simple.
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingManager))]
	[UbiDataBindingFactoryName("IAssociationDSNGroupeDeclarationDSNGroupeSalarie")]
	public sealed class AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject : PaieDataBindingObject
	{
		/// <summary>
		/// Constructeur de la classe.
		/// </summary>
		public AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject() : base()
		{
			
		}
	
		/// <summary>
		/// Retourne l'instance encapsulee dans un objet Metier
		/// </summary>
		public AlteTra.Model.DeclarationDSN.IAssociationDSNGroupeDeclarationDSNGroupeSalarie AssociationDSNGroupeDeclarationDSNGroupeSalarieInstance
		{
			// The as-cast gives null when nothing is bound; the getters then return Guid.Empty
			// while the setters throw.
			get{ return this.Transactable as AlteTra.Model.DeclarationDSN.IAssociationDSNGroupeDeclarationDSNGroupeSalarie ; }
		}

		/// <summary>
		/// Propriété IdDSNGroupeDeclaration
		/// </summary>
		public Guid IdDSNGroupeDeclaration
		{
			get{ return AssociationDSNGroupeDeclarationDSNGroupeSalarieInstance?.IdDSNGroupeDeclaration ?? Guid.Empty; }
			set{ AssociationDSNGroupeDeclarationDSNGroupeSalarieInstance.IdDSNGroupeDeclaration = value;}
		}
		/// <summary>
		/// Propriété IdDSNGroupeSalarie
		/// </summary>
		public Guid IdDSNGroupeSalarie
		{
			get{ return AssociationDSNGroupeDeclarationDSNGroupeSalarieInstance?.IdDSNGroupeSalarie ?? Guid.Empty; }
			set{ AssociationDSNGroupeDeclarationDSNGroupeSalarieInstance.IdDSNGroupeSalarie = value;}
		}
		/// <summary>
		/// Propriété DSNGroupeDeclaration
		/// </summary>
		public UbiDataBindingLinkProperty<DSNGroupeDeclarationBindingObject> DSNGroupeDeclaration
		{
			get 
			{
				// This link has no creation callback, unlike DSNGroupeSalarie, so no new group can
				// be created through it.
				var link = new UbiDataBindingLinkProperty<DSNGroupeDeclarationBindingObject>();
				IDSNGroupeDeclaration item = AssociationDSNGroupeDeclarationDSNGroupeSalarieInstance?.DSNGroupeDeclaration ?? null;
				if(item != null)
				{
					// The wrapper comes from NewConcreteBindingObject, so its runtime type follows
					// the concrete type of the group rather than being fixed; the group is set
					// again on the line below.
					DSNGroupeDeclarationBindingObject ubdo = DSNGroupeDeclarationBindingObject.NewConcreteBindingObject(item);
					ubdo.SetBusinessObject(item);
					link.Add(ubdo);
				}
				return link;
			}

		}
		/// <summary>
		/// Creation d'un objet binding metier dans le contexte courant
		/// </summary>
		/// <returns>l'objet binding Metier cree</returns>
		private DSNGroupeSalarieBindingObject NewDSNGroupeSalarie()
		{
			DSNGroupeSalarieBindingObject ubdo = new DSNGroupeSalarieBindingObject();
			ubdo.SetBusinessObject(ubdo.CreateObject());
			return ubdo;
		}

		/// <summary>
		/// Propriété DSNGroupeSalarie
		/// </summary>
		/// <returns>Propriete DSNGroupeSalarie liée a l'objet colonne</returns>
		public UbiDataBindingLinkProperty<DSNGroupeSalarieBindingObject> DSNGroupeSalarie
		{	
			get 
			{
				// Unlike the declaration-group link, this one takes a factory and can create a new
				// employee group.
				var link = new UbiDataBindingLinkProperty<DSNGroupeSalarieBindingObject>(this.NewDSNGroupeSalarie);
				IDSNGroupeSalarie item = AssociationDSNGroupeDeclarationDSNGroupeSalarieInstance?.DSNGroupeSalarie ?? null;
				if(item != null)
				{
					DSNGroupeSalarieBindingObject ubdo = new DSNGroupeSalarieBindingObject();
					ubdo.SetBusinessObject(item);
					link.Add(ubdo);
				}
				return link;
			}
		}
		
		/// <summary>
		/// Methode de selection par clé primaire
		/// </summary>
		/// <param name="keys">Ensemble des clés</param>
		/// <returns>transactable</returns>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// Selecting by key always throws because the manager offers no primary-key getter.
			throw new UbiException("Invalid call to AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject.SelectObject() : '"+"GetByPrimaryKey"+"' manager method is missing.");
		}

		/// <summary>
		/// Methode permettant de savoir si l'instance d'un objet transactable correspond a une clé primaire
		/// </summary>
		/// <param name="values">Objet transactable</param>
		/// <returns>true ou false</returns>
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			return (values.Contains("InstanceId")
				&& (Guid)values["InstanceId"] == this.InstanceId) ;
		}
			
		/// <summary>
		/// Methode de creation d'un transactable
		/// </summary>
		/// <returns>transactable cree</returns>
		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DeclarationDSNManager.CreateAssociationDSNGroupeDeclarationDSNGroupeSalarie();
		}
	}
	/// <summary>
	/// Classe manager d'activation des objets métier de type AssociationDSNGroupeDeclarationDSNGroupeSalarie. Elle permet 
	/// la création d'objets métier vus comme des fabriques.
	/// </summary>
	public class AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingManager : PaieDataBindingManager
	{
		/// <summary>
		/// Constructeur de la classe.
		/// </summary>
		public AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingManager() : base()
		{
		}

		/// <summary>
		/// Méthode NewBindingObject
		/// </summary>
		/// <param name="transactable"></param>
		/// <returns></returns>
		public override UbiDataBindingObject NewBindingObject( UbiTransactable transactable)
		{
			UbiDataBindingObject ubdbo = new AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject();
			ubdbo.SetBusinessObject(transactable);
			return ubdbo;
		}

		/// <summary>
		/// Obtention du type de l'objet.
		/// </summary>
		public override Type DataBindingObjectType
		{
			get { return typeof(AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject); }
		}

		/// <summary>
		/// Méthode permettant de sélectionner l'objet " Métier " à partir des données fournies.
		/// </summary>
		/// <param name="keys"></param>
		/// <returns></returns>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// Select(keys) on this manager therefore always fails; the records can only be listed
			// through SelectObjects.
			throw new UbiException("Invalid call to AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject.SelectObject() : '"+"GetByPrimaryKey"+"' manager method is missing.");
		}

		/// <summary>
		/// Retour sous forme de liste des objets sélectionnés.
		/// </summary>
		/// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject> SelectObjects()
		{
			return  base.SelectObjects().ConvertAll<AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject>(item => (AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject) item);
		}
		
		/// <summary>
		/// Appel a la methode select
		/// </summary>
		/// <param name="keys">Ensemble des clés</param>
		/// <returns>Retourne un objet de type "AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject"</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject Select(System.Collections.IDictionary keys)
		{
			return  (AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject) base.Select(keys);
		}
	}

}
