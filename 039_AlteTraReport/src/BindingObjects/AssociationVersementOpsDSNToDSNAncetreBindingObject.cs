using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using AlteTra.Model.DeclarationDSN;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Link BindingObject of objet métier AssociationVersementOpsDSNToDSNAncetre.
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(AssociationVersementOpsDSNToDSNAncetreBindingManager))]
	[UbiDataBindingFactoryNameAttribute(@"IAssociationVersementOpsDSNToDSNAncetre")]
	public sealed class AssociationVersementOpsDSNToDSNAncetreBindingObject : PaieDataBindingObject
	{
		#region Constructors

		public AssociationVersementOpsDSNToDSNAncetreBindingObject()
		{
		}
		#endregion

		#region Properties

		/// <summary>
		/// Objet métier encapsulé : associationVersementOpsDSNToDSNAncetre
		/// </summary>
		public IAssociationVersementOpsDSNToDSNAncetre AssociationVersementOpsDSNToDSNAncetreInstance
		{
			get
			{
				// The cast yields null when no business object is set or it is of another type, so
				// every member below must tolerate a null instance.
				return Transactable as IAssociationVersementOpsDSNToDSNAncetre;
			}
		}

		/// <summary>
		/// Identifiant technique (primary key) de l'objet métier encapsulé : associationVersementOpsDSNToDSNAncetre
		/// </summary>
		public Guid IdVersementOpsDSN
		{
			get
			{
				// Reads fall back to Guid.Empty when nothing is wrapped, so a report row can still
				// render.
				return (AssociationVersementOpsDSNToDSNAncetreInstance != null) ? AssociationVersementOpsDSNToDSNAncetreInstance.IdVersementOpsDSN : Guid.Empty;
			}
			set
			{
				// The setter has no null guard: assigning before SetBusinessObject throws
				// NullReferenceException.
				AssociationVersementOpsDSNToDSNAncetreInstance.IdVersementOpsDSN = value;
			}
		}

		/// <summary>
		/// Identifiant technique (primary key) de l'objet métier encapsulé : associationVersementOpsDSNToDSNAncetre
		/// </summary>
		public Guid IdDSNAncetre
		{
			get
			{
				return (AssociationVersementOpsDSNToDSNAncetreInstance != null) ? AssociationVersementOpsDSNToDSNAncetreInstance.IdDSNAncetre : Guid.Empty;
			}
			set
			{
				// Same rule as IdVersementOpsDSN: writing requires a wrapped instance.
				AssociationVersementOpsDSNToDSNAncetreInstance.IdDSNAncetre = value;
			}
		}

		private VersementOpsDSNBindingObject NewVersementOpsDSN()
		{
			VersementOpsDSNBindingObject newBindingObject = new VersementOpsDSNBindingObject();
			// The factory passed to the link property builds a fresh persisted-model object
			// through CreateObject, so adding through the link creates a new VersementOpsDSN
			// rather than reusing one.
			newBindingObject.SetBusinessObject(newBindingObject.CreateObject());
			return newBindingObject;
		}

		/// <summary>
		/// Liaison VersementOpsDSN
		/// </summary>
		public UbiDataBindingLinkProperty<VersementOpsDSNBindingObject> VersementOpsDSN
		{
			get
			{
				// A new link collection is built on every read; it holds zero or one item and
				// changes to it are not cached on this object.
				UbiDataBindingLinkProperty<VersementOpsDSNBindingObject> items = new UbiDataBindingLinkProperty<VersementOpsDSNBindingObject>(NewVersementOpsDSN);
				if (AssociationVersementOpsDSNToDSNAncetreInstance != null &&
					AssociationVersementOpsDSNToDSNAncetreInstance.VersementOpsDSN != null)
				{
					VersementOpsDSNBindingObject newBindingObject = new VersementOpsDSNBindingObject();
					newBindingObject.SetBusinessObject(AssociationVersementOpsDSNToDSNAncetreInstance.VersementOpsDSN);
					items.Add(newBindingObject);
				}
				return items;
			}
		}

		/// <summary>
		/// Liaison DSNAncetre
		/// </summary>
		public UbiDataBindingLinkProperty<DSNAncetreBindingObject> DSNAncetre
		{
			get
			{
				// No factory is passed here, unlike VersementOpsDSN, because the concrete
				// DSNAncetre type is only known from an existing instance.
				UbiDataBindingLinkProperty<DSNAncetreBindingObject> items = new UbiDataBindingLinkProperty<DSNAncetreBindingObject>();
				if (AssociationVersementOpsDSNToDSNAncetreInstance != null &&
					AssociationVersementOpsDSNToDSNAncetreInstance.DSNAncetre != null)
				{
					// NewConcreteBindingObject picks the binding class matching the runtime type
					// of the ancestor; the business object is then set on it explicitly.
					DSNAncetreBindingObject newBindingObject = DSNAncetreBindingObject.NewConcreteBindingObject(AssociationVersementOpsDSNToDSNAncetreInstance.DSNAncetre);
					newBindingObject.SetBusinessObject(AssociationVersementOpsDSNToDSNAncetreInstance.DSNAncetre);
					items.Add(newBindingObject);
				}
				return items;
			}
		}
		#endregion

		#region Optimistic concurency support methods
		/// <summary>
		/// This function is call when the ObjectDataSource try to select again an object that
		/// a concurrentUpdate exception error has been raised.
		/// </summary>
		/// <summary>
		/// Select an AssociationVersementOpsDSNToDSNAncetre object.
		/// Subclasses cannot override this method
		/// </summary>
		/// <param name="keys"></param>
		/// <returns></returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Always throws: this association has no primary-key lookup, so a reselect after a
			// concurrency conflict cannot recover the object.
			throw new UbiException("Invalid call to AssociationVersementOpsDSNToDSNAncetreBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
		}
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// A missing key gives false; a key present with a non-Guid value throws
			// InvalidCastException from the unboxing cast.
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
		}

		/// <summary>
		/// Create a AssociationVersementOpsDSNToDSNAncetre instance.
		/// Subclasses cannot override this method
		/// </summary>
		/// <returns></returns>
		public override UbiTransactable CreateObject()
		{
			// New associations are always created through the DeclarationDSN manager so they
			// belong to its persistence context.
			return PaieMainManager.DeclarationDSNManager.CreateAssociationVersementOpsDSNToDSNAncetre();
		}
		#endregion
	}
}
