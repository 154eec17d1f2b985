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
	/// "Binding Object" representant les AssociationAutreContactDeclareCRMEtablissements sous forme d'objet simple.
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(AssociationAutreContactDeclareCRMEtablissementBindingManager))]
	[UbiDataBindingFactoryName("IAssociationAutreContactDeclareCRMEtablissement")]
	public sealed class AssociationAutreContactDeclareCRMEtablissementBindingObject : PaieDataBindingObject
	{
		/// <summary>
		/// Constructeur de la classe.
		/// </summary>
		public AssociationAutreContactDeclareCRMEtablissementBindingObject() : base()
		{
			
		}
	
		/// <summary>
		/// Retourne l'instance encapsulee dans un objet Metier
		/// </summary>
		public AlteTra.Model.DeclarationDSN.IAssociationAutreContactDeclareCRMEtablissement AssociationAutreContactDeclareCRMEtablissementInstance
		{
			// The as-cast gives null when nothing is bound; the getters then return Guid.Empty
			// while the setters throw.
			get{ return this.Transactable as AlteTra.Model.DeclarationDSN.IAssociationAutreContactDeclareCRMEtablissement ; }
		}

		/// <summary>
		/// Propriété SourceAutreContactDeclareCRMInstanceId
		/// </summary>
		public Guid SourceAutreContactDeclareCRMInstanceId
		{
			// Guid.Empty stands for both an unbound object and an unset source contact; a report
			// cannot tell the two apart.
			get{ return AssociationAutreContactDeclareCRMEtablissementInstance?.SourceAutreContactDeclareCRMInstanceId ?? Guid.Empty; }
			set{ AssociationAutreContactDeclareCRMEtablissementInstance.SourceAutreContactDeclareCRMInstanceId = value;}
		}
		/// <summary>
		/// Propriété TargetEtablissementInstanceId
		/// </summary>
		public Guid TargetEtablissementInstanceId
		{
			get{ return AssociationAutreContactDeclareCRMEtablissementInstance?.TargetEtablissementInstanceId ?? Guid.Empty; }
			set{ AssociationAutreContactDeclareCRMEtablissementInstance.TargetEtablissementInstanceId = value;}
		}
		/// <summary>
		/// Creation d'un objet binding metier dans le contexte courant
		/// </summary>
		/// <returns>l'objet binding Metier cree</returns>
		private AutreContactDeclareCRMBindingObject NewLinkToAutreContactDeclareCRM()
		{
			AutreContactDeclareCRMBindingObject ubdo = new AutreContactDeclareCRMBindingObject();
			ubdo.SetBusinessObject(ubdo.CreateObject());
			return ubdo;
		}

		/// <summary>
		/// Propriété LinkToAutreContactDeclareCRM
		/// </summary>
		/// <returns>Propriete LinkToAutreContactDeclareCRM liée a l'objet colonne</returns>
		public UbiDataBindingLinkProperty<AutreContactDeclareCRMBindingObject> LinkToAutreContactDeclareCRM
		{	
			get 
			{
				// The link is built with a creation callback so a new contact can be created
				// through it; without a linked contact it stays empty.
				var link = new UbiDataBindingLinkProperty<AutreContactDeclareCRMBindingObject>(this.NewLinkToAutreContactDeclareCRM);
				IAutreContactDeclareCRM item = AssociationAutreContactDeclareCRMEtablissementInstance?.LinkToAutreContactDeclareCRM ?? null;
				if(item != null)
				{
					AutreContactDeclareCRMBindingObject ubdo = new AutreContactDeclareCRMBindingObject();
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
		private EtablissementBindingObject NewLinkToEtablissement()
		{
			EtablissementBindingObject ubdo = new EtablissementBindingObject();
			ubdo.SetBusinessObject(ubdo.CreateObject());
			return ubdo;
		}

		/// <summary>
		/// Propriété LinkToEtablissement
		/// </summary>
		/// <returns>Propriete LinkToEtablissement liée a l'objet colonne</returns>
		public UbiDataBindingLinkProperty<EtablissementBindingObject> LinkToEtablissement
		{	
			get 
			{
				// The establishment lives in the Dossier model, not the DSN one; the wrapper is
				// still built the same way.
				var link = new UbiDataBindingLinkProperty<EtablissementBindingObject>(this.NewLinkToEtablissement);
				AlteTra.Model.Dossier.IEtablissement item = AssociationAutreContactDeclareCRMEtablissementInstance?.LinkToEtablissement ?? null;
				if(item != null)
				{
					EtablissementBindingObject ubdo = new EtablissementBindingObject();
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
			// Selecting this association by key always throws because the manager offers no
			// primary-key getter; callers must reach these records through other paths such as the
			// full list.
			throw new UbiException("Invalid call to AssociationAutreContactDeclareCRMEtablissementBindingObject.SelectObject() : '"+"GetByPrimaryKey"+"' manager method is missing.");
		}

		/// <summary>
		/// Methode permettant de savoir si l'instance d'un objet transactable correspond a une clé primaire
		/// </summary>
		/// <param name="values">Objet transactable</param>
		/// <returns>true ou false</returns>
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// The key check still works even though selection by key throws: it compares with the
			// instance already bound.
			return (values.Contains("InstanceId")
				&& (Guid)values["InstanceId"] == this.InstanceId) ;
		}
			
		/// <summary>
		/// Methode de creation d'un transactable
		/// </summary>
		/// <returns>transactable cree</returns>
		public override UbiTransactable CreateObject()
		{
			// New associations are created through the DSN manager; both identifiers stay at
			// whatever values the manager gives until they are set.
			return PaieMainManager.DeclarationDSNManager.CreateAssociationAutreContactDeclareCRMEtablissement();
		}
	}
	/// <summary>
	/// Classe manager d'activation des objets métier de type AssociationAutreContactDeclareCRMEtablissement. Elle permet 
	/// la création d'objets métier vus comme des fabriques.
	/// </summary>
	public class AssociationAutreContactDeclareCRMEtablissementBindingManager : PaieDataBindingManager
	{
		/// <summary>
		/// Constructeur de la classe.
		/// </summary>
		public AssociationAutreContactDeclareCRMEtablissementBindingManager() : base()
		{
		}

		/// <summary>
		/// Méthode NewBindingObject
		/// </summary>
		/// <param name="transactable"></param>
		/// <returns></returns>
		public override UbiDataBindingObject NewBindingObject( UbiTransactable transactable)
		{
			UbiDataBindingObject ubdbo = new AssociationAutreContactDeclareCRMEtablissementBindingObject();
			ubdbo.SetBusinessObject(transactable);
			return ubdbo;
		}

		/// <summary>
		/// Obtention du type de l'objet.
		/// </summary>
		public override Type DataBindingObjectType
		{
			get { return typeof(AssociationAutreContactDeclareCRMEtablissementBindingObject); }
		}

		/// <summary>
		/// Méthode permettant de sélectionner l'objet " Métier " à partir des données fournies.
		/// </summary>
		/// <param name="keys"></param>
		/// <returns></returns>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// The manager-level select throws as well, so Select(keys) on this manager always
			// fails and only SelectObjects can be used.
			throw new UbiException("Invalid call to AssociationAutreContactDeclareCRMEtablissementBindingObject.SelectObject() : '"+"GetByPrimaryKey"+"' manager method is missing.");
		}

		/// <summary>
		/// Retour sous forme de liste des objets sélectionnés.
		/// </summary>
		/// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<AssociationAutreContactDeclareCRMEtablissementBindingObject> SelectObjects()
		{
			// The cast is valid because NewBindingObject always builds this binding type.
			return  base.SelectObjects().ConvertAll<AssociationAutreContactDeclareCRMEtablissementBindingObject>(item => (AssociationAutreContactDeclareCRMEtablissementBindingObject) item);
		}
		
		/// <summary>
		/// Appel a la methode select
		/// </summary>
		/// <param name="keys">Ensemble des clés</param>
		/// <returns>Retourne un objet de type "AssociationAutreContactDeclareCRMEtablissementBindingObject"</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public AssociationAutreContactDeclareCRMEtablissementBindingObject Select(System.Collections.IDictionary keys)
		{
			return  (AssociationAutreContactDeclareCRMEtablissementBindingObject) base.Select(keys);
		}
	}

}
