using System;
using System.ComponentModel;
using AlteTra.Model.Bulletins;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Binding object manager pour la classe BulletinVariableBindingObject
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(BulletinVariableBindingManager))]
	[UbiDataBindingFactoryName("IBulletinVariable")]
	public sealed class BulletinVariableBindingObject : PaieDataBindingObject
	{
		/// <summary>
		/// Initialisation d'une instance de type <see cref="BulletinVariableBindingObject"/>
		/// </summary>
		public BulletinVariableBindingObject ()
		{
		}

		#region Interactions avec le métier :

		/// <summary>
		/// Null when the bound transactable is not an IBulletinVariable. Getters fall back to
		/// defaults, but setters dereference this directly.
		/// </summary>
		public IBulletinVariable BulletinVariableInstance
		{
			get { return this.Transactable as IBulletinVariable; }
		}
		

		#region CodeVariable :

		/// <summary>
		/// Expose la propriété CodeVariable
		/// </summary>
		public String CodeVariable
		{
			get
			{
				// An empty string replaces a missing code so report fields never display null.
				return BulletinVariableInstance?.CodeVariable ?? "";
			}
		}

		#endregion

		#region Valeur :

		/// <summary>
		/// Expose la propriété Valeur
		/// </summary>
		public UbiVariant Valeur
		{
			get
			{
				// Unlike the other properties, Valeur returns null when unbound, so report
				// expressions must handle null here.
				return BulletinVariableInstance == null ? null : BulletinVariableInstance.Valeur;
			}
			set
			{
				BulletinVariableInstance.Valeur = value;
			}
		}

		#endregion

		#region ValeurDomaine :

		/// <summary>
		/// Expose la propriété ValeurDomaine
		/// </summary>
		public Int64? ValeurDomaine
		{
			get
			{
				// default(Int64?) is null, so "unbound" and "no domain value" look the same to the
				// report.
				return BulletinVariableInstance == null ? default(Int64?) : BulletinVariableInstance.ValeurDomaine;
			}
			set
			{
				BulletinVariableInstance.ValeurDomaine = value;
			}
		}

		#endregion

		#region ValeurStockee :

		/// <summary>
		/// Expose la propriété ValeurStockee
		/// </summary>
		public Object ValeurStockee
		{
			get
			{
                // The ?? also replaces a null stored value on a bound record, so an empty string
                // appears both when unbound and when nothing is stored. Being an Object, its type
                // can vary from row to row.
                return BulletinVariableInstance?.ValeurStockee ?? "";
			}
			set
			{
				// Throws NullReferenceException when nothing is bound.
				BulletinVariableInstance.ValeurStockee = value;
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
				return BulletinVariableInstance == null ? Guid.Empty : BulletinVariableInstance.IdBulletin;
			}
			set
			{
				BulletinVariableInstance.IdBulletin = value;
			}
		}

		#endregion

		#region IdVariable :

		/// <summary>
		/// Expose la propriété IdVariable
		/// </summary>
		public Guid IdVariable
		{
			get
			{
				return BulletinVariableInstance == null ? Guid.Empty : BulletinVariableInstance.IdVariable;
			}
			set
			{
				BulletinVariableInstance.IdVariable = value;
			}
		}

		#endregion

		#region DateDebutRattachement :

		/// <summary>
		/// Expose la propriété DateDebutRattachement
		/// </summary>
		public Nullable<DateTime> DateDebutRattachement
		{
			get
			{
				// The date is converted from UbiDate for the report; an unbound record gives null.
				return BulletinVariableInstance == null ? default(Nullable<DateTime>) : UbiDate.ToNullableDateTime(BulletinVariableInstance.DateDebutRattachement);
			}
			set
			{
				// The nullable value is converted back to UbiDate, so clearing the field in a
				// report passes null through the conversion.
				BulletinVariableInstance.DateDebutRattachement = UbiDate.FromNullableDateTime(value);
			}
		}

		#endregion

		#region DateFinRattachement :

		/// <summary>
		/// Expose la propriété DateFinRattachement
		/// </summary>
		public Nullable<DateTime> DateFinRattachement
		{
			get
			{
				// Handled like DateDebutRattachement, so both attachment bounds read as null when
				// unbound.
				return BulletinVariableInstance == null ? default(Nullable<DateTime>) : UbiDate.ToNullableDateTime(BulletinVariableInstance.DateFinRattachement);
			}
			set
			{
				BulletinVariableInstance.DateFinRattachement = UbiDate.FromNullableDateTime(value);
			}
		}

		#endregion

		#region Variable :

		public UbiDataBindingLinkProperty<VariableBindingObject> Variable
		{
			get
			{
				// NewVariable is handed over as the factory, so a new variable is built only when
				// the link requests it.
				UbiDataBindingLinkProperty<VariableBindingObject> result = new UbiDataBindingLinkProperty<VariableBindingObject>(NewVariable);
				IVariable item = BulletinVariableInstance == null ? null : BulletinVariableInstance.Variable;
				// With no linked variable the result is an empty link rather than null.
				if (item != null)
				{
					VariableBindingObject bindingObject = new VariableBindingObject();
					bindingObject.SetBusinessObject(item);
					result.Add(bindingObject);
				}

				return result;
			}
		}

		private  VariableBindingObject NewVariable()
		{
			VariableBindingObject newInstance = new VariableBindingObject();
			// The business object comes from CreateObject, which asks BulletinsManager for a new
			// record, and it is attached before the binding object is returned.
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
				IBulletin item = BulletinVariableInstance == null ? null : BulletinVariableInstance.Bulletin;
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
			// Only "InstanceId" is used for the lookup; without it the result is null.
			if (!keys.Contains("InstanceId")) return null;

			// An unboxing cast, so the key must hold a boxed Guid or this throws
			// InvalidCastException.
			Guid id = (Guid) keys["InstanceId"];
			return PaieMainManager.BulletinsManager.GetBulletinVariableByPK(id);
		}

		/// <summary>
		/// Indique si la liste valeurs fournie correspond bien à la clé primaire de l'objet géré par cette
		/// instance de liaison
		/// </summary>
		/// <param name="values">Dictionnaire de vérification</param>
		/// <returns>Valeur indiquant si c'est bien une clé primaire ou non</returns>
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// The key is checked before the cast, so a missing key returns false instead of
			// throwing.
			return (values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == InstanceId);
		}

		/// <summary>
		/// Crée une instance neuve concrète de l'objet métier manipulé par cette instance de liaison.
		/// </summary>
		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.BulletinsManager.CreateBulletinVariable();
		}
		#endregion
	}

	/// <summary>
	/// Classe de gestion des liaisons de type <see cref="BulletinVariableBindingObject"/>.
	/// </summary>
	public class BulletinVariableBindingManager : PaieDataBindingManager
	{
		/// <summary>
		/// Instancie une nouvelle instance de liaison de type <see cref="BulletinVariableBindingObject"/>
		/// sur un objet métier de type <see cref="IBulletinVariable"/>
		/// </summary>
		/// <param name="transactable">objet métier lié à la nouvelle instance</param>
		/// <returns>Instance de liaison créee</returns>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// The object is bound to the supplied transactable before it is returned.
			UbiDataBindingObject result = new BulletinVariableBindingObject();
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
				return typeof(BulletinVariableBindingObject);
			}
		}

		/// <summary>
		/// Recherche l'objet métier correspondant au jeu de clés fourni.
		/// </summary>
		/// <param name="keys">Liste de valeurs pour les clés de l'objet dont chaque élément est un couple (NomPropriété, Valeur)</param>
		/// <returns>Objet trouvant correspondance avec les clés fournies ou nulle le cas échéant.</returns>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// This duplicates the binding object's lookup, so the key name must match in both
			// places.
			if (!keys.Contains("InstanceId")) return null;

			Guid id = (Guid)keys["InstanceId"];
			return PaieMainManager.BulletinsManager.GetBulletinVariableByPK(id);
		}

		#region Méthodes de sélection de données pouvant être utilisées par l'url datasource :

		/// <summary>
		/// Sélectionne toutes les instances du type <see cref="IBulletinVariable"/> hébergées par le système.
		/// </summary>
		/// <returns>Toutes les instances du type <see cref="IBulletinVariable"/> trouvées dans le système</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public System.Collections.Generic.List<BulletinVariableBindingObject> SelectObjects()
		{
			// Every item from the base must be a BulletinVariableBindingObject, or the cast throws
			// InvalidCastException.
			return base.SelectObjects().ConvertAll(item => (BulletinVariableBindingObject)item);
		}

		/// <summary>
		/// Sélectionne une occurence unique du type <see cref="IBulletinVariable"/> présente dans le système,
		/// à partir de l'ensemble des clés fournies.
		/// </summary>
		/// <param name="keys">Liste des propriétés formant les clés de recherce</param>
		/// <returns>
		/// Toutes les instances du type <see cref="IBulletinVariable"/> trouvées dans le système
		/// correspondant à la recherche, du moins une occurence si la liste ne peut contenir
		/// qu'une occurence au maximum
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public BulletinVariableBindingObject Select(System.Collections.IDictionary keys)
		{
			// A null result from the base passes through the cast unchanged.
			return (BulletinVariableBindingObject)base.Select(keys);
		}
		#endregion 
	}
}
