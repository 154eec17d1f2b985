/*
 * Wraps two model types, IListeRubriques and IListeVariables rows, as data-binding DTOs. The row
 * is passed to the constructor, and the PaieDataBindingDto base keeps it as ModelDto. Each
 * property reads or writes the matching field of that row. Reads fall back when the row is absent:
 * "" for strings, 0 for Ordre, null for nullable values, and a fixed enum value for each enum.
 * Every LocalizedLabel property derives its text from the current enum value on each read.
 */
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.PlanPaie.Editions;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;

namespace AlteTra.Report.BindingObjects
{
	
	[UbiDataBindingFactoryName("IListeRubriques")]
	public class ListeRubriquesBindingDto : PaieDataBindingDto
	{
		/// <summary>
		/// The cast to PaieSerializableObject throws InvalidCastException for a row that implements
		/// IListeRubriques without deriving from that class. A null row passes the cast, and the
		/// getters then fall back to their defaults.
		/// </summary>
		public ListeRubriquesBindingDto(IListeRubriques iListeRubriques) : base((PaieSerializableObject)iListeRubriques)
		{
		}

		private IListeRubriques ListeRubriquesInstance
		{
			get
			{
				// A direct cast, not 'as': a ModelDto of another type throws here instead of
				// reading as null.
				return (IListeRubriques)this.ModelDto;
			}
		}

		public string Code
		{
			get
			{
				return this.ListeRubriquesInstance?.Code ?? "";
			}
			set
			{
				this.ListeRubriquesInstance.Code = value;
			}
		}


		public long Ordre
		{
			get
			{
				// The 0L fallback keeps Ordre non-nullable, so a missing row sorts as 0.
				return this.ListeRubriquesInstance?.Ordre ?? 0L;
			}
			set
			{
				this.ListeRubriquesInstance.Ordre = value;
			}
		}


		public string Libelle
		{
			get
			{
				return this.ListeRubriquesInstance?.Libelle ?? "";
			}
			set
			{
				this.ListeRubriquesInstance.Libelle = value;
			}
		}


		public TypeRubriqueEnum TypeRubrique
		{
			get
			{
				// Without a row this gives default(TypeRubriqueEnum), the enum's 0 value.
				return this.ListeRubriquesInstance?.TypeRubrique ?? default(TypeRubriqueEnum);
			}
			set
			{
				this.ListeRubriquesInstance.TypeRubrique = value;
			}
		}

