using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.DeclarationDADSU;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Diagnostics;

namespace AlteTra.Report.BindingObjects
{
	/// <summary> 
	/// Classe DSIJInterruptionActiviteBindingObject auto-générée pour contrôler la présentation de l'instance métier DSIJInterruptionActivite
	/// note : cette classe ne doit pas être retouchée. 
	/// Pour la personnaliser, il faut la créer dans le dossier Code.
	/// </summary>
	[UbiDataBindingManagerType(typeof(DSIJInterruptionActiviteBindingManager))]
	[UbiDataBindingFactoryName("IDSIJInterruptionActivite")]
	public sealed class DSIJInterruptionActiviteBindingObject : PaieDataBindingObject
	{
		// constructeur d'instance
		public DSIJInterruptionActiviteBindingObject()
			: base()
		{
		}

		#region propriétés
		private IDSIJInterruptionActivite _dSIJInterruptionActivite
		{
			// A safe cast: if no record is attached, or the attached record is of another type,
			// this yields null and every getter below returns its default value instead of
			// throwing.
			get { return Transactable as IDSIJInterruptionActivite; }
		}

		/// <summary>
		/// Propriété DSIJInterruptionActiviteInstance
		/// </summary>
		public IDSIJInterruptionActivite DSIJInterruptionActiviteInstance
		{
			// Same cast as the private accessor, exposed so reports can reach the full business
			// object. It is null in the same cases.
			get { return Transactable as IDSIJInterruptionActivite; }
		}

		/// <summary>
		/// Propriété IdDSIJRevenu
		/// </summary>
		public Guid IdDSIJRevenu
		{
			// With no record attached, the report gets Guid.Empty rather than an exception.
			get { return _dSIJInterruptionActivite == null ? Guid.Empty : _dSIJInterruptionActivite.IdDSIJRevenu; }
			set { _dSIJInterruptionActivite.IdDSIJRevenu = value; }
		}

		/// <summary>
		/// Propriété Motif
		/// </summary>
		public string Motif
		{
			// Falls back to an empty string with no record attached. An attached record's own null
			// value is passed through unchanged.
			get { return _dSIJInterruptionActivite == null ? string.Empty : _dSIJInterruptionActivite.Motif; }
			set { _dSIJInterruptionActivite.Motif = value; }
		}

		/// <summary>
		/// Propriété TravailReel
		/// </summary>
		public decimal? TravailReel
		{
			// Nullable, so with no record attached the report shows a blank rather than 0. This
			// keeps "no data" distinct from a real zero.
			get { return _dSIJInterruptionActivite == null ? null : _dSIJInterruptionActivite.TravailReel; }
			set { _dSIJInterruptionActivite.TravailReel = value; }
		}

		/// <summary>
		/// Propriété TravailTheorique
		/// </summary>
		public decimal? TravailTheorique
		{
			get { return _dSIJInterruptionActivite == null ? null : _dSIJInterruptionActivite.TravailTheorique; }
			set { _dSIJInterruptionActivite.TravailTheorique = value; }
		}

		/// <summary>
		/// Propriété SalaireRetabli
		/// </summary>
		public decimal? SalaireRetabli
		{
			get { return _dSIJInterruptionActivite == null ? null : _dSIJInterruptionActivite.SalaireRetabli; }
			set { _dSIJInterruptionActivite.SalaireRetabli = value; }
		}

		/// <summary>
		/// Propriété Indice
		/// </summary>
		public int Indice
		{
			// Falls back to 0 with no record attached, so a missing record cannot be told apart
			// from a stored 0 here.
			get { return _dSIJInterruptionActivite == null ? 0 : _dSIJInterruptionActivite.Indice; }
			set { _dSIJInterruptionActivite.Indice = value; }
		}
		#endregion

		#region liens
		/// <summary>
		/// Factory handed to the link property. It creates a fresh empty DSIJRevenu business object
		/// wrapped in its binding object, for use when the link has no target yet.
		/// </summary>
		private DSIJRevenuBindingObject _newDSIJRevenu()
		{
			DSIJRevenuBindingObject dataBindingObject = new DSIJRevenuBindingObject();
			dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
			return dataBindingObject;
		}

		/// <summary>
		/// Propriété DSIJRevenu.
		/// </summary>
		public UbiDataBindingLinkProperty<DSIJRevenuBindingObject> DSIJRevenu
		{
			get
			{
				// The link always exists, even when empty. It holds one item when the revenue is
				// attached and none otherwise, so report bindings never see null.
				UbiDataBindingLinkProperty<DSIJRevenuBindingObject> result = new
					UbiDataBindingLinkProperty<DSIJRevenuBindingObject>(
						_newDSIJRevenu);
				// Both checks are needed: the first covers a missing record, the second a record
				// whose revenue link is not set.
				if (_dSIJInterruptionActivite != null && _dSIJInterruptionActivite.DSIJRevenu != null)
				{
					DSIJRevenuBindingObject item = new DSIJRevenuBindingObject();
					item.SetBusinessObject(_dSIJInterruptionActivite.DSIJRevenu);
					result.Add(item);
				}
				return result;
			}
		}
		#endregion

