using System;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDADSU;
using static Valdera.Kernel.Domains.UbiCSharpEnum;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.BindingObjects
{

	/// <summary>
	/// "Binding Object" representant les DADSURubriques sous forme d'objet simple.
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(DADSURubriqueBindingManager))]
	[UbiDataBindingFactoryName("IDADSURubrique")]
	public sealed class DADSURubriqueBindingObject : PaieDataBindingObject
	{
		/// <summary>
		/// Constructeur de la classe.
		/// </summary>
		public DADSURubriqueBindingObject() : base()
		{
			
		}
	
		/// <summary>
		/// Retourne l'instance encapsulee dans un objet Metier
		/// </summary>
		public AlteTra.Model.DeclarationDADSU.IDADSURubrique DADSURubriqueInstance
		{
			// The as-cast gives null when no transactable is bound or when it has another type,
			// which is why every getter below guards with the null-conditional operator.
			get{ return this.Transactable as AlteTra.Model.DeclarationDADSU.IDADSURubrique ; }
		}

		/// <summary>
		/// Propriété Numero
		/// </summary>
		public string Numero
		{
			// Getters fall back to an empty string, Guid.Empty, false or 0 when no instance is
			// bound, so a report shows blanks instead of failing; setters have no such guard and
			// throw a NullReferenceException on an unbound object.
			get{ return DADSURubriqueInstance?.Numero ?? ""; }
			set{ DADSURubriqueInstance.Numero = value;}
		}
		/// <summary>
		/// Propriété Valeur
		/// </summary>
		public string Valeur
		{
			get{ return DADSURubriqueInstance?.Valeur ?? ""; }
			set{ DADSURubriqueInstance.Valeur = value;}
		}
		/// <summary>
		/// Propriété IdDADSU
		/// </summary>
		public Guid IdDADSU
		{
			get{ return DADSURubriqueInstance?.IdDADSU ?? Guid.Empty; }
			set{ DADSURubriqueInstance.IdDADSU = value;}
		}
		/// <summary>
		/// Propriété IdObjetPaie
		/// </summary>
		public Guid? IdObjetPaie
		{
			// The trailing null coalescing adds nothing for a nullable Guid; an unbound object and
			// an unset link both read as null.
			get{ return DADSURubriqueInstance?.IdObjetPaie ?? null; }
			set{ DADSURubriqueInstance.IdObjetPaie = value;}
		}
		/// <summary>
		/// Propriété DebutPeriode
		/// </summary>
		public DateTime? DebutPeriode
		{
			// The explicit null test is needed because the UbiDate conversion is applied to the
			// instance field itself, which cannot be reached without an instance.
			get{ return DADSURubriqueInstance == null ? null : UbiDate.ToNullableDateTime(DADSURubriqueInstance.DebutPeriode); }
			// Assigning null goes through FromNullableDateTime, so clearing the period start is
			// expressed in the model's own date type.
			set{ DADSURubriqueInstance.DebutPeriode = UbiDate.FromNullableDateTime(value);}
		}
		/// <summary>
		/// Propriété FinPeriode
		/// </summary>
		public DateTime? FinPeriode
		{
			get{ return DADSURubriqueInstance == null ? null : UbiDate.ToNullableDateTime(DADSURubriqueInstance.FinPeriode); }
			set{ DADSURubriqueInstance.FinPeriode = UbiDate.FromNullableDateTime(value);}
		}
		/// <summary>
		/// Propriété ValeurInitiale
		/// </summary>
		public string ValeurInitiale
		{
			get{ return DADSURubriqueInstance?.ValeurInitiale ?? ""; }
			set{ DADSURubriqueInstance.ValeurInitiale = value;}
		}
		/// <summary>
		/// Propriété Initialisee
		/// </summary>
		public bool Initialisee
		{
			get{ return DADSURubriqueInstance?.Initialisee ?? false; }
			set{ DADSURubriqueInstance.Initialisee = value;}
		}
		/// <summary>
		/// Propriété Cle
		/// </summary>
		public string Cle
		{
			get{ return DADSURubriqueInstance?.Cle ?? ""; }
			set{ DADSURubriqueInstance.Cle = value;}
		}
		/// <summary>
		/// Propriété OrigineValeur
		/// </summary>
		public OrigineValeurDADSU OrigineValeur
		{
			// With no instance the enum falls back to its zero value, whichever member that is, so
			// the localized label below still resolves to a label rather than failing.
			get{ return DADSURubriqueInstance?.OrigineValeur ?? 0 ; }
			set{ DADSURubriqueInstance.OrigineValeur = value;}
		}

		/// <summary>
		/// Libelle localisé
		/// </summary>
		public string OrigineValeurLocalizedLabel
		{
			// Derived and read-only: it follows OrigineValeur, so it cannot be bound two-way.
			get{ return Domain.GetEnumLabel(OrigineValeur); }
		}
	
		/// <summary>
		/// Propriété Ordre
		/// </summary>
		public int Ordre
		{
			get{ return DADSURubriqueInstance?.Ordre ?? 0; }
			set{ DADSURubriqueInstance.Ordre = value;}
		}
		/// <summary>
		/// Propriété Hierarchie
		/// </summary>
		public string Hierarchie
		{
			get{ return DADSURubriqueInstance?.Hierarchie ?? ""; }
			set{ DADSURubriqueInstance.Hierarchie = value;}
		}
		/// <summary>
		/// Propriété Position
		/// </summary>
		public string Position
		{
			get{ return DADSURubriqueInstance?.Position ?? ""; }
			set{ DADSURubriqueInstance.Position = value;}
		}
		/// <summary>
		/// Propriété ValeurEnvoyee
		/// </summary>
		public string ValeurEnvoyee
		{
			get{ return DADSURubriqueInstance?.ValeurEnvoyee ?? ""; }
			set{ DADSURubriqueInstance.ValeurEnvoyee = value;}
		}
		/// <summary>
		/// Propriété IdGroupe
		/// </summary>
		public Guid IdGroupe
		{
			get{ return DADSURubriqueInstance?.IdGroupe ?? Guid.Empty; }
			set{ DADSURubriqueInstance.IdGroupe = value;}
		}
		/// <summary>
		/// Propriété IdParent
		/// </summary>
		public Guid? IdParent
		{
			get{ return DADSURubriqueInstance?.IdParent ?? null; }
			set{ DADSURubriqueInstance.IdParent = value;}
		}
		/// <summary>
		/// Propriété CodeRubriquePaie
		/// </summary>
		public string CodeRubriquePaie
		{
			get{ return DADSURubriqueInstance?.CodeRubriquePaie ?? ""; }
			set{ DADSURubriqueInstance.CodeRubriquePaie = value;}
		}
		/// <summary>
		/// Propriété InfosComplementaires
		/// </summary>
		public string InfosComplementaires
		{
			get{ return DADSURubriqueInstance?.InfosComplementaires ?? ""; }
			set{ DADSURubriqueInstance.InfosComplementaires = value;}
		}
		/// <summary>
		/// Creation d'un objet binding metier dans le contexte courant
		/// </summary>
		/// <returns>l'objet binding Metier cree</returns>
		private DADSUBindingObject NewDADSU()
		{
			// The factory creates a fresh business record through the manager, not an empty
			// wrapper; it runs when the link property needs to add a new target.
			DADSUBindingObject ubdo = new DADSUBindingObject();
			ubdo.SetBusinessObject(ubdo.CreateObject());
			return ubdo;
		}

		/// <summary>
		/// Propriété DADSU
		/// </summary>
		/// <returns>Propriete DADSU liée a l'objet colonne</returns>
		public UbiDataBindingLinkProperty<DADSUBindingObject> DADSU
		{	
			get 
			{
				// The link always exists, even when empty, so report expressions can read it
				// without a null check; it holds at most one item.
				var link = new UbiDataBindingLinkProperty<DADSUBindingObject>(this.NewDADSU);
				// An unbound object and a record without a linked declaration both give an empty
				// link.
				IDADSU item = DADSURubriqueInstance?.DADSU ?? null;
				if(item != null)
				{
					// Each read wraps the linked record in a new binding object, so two reads
					// return distinct wrappers over the same record.
					DADSUBindingObject ubdo = new DADSUBindingObject();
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
		private DADSUGroupeBindingObject NewDADSUGroupe()
		{
			DADSUGroupeBindingObject ubdo = new DADSUGroupeBindingObject();
			ubdo.SetBusinessObject(ubdo.CreateObject());
			return ubdo;
		}

		/// <summary>
		/// Propriété DADSUGroupe
		/// </summary>
		/// <returns>Propriete DADSUGroupe liée a l'objet colonne</returns>
		public UbiDataBindingLinkProperty<DADSUGroupeBindingObject> DADSUGroupe
		{	
			get 
			{
				var link = new UbiDataBindingLinkProperty<DADSUGroupeBindingObject>(this.NewDADSUGroupe);
				// Same pattern as DADSU: an empty link when there is no instance or no group,
				// otherwise one freshly built wrapper.
				IDADSUGroupe item = DADSURubriqueInstance?.DADSUGroupe ?? null;
				if(item != null)
				{
					DADSUGroupeBindingObject ubdo = new DADSUGroupeBindingObject();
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
			// This duplicates the manager's lookup so a binding object can resolve a key by
			// itself; a missing key returns null.
			if (!keys.Contains("InstanceId")) 
			{
				return null;
			}
			Guid id = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDADSUManager.GetDADSURubriqueByPK(id);
		}

		/// <summary>
		/// Methode permettant de savoir si l'instance d'un objet transactable correspond a une clé primaire
		/// </summary>
		/// <param name="values">Objet transactable</param>
		/// <returns>true ou false</returns>
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// Matching uses InstanceId alone; the && short-circuits, so the cast is reached only
			// when the key is present, and it throws if the value is not a Guid.
			return (values.Contains("InstanceId")
				&& (Guid)values["InstanceId"] == this.InstanceId) ;
		}
			
		/// <summary>
		/// Methode de creation d'un transactable
		/// </summary>
		/// <returns>transactable cree</returns>
		public override UbiTransactable CreateObject()
		{
			// Creation goes through the declaration manager so new rows are set up by the business
			// layer rather than built directly.
			return PaieMainManager.DeclarationDADSUManager.CreateDADSURubrique();
		}
	}
	/// <summary>
	/// Classe manager d'activation des objets métier de type DADSURubrique. Elle permet 
	/// la création d'objets métier vus comme des fabriques.
	/// </summary>
	public class DADSURubriqueBindingManager : PaieDataBindingManager
	{
		/// <summary>
		/// Constructeur de la classe.
		/// </summary>
		public DADSURubriqueBindingManager() : base()
		{
		}

		/// <summary>
		/// Méthode NewBindingObject
		/// </summary>
		/// <param name="transactable"></param>
		/// <returns></returns>
		public override UbiDataBindingObject NewBindingObject( UbiTransactable transactable)
		{
			// Every transactable the base manager produces is wrapped as a
			// DADSURubriqueBindingObject; the typed SelectObjects below depends on this.
			UbiDataBindingObject ubdbo = new DADSURubriqueBindingObject();
			ubdbo.SetBusinessObject(transactable);
			return ubdbo;
		}

		/// <summary>
		/// Obtention du type de l'objet.
		/// </summary>
		public override Type DataBindingObjectType
		{
			get { return typeof(DADSURubriqueBindingObject); }
		}

		/// <summary>
		/// Méthode permettant de sélectionner l'objet " Métier " à partir des données fournies.
		/// </summary>
		/// <param name="keys"></param>
		/// <returns></returns>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// Both the object and the manager must resolve keys the same way, or lookups from a
			// report and from a binding object would disagree.
			if (!keys.Contains("InstanceId")) 
			{
				return null;
			}
			Guid id = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDADSUManager.GetDADSURubriqueByPK(id);
		}

		/// <summary>
		/// Retour sous forme de liste des objets sélectionnés.
		/// </summary>
		/// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<DADSURubriqueBindingObject> SelectObjects()
		{
			// The hiding with new exposes a strongly typed list to the report designer; the cast
			// works only because of the factory above.
			return  base.SelectObjects().ConvertAll<DADSURubriqueBindingObject>(item => (DADSURubriqueBindingObject) item);
		}
		
		/// <summary>
		/// Appel a la methode select
		/// </summary>
		/// <param name="keys">Ensemble des clés</param>
		/// <returns>Retourne un objet de type "DADSURubriqueBindingObject"</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public DADSURubriqueBindingObject Select(System.Collections.IDictionary keys)
		{
			return  (DADSURubriqueBindingObject) base.Select(keys);
		}
	}

}