		public string TypeRubriqueLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(this.TypeRubrique);
			}
		}

		public SensEnum Sens
		{
			get
			{
				// The fallback is the explicit member SensEnum.Gain rather than the enum default,
				// so a missing row reads and is labelled as Gain.
				return this.ListeRubriquesInstance?.Sens ?? SensEnum.Gain;
			}
			set
			{
				this.ListeRubriquesInstance.Sens = value;
			}
		}

		public string SensLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(this.Sens);
			}
		}

		public ModeCalculEnum ModeCalcul
		{
			get
			{
				// The fallback is ModeCalculEnum.Montant, which also feeds
				// ModeCalculLocalizedLabel when there is no row.
				return this.ListeRubriquesInstance?.ModeCalcul ?? ModeCalculEnum.Montant;
			}
			set
			{
				this.ListeRubriquesInstance.ModeCalcul = value;
			}
		}

		public string ModeCalculLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(this.ModeCalcul);
			}
		}

		public string Base
		{
			get
			{
				return this.ListeRubriquesInstance?.Base ?? "";
			}
			set
			{
				this.ListeRubriquesInstance.Base = value;
			}
		}


		public string TauxSalarial
		{
			get
			{
				return this.ListeRubriquesInstance?.TauxSalarial ?? "";
			}
			set
			{
				this.ListeRubriquesInstance.TauxSalarial = value;
			}
		}


		public string MontantSalarial
		{
			get
			{
				return this.ListeRubriquesInstance?.MontantSalarial ?? "";
			}
			set
			{
				this.ListeRubriquesInstance.MontantSalarial = value;
			}
		}


		public string TauxPatronal
		{
			get
			{
				return this.ListeRubriquesInstance?.TauxPatronal ?? "";
			}
			set
			{
				this.ListeRubriquesInstance.TauxPatronal = value;
			}
		}


		public string MontantPatronal
		{
			get
			{
				return this.ListeRubriquesInstance?.MontantPatronal ?? "";
			}
			set
			{
				this.ListeRubriquesInstance.MontantPatronal = value;
			}
		}


		public string PlanPaie
		{
			get
			{
				return this.ListeRubriquesInstance?.PlanPaie ?? "";
			}
			set
			{
				this.ListeRubriquesInstance.PlanPaie = value;
			}
		}


		public string CodeAssiette
		{
			get
			{
				return this.ListeRubriquesInstance?.CodeAssiette ?? "";
			}
			set
			{
				this.ListeRubriquesInstance.CodeAssiette = value;
			}
		}


		public string CodeTranche
		{
			get
			{
				return this.ListeRubriquesInstance?.CodeTranche ?? "";
			}
			set
			{
				this.ListeRubriquesInstance.CodeTranche = value;
			}
		}

	}

	
	[UbiDataBindingFactoryName("IListeVariables")]
	public class ListeVariablesBindingDto : PaieDataBindingDto
	{
		/// <summary>
		/// The same cast rule as for ListeRubriquesBindingDto: the row must derive from
		/// PaieSerializableObject, and null passes through.
		/// </summary>
		public ListeVariablesBindingDto(IListeVariables iListeVariables) : base((PaieSerializableObject)iListeVariables)
		{
		}

		private IListeVariables ListeVariablesInstance
		{
			get
			{
				return (IListeVariables)this.ModelDto;
			}
		}

		public string Alias
		{
			get
			{
				return this.ListeVariablesInstance?.Alias ?? "";
			}
			set
			{
				this.ListeVariablesInstance.Alias = value;
			}
		}


		public string Libelle
		{
			get
			{
				return this.ListeVariablesInstance?.Libelle ?? "";
			}
			set
			{
				this.ListeVariablesInstance.Libelle = value;
			}
		}


		public TypeProfilEnum Niveau
		{
			get
			{
				// A missing row yields default(TypeProfilEnum), and NiveauLocalizedLabel is
				// derived from that value.
				return this.ListeVariablesInstance?.Niveau ?? default(TypeProfilEnum);
			}
			set
			{
				this.ListeVariablesInstance.Niveau = value;
			}
		}

		public string NiveauLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(this.Niveau);
			}
		}

		public UbiVariant Valeur
		{
			get
			{
				// The "?? null" adds nothing, so Valeur is simply null when there is no row or no
				// stored value.
				return this.ListeVariablesInstance?.Valeur ?? null;
			}
			set
			{
				this.ListeVariablesInstance.Valeur = value;
			}
		}


		public long? TypeValeur
		{
			get
			{
				return this.ListeVariablesInstance?.TypeValeur ?? null;
			}
			set
			{
				this.ListeVariablesInstance.TypeValeur = value;
			}
		}


		public object ValeurValue
		{
			get
			{
				// Typed as object but falls back to the string "", so consumers may receive a
				// string even where a stored value would have another type.
				return this.ListeVariablesInstance?.ValeurValue ?? "";
			}
			set
			{
				this.ListeVariablesInstance.ValeurValue = value;
			}
		}


		public string TypeVariableLabel
		{
			get
			{
				return this.ListeVariablesInstance?.TypeVariableLabel ?? "";
			}
			set
			{
				// This label is writable and the write goes back to the model row, unlike the
				// derived NiveauLocalizedLabel.
				this.ListeVariablesInstance.TypeVariableLabel = value;
			}
		}


		public string ValeurValueLabel
		{
			get
			{
				return this.ListeVariablesInstance?.ValeurValueLabel ?? "";
			}
			set
			{
				this.ListeVariablesInstance.ValeurValueLabel = value;
			}
		}


		public string PlanPaie
		{
			get
			{
				return this.ListeVariablesInstance?.PlanPaie ?? "";
			}
			set
			{
				this.ListeVariablesInstance.PlanPaie = value;
			}
		}
	}
}
