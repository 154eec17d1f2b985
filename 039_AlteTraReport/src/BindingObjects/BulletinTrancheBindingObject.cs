using System;
using System.ComponentModel;
using AlteTra.Model.Bulletins;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Binding object manager pour la classe BulletinTrancheBindingObject
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(BulletinTrancheBindingManager))]
	[UbiDataBindingFactoryName("IBulletinTranche")]
	public sealed class BulletinTrancheBindingObject : PaieDataBindingObject
	{
		/// <summary>
		/// Initialisation d'une instance de type <see cref="BulletinTrancheBindingObject"/>
		/// </summary>
		public BulletinTrancheBindingObject ()
		{
		}

		#region Interactions avec le métier :

		/// <summary>
		/// Null when the bound transactable is not an IBulletinTranche or none is bound. Every
		/// getter below tests this and falls back to a default, while the setters do not.
		/// </summary>
		public IBulletinTranche BulletinTrancheInstance
		{
			get { return this.Transactable as IBulletinTranche; }
		}
		

		#region CodeTranche :

		/// <summary>
		/// Expose la propriété CodeTranche
		/// </summary>
		public String CodeTranche
		{
			get
			{
				// An empty string, not null, is returned when nothing is bound, so report fields
				// never receive a null code.
				return BulletinTrancheInstance?.CodeTranche ?? "";
			}
		}

		#endregion

		#region Plancher :

		/// <summary>
		/// Expose la propriété Plancher
		/// </summary>
		public Decimal Plancher
		{
			get
			{
				// Decimal.Zero stands in for a missing record, so an unbound floor is
				// indistinguishable from a real floor of 0.
				return BulletinTrancheInstance == null ? Decimal.Zero : BulletinTrancheInstance.Plancher;
			}
			set
			{
				// Throws NullReferenceException when no IBulletinTranche is bound; the getter's
				// null guard has no counterpart here.
				BulletinTrancheInstance.Plancher = value;
			}
		}

		#endregion

		#region Plafond :

		/// <summary>
		/// Expose la propriété Plafond
		/// </summary>
		public Decimal Plafond
		{
			get
			{
				return BulletinTrancheInstance == null ? Decimal.Zero : BulletinTrancheInstance.Plafond;
			}
			set
			{
				BulletinTrancheInstance.Plafond = value;
			}
		}

		#endregion

		#region IdBulletin :

		/// <summary>
		/// Expose la propriété IdBulletin
		/// </summary>
		public Guid IdBulletin
		{
			get
			{
				// Guid.Empty means "no record bound", not a real payslip identifier.
				return BulletinTrancheInstance == null ? Guid.Empty : BulletinTrancheInstance.IdBulletin;
			}
			set
			{
				BulletinTrancheInstance.IdBulletin = value;
			}
		}

		#endregion

		#region IdTranche :

		/// <summary>
		/// Expose la propriété IdTranche
		/// </summary>
		public Guid IdTranche
		{
			get
			{
				return BulletinTrancheInstance == null ? Guid.Empty : BulletinTrancheInstance.IdTranche;
			}
			set
			{
				BulletinTrancheInstance.IdTranche = value;
			}
		}

		#endregion

		#region Tranche :

		public UbiDataBindingLinkProperty<TrancheBindingObject> Tranche
		{
			get
			{
				// NewTranche is handed over as the factory for the link, so a new bracket is built
				// only when the link asks for one.
				UbiDataBindingLinkProperty<TrancheBindingObject> result = new UbiDataBindingLinkProperty<TrancheBindingObject>(NewTranche);
				ITranche item = BulletinTrancheInstance == null ? null : BulletinTrancheInstance.Tranche;
				// With no linked bracket the property yields an empty link, never null, so report
				// expressions can still iterate it.
				if (item != null)
				{
					TrancheBindingObject bindingObject = new TrancheBindingObject();
					bindingObject.SetBusinessObject(item);
					result.Add(bindingObject);
				}

				return result;
			}
		}

		private  TrancheBindingObject NewTranche()
		{
			TrancheBindingObject newInstance = new TrancheBindingObject();
			// The binding object creates its own business object through CreateObject, and it must
			// be attached before the object is returned.
			newInstance.SetBusinessObject(newInstance.CreateObject());
			return newInstance;
		}
		#endregion

		#region Bulletin :

		public UbiDataBindingLinkProperty<BulletinBindingObject> Bulletin
		{
			get
			{
				UbiDataBindingLinkProperty<BulletinBindingObject> result = new UbiDataBindingLinkProperty<BulletinBindingObject>(NewBulletin);
				// Same pattern as Tranche: at most one element, present only when a payslip is
				// linked.
				IBulletin item = BulletinTrancheInstance == null ? null : BulletinTrancheInstance.Bulletin;
				if (item != null)
				{
					BulletinBindingObject bindingObject = new BulletinBindingObject();
					bindingObject.SetBusinessObject(item);
					result.Add(bindingObject);
				}

				return result;
			}
		}

		private  BulletinBindingObject NewBulletin()
		{
			BulletinBindingObject newInstance = new BulletinBindingObject();
			newInstance.SetBusinessObject(newInstance.CreateObject());
			return newInstance;
		}
		#endregion

		#endregion

		#region Implémentation :
		/// <summary>
		/// Recherche l'objet métier correspondant au jeu de clés fourni.
		/// </summary>
		/// <param name="keys">Liste de valeurs pour les clés de l'objet dont chaque élément est un couple (NomPropriété, Valeur)</param>
		/// <returns>Objet trouvant correspondance avec les clés fournies ou nulle le cas échéant.</returns>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// Only the "InstanceId" key is read; any other keys are ignored, and a dictionary
			// without it gives null rather than an error.
			if (!keys.Contains("InstanceId")) return null;

			// An explicit unboxing cast, so the value must be a boxed Guid; a string form of a
			// Guid throws InvalidCastException.
			Guid id = (Guid) keys["InstanceId"];
			return PaieMainManager.BulletinsManager.GetBulletinTrancheByPK(id);
		}

		/// <summary>
		/// Indique si la liste valeurs fournie correspond bien à la clé primaire de l'objet géré par cette
		/// instance de liaison
		/// </summary>
		/// <param name="values">Dictionnaire de vérification</param>
		/// <returns>Valeur indiquant si c'est bien une clé primaire ou non</returns>
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// Short-circuit evaluation means the cast runs only when the key exists; a non-Guid
			// value still throws.
			return (values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == InstanceId);
		}

		/// <summary>
		/// Crée une instance neuve concrète de l'objet métier manipulé par cette instance de liaison.
		/// </summary>
		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.BulletinsManager.CreateBulletinTranche();
		}
		#endregion
	}

	/// <summary>
	/// Classe de gestion des liaisons de type <see cref="BulletinTrancheBindingObject"/>.
	/// </summary>
	public class BulletinTrancheBindingManager : PaieDataBindingManager
	{
		/// <summary>
		/// Instancie une nouvelle instance de liaison de type <see cref="BulletinTrancheBindingObject"/>
		/// sur un objet métier de type <see cref="IBulletinTranche"/>
		/// </summary>
		/// <param name="transactable">objet métier lié à la nouvelle instance</param>
		/// <returns>Instance de liaison créee</returns>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// The instance is created unbound and attached afterwards, so it is tied to the given
			// transactable before it is returned.
			UbiDataBindingObject result = new BulletinTrancheBindingObject();
			result.SetBusinessObject(transactable);
			return result;
		}

		/// <summary>
		/// Type d'objet de liaison géré par ce manager
		/// </summary>
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(BulletinTrancheBindingObject);
			}
		}

		/// <summary>
		/// Recherche l'objet métier correspondant au jeu de clés fourni.
		/// </summary>
		/// <param name="keys">Liste de valeurs pour les clés de l'objet dont chaque élément est un couple (NomPropriété, Valeur)</param>
		/// <returns>Objet trouvant correspondance avec les clés fournies ou nulle le cas échéant.</returns>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// This repeats the binding object's lookup, so the two must stay in step if the key
			// name changes.
			if (!keys.Contains("InstanceId")) return null;

			Guid id = (Guid)keys["InstanceId"];
			return PaieMainManager.BulletinsManager.GetBulletinTrancheByPK(id);
		}

		#region Méthodes de sélection de données pouvant être utilisées par l'url datasource :

		/// <summary>
		/// Sélectionne toutes les instances du type <see cref="IBulletinTranche"/> hébergées par le système.
		/// </summary>
		/// <returns>Toutes les instances du type <see cref="IBulletinTranche"/> trouvées dans le système</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public System.Collections.Generic.List<BulletinTrancheBindingObject> SelectObjects()
		{
			// The cast assumes every item the base returns is a BulletinTrancheBindingObject, as
			// NewBindingObject produces; any other type throws InvalidCastException.
			return base.SelectObjects().ConvertAll(item => (BulletinTrancheBindingObject)item);
		}

		/// <summary>
		/// Sélectionne une occurence unique du type <see cref="IBulletinTranche"/> présente dans le système,
		/// à partir de l'ensemble des clés fournies.
		/// </summary>
		/// <param name="keys">Liste des propriétés formant les clés de recherce</param>
		/// <returns>
		/// Toutes les instances du type <see cref="IBulletinTranche"/> trouvées dans le système
		/// correspondant à la recherche, du moins une occurence si la liste ne peut contenir
		/// qu'une occurence au maximum
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public BulletinTrancheBindingObject Select(System.Collections.IDictionary keys)
		{
			// The cast passes null through, so a missing record yields null rather than an
			// exception.
			return (BulletinTrancheBindingObject)base.Select(keys);
		}
		#endregion 
	}
}