		#region Méthodes
		/// <summary>
		/// Méthode utilisée par le binding manager pendant une demande de donnée pour savoir s'il doit retourner un object métier générer par SelectObject.
		/// </summary>
		/// <param name="keys"></param>
		/// <returns></returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// A missing key returns null rather than throwing. If the key is present, its value
			// must be a Guid, or the cast below throws InvalidCastException.
			if (!keys.Contains("InstanceId")) return null;
			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDSIJManager.GetDSIJInterruptionActiviteByPK(instanceId);
		}

		/// <summary>
		/// Méthode pour vérifier que les valeurs de la clef primaire, instantiée par la table est la même que l'instance courante.
		/// </summary>
		/// <param name="values"></param>
		/// <returns></returns>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// The && short-circuits, so the Guid cast only runs when the key exists. Without the
			// Contains check, a missing key would make the indexer return null and the unboxing
			// cast would throw.
			return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId);
		}

		/// <summary>
		/// Méthode de création d'instance
		/// </summary>
		/// <returns></returns>
		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DeclarationDSIJManager.CreateDSIJInterruptionActivite();
		}
		#endregion
	}

	/// <summary>
	/// Classe DSIJInterruptionActiviteBindingManager auto-générée utilisée comme helper pour obtenir une instance de DSIJInterruptionActiviteBindingObject.
	/// note : cette classe ne doit pas être retouchée. 
	/// Pour la personnaliser, il faut la créer dans le dossier Code.
	/// </summary>
	public class DSIJInterruptionActiviteBindingManager : PaieDataBindingManager
	{
		#region Méthodes
		/// <summary>
		/// Méthode pour obtenir toutes les instances
		/// </summary>
		/// <returns></returns>
		public override UbiCollection AllObjects()
		{
			// All interruption records known to the DSIJ manager, not only those of one revenue.
			return PaieMainManager.DeclarationDSIJManager.GetAllDSIJInterruptionActivites();
		}

		/// <summary>
		/// Méthode utilisée pour obtenir une instance de DSIJInterruptionActiviteBindingObject.
		/// </summary>
		/// <param name="transactable"></param>
		/// <returns></returns>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Each transactable returned by the queries above is wrapped here. The typed Select
			// methods below rely on this to cast their results back.
			UbiDataBindingObject dataBindingObject = new DSIJInterruptionActiviteBindingObject();
			dataBindingObject.SetBusinessObject(transactable);
			return dataBindingObject;
		}

		/// <summary>
		/// Méthode utilisée pour connaître le type de DSIJInterruptionActiviteBindingObject.
		/// </summary>
		public override Type DataBindingObjectType
		{
			get { return typeof(DSIJInterruptionActiviteBindingObject); }
		}

		/// <summary>
		/// Méthode utilisée pour obtenir une collection des instances à partir des filtres.
		/// </summary>
		/// <param name="suchThat"></param>
		/// <param name="sortExpression"></param>
		/// <returns></returns>
		public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
		{
			// The filter and sort are passed through as-is; the middle argument is always empty
			// here.
			return PaieMainManager.DeclarationDSIJManager.GetDSIJInterruptionActivites(suchThat, string.Empty, sortExpression);
		}

		/// <summary>
		/// Méthode utilisée pour obtenir la transactable ciblé par l'ODS.
		/// </summary>
		/// <param name="keys"></param>
		/// <returns></returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Same key rule as the binding object's SelectObject: no "InstanceId" gives null, and
			// a non-Guid value makes the cast throw.
			if (!keys.Contains("InstanceId")) return null;
			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDSIJManager.GetDSIJInterruptionActiviteByPK(instanceId);
		}
		#endregion

		#region Select des binding object

		/// <summary>
		/// Méthode pour obtenir les instances de DSIJInterruptionActiviteBindingObject
		/// </summary>
		/// <returns></returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public List<DSIJInterruptionActiviteBindingObject> SelectObjects()
		{
			// Every item must come from NewBindingObject above. Any other binding type in the list
			// would make this cast throw InvalidCastException.
			return base.SelectObjects().ConvertAll<DSIJInterruptionActiviteBindingObject>(delegate(UbiDataBindingObject item)
			{
				return (DSIJInterruptionActiviteBindingObject)item;
			});
		}

		/// <summary>
		/// Méthode pour obtenir une instance remplie de DSIJInterruptionActiviteBindingObject à partir des filtres.
		/// </summary>
		/// <param name="keys"></param>
		/// <returns></returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public DSIJInterruptionActiviteBindingObject Select(IDictionary keys)
		{
			// Returns null when the base Select finds nothing. The cast to this type does not fail
			// on null.
			return (DSIJInterruptionActiviteBindingObject)base.Select(keys);
		}

		/// <summary>
		/// Méthode pour obtenir les instances de DSIJInterruptionActiviteBindingObject à partir des filtres.
		/// </summary>
		/// <param name="values"></param>
		/// <param name="sortExpression"></param>
		/// <returns></returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public List<DSIJInterruptionActiviteBindingObject> SelectObjectsSuchThat(IDictionary values,
			string sortExpression)
		{
			// Typed view of the filtered results, for data sources that need a concrete item type.
			return base.SelectObjectsSuchThat(values, sortExpression)
				.ConvertAll<DSIJInterruptionActiviteBindingObject>(delegate(UbiDataBindingObject item)	{
				return (DSIJInterruptionActiviteBindingObject)item;
			});
		}
		#endregion
	}
}
