/*
 * Exposes payroll link records to data binding: two kinds of bulletin cumul records, their shared
 * abstract base, and external caisses. Each record type gets a binding object and a binding
 * manager. A binding object wraps one business object (its Transactable) and reads it through a
 * typed Instance cast. Its getters turn a missing object into a default value, and each read of a
 * link property builds a fresh list. Managers turn either a business object or a key dictionary
 * into binding objects, looking records up by an "InstanceId" Guid through
 * PaieMainManager.LienPaieExterneManager. For the abstract bulletin base, a static factory picks
 * the concrete binding class from the business object's class, and SetBusinessObject must be
 * called after the factory before any property is usable.
 */
using System.Collections;
using System.Collections.Generic;

namespace AlteTra.Report.BindingObjects
{
	#region "BulletinCumulDADSUExterneBindingObject"
	/// <summary>
	/// Binding view of a DADSU cumul record. It adds the employee and pay period taken from the
	/// linked bulletin, plus the record's own nature and external caisse and contract ids. The
	/// attributes name its manager type and the factory name it is registered under.
	/// </summary>
	[System.Serializable()]
	[Valdera.Kernel.DataBinding.UbiDataBindingManagerTypeAttribute(typeof(BulletinCumulDADSUExterneBindingManager))]			
	[Valdera.Kernel.DataBinding.UbiDataBindingFactoryNameAttribute("IBulletinCumulDADSUExterne")]			
	public sealed class BulletinCumulDADSUExterneBindingObject : BulletinDonneeExterneBindingObject
	{
		public BulletinCumulDADSUExterneBindingObject() : base()
		{
			
		}
		/// <summary>
		/// Finds the employee through Bulletin, then IBulletin.SalariePoste.Salarie, and stores the
		/// first non-null result in _salarie. Nothing shown resets that field, so the employee
		/// found first stays even if another business object is bound later. While the result is
		/// null, the lookup runs again on every read.
		/// </summary>
		public AlteTra.Model.Salaries.ISalarie Salarie
		{
			get
			{
				if (_salarie == null && Bulletin != null) {
   					_salarie = (Bulletin.SingleItem.Transactable as AlteTra.Model.Bulletins.IBulletin).SalariePoste.Salarie;
				}
				return _salarie;
			}
		}
		/// <summary>
		/// The employee code, last name and first name getters all return null instead of throwing
		/// when no employee can be found.
		/// </summary>
		public string CodeSalarie
		{
			get
			{
				return Salarie?.Code;
			}
		}
		public string NomSalarie
		{
			get
			{
				return Salarie?.Nom;
			}
		}
		public string PrenomSalarie
		{
			get
			{
				return Salarie?.Prenom;
			}
		}
		/// <summary>
		/// The period bounds come from the single bulletin held by the Bulletin link list.
		/// </summary>
		public System.DateTime? Debut
		{
			get
			{
				return Bulletin?.SingleItem.DateDebut;
			}
		}
		public System.DateTime? Fin
		{
			get
			{
				return Bulletin?.SingleItem.DateFin;
			}
		}
		/// <summary>
		/// Typed view of the bound business object. It is null when nothing is bound or the object
		/// is of another type, which is why the getters below use ?. with a fallback.
		/// </summary>
		public AlteTra.Model.LienPaieExterne.IBulletinCumulDADSUExterne BulletinCumulDADSUExterneInstance
		{
			get
			{
				return Transactable as AlteTra.Model.LienPaieExterne.IBulletinCumulDADSUExterne;
			}
		}
		/// <summary>
		/// The getter falls back to an empty string. The setter writes straight to the business
		/// object, so one must be bound before assigning.
		/// </summary>
		public string Nature
		{
			get
			{
				return BulletinCumulDADSUExterneInstance?.Nature ?? "";
			}
			set
			{
				BulletinCumulDADSUExterneInstance.Nature = value;
			}
		}
		public System.Guid? IdCaisseExterne
		{
			get
			{
				return BulletinCumulDADSUExterneInstance?.IdCaisseExterne ?? null;
			}
			set
			{
				BulletinCumulDADSUExterneInstance.IdCaisseExterne = value;
			}
		}
		public System.Guid? IdContratExterne
		{
			get
			{
				return BulletinCumulDADSUExterneInstance?.IdContratExterne ?? null;
			}
			set
			{
				BulletinCumulDADSUExterneInstance.IdContratExterne = value;
			}
		}
		#region Business Link BulletinCumulDADSUExterneBindingObject.Bulletin
		/// <summary>
		/// New-item factory for the Bulletin link list. It creates a new business object through
		/// BulletinBindingObject.CreateObject and binds it before returning, so an entry added this
		/// way is already bound.
		/// </summary>
		private BulletinBindingObject NewBulletin()
		{
			BulletinBindingObject link = new BulletinBindingObject();
			link.SetBusinessObject(link.CreateObject());
			return link;
		}
		/// <summary>
		/// Builds a new link list on every read, holding zero or one bulletin binding wrapped
		/// around the record's Bulletin. Changes to the business object therefore appear on the
		/// next read.
		/// </summary>
		public Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<BulletinBindingObject> Bulletin
		{
			get
			{
				Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<BulletinBindingObject> l = new Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<BulletinBindingObject>(NewBulletin);
   				AlteTra.Model.Bulletins.IBulletin assocBulletin = BulletinCumulDADSUExterneInstance?.Bulletin;
      			if (assocBulletin != null) {
      				BulletinBindingObject assocBulletinBinding = new BulletinBindingObject();
      				assocBulletinBinding.SetBusinessObject(assocBulletin);
      				l.Add(assocBulletinBinding);
      			}
				return l;
			}
		}
		#endregion
		#region Core implementation
		/// <summary>
		/// Looks the record up by primary key and returns null when "InstanceId" is absent. The
		/// value must be a boxed Guid, because any other type makes the unboxing cast throw
		/// InvalidCastException. Example: {"InstanceId": g} calls
		/// GetBulletinCumulDADSUExterneByPK(g).
		/// </summary>
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId")) {
				return null;
			}
			System.Guid instanceId = (System.Guid)keys["InstanceId"];
			return PaieMainManager.LienPaieExterneManager.GetBulletinCumulDADSUExterneByPK(instanceId);
		}
		/// <summary>
		/// True only when values holds an "InstanceId" equal to this object's InstanceId. The
		/// &amp;&amp; short-circuit keeps the cast from running when the key is missing.
		/// </summary>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			
			return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"]) == InstanceId;
			
		}
		/// <summary>
		/// Creates a new business object of this kind through the LienPaieExterne manager. It is
		/// not bound here; the caller binds it with SetBusinessObject.
		/// </summary>
		public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
		{
			return PaieMainManager.LienPaieExterneManager.CreateBulletinCumulDADSUExterne();
		}
		#endregion
		
		/// <summary>
		/// Cache behind Salarie; it stays null until an employee has been found.
		/// </summary>
		private AlteTra.Model.Salaries.ISalarie _salarie;
	}
	
	/// <summary>
	/// Manager that wraps business objects in BulletinCumulDADSUExterneBindingObject and offers
	/// typed selects to data-source controls.
	/// </summary>
	public class BulletinCumulDADSUExterneBindingManager : BulletinDonneeExterneBindingManager
	{
		public BulletinCumulDADSUExterneBindingManager() : base()
		{
		}
		
		/// <summary>
		/// Always builds the DADSU binding object, whatever the transactable's real class, and so
		/// replaces the base manager's class-based dispatch.
		/// </summary>
		public override Valdera.Kernel.DataBinding.UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
		{
			Valdera.Kernel.DataBinding.UbiDataBindingObject bindingObject = new BulletinCumulDADSUExterneBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}
		
		/// <summary>
		/// Same key rule as the binding object's SelectObject: a missing "InstanceId" gives null,
		/// and a non-Guid value throws.
		/// </summary>
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId")) {
				return null;
			}
			System.Guid instanceId = (System.Guid)keys["InstanceId"];
			return PaieMainManager.LienPaieExterneManager.GetBulletinCumulDADSUExterneByPK(instanceId);
		}
		
		public override System.Type DataBindingObjectType
		{
			get
			{
				return typeof(BulletinCumulDADSUExterneBindingObject);
			}
		}
		#region Core implementation
		/// <summary>
		/// The new keyword hides the untyped base method, so only callers holding this manager type
		/// get the typed list. ConvertAll casts each item, which throws InvalidCastException if the
		/// base returns another binding class. The DataObjectMethod attribute with true marks this
		/// as the default select for design-time data sources.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public new List<BulletinCumulDADSUExterneBindingObject> SelectObjects()
		{
			
			return base.SelectObjects().ConvertAll(item => (BulletinCumulDADSUExterneBindingObject)item);
			
		}
		/// <summary>
		/// Typed wrapper over base.Select. The direct cast passes null through and throws if the
		/// base returns another binding type.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public new BulletinCumulDADSUExterneBindingObject Select(IDictionary keys)
		{
			return (BulletinCumulDADSUExterneBindingObject)base.Select(keys);
		}
		#endregion
	}
	#endregion
	#region "BulletinCumulDSIJExterneBindingObject"
	/// <summary>
	/// Same shape as the DADSU binding object, applied to DSIJ cumul records, but without the
	/// nature and external id fields.
	/// </summary>
	[System.Serializable()]
	[Valdera.Kernel.DataBinding.UbiDataBindingManagerTypeAttribute(typeof(BulletinCumulDSIJExterneBindingManager))]			
	[Valdera.Kernel.DataBinding.UbiDataBindingFactoryNameAttribute("IBulletinCumulDSIJExterne")]			
	public sealed class BulletinCumulDSIJExterneBindingObject : BulletinDonneeExterneBindingObject
	{
		public BulletinCumulDSIJExterneBindingObject() : base()
		{
			
		}
		/// <summary>
		/// The same lazy, cached employee lookup as the DADSU class, stored in this class's own
		/// _salarie field.
		/// </summary>
		public AlteTra.Model.Salaries.ISalarie Salarie
		{
			get
			{
				if (_salarie == null && Bulletin != null) {
   					_salarie = (Bulletin.SingleItem.Transactable as AlteTra.Model.Bulletins.IBulletin).SalariePoste.Salarie;
				}
				return _salarie;
			}
		}
		public string CodeSalarie
		{
			get
			{
				return Salarie?.Code;
			}
		}
		public string NomSalarie
		{
			get
			{
				return Salarie?.Nom;
			}
		}
		public string PrenomSalarie
		{
			get
			{
				return Salarie?.Prenom;
			}
		}
		public System.DateTime? Debut
		{
			get
			{
				return Bulletin?.SingleItem.DateDebut;
			}
		}
		public System.DateTime? Fin
		{
			get
			{
				return Bulletin?.SingleItem.DateFin;
			}
		}
		public AlteTra.Model.LienPaieExterne.IBulletinCumulDSIJExterne BulletinCumulDSIJExterneInstance
		{
			get
			{
				return Transactable as AlteTra.Model.LienPaieExterne.IBulletinCumulDSIJExterne;
			}
		}
		#region Business Link BulletinCumulDSIJExterneBindingObject.Bulletin
		/// <summary>
		/// Creates and binds a new bulletin for the link list, exactly as the DADSU class does.
		/// </summary>
		private BulletinBindingObject NewBulletin()
		{
			BulletinBindingObject link = new BulletinBindingObject();
			link.SetBusinessObject(link.CreateObject());
			return link;
		}
		public Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<BulletinBindingObject> Bulletin
		{
			get
			{
				// Rebuilt on each read from BulletinCumulDSIJExterneInstance.Bulletin; the list is
				// empty when nothing is bound.
				Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<BulletinBindingObject> l = new Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<BulletinBindingObject>(NewBulletin);
   				AlteTra.Model.Bulletins.IBulletin assocBulletin = BulletinCumulDSIJExterneInstance?.Bulletin;
      			if (assocBulletin != null) {
      				BulletinBindingObject assocBulletinBinding = new BulletinBindingObject();
      				assocBulletinBinding.SetBusinessObject(assocBulletin);
      				l.Add(assocBulletinBinding);
      			}
				return l;
			}
		}
		#endregion
		#region Core implementation
		/// <summary>
		/// Keyed lookup of DSIJ records; it returns null without "InstanceId" and throws on a
		/// non-Guid value.
		/// </summary>
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId")) {
				return null;
			}
			System.Guid instanceId = (System.Guid)keys["InstanceId"];
			return PaieMainManager.LienPaieExterneManager.GetBulletinCumulDSIJExterneByPK(instanceId);
		}
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			
			return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"]) == InstanceId;
			
		}
		public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
		{
			return PaieMainManager.LienPaieExterneManager.CreateBulletinCumulDSIJExterne();
		}
		#endregion
		
		private AlteTra.Model.Salaries.ISalarie _salarie;
	}
	
	public class BulletinCumulDSIJExterneBindingManager : BulletinDonneeExterneBindingManager
	{
		public BulletinCumulDSIJExterneBindingManager() : base()
		{
		}
		
		/// <summary>
		/// Always wraps the transactable in the DSIJ binding object.
		/// </summary>
		public override Valdera.Kernel.DataBinding.UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
		{
			Valdera.Kernel.DataBinding.UbiDataBindingObject bindingObject = new BulletinCumulDSIJExterneBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}
		
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId")) {
				return null;
			}
			System.Guid instanceId = (System.Guid)keys["InstanceId"];
			return PaieMainManager.LienPaieExterneManager.GetBulletinCumulDSIJExterneByPK(instanceId);
		}
		
		public override System.Type DataBindingObjectType
		{
			get
			{
				return typeof(BulletinCumulDSIJExterneBindingObject);
			}
		}
		#region Core implementation
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public new List<BulletinCumulDSIJExterneBindingObject> SelectObjects()
		{
			
			// Each item is cast to the DSIJ binding type; an item of another binding class throws
			// InvalidCastException.
			return base.SelectObjects().ConvertAll(item => (BulletinCumulDSIJExterneBindingObject)item);
			
		}
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public new BulletinCumulDSIJExterneBindingObject Select(IDictionary keys)
		{
			return (BulletinCumulDSIJExterneBindingObject)base.Select(keys);
		}
		#endregion
	}
	#endregion
	#region "BulletinDonneeExterneBindingObject"
	/// <summary>
	/// Abstract base for data linked to a bulletin. It holds the bulletin id and, through its
	/// static factories, chooses the concrete binding class. Being abstract, it cannot be created
	/// directly.
	/// </summary>
	[System.Serializable()]
	[Valdera.Kernel.DataBinding.UbiDataBindingManagerTypeAttribute(typeof(BulletinDonneeExterneBindingManager))]			
	[Valdera.Kernel.DataBinding.UbiDataBindingFactoryNameAttribute("IBulletinDonneeExterne")]			
	public abstract class BulletinDonneeExterneBindingObject : DonneeExterneBindingObject
	{
		protected BulletinDonneeExterneBindingObject() : base()
		{
			
		}
		public AlteTra.Model.LienPaieExterne.IBulletinDonneeExterne BulletinDonneeExterneInstance
		{
			get
			{
				return Transactable as AlteTra.Model.LienPaieExterne.IBulletinDonneeExterne;
			}
		}
		/// <summary>
		/// Guid.Empty means no business object is bound. The setter needs a bound object.
		/// </summary>
		public System.Guid IdBulletin
		{
			get
			{
				return BulletinDonneeExterneInstance?.IdBulletin ?? System.Guid.Empty;
			}
			set
			{
				BulletinDonneeExterneInstance.IdBulletin = value;
			}
		}
		#region Core implementation
		/// <summary>
		/// Uses the base-type lookup GetBulletinDonneeExterneByPK rather than one of the concrete
		/// lookups.
		/// </summary>
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId")) {
				return null;
			}
			System.Guid instanceId = (System.Guid)keys["InstanceId"];
			return PaieMainManager.LienPaieExterneManager.GetBulletinDonneeExterneByPK(instanceId);
		}
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			
			return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"]) == InstanceId;
			
		}
		
		/// <summary>
		/// Picks the binding class from cls.Type using IsAssignableFrom. DSIJ is tested before
		/// DADSU, so a type implementing both interfaces gets the DSIJ binding. Any other class
		/// throws UbiException naming the class. The returned object is empty, and the caller must
		/// bind a business object to it.
		/// </summary>
		public static BulletinDonneeExterneBindingObject NewConcreteBulletinDonneeExterneBindingObject(Valdera.Kernel.Meta.UbiClass cls)
		{
			if (typeof(AlteTra.Model.LienPaieExterne.IBulletinCumulDSIJExterne).IsAssignableFrom(cls.Type)) {
				return new BulletinCumulDSIJExterneBindingObject();
			} else 	if (typeof(AlteTra.Model.LienPaieExterne.IBulletinCumulDADSUExterne).IsAssignableFrom(cls.Type)) {
				return new BulletinCumulDADSUExterneBindingObject();
			} else {
				throw new Valdera.Kernel.Core.UbiException("Invalid type : '" + cls.Name + "', could not create a binding object.");
			}
		}
		
		/// <summary>
		/// Gets the class from the business object's GetFactory() and passes it to the class-based
		/// factory. It does not bind the object; the caller does that.
		/// </summary>
		public static BulletinDonneeExterneBindingObject NewConcreteBindingObject(AlteTra.Model.LienPaieExterne.IBulletinDonneeExterne bulletinDonneeExterne)
		{
			return NewConcreteBulletinDonneeExterneBindingObject(bulletinDonneeExterne.GetFactory());
		}

		#endregion
	}
	
	/// <summary>
	/// Manager for the abstract base. It dispatches to the concrete binding class through the
	/// static factories instead of building one fixed type.
	/// </summary>
	public class BulletinDonneeExterneBindingManager : DonneeExterneBindingManager
	{
		public BulletinDonneeExterneBindingManager() : base()
		{
		}
		
		/// <summary>
		/// Empty binding objects for a given class go through the same dispatch, so an unsupported
		/// class throws UbiException here too.
		/// </summary>
		public override Valdera.Kernel.DataBinding.UbiDataBindingObject NewEmptyBindingObject(Valdera.Kernel.Meta.UbiClass cls)
		{
			return BulletinDonneeExterneBindingObject.NewConcreteBulletinDonneeExterneBindingObject(cls);
		}

		
		/// <summary>
		/// Casts to IBulletinDonneeExterne, which throws InvalidCastException for other
		/// transactables, then picks the concrete binding class. It then binds the same
		/// transactable to the new object.
		/// </summary>
		public override Valdera.Kernel.DataBinding.UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
		{
			Valdera.Kernel.DataBinding.UbiDataBindingObject bindingObject = BulletinDonneeExterneBindingObject.NewConcreteBindingObject((AlteTra.Model.LienPaieExterne.IBulletinDonneeExterne)transactable);
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}
		
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId")) {
				return null;
			}
			System.Guid instanceId = (System.Guid)keys["InstanceId"];
			return PaieMainManager.LienPaieExterneManager.GetBulletinDonneeExterneByPK(instanceId);
		}
		
		public override System.Type DataBindingObjectType
		{
			get
			{
				return typeof(BulletinDonneeExterneBindingObject);
			}
		}
		#region Core implementation
		/// <summary>
		/// Unlike the concrete managers, this attribute omits isDefault, so the select is not
		/// marked as the default. Items may be of either concrete class but are typed here as the
		/// base.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public new List<BulletinDonneeExterneBindingObject> SelectObjects()
		{
			
			return base.SelectObjects().ConvertAll(item => (BulletinDonneeExterneBindingObject)item);
			
		}
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public new BulletinDonneeExterneBindingObject Select(IDictionary keys)
		{
			return (BulletinDonneeExterneBindingObject)base.Select(keys);
		}
		#endregion
	}
	#endregion
	#region "CaisseExterneBindingObject"
	/// <summary>
	/// Binding view of an external caisse: its declaration codes and flags, plus three link lists
	/// for contracts, payment settings and DSN establishment contributions.
	/// </summary>
	[System.Serializable()]
	[Valdera.Kernel.DataBinding.UbiDataBindingManagerTypeAttribute(typeof(CaisseExterneBindingManager))]			
	[Valdera.Kernel.DataBinding.UbiDataBindingFactoryNameAttribute("ICaisseExterne")]			
	public sealed class CaisseExterneBindingObject : TiersBindingObject
	{
		public CaisseExterneBindingObject() : base()
		{
			
		}
		public AlteTra.Model.LienPaieExterne.ICaisseExterne CaisseExterneInstance
		{
			get
			{
				return Transactable as AlteTra.Model.LienPaieExterne.ICaisseExterne;
			}
		}
		/// <summary>
		/// Enum getters fall back to default(enum), the member with value 0, when nothing is bound.
		/// </summary>
		public AlteTra.Model.Dossier.TypeOrganismeEnum TypeOrganisme
		{
			get
			{
				return CaisseExterneInstance?.TypeOrganisme ?? default(AlteTra.Model.Dossier.TypeOrganismeEnum);
			}
			set
			{
				CaisseExterneInstance.TypeOrganisme = value;
			}
		}
		/// <summary>
		/// Label for the current TypeOrganisme from the enum domain. With no bound object it labels
		/// the default value instead of returning null.
		/// </summary>
		public string TypeOrganismeLocalizedLabel
		{
			get
			{
				return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(TypeOrganisme);
			}
		}
		public string CodeDestinataire
		{
			get
			{
				return CaisseExterneInstance?.CodeDestinataire ?? "";
			}
			set
			{
				CaisseExterneInstance.CodeDestinataire = value;
			}
		}
		public string CodeDelegataireGestion
		{
			get
			{
				return CaisseExterneInstance?.CodeDelegataireGestion ?? "";
			}
			set
			{
				CaisseExterneInstance.CodeDelegataireGestion = value;
			}
		}
		/// <summary>
		/// Flag getters read false when nothing is bound, so an unbound caisse shows every flag as
		/// off.
		/// </summary>
		public bool EstGroupe
		{
			get
			{
				return CaisseExterneInstance?.EstGroupe ?? false;
			}
			set
			{
				CaisseExterneInstance.EstGroupe = value;
			}
		}
		public bool NePasDeclarerDADSU
		{
			get
			{
				return CaisseExterneInstance?.NePasDeclarerDADSU ?? false;
			}
			set
			{
				CaisseExterneInstance.NePasDeclarerDADSU = value;
			}
		}
		public bool NePasDeclarerDSN
		{
			get
			{
				return CaisseExterneInstance?.NePasDeclarerDSN ?? false;
			}
			set
			{
				CaisseExterneInstance.NePasDeclarerDSN = value;
			}
		}
		public string CodeCaisseMSA
		{
			get
			{
				return CaisseExterneInstance?.CodeCaisseMSA ?? "";
			}
			set
			{
				CaisseExterneInstance.CodeCaisseMSA = value;
			}
		}
		/// <summary>
		/// Same default rule as TypeOrganisme: with no bound caisse, the value is the enum's zero
		/// member.
		/// </summary>
		public AlteTra.Model.Outils.DecalagePaieCaisseEnum DecalagePaie
		{
			get
			{
				return CaisseExterneInstance?.DecalagePaie ?? default(AlteTra.Model.Outils.DecalagePaieCaisseEnum);
			}
			set
			{
				CaisseExterneInstance.DecalagePaie = value;
			}
		}
		public string DecalagePaieLocalizedLabel
		{
			get
			{
				return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(DecalagePaie);
			}
		}
		public string CodeCaisseCIBTP
		{
			get
			{
				return CaisseExterneInstance?.CodeCaisseCIBTP ?? "";
			}
			set
			{
				CaisseExterneInstance.CodeCaisseCIBTP = value;
			}
		}
		#region Business Link CaisseExterneBindingObject.ContratExternes
		/// <summary>
		/// Unlike the other links, this list has no new-item factory. Each contract goes through
		/// ContratExterneBindingObject.NewConcreteBindingObject, so every entry gets the binding
		/// class that matches its own contract type before it is bound.
		/// </summary>
		public Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<ContratExterneBindingObject> ContratExternes
		{
			get
			{
				Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<ContratExterneBindingObject> l = new Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<ContratExterneBindingObject>();
				Valdera.Kernel.Collections.UbiList<AlteTra.Model.LienPaieExterne.IContratExterne> linkFromAnnie = CaisseExterneInstance?.ContratExternes;
				if (linkFromAnnie != null) {
					foreach (AlteTra.Model.LienPaieExterne.IContratExterne ci in linkFromAnnie) {
						ContratExterneBindingObject cb = ContratExterneBindingObject.NewConcreteBindingObject(ci);
						cb.SetBusinessObject(ci);
						l.Add(cb);
					}
				}
				return l;
			}
		}
		#endregion
		#region Business Link CaisseExterneBindingObject.CaisseExterneParametrageVersements
		/// <summary>
		/// Creates and binds a new payment setting, then sets IdCaisseExterne to this caisse's
		/// InstanceId. Binding must come first because the id setter writes through to the bound
		/// business object. The link list below uses this as its new-item factory.
		/// </summary>
		public CaisseExterneParametrageVersementBindingObject NewCaisseExterneParametrageVersements()
		{
			CaisseExterneParametrageVersementBindingObject link = new CaisseExterneParametrageVersementBindingObject();
			link.SetBusinessObject(link.CreateObject());
			link.IdCaisseExterne = InstanceId;
			return link;
		}
		/// <summary>
		/// Rebuilt on each read from CaisseExterneInstance.CaisseExterneParametrageVersements. It
		/// is empty when nothing is bound or the collection is null.
		/// </summary>
		public Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<CaisseExterneParametrageVersementBindingObject> CaisseExterneParametrageVersements
		{
			get
			{
				Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<CaisseExterneParametrageVersementBindingObject> l = new Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<CaisseExterneParametrageVersementBindingObject>(NewCaisseExterneParametrageVersements);
				Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICaisseExterneParametrageVersement> linkFromAnnie = CaisseExterneInstance?.CaisseExterneParametrageVersements;
				if (linkFromAnnie != null) {
					foreach (AlteTra.Model.DeclarationDSN.ICaisseExterneParametrageVersement ci in linkFromAnnie) {
						CaisseExterneParametrageVersementBindingObject cb = new CaisseExterneParametrageVersementBindingObject();
						cb.SetBusinessObject(ci);
						l.Add(cb);
					}
				}
				return l;
			}
		}
		#endregion
		#region Business Link CaisseExterneBindingObject.CotisationEtablissementDSN
		/// <summary>
		/// Same steps as NewCaisseExterneParametrageVersements, except that the parent id goes into
		/// IdCaisse.
		/// </summary>
		public CotisationEtablissementDSNBindingObject NewCotisationEtablissementDSN()
		{
			CotisationEtablissementDSNBindingObject link = new CotisationEtablissementDSNBindingObject();
			link.SetBusinessObject(link.CreateObject());
			link.IdCaisse = InstanceId;
			return link;
		}
		/// <summary>
		/// Rebuilt on each read from CaisseExterneInstance.CotisationEtablissementDSN, with
		/// NewCotisationEtablissementDSN as its factory, so new entries already point at this
		/// caisse.
		/// </summary>
		public Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<CotisationEtablissementDSNBindingObject> CotisationEtablissementDSN
		{
			get
			{
				Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<CotisationEtablissementDSNBindingObject> l = new Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<CotisationEtablissementDSNBindingObject>(NewCotisationEtablissementDSN);
				Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICotisationEtablissementDSN> linkFromAnnie = CaisseExterneInstance?.CotisationEtablissementDSN;
				if (linkFromAnnie != null) {
					foreach (AlteTra.Model.DeclarationDSN.ICotisationEtablissementDSN ci in linkFromAnnie) {
						CotisationEtablissementDSNBindingObject cb = new CotisationEtablissementDSNBindingObject();
						cb.SetBusinessObject(ci);
						l.Add(cb);
					}
				}
				return l;
			}
		}
		#endregion
		#region Core implementation
		/// <summary>
		/// Keyed lookup of caisses; it returns null without "InstanceId" and throws on a non-Guid
		/// value.
		/// </summary>
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId")) {
				return null;
			}
			System.Guid instanceId = (System.Guid)keys["InstanceId"];
			return PaieMainManager.LienPaieExterneManager.GetCaisseExterneByPK(instanceId);
		}
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			
			return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"]) == InstanceId;
			
		}
		public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
		{
			return PaieMainManager.LienPaieExterneManager.CreateCaisseExterne();
		}
		#endregion
	}
	
	public class CaisseExterneBindingManager : TiersBindingManager
	{
		public CaisseExterneBindingManager() : base()
		{
		}
		
		/// <summary>
		/// Always wraps the transactable in CaisseExterneBindingObject; no class-based dispatch is
		/// needed because the class is sealed.
		/// </summary>
		public override Valdera.Kernel.DataBinding.UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
		{
			Valdera.Kernel.DataBinding.UbiDataBindingObject bindingObject = new CaisseExterneBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}
		
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId")) {
				return null;
			}
			System.Guid instanceId = (System.Guid)keys["InstanceId"];
			return PaieMainManager.LienPaieExterneManager.GetCaisseExterneByPK(instanceId);
		}
		
		public override System.Type DataBindingObjectType
		{
			get
			{
				return typeof(CaisseExterneBindingObject);
			}
		}
		#region Core implementation
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public new List<CaisseExterneBindingObject> SelectObjects()
		{
			
			// Each item is cast to the caisse binding type, which throws if the base returns
			// another binding class.
			return base.SelectObjects().ConvertAll(item => (CaisseExterneBindingObject)item);
			
		}
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public new CaisseExterneBindingObject Select(IDictionary keys)
		{
			return (CaisseExterneBindingObject)base.Select(keys);
		}
		#endregion
	}
	#endregion
}
