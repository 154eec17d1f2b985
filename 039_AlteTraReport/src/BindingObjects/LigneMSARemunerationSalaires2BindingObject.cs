/*
 * Exposes one LigneMSARemunerationSalaires2 model row as a flat, data-bindable object for reports,
 * and pairs it with a manager that builds, fetches and lists these wrappers. Every property reads
 * through to the business object held in the inherited Transactable. Reads fall back to empty
 * strings or nulls when that object is missing or of another type, while writes go straight to it
 * and so need one attached. Rows are located through PaieMainManager.DeclarationMSAManager by the
 * Guid stored under the "InstanceId" key, and the manager attaches the business object to each
 * wrapper right after constructing it.
 */
using AlteTra.Model.DeclarationMSA;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
namespace AlteTra.Report.BindingObjects
{
/// <summary>
/// Adds the remuneration fields on top of the employee-level fields inherited from
/// LigneMSASalarieBindingObject; the attributes name LigneMSARemunerationSalaires2BindingManager as
/// its manager and the model interface name as its factory name.
/// </summary>
[Serializable()]
[UbiDataBindingManagerType(typeof(LigneMSARemunerationSalaires2BindingManager))]
[UbiDataBindingFactoryName("ILigneMSARemunerationSalaires2")]
public sealed class LigneMSARemunerationSalaires2BindingObject : LigneMSASalarieBindingObject {
	/// <summary>
	/// Initializes a new instance of the <see cref="LigneMSARemunerationSalaires2BindingObject"/> class.
	/// </summary>
	public LigneMSARemunerationSalaires2BindingObject() : base() {
	}
	/// <summary>
	/// Typed view of the wrapped business object; the as-cast yields null rather than throwing when
	/// nothing is attached or the object does not implement ILigneMSARemunerationSalaires2, which
	/// is what lets every getter below fall back to a default.
	/// </summary>
	public ILigneMSARemunerationSalaires2 LigneMSARemunerationSalaires2Instance {
		get {
			return Transactable as ILigneMSARemunerationSalaires2;
		}
	}
		/// <summary>
		/// Gets/Sets PropertyUniteGestionMSA.
		/// </summary>
		public string UniteGestionMSA {
			get {
				// With no typed instance, ?. makes the whole expression null and ?? turns it into
				// an empty string, so bound controls never receive null; a stored null string also
				// reads back as empty, so the two cases cannot be told apart here.
				return this.LigneMSARemunerationSalaires2Instance?.UniteGestionMSA ?? "";
			}
			set {
				// Unlike the getter, the setter dereferences the instance directly, so writing
				// requires an attached ILigneMSARemunerationSalaires2; the same holds for every
				// setter in this class.
				this.LigneMSARemunerationSalaires2Instance.UniteGestionMSA = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyDateDebutPeriode.
		/// </summary>
		public System.DateTime? DateDebutPeriode {
			get {
				// The null-conditional also covers the conversion call: with no instance the
				// result is null and ToNullableDateTime is never invoked, otherwise the model's
				// date value is converted by the kernel extension into a DateTime?.
				return this.LigneMSARemunerationSalaires2Instance?.DateDebutPeriode.ToNullableDateTime();
			}
			set {
				// The incoming DateTime?, null included, goes through FromNullableDateTime to
				// become the model's date type before it is stored.
				this.LigneMSARemunerationSalaires2Instance.DateDebutPeriode = value.FromNullableDateTime();
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyDateFinPeriode.
		/// </summary>
		public System.DateTime? DateFinPeriode {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.DateFinPeriode.ToNullableDateTime();
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.DateFinPeriode = value.FromNullableDateTime();
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyTypeRemuneration1.
		/// </summary>
		public string TypeRemuneration1 {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.TypeRemuneration1 ?? "";
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.TypeRemuneration1 = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyTauxMajoration1.
		/// </summary>
		public decimal? TauxMajoration1 {
			get {
				// Numeric fields pass through unchanged; with no instance the result is null
				// rather than 0, so a report can show a blank instead of a zero rate.
				return this.LigneMSARemunerationSalaires2Instance?.TauxMajoration1;
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.TauxMajoration1 = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyTauxMajoration2.
		/// </summary>
		public decimal? TauxMajoration2 {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.TauxMajoration2;
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.TauxMajoration2 = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyNbHeuresSupplementaires1.
		/// </summary>
		public int? NbHeuresSupplementaires1 {
			get {
				// The hour counts are bound as int?, so only whole values pass through this
				// property.
				return this.LigneMSARemunerationSalaires2Instance?.NbHeuresSupplementaires1;
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.NbHeuresSupplementaires1 = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyMontantRemuneration1.
		/// </summary>
		public decimal? MontantRemuneration1 {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.MontantRemuneration1;
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.MontantRemuneration1 = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyTypeRemuneration2.
		/// </summary>
		public string TypeRemuneration2 {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.TypeRemuneration2 ?? "";
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.TypeRemuneration2 = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyNbHeuresSupplementaires2.
		/// </summary>
		public int? NbHeuresSupplementaires2 {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.NbHeuresSupplementaires2;
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.NbHeuresSupplementaires2 = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyMontantRemuneration2.
		/// </summary>
		public decimal? MontantRemuneration2 {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.MontantRemuneration2;
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.MontantRemuneration2 = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyTypeRemuneration3.
		/// </summary>
		public string TypeRemuneration3 {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.TypeRemuneration3 ?? "";
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.TypeRemuneration3 = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyTauxMajoration3.
		/// </summary>
		public decimal? TauxMajoration3 {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.TauxMajoration3;
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.TauxMajoration3 = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyNbHeuresSupplementaires3.
		/// </summary>
		public int? NbHeuresSupplementaires3 {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.NbHeuresSupplementaires3;
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.NbHeuresSupplementaires3 = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyMontantRemuneration3.
		/// </summary>
		public decimal? MontantRemuneration3 {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.MontantRemuneration3;
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.MontantRemuneration3 = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyTypeRemuneration4.
		/// </summary>
		public string TypeRemuneration4 {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.TypeRemuneration4 ?? "";
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.TypeRemuneration4 = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyPourcHeuresSupplementaires.
		/// </summary>
		public int? PourcHeuresSupplementaires {
			get {
				// Held as int?, unlike the decimal? TauxMajoration fields, so only whole values
				// pass through here.
				return this.LigneMSARemunerationSalaires2Instance?.PourcHeuresSupplementaires;
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.PourcHeuresSupplementaires = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyNbHeuresSupplementaires4.
		/// </summary>
		public int? NbHeuresSupplementaires4 {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.NbHeuresSupplementaires4;
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.NbHeuresSupplementaires4 = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyMontantRemuneration4.
		/// </summary>
		public decimal? MontantRemuneration4 {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.MontantRemuneration4;
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.MontantRemuneration4 = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyDateDebutPeriodeInitiale.
		/// </summary>
		public System.DateTime? DateDebutPeriodeInitiale {
			get {
				// Each ...Initial property mirrors its current-value counterpart field for field,
				// with the same default on read and the same direct write.
				return this.LigneMSARemunerationSalaires2Instance?.DateDebutPeriodeInitiale.ToNullableDateTime();
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.DateDebutPeriodeInitiale = value.FromNullableDateTime();
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyDateFinPeriodeInitiale.
		/// </summary>
		public System.DateTime? DateFinPeriodeInitiale {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.DateFinPeriodeInitiale.ToNullableDateTime();
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.DateFinPeriodeInitiale = value.FromNullableDateTime();
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyMontantRemuneration1Initial.
		/// </summary>
		public decimal? MontantRemuneration1Initial {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.MontantRemuneration1Initial;
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.MontantRemuneration1Initial = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyMontantRemuneration2Initial.
		/// </summary>
		public decimal? MontantRemuneration2Initial {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.MontantRemuneration2Initial;
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.MontantRemuneration2Initial = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyMontantRemuneration3Initial.
		/// </summary>
		public decimal? MontantRemuneration3Initial {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.MontantRemuneration3Initial;
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.MontantRemuneration3Initial = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyMontantRemuneration4Initial.
		/// </summary>
		public decimal? MontantRemuneration4Initial {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.MontantRemuneration4Initial;
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.MontantRemuneration4Initial = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyNbHeuresSupplementaires1Initial.
		/// </summary>
		public int? NbHeuresSupplementaires1Initial {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.NbHeuresSupplementaires1Initial;
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.NbHeuresSupplementaires1Initial = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyNbHeuresSupplementaires2Initial.
		/// </summary>
		public int? NbHeuresSupplementaires2Initial {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.NbHeuresSupplementaires2Initial;
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.NbHeuresSupplementaires2Initial = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyNbHeuresSupplementaires3Initial.
		/// </summary>
		public int? NbHeuresSupplementaires3Initial {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.NbHeuresSupplementaires3Initial;
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.NbHeuresSupplementaires3Initial = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyNbHeuresSupplementaires4Initial.
		/// </summary>
		public int? NbHeuresSupplementaires4Initial {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.NbHeuresSupplementaires4Initial;
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.NbHeuresSupplementaires4Initial = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyPourcHeuresSupplementairesInitial.
		/// </summary>
		public int? PourcHeuresSupplementairesInitial {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.PourcHeuresSupplementairesInitial;
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.PourcHeuresSupplementairesInitial = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyTauxMajoration1Initial.
		/// </summary>
		public decimal? TauxMajoration1Initial {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.TauxMajoration1Initial;
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.TauxMajoration1Initial = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyTauxMajoration2Initial.
		/// </summary>
		public decimal? TauxMajoration2Initial {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.TauxMajoration2Initial;
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.TauxMajoration2Initial = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyTauxMajoration3Initial.
		/// </summary>
		public decimal? TauxMajoration3Initial {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.TauxMajoration3Initial;
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.TauxMajoration3Initial = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyTauxMajoration4.
		/// </summary>
		public decimal? TauxMajoration4 {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.TauxMajoration4;
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.TauxMajoration4 = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyTauxMajoration4Initial.
		/// </summary>
		public decimal? TauxMajoration4Initial {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.TauxMajoration4Initial;
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.TauxMajoration4Initial = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyTypeRemuneration1Initial.
		/// </summary>
		public string TypeRemuneration1Initial {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.TypeRemuneration1Initial ?? "";
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.TypeRemuneration1Initial = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyTypeRemuneration2Initial.
		/// </summary>
		public string TypeRemuneration2Initial {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.TypeRemuneration2Initial ?? "";
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.TypeRemuneration2Initial = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyTypeRemuneration3Initial.
		/// </summary>
		public string TypeRemuneration3Initial {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.TypeRemuneration3Initial ?? "";
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.TypeRemuneration3Initial = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyTypeRemuneration4Initial.
		/// </summary>
		public string TypeRemuneration4Initial {
			get {
				return this.LigneMSARemunerationSalaires2Instance?.TypeRemuneration4Initial ?? "";
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.TypeRemuneration4Initial = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyUniteGestionMSAInitial.
		/// </summary>
		public string UniteGestionMSAInitial {
			get {
				// As with UniteGestionMSA, a missing instance reads as an empty string.
				return this.LigneMSARemunerationSalaires2Instance?.UniteGestionMSAInitial ?? "";
			}
			set {
				this.LigneMSARemunerationSalaires2Instance.UniteGestionMSAInitial = value;
			}
		}
		

		/// <summary>
		/// Gets the LigneMSARemunerationSalaires2 instance corresponding to a set of keys.
		/// </summary>
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys) {
			// Without an "InstanceId" entry there is nothing to look up, so the method returns
			// null instead of throwing.
			if (!keys.Contains("InstanceId"))
				return null;
			// The entry must hold a boxed Guid: unboxing a null value throws
			// NullReferenceException, and a value of any other type, such as the Guid's string
			// form, throws InvalidCastException.
			var instanceId = (System.Guid) keys["InstanceId"];
			// The primary-key lookup is delegated to the declaration manager; the manager class
			// below performs the same lookup.
			return PaieMainManager.DeclarationMSAManager.GetLigneMSARemunerationSalaires2ByPK(instanceId);
		}

		/// <summary>
		/// Tests if the set of values contains the primary key.
		/// </summary>
		/// <param name="values">The set of key values on the instance.</param>
		/// <returns>
		/// true if the set of values contains the primary key.
		/// </returns>
		public override bool IsPrimaryKeyInValues(IDictionary values) {
			// && short-circuits, so the Guid cast runs only when the key exists; the result is
			// true only when the stored id equals this object's InstanceId, e.g. false for a
			// dictionary lacking the key or holding another Guid.
			return
				values.Contains("InstanceId") && (System.Guid) values["InstanceId"] == InstanceId;
		}

		/// <summary>
		/// Creates a fresh model instance through the declaration manager rather than with new, and
		/// returns it without attaching it to this wrapper.
		/// </summary>
		public override Valdera.Kernel.Meta.UbiTransactable CreateObject() {
			return PaieMainManager.DeclarationMSAManager.CreateLigneMSARemunerationSalaires2();
		}
}
/// <summary>
/// Defines a binding manager for LigneMSARemunerationSalaires2.
/// </summary>
public class LigneMSARemunerationSalaires2BindingManager : LigneMSASalarieBindingManager {
	/// <summary>
	/// Overrides the base manager, which picks a concrete wrapper by model type, and always builds
	/// a LigneMSARemunerationSalaires2BindingObject; the transactable is not type-checked here, and
	/// reads on an object of another type fall back to empty values.
	/// </summary>
	public override Valdera.Kernel.DataBinding.UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable) {
		Valdera.Kernel.DataBinding.UbiDataBindingObject obj = new LigneMSARemunerationSalaires2BindingObject();
		// The business object is attached before the wrapper is returned, since every property
		// accessor reads from it.
		obj.SetBusinessObject(transactable);
		return obj;
	}
	
	public override System.Type DataBindingObjectType {
		get {
			// Reports the concrete wrapper type instead of the abstract base type reported by
			// LigneMSASalarieBindingManager.
			return typeof(LigneMSARemunerationSalaires2BindingObject);
		}
	}
	
	#region Queries

	/// <summary>
		/// Selects an instance of LigneMSARemunerationSalaires2 due to its primary key.
		/// </summary>
		/// <param name="keys">The set of key values.</param>
		/// <returns>
		/// An instance of LigneMSARemunerationSalaires2.
		/// </returns>
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys) {
			// Same rules as the binding object's SelectObject: a missing "InstanceId" gives null,
			// and the value must be a boxed Guid.
			if (!keys.Contains("InstanceId"))
				return null;
			var instanceId = (System.Guid) keys["InstanceId"];
			return PaieMainManager.DeclarationMSAManager.GetLigneMSARemunerationSalaires2ByPK(instanceId);
		}

		
	#endregion

	#region Specific binding objects methods
	
	
	#endregion
	
	#region Specififc code

		/// <summary>
		/// Selects a collection of binding objects.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public new List<LigneMSARemunerationSalaires2BindingObject> SelectObjects()
		{
			// Hides the base method with new, so only callers holding this manager's type get the
			// typed list. ConvertAll casts each item, and any item that is not a
			// LigneMSARemunerationSalaires2BindingObject throws InvalidCastException. The true
			// argument on the attribute marks this as the default select method for design-time
			// data sources.
			return base.SelectObjects().ConvertAll(item => (LigneMSARemunerationSalaires2BindingObject)item);
		}

		/// <summary>
		/// Select a binding object in the database, due to a set of keys.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public new LigneMSARemunerationSalaires2BindingObject Select(IDictionary keys)
		{
			// A direct cast: a null from the base passes through as null, but a wrapper of another
			// type throws InvalidCastException.
			return (LigneMSARemunerationSalaires2BindingObject)base.Select(keys);
		}

	#endregion
}
}
