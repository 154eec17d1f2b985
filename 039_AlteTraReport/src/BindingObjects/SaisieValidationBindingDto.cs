/*
 * Exposes a validation entry's fields to data binding by wrapping the ISaisieValidation passed to
 * the constructor and recasting the base's ModelDto on every access. Each getter falls back to its
 * type's default when no model is wrapped: an empty string, false, or the enum's zero value. Each
 * setter writes straight through, so it needs a wrapped model. Each enum property has a label
 * companion that passes the getter's current value to UbiCSharpEnum.Domain.GetEnumLabel, so the
 * label follows the fallback too.
 */
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.Validations;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Tagged with the factory name ISaisieValidation, the same interface the constructor takes.
	/// </summary>
	[UbiDataBindingFactoryName("ISaisieValidation")]
	public class SaisieValidationBindingDto : PaieDataBindingDto
	{
		/// <summary>
		/// The argument is cast to PaieSerializableObject before it reaches the base, so an
		/// ISaisieValidation that is not also that type throws InvalidCastException here.
		/// </summary>
		public SaisieValidationBindingDto(ISaisieValidation iSaisieValidation) : base((PaieSerializableObject)iSaisieValidation)
		{
		}
		
		/// <summary>
		/// A null ModelDto gives null here, which every getter below absorbs with ?. and ??.
		/// </summary>
		private ISaisieValidation SaisieValidationInstance {
			get
			{
				return (ISaisieValidation)ModelDto;
			}
		}
		
		public Traitement TraitementValide
		{
			get
			{
				// The ?. turns the enum into a nullable, so with no model the ?? yields
				// default(Traitement), the enum's zero value.
				return SaisieValidationInstance?.TraitementValide ?? default(Traitement);
			}
			set
			{
				// Setters have no null check: assigning while no model is wrapped throws
				// NullReferenceException.
				SaisieValidationInstance.TraitementValide = value;
			}
		}
		
		public string TraitementValideLocalizedLabel
		{
			get
			{
				// With no model this returns the label of the zero enum value, not an empty
				// string.
				return UbiCSharpEnum.Domain.GetEnumLabel(TraitementValide);
			}
		}
		
		public string Libelle
		{
			get
			{
				// Gives "" both when no model is wrapped and when the model's Libelle is null.
				return SaisieValidationInstance?.Libelle ?? "";
			}
			set
			{
				SaisieValidationInstance.Libelle = value;
			}
		}
		
		public string Identification
		{
			get
			{
				return SaisieValidationInstance?.Identification ?? "";
			}
			set
			{
				SaisieValidationInstance.Identification = value;
			}
		}
		
		public ModeValidation ModeExpert
		{
			get
			{
				return SaisieValidationInstance?.ModeExpert ?? default(ModeValidation);
			}
			set
			{
				SaisieValidationInstance.ModeExpert = value;
			}
		}
		
		public string ModeExpertLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(ModeExpert);
			}
		}
		
		public ModeValidation ModeSage
		{
			get
			{
				return SaisieValidationInstance?.ModeSage ?? default(ModeValidation);
			}
			set
			{
				SaisieValidationInstance.ModeSage = value;
			}
		}
		
		public string ModeSageLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(ModeSage);
			}
		}
		
		public bool BlocageExpert
		{
			get
			{
				// False means either no model or a model whose flag is false; the two cases are
				// not told apart.
				return SaisieValidationInstance?.BlocageExpert ?? false;
			}
			set
			{
				SaisieValidationInstance.BlocageExpert = value;
			}
		}
		
		public bool BlocageSage
		{
			get
			{
				return SaisieValidationInstance?.BlocageSage ?? false;
			}
			set
			{
				SaisieValidationInstance.BlocageSage = value;
			}
		}
		
		public bool NotificationExpert
		{
			get
			{
				return SaisieValidationInstance?.NotificationExpert ?? false;
			}
			set
			{
				SaisieValidationInstance.NotificationExpert = value;
			}
		}
		
		public bool NotificationSage
		{
			get
			{
				return SaisieValidationInstance?.NotificationSage ?? false;
			}
			set
			{
				SaisieValidationInstance.NotificationSage = value;
			}
		}
		
		public bool StatutExpert
		{
			get
			{
				return SaisieValidationInstance?.StatutExpert ?? false;
			}
			set
			{
				SaisieValidationInstance.StatutExpert = value;
			}
		}
		
		public bool StatutSage
		{
			get
			{
				return SaisieValidationInstance?.StatutSage ?? false;
			}
			set
			{
				SaisieValidationInstance.StatutSage = value;
			}
		}
		
		public string EtatSage
		{
			get
			{
				return SaisieValidationInstance?.EtatSage ?? "";
			}
			set
			{
				SaisieValidationInstance.EtatSage = value;
			}
		}
		
		public string EtatExpert
		{
			get
			{
				return SaisieValidationInstance?.EtatExpert ?? "";
			}
			set
			{
				SaisieValidationInstance.EtatExpert = value;
			}
		}
	}
}
