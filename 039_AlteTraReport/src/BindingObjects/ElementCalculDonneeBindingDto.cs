/*
 * Exposes an IElementCalculDonnee model object to report data binding as flat properties. Each
 * getter reads from the wrapped instance and falls back to an empty string, zero, false, null or
 * the enum default when there is no instance. Associated model objects are wrapped in their own
 * binding objects inside link properties that hold at most one entry. Setters write straight
 * through to the instance with no null check, so they need one to be present. Enum values also get
 * a localized label taken from the enum domain.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// The factory-name attribute carries the name of the model interface this DTO wraps.
	/// </summary>
	[global::Valdera.Kernel.DataBinding.UbiDataBindingFactoryName("IElementCalculDonnee")]
	public class ElementCalculDonneeBindingDto : PaieDataBindingDto
	{
		/// <summary>
		/// The model object goes to the base constructor, and ElementCalculDonneeInstance reads it
		/// back through ModelDto. Every getter allows for it being null.
		/// </summary>
		public ElementCalculDonneeBindingDto(global::AlteTra.Model.Declarations.IElementCalculDonnee iElementCalculDonnee) : base(iElementCalculDonnee)
		{
		}

		private global::AlteTra.Model.Declarations.IElementCalculDonnee ElementCalculDonneeInstance
		{
			// This is a direct cast, not "as": a ModelDto of another type throws
			// InvalidCastException, while a null ModelDto simply gives null.
			get { return (global::AlteTra.Model.Declarations.IElementCalculDonnee)this.ModelDto; }
		}

		public global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AssociationCalculDonneeCumulBindingObject> AssociationCalculDonneeCumul
		{
			get
			{
			    // Each read builds a fresh collection. It holds one wrapper when the association
			    // exists and is empty otherwise, so binders can treat the link like a list.
			    global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AssociationCalculDonneeCumulBindingObject> Result = new Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AssociationCalculDonneeCumulBindingObject>();
			    AssociationCalculDonneeCumulBindingObject bindingObject;
			    // A missing wrapped instance and a missing association both lead to the same empty
			    // collection.
			    global::AlteTra.Model.Declarations.IAssociationCalculDonneeCumul associationcalculdonneecumul = this.ElementCalculDonneeInstance == null ? null: this.ElementCalculDonneeInstance.AssociationCalculDonneeCumul;
			    if(associationcalculdonneecumul != null)
			    {
			    	bindingObject = new AssociationCalculDonneeCumulBindingObject();
			    	bindingObject.SetBusinessObject(associationcalculdonneecumul);
			    	Result.Add(bindingObject);
			    }
			    return Result;
			}
		}

		public global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AssociationCalculDonneeRubriqueBindingObject> AssociationCalculDonneeRubrique
		{
			get
			{
			    global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AssociationCalculDonneeRubriqueBindingObject> Result = new Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AssociationCalculDonneeRubriqueBindingObject>();
			    AssociationCalculDonneeRubriqueBindingObject bindingObject;
			    // Same single-entry pattern as AssociationCalculDonneeCumul: the collection is
			    // empty when there is no instance or no association.
			    global::AlteTra.Model.Declarations.IAssociationCalculDonneeRubrique associationcalculdonneerubrique = this.ElementCalculDonneeInstance == null ? null: this.ElementCalculDonneeInstance.AssociationCalculDonneeRubrique;
			    if(associationcalculdonneerubrique != null)
			    {
			    	bindingObject = new AssociationCalculDonneeRubriqueBindingObject();
			    	bindingObject.SetBusinessObject(associationcalculdonneerubrique);
			    	Result.Add(bindingObject);
			    }
			    return Result;
			}
		}

		public string Label
		{
			// The ?? sits inside the false branch, so a null Label on an existing instance also
			// reads as "".
			get { return this.ElementCalculDonneeInstance == null ? "" : this.ElementCalculDonneeInstance.Label ?? ""; }
		}

		public global::AlteTra.Model.PlanPaie.AjoutEnum Sens
		{
			get
			{
				// With no instance this yields the enum's zero value, which looks the same as a
				// stored zero value.
				return this.ElementCalculDonneeInstance == null ? default(global::AlteTra.Model.PlanPaie.AjoutEnum) : this.ElementCalculDonneeInstance.Sens;
			}
			set
			{
				// The setter dereferences the instance directly, so on a DTO without a model
				// object it throws NullReferenceException. The same holds for every setter below.
				this.ElementCalculDonneeInstance.Sens = value;
			}
		}

		public string SensLocalizedLabel
		{
			get
			{
				// Reads through Sens, so a DTO with no instance still gets the label of the
				// default enum value rather than an empty string.
				return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(this.Sens);
			}
		}

		public global::System.Nullable<global::AlteTra.Model.Declarations.TypeElementCalculDonneeEnum> ElementRubrique
		{
			get
			{
				// This is null both when there is no instance and when the instance stores no
				// value.
				global::System.Nullable<global::AlteTra.Model.Declarations.TypeElementCalculDonneeEnum> Result = (this.ElementCalculDonneeInstance == null ? null: this.ElementCalculDonneeInstance.ElementRubrique);
				return Result.HasValue ? Result : null;
			}
			set
			{
				this.ElementCalculDonneeInstance.ElementRubrique = value;
			}
		}

		public string ElementRubriqueLocalizedLabel
		{
			get
			{
				// The nullable is passed unchanged, so the label for a missing value is whatever
				// GetEnumLabel returns for null.
				return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(this.ElementRubrique);
			}
		}

		public global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AssociationCalculDonneeVariableBindingObject> AssociationCalculDonneeVariable
		{
			get
			{
			    global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AssociationCalculDonneeVariableBindingObject> Result = new Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AssociationCalculDonneeVariableBindingObject>();
			    AssociationCalculDonneeVariableBindingObject bindingObject;
			    // Same single-entry link pattern, built from the variable association.
			    global::AlteTra.Model.Declarations.IAssociationCalculDonneeVariable associationcalculdonneevariable = this.ElementCalculDonneeInstance == null ? null: this.ElementCalculDonneeInstance.AssociationCalculDonneeVariable;
			    if(associationcalculdonneevariable != null)
			    {
			    	bindingObject = new AssociationCalculDonneeVariableBindingObject();
			    	bindingObject.SetBusinessObject(associationcalculdonneevariable);
			    	Result.Add(bindingObject);
			    }
			    return Result;
			}
		}

		public global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AssociationCalculDonneeCumulVariableBindingObject> AssociationCalculDonneeCumulVariable
		{
			get
			{
			    global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AssociationCalculDonneeCumulVariableBindingObject> Result = new Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AssociationCalculDonneeCumulVariableBindingObject>();
			    AssociationCalculDonneeCumulVariableBindingObject bindingObject;
			    // Same single-entry link pattern, built from the cumul-variable association.
			    global::AlteTra.Model.Declarations.IAssociationCalculDonneeCumulVariable associationcalculdonneecumulvariable = this.ElementCalculDonneeInstance == null ? null: this.ElementCalculDonneeInstance.AssociationCalculDonneeCumulVariable;
			    if(associationcalculdonneecumulvariable != null)
			    {
			    	bindingObject = new AssociationCalculDonneeCumulVariableBindingObject();
			    	bindingObject.SetBusinessObject(associationcalculdonneecumulvariable);
			    	Result.Add(bindingObject);
			    }
			    return Result;
			}
		}

		public string Code
		{
			get { return this.ElementCalculDonneeInstance == null ? "" : this.ElementCalculDonneeInstance.Code ?? ""; }
			set
			{
				this.ElementCalculDonneeInstance.Code = value;
			}
		}

		public string Libelle
		{
			// Libelle, LibelleNature and Label have getters only, so bound views cannot write them
			// back.
			get { return this.ElementCalculDonneeInstance == null ? "" : this.ElementCalculDonneeInstance.Libelle ?? ""; }
		}

		public string Nature
		{
			get { return this.ElementCalculDonneeInstance == null ? "" : this.ElementCalculDonneeInstance.Nature ?? ""; }
			set
			{
				this.ElementCalculDonneeInstance.Nature = value;
			}
		}

		public string LibelleNature
		{
			get { return this.ElementCalculDonneeInstance == null ? "" : this.ElementCalculDonneeInstance.LibelleNature ?? ""; }
		}

		public string SensLabel
		{
			get { return this.ElementCalculDonneeInstance == null ? "" : this.ElementCalculDonneeInstance.SensLabel ?? ""; }
			set
			{
				this.ElementCalculDonneeInstance.SensLabel = value;
			}
		}

		public string ElementRubriqueLabel
		{
			get { return this.ElementCalculDonneeInstance == null ? "" : this.ElementCalculDonneeInstance.ElementRubriqueLabel ?? ""; }
			set
			{
				this.ElementCalculDonneeInstance.ElementRubriqueLabel = value;
			}
		}

		public decimal ValeurCalculee
		{
			// With no instance the value reads 0, the same as a stored zero.
			get { return this.ElementCalculDonneeInstance == null ? 0 : this.ElementCalculDonneeInstance.ValeurCalculee; }
			set
			{
				this.ElementCalculDonneeInstance.ValeurCalculee = value;
			}
		}

		public global::System.Nullable<global::System.DateTime> DateDebut
		{
			// Model dates convert to DateTime? through UbiDate.ToNullableDateTime. With no
			// instance the converter is never called and the result is null.
			get { return this.ElementCalculDonneeInstance == null ? null : UbiDate.ToNullableDateTime(this.ElementCalculDonneeInstance.DateDebut); }
			set
			{
				// Writes convert back with UbiDate.FromNullableDateTime before storing on the
				// model.
				this.ElementCalculDonneeInstance.DateDebut = UbiDate.FromNullableDateTime(value);
			}
		}

		public global::System.Nullable<global::System.DateTime> DateFin
		{
			get { return this.ElementCalculDonneeInstance == null ? null : UbiDate.ToNullableDateTime(this.ElementCalculDonneeInstance.DateFin); }
			set
			{
				this.ElementCalculDonneeInstance.DateFin = UbiDate.FromNullableDateTime(value);
			}
		}

		public string CodeSalarie
		{
			get { return this.ElementCalculDonneeInstance == null ? "" : this.ElementCalculDonneeInstance.CodeSalarie ?? ""; }
			set
			{
				this.ElementCalculDonneeInstance.CodeSalarie = value;
			}
		}

		public string NomSalarie
		{
			get { return this.ElementCalculDonneeInstance == null ? "" : this.ElementCalculDonneeInstance.NomSalarie ?? ""; }
			set
			{
				this.ElementCalculDonneeInstance.NomSalarie = value;
			}
		}

		public string PrenomSalarie
		{
			get { return this.ElementCalculDonneeInstance == null ? "" : this.ElementCalculDonneeInstance.PrenomSalarie ?? ""; }
			set
			{
				this.ElementCalculDonneeInstance.PrenomSalarie = value;
			}
		}

		public bool Desactive
		{
			// A missing instance reads as false.
			get { return this.ElementCalculDonneeInstance == null ? false : this.ElementCalculDonneeInstance.Desactive; }
			set
			{
				this.ElementCalculDonneeInstance.Desactive = value;
			}
		}

		public global::System.Nullable<bool> Verrouille
		{
			get
			{
				// Tri-state value: it is null when there is no instance or when the instance holds
				// no value.
				global::System.Nullable<bool> Result = (this.ElementCalculDonneeInstance == null ? null: this.ElementCalculDonneeInstance.Verrouille);
				return Result.HasValue ? Result : null;
			}
		}

		public global::AlteTra.Model.Outils.OrigineObjet Origine
		{
			get
			{
				// Read-only. With no instance it gives the default OrigineObjet value.
				return this.ElementCalculDonneeInstance == null ? default(global::AlteTra.Model.Outils.OrigineObjet) : this.ElementCalculDonneeInstance.Origine;
			}
		}

		public string OrigineLocalizedLabel
		{
			get
			{
				// Like SensLocalizedLabel, this labels the default value when there is no
				// instance.
				return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(this.Origine);
			}
		}

		public global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AssociationCalculDonneeSousCalculDonneeBindingObject> AssociationCalculDonneeSousCalculDonnee
		{
			get
			{
			    global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AssociationCalculDonneeSousCalculDonneeBindingObject> Result = new Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AssociationCalculDonneeSousCalculDonneeBindingObject>();
			    AssociationCalculDonneeSousCalculDonneeBindingObject bindingObject;
			    // Same single-entry link pattern, built from the sub-calculation association.
			    global::AlteTra.Model.Declarations.IAssociationCalculDonneeSousCalculDonnee associationcalculdonneesouscalculdonnee = this.ElementCalculDonneeInstance == null ? null: this.ElementCalculDonneeInstance.AssociationCalculDonneeSousCalculDonnee;
			    if(associationcalculdonneesouscalculdonnee != null)
			    {
			    	bindingObject = new AssociationCalculDonneeSousCalculDonneeBindingObject();
			    	bindingObject.SetBusinessObject(associationcalculdonneesouscalculdonnee);
			    	Result.Add(bindingObject);
			    }
			    return Result;
			}
		}
	}
}
