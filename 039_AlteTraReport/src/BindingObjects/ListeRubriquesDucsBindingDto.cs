namespace AlteTra.Report.BindingObjects
{
	using System;
	using Valdera.Kernel.DataBinding;
	using Valdera.Kernel.Collections;
	using AlteTra.Model.Main;
	using AlteTra.Model.DeclarationDUCS.Editions;
	
	/// <summary>
	/// Registers this wrapper under the factory name "IListeRubriquesDucs", so the data-binding
	/// layer can pick it for that interface; renaming the string breaks that lookup.
	/// </summary>
	[UbiDataBindingFactoryName("IListeRubriquesDucs")]
	public class ListeRubriquesDucsBindingDto : PaieDataBindingDto
	{
		/// <summary>
		/// Constructeur par initialisation
		/// </summary>
		/// <param name="iListeRubriquesDucs">Objet IListeRubriquesDucs</param>
		public ListeRubriquesDucsBindingDto(IListeRubriquesDucs iListeRubriquesDucs)
			: base ((PaieSerializableObject)iListeRubriquesDucs)
		{				
		}
	
		/// <summary>
		/// Objet IListeRubriquesDucs.
		/// </summary>
		private IListeRubriquesDucs ListeRubriquesDucsInstance 
		{
			get
			{
				// A hard cast, not "as": a model object that does not implement
				// IListeRubriquesDucs throws here instead of returning null.
				return (IListeRubriquesDucs)this.ModelDto;
			}
		}
		
		#region "Propriétés"
		
		/// <summary>
		/// Code rubrique Paie
		/// </summary>		
		public string CodeRubrique
		{
			get
			{
				// Reports get an empty string, never null, both when there is no model object and
				// when the field is null; the same rule holds for every string property below.
				return this.ListeRubriquesDucsInstance != null ? this.ListeRubriquesDucsInstance.CodeRubrique ?? "" : "";
			}
			set
			{
				// Setters do not check for a missing model object, so writing to a wrapper built
				// on null throws a NullReferenceException.
				this.ListeRubriquesDucsInstance.CodeRubrique = value;
			}
		}

		/// <summary>
		/// Libelle Rubrique Paie
		/// </summary>		
		public string LibelleRubrique
		{
			get
			{
				return this.ListeRubriquesDucsInstance != null ? this.ListeRubriquesDucsInstance.LibelleRubrique ?? "" : "";
			}
			set
			{
				this.ListeRubriquesDucsInstance.LibelleRubrique = value;
			}
		}

		/// <summary>
		/// Code Ducs
		/// </summary>		
		public string CodeDucs
		{
			get
			{
				return this.ListeRubriquesDucsInstance != null ? this.ListeRubriquesDucsInstance.CodeDucs ?? "" : "";
			}
			set
			{
				this.ListeRubriquesDucsInstance.CodeDucs = value;
			}
		}

		/// <summary>
		/// Libelle Code Ducs
		/// </summary>		
		public string LibelleCodeDucs
		{
			get
			{
				return this.ListeRubriquesDucsInstance != null ? this.ListeRubriquesDucsInstance.LibelleCodeDucs ?? "" : "";
			}
			set
			{
				this.ListeRubriquesDucsInstance.LibelleCodeDucs = value;
			}
		}

		/// <summary>
		/// Code DUCS EDI
		/// </summary>		
		public string CodeDucsEDI
		{
			get
			{
				return this.ListeRubriquesDucsInstance != null ? this.ListeRubriquesDucsInstance.CodeDucsEDI ?? "" : "";
			}
			set
			{
				this.ListeRubriquesDucsInstance.CodeDucsEDI = value;
			}
		}

		/// <summary>
		/// Taux AT?
		/// </summary>		
		public Nullable<bool> TauxAT
		{
			get
			{
				// The "?? null" changes nothing; a missing model object and an unset flag both
				// read as null, so a report cannot tell them apart.
				return this.ListeRubriquesDucsInstance != null ? this.ListeRubriquesDucsInstance.TauxAT ?? null : null;
			}
			set
			{
				this.ListeRubriquesDucsInstance.TauxAT = value;
			}
		}

		/// <summary>
		/// Base Paie affectée
		/// </summary>		
		public Nullable<bool> Base
		{
			get
			{
				// Like the other flags, this stays three-state: null is passed through rather than
				// turned into false.
				return this.ListeRubriquesDucsInstance != null ? this.ListeRubriquesDucsInstance.Base ?? null : null;
			}
			set
			{
				this.ListeRubriquesDucsInstance.Base = value;
			}
		}

		/// <summary>
		/// Base Paie Deplafonnee affectée
		/// </summary>		
		public Nullable<bool> BaseDeplafonnee
		{
			get
			{
				return this.ListeRubriquesDucsInstance != null ? this.ListeRubriquesDucsInstance.BaseDeplafonnee ?? null : null;
			}
			set
			{
				this.ListeRubriquesDucsInstance.BaseDeplafonnee = value;
			}
		}

		/// <summary>
		/// Base Paie Plafonnee affectée
		/// </summary>		
		public Nullable<bool> BasePlafonnee
		{
			get
			{
				return this.ListeRubriquesDucsInstance != null ? this.ListeRubriquesDucsInstance.BasePlafonnee ?? null : null;
			}
			set
			{
				this.ListeRubriquesDucsInstance.BasePlafonnee = value;
			}
		}

		/// <summary>
		/// Montant categorie Paie pour la part Salarial
		/// </summary>		
		public Nullable<bool> MontantSalarial
		{
			get
			{
				return this.ListeRubriquesDucsInstance != null ? this.ListeRubriquesDucsInstance.MontantSalarial ?? null : null;
			}
			set
			{
				this.ListeRubriquesDucsInstance.MontantSalarial = value;
			}
		}

		/// <summary>
		/// Montant categorie Paie pour la part Patronal
		/// </summary>		
		public Nullable<bool> MontantPatronal
		{
			get
			{
				return this.ListeRubriquesDucsInstance != null ? this.ListeRubriquesDucsInstance.MontantPatronal ?? null : null;
			}
			set
			{
				this.ListeRubriquesDucsInstance.MontantPatronal = value;
			}
		}

		/// <summary>
		/// Montant categorie Paie pour la part Patronal et Salarial deplafonne
		/// </summary>		
		public Nullable<bool> MontantPatEtSalDeplaf
		{
			get
			{
				return this.ListeRubriquesDucsInstance != null ? this.ListeRubriquesDucsInstance.MontantPatEtSalDeplaf ?? null : null;
			}
			set
			{
				this.ListeRubriquesDucsInstance.MontantPatEtSalDeplaf = value;
			}
		}

		/// <summary>
		/// Montant categorie Paie pour la part Patronal et Salarial plafonne
		/// </summary>		
		public Nullable<bool> MontantPatEtSalPlaf
		{
			get
			{
				return this.ListeRubriquesDucsInstance != null ? this.ListeRubriquesDucsInstance.MontantPatEtSalPlaf ?? null : null;
			}
			set
			{
				this.ListeRubriquesDucsInstance.MontantPatEtSalPlaf = value;
			}
		}

		/// <summary>
		/// Code Sub
		/// </summary>		
		public string CodeSub
		{
			get
			{
				return this.ListeRubriquesDucsInstance != null ? this.ListeRubriquesDucsInstance.CodeSub ?? "" : "";
			}
			set
			{
				this.ListeRubriquesDucsInstance.CodeSub = value;
			}
		}

		/// <summary>
		/// Qualifiant Sub Montant
		/// </summary>		
		public string QualifiantSubMontant
		{
			get
			{
				return this.ListeRubriquesDucsInstance != null ? this.ListeRubriquesDucsInstance.QualifiantSubMontant ?? "" : "";
			}
			set
			{
				this.ListeRubriquesDucsInstance.QualifiantSubMontant = value;
			}
		}

		/// <summary>
		/// Qualifiant Sub Montant 2
		/// </summary>		
		public string QualifiantSubMontant2
		{
			get
			{
				return this.ListeRubriquesDucsInstance != null ? this.ListeRubriquesDucsInstance.QualifiantSubMontant2 ?? "" : "";
			}
			set
			{
				this.ListeRubriquesDucsInstance.QualifiantSubMontant2 = value;
			}
		}

		/// <summary>
		/// FormatCode
		/// </summary>		
		public string FormatCodeDucs
		{
			get
			{
				return this.ListeRubriquesDucsInstance != null ? this.ListeRubriquesDucsInstance.FormatCodeDucs ?? "" : "";
			}
			set
			{
				this.ListeRubriquesDucsInstance.FormatCodeDucs = value;
			}
		}

		/// <summary>
		/// Code de l'organisme officiel (Pole emploi ou DGI)
		/// </summary>		
		public string CodeOrganisme
		{
			get
			{
				return this.ListeRubriquesDucsInstance != null ? this.ListeRubriquesDucsInstance.CodeOrganisme ?? "" : "";
			}
			set
			{
				this.ListeRubriquesDucsInstance.CodeOrganisme = value;
			}
		}

		/// <summary>
		/// Libelle de l'organisme officiel (Pole emploi ou DGI)
		/// </summary>		
		public string LibelleOrganisme
		{
			get
			{
				return this.ListeRubriquesDucsInstance != null ? this.ListeRubriquesDucsInstance.LibelleOrganisme ?? "" : "";
			}
			set
			{
				this.ListeRubriquesDucsInstance.LibelleOrganisme = value;
			}
		}
		
		#endregion //Propriétés
	}
}
