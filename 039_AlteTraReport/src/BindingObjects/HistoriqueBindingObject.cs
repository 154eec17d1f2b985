/*
 * Serves as the abstract base for binding objects that expose a history record (IHistorique) to
 * data binding. Getters read through the bound transactable and fall back to a default when
 * nothing is bound. Setters write straight through, so they require a bound record. Static factory
 * methods map a record, or its metadata class, to the matching concrete subclass. That mapping
 * lets managers build the right wrapper without knowing which kind of history is involved.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using AlteTra.Model.Outils;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

using AlteTra.Model.Dossier;
using AlteTra.Model.Salaries;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationCICE;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Objet historisé
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(HistoriqueBindingManager))]
	[UbiDataBindingFactoryName("IHistorique")]
	public abstract class HistoriqueBindingObject : PaieDataBindingObject
	{
		#region constructors
		protected HistoriqueBindingObject()
			: base()
		{
			
		}
		#endregion constructors

		#region properties
		/// <summary>
		/// The "as" cast returns null when nothing is bound or the transactable is another type;
		/// every getter below tests this before reading.
		/// </summary>
		public IHistorique HistoriqueInstance
		{
			get
			{
				return Transactable as IHistorique;
			}
		}
		/// <summary>
		/// Returns Guid.Empty when unbound; the setter dereferences the instance, so it must only
		/// be used once a record is bound.
		/// </summary>
		public Guid IdObjetPaie
		{
			get
			{
				return HistoriqueInstance != null ? HistoriqueInstance.IdObjetPaie : Guid.Empty;
			}
			set
			{
				HistoriqueInstance.IdObjetPaie = value;
			}
		}
		public String NomPropriete
		{
			get
			{
				return HistoriqueInstance != null ? HistoriqueInstance.NomPropriete : "";
			}
			set
			{
				HistoriqueInstance.NomPropriete = value;
			}
		}
		/// <summary>
		/// Yields null when unbound; unlike ValeurStockee, no empty-string substitute is used.
		/// </summary>
		public UbiVariant Valeur
		{
			get
			{
				UbiVariant result = HistoriqueInstance != null ? HistoriqueInstance.Valeur : null;
				return result == null ? null : result;
			}
			set
			{
				HistoriqueInstance.Valeur = value;
			}
		}
		public long? ValeurDomaine
		{
			get
			{
				long? result = HistoriqueInstance != null ? HistoriqueInstance.ValeurDomaine : null;
				return result == null ? null : result;
			}
			set
			{
				HistoriqueInstance.ValeurDomaine = value;
			}
		}
		/// <summary>
		/// A missing stored value, or an unbound object, comes back as "" instead of null, so
		/// callers may receive a string even though the property is typed object.
		/// </summary>
		public object ValeurStockee
		{
			get
			{
				object result = HistoriqueInstance != null ? HistoriqueInstance.ValeurStockee : null;
				return result == null ? "" : result;
			}
			set
			{
				HistoriqueInstance.ValeurStockee = value;
			}
		}
		/// <summary>
		/// Converts the kernel date type to a nullable DateTime through UbiDate in both directions;
		/// an unbound object reads as null.
		/// </summary>
		public DateTime? DateFinValidite
		{
			get
			{
				return HistoriqueInstance != null ? Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(HistoriqueInstance.DateFinValidite) : null;
			}
			set
			{
				HistoriqueInstance.DateFinValidite = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
			}
		}
		/// <summary>
		/// Read-only: the label can only come from the record, and it is "" when unbound.
		/// </summary>
		public String LibellePropriete
		{
			get
			{
				return HistoriqueInstance != null ? HistoriqueInstance.LibellePropriete : "";
			}
		}
		/// <summary>
		/// Read-only, with no setter unlike DateFinValidite; an unbound object gives null.
		/// </summary>
		public DateTime? DateDebutValidite
		{
			get
			{
				return HistoriqueInstance != null ? Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(HistoriqueInstance.DateDebutValidite) : null;
			}
		}
		#endregion properties

		#region workers
		/// <summary>
		/// Same lookup as HistoriqueBindingManager.SelectObject: a missing "InstanceId" gives null,
		/// otherwise the record is fetched by primary key.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;
			var instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.OutilsManager.GetHistoriqueByPK(instanceId);
		}
		/// <summary>
		/// True only when "InstanceId" is present and equals this object's InstanceId; a present
		/// value that is not a Guid makes the cast throw.
		/// </summary>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == this.InstanceId;
		}

		/// <summary>
		/// The tests run in order and the first interface that the type implements wins, so a type
		/// implementing two of them takes the earlier branch; anything unmatched throws
		/// UbiException naming the class.
		/// </summary>
		public static HistoriqueBindingObject NewConcreteHistoriqueBindingObject(UbiClass cls)
		{
			if (typeof(IEtablissementHistorique).IsAssignableFrom(cls.Type))
			{
				return new EtablissementHistoriqueBindingObject();
			}
			else if (typeof(IEtablissementTauxATHistorique).IsAssignableFrom(cls.Type))
			{
				return new EtablissementTauxATHistoriqueBindingObject();
			}
			else if (typeof(IEtablissementParametresHistorique).IsAssignableFrom(cls.Type))
			{
				return new EtablissementParametresHistoriqueBindingObject();
			}
			else if (typeof(IEtablissementAdresseHistorique).IsAssignableFrom(cls.Type))
			{
				return new EtablissementAdresseHistoriqueBindingObject();
			}
			else if (typeof(ISalarieHistorique).IsAssignableFrom(cls.Type))
			{
				return new SalarieHistoriqueBindingObject();
			}
			else if (typeof(ISalariePosteHistorique).IsAssignableFrom(cls.Type))
			{
				return new SalariePosteHistoriqueBindingObject();
			}
			else if (typeof(ISalarieAdresseHistorique).IsAssignableFrom(cls.Type))
			{
				return new SalarieAdresseHistoriqueBindingObject();
			}
			else if (typeof(ISalariePosteParametresHistorique).IsAssignableFrom(cls.Type))
			{
				return new SalariePosteParametresHistoriqueBindingObject();
			}
			else if (typeof(ISalariePosteContratSocialHistorique).IsAssignableFrom(cls.Type))
			{
				return new SalariePosteContratSocialHistoriqueBindingObject();
			}
			else if (typeof(ISalarieContratTravailDSNHistorique).IsAssignableFrom(cls.Type))
			{
				return new SalarieContratTravailDSNHistoriqueBindingObject();
			}
			else if (typeof(ISalariePosteCICEHistorique).IsAssignableFrom(cls.Type))
			{
				return new SalariePosteCICEHistoriqueBindingObject();
			}
			else
			{
				throw new UbiException("Invalid type : '" + cls.Name + "', could not create a binding object.");
			}
		}

		/// <summary>
		/// Resolves the subclass from the record's own factory, so the wrapper follows the record's
		/// runtime class, not the declared type.
		/// </summary>
		public static HistoriqueBindingObject NewConcreteBindingObject(IHistorique historique)
		{
			return NewConcreteHistoriqueBindingObject(historique.GetFactory());
		}
		#endregion workers
	}
}
