/*
 * Supplies the employee-level fields shared by the MSA declaration line wrappers and decides which
 * concrete report wrapper to build for a given model class. Getters read through the inherited
 * Transactable with empty-string or null defaults, while setters write straight to it. The two
 * static factories map a model class, or a model instance through its factory, onto one of seven
 * concrete wrappers by testing interfaces in a fixed order. The manager uses those factories for
 * both empty and bound wrappers, attaching the business object after the concrete type is chosen.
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
/// Abstract, with a protected constructor, so instances exist only as concrete subclasses such as
/// those created by the factory methods below.
/// </summary>
[Serializable()]
[UbiDataBindingManagerType(typeof(LigneMSASalarieBindingManager))]
[UbiDataBindingFactoryName("ILigneMSASalarie")]
public abstract class LigneMSASalarieBindingObject : LigneMSAAncetreBindingObject {
	/// <summary>
	/// Initializes a new instance of the <see cref="LigneMSASalarieBindingObject"/> class.
	/// </summary>
	protected LigneMSASalarieBindingObject() : base() {
	}
	/// <summary>
	/// The as-cast yields null when nothing is attached or the object is of another type, which
	/// every getter here turns into a default value.
	/// </summary>
	public ILigneMSASalarie LigneMSASalarieInstance {
		get {
			return Transactable as ILigneMSASalarie;
		}
	}
		/// <summary>
		/// Gets/Sets PropertyCodeActiviteProfessionnelle.
		/// </summary>
		public string CodeActiviteProfessionnelle {
			get {
				// Reads as empty when there is no instance or the stored value is null; the
				// setters in this class require an attached instance because they dereference it
				// directly.
				return this.LigneMSASalarieInstance?.CodeActiviteProfessionnelle ?? "";
			}
			set {
				this.LigneMSASalarieInstance.CodeActiviteProfessionnelle = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyCodeActiviteProfessionnelleInitial.
		/// </summary>
		public string CodeActiviteProfessionnelleInitial {
			get {
				return this.LigneMSASalarieInstance?.CodeActiviteProfessionnelleInitial ?? "";
			}
			set {
				this.LigneMSASalarieInstance.CodeActiviteProfessionnelleInitial = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyDateNaissance.
		/// </summary>
		public System.DateTime? DateNaissance {
			get {
				// A missing instance short-circuits the whole chain to null before
				// ToNullableDateTime runs.
				return this.LigneMSASalarieInstance?.DateNaissance.ToNullableDateTime();
			}
			set {
				this.LigneMSASalarieInstance.DateNaissance = value.FromNullableDateTime();
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyDateNaissanceInitiale.
		/// </summary>
		public System.DateTime? DateNaissanceInitiale {
			get {
				return this.LigneMSASalarieInstance?.DateNaissanceInitiale.ToNullableDateTime();
			}
			set {
				this.LigneMSASalarieInstance.DateNaissanceInitiale = value.FromNullableDateTime();
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyIdentifiantEtablissement.
		/// </summary>
		public string IdentifiantEtablissement {
			get {
				return this.LigneMSASalarieInstance?.IdentifiantEtablissement ?? "";
			}
			set {
				this.LigneMSASalarieInstance.IdentifiantEtablissement = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyIdentifiantEtablissementInitial.
		/// </summary>
		public string IdentifiantEtablissementInitial {
			get {
				return this.LigneMSASalarieInstance?.IdentifiantEtablissementInitial ?? "";
			}
			set {
				this.LigneMSASalarieInstance.IdentifiantEtablissementInitial = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyIdentifiantSalarie.
		/// </summary>
		public string IdentifiantSalarie {
			get {
				return this.LigneMSASalarieInstance?.IdentifiantSalarie ?? "";
			}
			set {
				this.LigneMSASalarieInstance.IdentifiantSalarie = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyIdentifiantSalarieInitial.
		/// </summary>
		public string IdentifiantSalarieInitial {
			get {
				return this.LigneMSASalarieInstance?.IdentifiantSalarieInitial ?? "";
			}
			set {
				this.LigneMSASalarieInstance.IdentifiantSalarieInitial = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyNomSalarie.
		/// </summary>
		public string NomSalarie {
			get {
				return this.LigneMSASalarieInstance?.NomSalarie ?? "";
			}
			set {
				this.LigneMSASalarieInstance.NomSalarie = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyNomSalarieInitial.
		/// </summary>
		public string NomSalarieInitial {
			get {
				return this.LigneMSASalarieInstance?.NomSalarieInitial ?? "";
			}
			set {
				this.LigneMSASalarieInstance.NomSalarieInitial = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyPrenomSalarie.
		/// </summary>
		public string PrenomSalarie {
			get {
				return this.LigneMSASalarieInstance?.PrenomSalarie ?? "";
			}
			set {
				this.LigneMSASalarieInstance.PrenomSalarie = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets PropertyPrenomSalarieInitial.
		/// </summary>
		public string PrenomSalarieInitial {
			get {
				return this.LigneMSASalarieInstance?.PrenomSalarieInitial ?? "";
			}
			set {
				this.LigneMSASalarieInstance.PrenomSalarieInitial = value;
			}
		}
		

		/// <summary>
		/// Gets the LigneMSASalarie instance corresponding to a set of keys.
		/// </summary>
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys) {
			if (!keys.Contains("InstanceId"))
				return null;
			// As in the subclasses, the value must be a boxed Guid, or the unboxing throws.
			var instanceId = (System.Guid) keys["InstanceId"];
			// Uses GetLigneMSASalarie rather than a ByPK lookup; the remuneration wrapper
			// overrides this with its own typed lookup.
			return PaieMainManager.DeclarationMSAManager.GetLigneMSASalarie(instanceId);
		}

		/// <summary>
		/// Tests if the set of values contains the primary key.
		/// </summary>
		/// <param name="values">The set of key values on the instance.</param>
		/// <returns>
		/// true if the set of values contains the primary key.
		/// </returns>
		public override bool IsPrimaryKeyInValues(IDictionary values) {
			// Compares against this object's InstanceId; a missing key gives false without
			// attempting the cast.
			return
				values.Contains("InstanceId") && (System.Guid) values["InstanceId"] == InstanceId;
		}

		/// <summary>
		/// Tests the class's Type against each interface in turn and returns on the first match, so
		/// a type implementing several of these interfaces gets the earliest one listed. For
		/// example, a type implementing only ILigneMSARemunerationSalaires2 fails the first five
		/// tests and gets a LigneMSARemunerationSalaires2BindingObject. The wrapper is returned
		/// empty, with no business object attached.
		/// </summary>
		public static LigneMSASalarieBindingObject NewConcreteLigneMSASalarieBindingObject(Valdera.Kernel.Meta.UbiClass cls)
			{
				if (typeof(AlteTra.Model.DeclarationMSA.ILigneMSASituationDatesActivite).IsAssignableFrom(cls.Type))
					return new AlteTra.Report.BindingObjects.LigneMSASituationDatesActiviteBindingObject();
				if (typeof(AlteTra.Model.DeclarationMSA.ILigneMSASituationSuspensionContrat).IsAssignableFrom(cls.Type))
					return new AlteTra.Report.BindingObjects.LigneMSASituationSuspensionContratBindingObject();
				if (typeof(AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsContrat).IsAssignableFrom(cls.Type))
					return new AlteTra.Report.BindingObjects.LigneMSASituationEltsContratBindingObject();
				if (typeof(AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsComplementaires).IsAssignableFrom(cls.Type))
					return new AlteTra.Report.BindingObjects.LigneMSASituationEltsComplementairesBindingObject();
				if (typeof(AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires1).IsAssignableFrom(cls.Type))
					return new AlteTra.Report.BindingObjects.LigneMSARemunerationSalaires1BindingObject();
				if (typeof(AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires2).IsAssignableFrom(cls.Type))
					return new AlteTra.Report.BindingObjects.LigneMSARemunerationSalaires2BindingObject();
				if (typeof(AlteTra.Model.DeclarationMSA.ILigneMSAFacteurRisquePenibilite).IsAssignableFrom(cls.Type))
					return new AlteTra.Report.BindingObjects.LigneMSAFacteurRisquePenibiliteBindingObject();
				// Reached only when none of the seven interfaces match; the message carries the
				// class name.
				throw new Valdera.Kernel.Core.UbiException("Invalid type : '" + cls.Name + "', could not create a binding object.");
			}

		public static LigneMSASalarieBindingObject NewConcreteBindingObject(AlteTra.Model.DeclarationMSA.ILigneMSASalarie ligneMSASalarie)
			{
				// Resolves the instance's class through GetFactory, then reuses the same interface
				// dispatch.
				return NewConcreteLigneMSASalarieBindingObject(ligneMSASalarie.GetFactory());
			}
}
/// <summary>
/// Defines a binding manager for LigneMSASalarie.
/// </summary>
public class LigneMSASalarieBindingManager : LigneMSAAncetreBindingManager {
	public override Valdera.Kernel.DataBinding.UbiDataBindingObject NewEmptyBindingObject(Valdera.Kernel.Meta.UbiClass cls) {
		// Empty wrappers are chosen by class, so this manager of an abstract type can still return
		// a concrete object.
		return LigneMSASalarieBindingObject.NewConcreteLigneMSASalarieBindingObject(cls);
	}

	public override Valdera.Kernel.DataBinding.UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable) {
		// The cast throws InvalidCastException if the transactable is not an ILigneMSASalarie. The
		// concrete wrapper is chosen first and the business object is attached afterwards, the
		// same order the remuneration manager uses.
		Valdera.Kernel.DataBinding.UbiDataBindingObject obj = LigneMSASalarieBindingObject.NewConcreteBindingObject((AlteTra.Model.DeclarationMSA.ILigneMSASalarie)transactable);
		obj.SetBusinessObject(transactable);
		return obj;
	}
	
	public override System.Type DataBindingObjectType {
		get {
			// Reports the abstract base type; the remuneration manager overrides this with its
			// concrete type.
			return typeof(LigneMSASalarieBindingObject);
		}
	}
	
	#region Queries

	/// <summary>
		/// Selects an instance of LigneMSASalarie due to its primary key.
		/// </summary>
		/// <param name="keys">The set of key values.</param>
		/// <returns>
		/// An instance of LigneMSASalarie.
		/// </returns>
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys) {
			if (!keys.Contains("InstanceId"))
				return null;
			var instanceId = (System.Guid) keys["InstanceId"];
			return PaieMainManager.DeclarationMSAManager.GetLigneMSASalarie(instanceId);
		}

		
	#endregion

	#region Specific binding objects methods
	
	
	#endregion
	
	#region Specififc code

		/// <summary>
		/// Selects a collection of binding objects.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public new List<LigneMSASalarieBindingObject> SelectObjects()
		{
			// Casts each item to the abstract base, so any concrete wrapper derived from it
			// passes; unlike the remuneration manager's version, the attribute leaves isDefault
			// false.
			return base.SelectObjects().ConvertAll(item => (LigneMSASalarieBindingObject)item);
		}

		/// <summary>
		/// Select a binding object in the database, due to a set of keys.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public new LigneMSASalarieBindingObject Select(IDictionary keys)
		{
			// A null result passes through the cast unchanged.
			return (LigneMSASalarieBindingObject)base.Select(keys);
		}

	#endregion
}
}
