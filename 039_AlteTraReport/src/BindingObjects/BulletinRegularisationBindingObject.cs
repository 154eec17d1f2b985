using System;
using System.Collections;
using System.Collections.Generic;

using Valdera.Kernel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

using AlteTra.Model.Bulletins;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Classe exposant au DAL les objets de type BulletinRegularisation de model.
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(BulletinRegularisationBindingManager))]
	[UbiDataBindingFactoryName("IBulletinRegularisation")]
	public sealed class BulletinRegularisationBindingObject : PaieDataBindingObject
	{
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public BulletinRegularisationBindingObject()
		{
		}
		/// <summary>
		/// Objet métier sous jacent
		/// </summary>
		public IBulletinRegularisation BulletinRegularisationInstance
		{
			// Returns null when no business object is attached or when the attached transactable
			// is not an IBulletinRegularisation; every getter below relies on this through the
			// null-conditional operator.
			get { return this.Transactable as IBulletinRegularisation; }
		}

		
		/// <summary>
		/// Id du bulletin correctif de ce correctif
		/// </summary>
		public System.Guid IdBulletinCorrectif
		{
			// Reads fall back to Guid.Empty when no business object is attached, so a report never
			// receives null for this non-nullable key.
			get { return BulletinRegularisationInstance?.IdBulletinCorrectif ?? Guid.Empty; }
			// Setters do not use the null-conditional operator, so assigning before
			// SetBusinessObject throws a NullReferenceException instead of being ignored.
			set { BulletinRegularisationInstance.IdBulletinCorrectif = value; }
		}
		
		
		/// <summary>
		/// Rubrique d'erreur associée
		/// </summary>
		public System.Nullable<System.Guid> IdBulletinRubriqueEnErreur
		{
			// Stays nullable, so with no business object the report receives null rather than
			// Guid.Empty.
			get { return BulletinRegularisationInstance?.IdBulletinRubriqueEnErreur; }
			set { BulletinRegularisationInstance.IdBulletinRubriqueEnErreur = value; }
		}
		/// <summary>
		/// Base utilisée par le calcul de cette régularisation
		/// </summary>
		public decimal Base
		{
			// A detached object reports zero, which a report cannot tell apart from a real zero
			// base.
			get { return BulletinRegularisationInstance?.Base ?? decimal.Zero; }
			set { BulletinRegularisationInstance.Base = value; }
		}
		/// <summary>
		/// Taux salariale à appliquer pour le calcul du montant salarial. Il peut être hérité du taux de la caisse si cette rubrique
		/// correspond à une rubrique de type Cotisation reliée à une caisse.
		/// </summary>
		public decimal TauxSalarial
		{
			get { return BulletinRegularisationInstance?.TauxSalarial ?? decimal.Zero; }
			set { BulletinRegularisationInstance.TauxSalarial = value; }
		}
		/// <summary>
		/// Taux patronal à appliquer pour le calcul du montant patronal. Il peut être hérité du taux de la caisse si cette rubrique
		/// correspond à une rubrique de type Cotisation reliée à une caisse.
		/// </summary>
		public decimal TauxPatronal
		{
			get { return BulletinRegularisationInstance?.TauxPatronal ?? decimal.Zero; }
			set { BulletinRegularisationInstance.TauxPatronal = value; }
		}
		
		
		/// <summary>
		/// Link to the correction; the Regularisation property below exposes it as an object.
		/// </summary>
		public System.Guid IdRegularisation
		{
			get { return BulletinRegularisationInstance?.IdRegularisation ?? Guid.Empty; }
			set { BulletinRegularisationInstance.IdRegularisation = value; }
		}
		
		
		/// <summary>
		/// Identifiant du bulletin initial en erreur
		/// </summary>
		public System.Guid IdBulletinEnErreur
		{
			get { return BulletinRegularisationInstance?.IdBulletinEnErreur ?? Guid.Empty; }
			set { BulletinRegularisationInstance.IdBulletinEnErreur = value; }
		}
		/// <summary>
		/// Montant qui après correction a été déclaré à l'organisme.
		/// </summary>
		public decimal ValeurSalariale
		{
			get { return BulletinRegularisationInstance?.ValeurSalariale ?? decimal.Zero; }
			set { BulletinRegularisationInstance.ValeurSalariale = value; }
		}
		/// <summary>
		/// Montant patronal après correction a été déclaré à l'organisme.
		/// </summary>
		public decimal ValeurPatronale
		{
			get { return BulletinRegularisationInstance?.ValeurPatronale ?? decimal.Zero; }
			set { BulletinRegularisationInstance.ValeurPatronale = value; }
		}		
		/// <summary>
		/// Same zero fallback as the other amounts; the setter needs an attached business object.
		/// </summary>
		public decimal Rnf
		{
			get { return BulletinRegularisationInstance?.Rnf ?? decimal.Zero; }
			set { BulletinRegularisationInstance.Rnf = value; }
		}		public decimal RnfIjss
		{
			get { return BulletinRegularisationInstance?.RnfIjss ?? decimal.Zero; }
			set { BulletinRegularisationInstance.RnfIjss = value; }
		}		public decimal TauxPas
		{
			get { return BulletinRegularisationInstance?.TauxPas ?? decimal.Zero; }
			set { BulletinRegularisationInstance.TauxPas = value; }
		}
		/// <summary>
		/// Méthode de centralisation de la création des représentants DAL des objets métier de type BulletinBindingObject
		/// </summary>
		private BulletinBindingObject NewBulletinEnErreur()
		{
			// The factory given to the link property creates a blank slip through
			// BulletinBindingObject.CreateObject, so the new object already has its own
			// transactable.
			BulletinBindingObject bindingObject = new BulletinBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			return bindingObject;
		}
		
		/// <summary>
		/// Instance des représentants DAL des objets métier de type Bulletin
		/// </summary>
		public UbiDataBindingLinkProperty<BulletinBindingObject> BulletinEnErreur
		{
			get
			{
				// A new link wrapper is built on every read, so changes made to the returned
				// collection do not persist between reads.
				UbiDataBindingLinkProperty<BulletinBindingObject> bindingObject = 
					new UbiDataBindingLinkProperty<BulletinBindingObject>(NewBulletinEnErreur);
				IBulletin businessInstance = BulletinRegularisationInstance?.BulletinEnErreur;
				// When there is no slip in error, the link is returned empty, not null, so report
				// bindings can still iterate over it.
				if (businessInstance != null)
				{
					BulletinBindingObject bo = new BulletinBindingObject();
					bo.SetBusinessObject(businessInstance);
					bindingObject.Add(bo);
				}
				return bindingObject;
			}
		}
		/// <summary>
		/// Méthode de centralisation de la création des représentants DAL des objets métier de type BulletinBindingObject
		/// </summary>
		private BulletinBindingObject NewBulletinCorrectif()
		{
			// Identical to NewBulletinEnErreur; kept separate so each link property holds its own
			// factory.
			BulletinBindingObject bindingObject = new BulletinBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			return bindingObject;
		}
		
		/// <summary>
		/// Instance des représentants DAL des objets métier de type Bulletin
		/// </summary>
		public UbiDataBindingLinkProperty<BulletinBindingObject> BulletinCorrectif
		{
			get
			{
				UbiDataBindingLinkProperty<BulletinBindingObject> bindingObject = 
					new UbiDataBindingLinkProperty<BulletinBindingObject>(NewBulletinCorrectif);
				// Holds at most one element, the corrective slip, or none if it is not set.
				IBulletin businessInstance = BulletinRegularisationInstance?.BulletinCorrectif;
				if (businessInstance != null)
				{
					BulletinBindingObject bo = new BulletinBindingObject();
					bo.SetBusinessObject(businessInstance);
					bindingObject.Add(bo);
				}
				return bindingObject;
			}
		}
		/// <summary>
		/// Méthode de centralisation de la création des représentants DAL des objets métier de type BulletinRubriqueBindingObject
		/// </summary>
		private BulletinRubriqueBindingObject NewBulletinRubriqueEnErreur()
		{
			BulletinRubriqueBindingObject bindingObject = new BulletinRubriqueBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			return bindingObject;
		}
		
		/// <summary>
		/// Instance des représentants DAL des objets métier de type BulletinRubrique
		/// </summary>
		public UbiDataBindingLinkProperty<BulletinRubriqueBindingObject> BulletinRubriqueEnErreur
		{
			get
			{
				UbiDataBindingLinkProperty<BulletinRubriqueBindingObject> bindingObject = 
					new UbiDataBindingLinkProperty<BulletinRubriqueBindingObject>(NewBulletinRubriqueEnErreur);
				// The pay item in error is exposed as an object; its key is also available through
				// IdBulletinRubriqueEnErreur.
				IBulletinRubrique businessInstance = BulletinRegularisationInstance?.BulletinRubriqueEnErreur;
				if (businessInstance != null)
				{
					BulletinRubriqueBindingObject bo = new BulletinRubriqueBindingObject();
					bo.SetBusinessObject(businessInstance);
					bindingObject.Add(bo);
				}
				return bindingObject;
			}
		}
		/// <summary>
		/// Méthode de centralisation de la création des représentants DAL des objets métier de type RegularisationBindingObject
		/// </summary>
		private RegularisationBindingObject NewRegularisation()
		{
			RegularisationBindingObject bindingObject = new RegularisationBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			return bindingObject;
		}
		
		/// <summary>
		/// Instance des représentants DAL des objets métier de type Regularisation
		/// </summary>
		public UbiDataBindingLinkProperty<RegularisationBindingObject> Regularisation
		{
			get
			{
				UbiDataBindingLinkProperty<RegularisationBindingObject> bindingObject = 
					new UbiDataBindingLinkProperty<RegularisationBindingObject>(NewRegularisation);
				// Wraps the correction the model returns, if any, in a fresh binding object on
				// each read.
				IRegularisation businessInstance = BulletinRegularisationInstance?.Regularisation;
				if (businessInstance != null)
				{
					RegularisationBindingObject bo = new RegularisationBindingObject();
					bo.SetBusinessObject(businessInstance);
					bindingObject.Add(bo);
				}
				return bindingObject;
			}
		}

		#region Methods

		/// <summary>
		/// Interrogation du lien aux données métier à partir des clés
		/// </summary>
		/// <param name="keys">clés</param>
		/// <returns>transactable</returns>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// Without an "InstanceId" entry the lookup returns null instead of throwing; other
			// keys are ignored.
			if (!keys.Contains("InstanceId"))
			{
				return null;
			}
			// A direct cast: a value that is not a Guid throws InvalidCastException, and a null
			// value throws NullReferenceException when unboxed.
			Guid keyToSelect = (Guid)keys["InstanceId"];        
			return PaieMainManager.BulletinsManager.GetBulletinRegularisation(keyToSelect);
		}

		/// <summary>
		/// Validation de la clé primaire
		/// </summary>
		/// <param name="values">valeurs de clé à tester</param>
		/// <returns>vrai si la clé est valide.</returns>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// Short-circuit evaluation keeps the cast from running when the key is absent; the
			// same cast rules as in SelectObject apply.
			return values.Contains("InstanceId")
			       && (Guid) values["InstanceId"] == InstanceId;
		}

		/// <summary>
		/// Création du transactable de l'entité concernée par la création d'une regularisation
		/// </summary>
		public override UbiTransactable CreateObject()
		{
			// Called by the link factories to give a new binding object its transactable before
			// any setter runs.
			return PaieMainManager.BulletinsManager.CreateBulletinRegularisation();
		}

		#endregion
	}

	/// <summary>
	/// Manager de persistence pour les objets de type bulletin régularisation.
	/// </summary>
	public class BulletinRegularisationBindingManager : PaieDataBindingManager
	{
		/// <summary>
		/// Constructeur de la classe
		/// </summary>
		public BulletinRegularisationBindingManager() : base()
		{
		}

		#region Propriétés

		/// <summary>
		/// Cette méthode sera appelée par le provider du DAL qui aura vu l'application de l'attribut
		/// NewBindingObject qui est lui même traité automatiquement par les providers du DAL.
		/// </summary>
		/// <param name="transactable">transactable a encapsuler dans le représentant DAL</param>
		/// <returns>représentant DAL</returns>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Wraps the transactable supplied by the data layer without checking its type; a
			// non-matching transactable makes BulletinRegularisationInstance null.
			UbiDataBindingObject result = new BulletinRegularisationBindingObject();
			result.SetBusinessObject(transactable);
			return result;
		}

		#endregion Propriétés

		#region IBulletinRegularisationBindingManager membres

		/// <summary>
		/// Tells the base manager which binding object type this manager produces.
		/// </summary>
		public override Type DataBindingObjectType
		{
			get { return typeof(BulletinRegularisationBindingObject); }
		}

		/// <summary>
		/// Same rule as the binding object's SelectObject: a missing key returns null and a value
		/// that is not a Guid throws.
		/// </summary>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
			{
				return null;
			}
			Guid keyToSelect = (Guid)keys["InstanceId"];        
			return PaieMainManager.BulletinsManager.GetBulletinRegularisation(keyToSelect);
		}


		/// <summary>
		/// Interrogation du dommaine métier à partir des clés primaires de la Bd.
		/// </summary>
		/// <remarks>Cette méthode est exposée explicitement au niveau du DAL</remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public List<BulletinRegularisationBindingObject> SelectObjects()
		{
			// The hard cast depends on the base list holding only objects built by
			// NewBindingObject; any other type throws InvalidCastException.
			return base.SelectObjects().ConvertAll<BulletinRegularisationBindingObject>(item => (BulletinRegularisationBindingObject)item);
		}

		/// <summary>
		/// Interrogation du dommaine métier à partir des clés primaires de la Bd.
		/// </summary>
		/// <param name="keys">Colonnes de Clés de lecture</param>
		/// <remarks>Cette méthode est exposée explicitement au niveau du DAL</remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public BulletinRegularisationBindingObject Select(System.Collections.IDictionary keys)
		{
			// Returns null when the base Select returns null; another binding type throws on the
			// cast.
			return (BulletinRegularisationBindingObject)base.Select(keys);
		}

		#endregion
	}
}
