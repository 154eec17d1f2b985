namespace AlteTra.Report.BindingObjects
{
	using Valdera.Kernel.DataBinding;
	using Valdera.Kernel.Collections;
	using AlteTra.Model.Main;
	using AlteTra.Model.DeclarationDUCS.Editions;
	
	/// <summary>
	/// Registers this wrapper under the factory name "IListeRubriquesDucsRetraite", so the
	/// data-binding layer can pick it for that interface; renaming the string breaks that lookup.
	/// </summary>
	[UbiDataBindingFactoryName("IListeRubriquesDucsRetraite")]
	public class ListeRubriquesDucsRetraiteBindingDto : PaieDataBindingDto
	{
		/// <summary>
		/// Constructeur par initialisation
		/// </summary>
		/// <param name="iListeRubriquesDucsRetraite">Objet IListeRubriquesDucsRetraite</param>
		public ListeRubriquesDucsRetraiteBindingDto(IListeRubriquesDucsRetraite iListeRubriquesDucsRetraite)
			: base ((PaieSerializableObject)iListeRubriquesDucsRetraite)
		{				
		}
	
		/// <summary>
		/// Objet IListeRubriquesDucsRetraite.
		/// </summary>
		private IListeRubriquesDucsRetraite ListeRubriquesDucsRetraiteInstance 
		{
			get
			{
				// A hard cast: a model object of another type throws here, while a null model
				// object gives null and the getters fall back to "".
				return (IListeRubriquesDucsRetraite)this.ModelDto;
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
				// Every getter in this class returns "" for a missing model object or a null
				// field, so report expressions never see null.
				return this.ListeRubriquesDucsRetraiteInstance != null ? this.ListeRubriquesDucsRetraiteInstance.CodeRubrique ?? "" : "";
			}
			set
			{
				// Setters assume a model object is present and throw a NullReferenceException when
				// it is not.
				this.ListeRubriquesDucsRetraiteInstance.CodeRubrique = value;
			}
		}

		/// <summary>
		/// Code de l'organisme officiel (Pole emploi ou DGI)
		/// </summary>		
		public string CodeOrganisme
		{
			get
			{
				return this.ListeRubriquesDucsRetraiteInstance != null ? this.ListeRubriquesDucsRetraiteInstance.CodeOrganisme ?? "" : "";
			}
			set
			{
				this.ListeRubriquesDucsRetraiteInstance.CodeOrganisme = value;
			}
		}

		/// <summary>
		/// Libelle de l'organisme officiel (Pole emploi ou DGI)
		/// </summary>		
		public string LibelleOrganisme
		{
			get
			{
				return this.ListeRubriquesDucsRetraiteInstance != null ? this.ListeRubriquesDucsRetraiteInstance.LibelleOrganisme ?? "" : "";
			}
			set
			{
				this.ListeRubriquesDucsRetraiteInstance.LibelleOrganisme = value;
			}
		}

		/// <summary>
		/// Libelle rubrique Paie
		/// </summary>		
		public string LibelleRubrique
		{
			get
			{
				return this.ListeRubriquesDucsRetraiteInstance != null ? this.ListeRubriquesDucsRetraiteInstance.LibelleRubrique ?? "" : "";
			}
			set
			{
				this.ListeRubriquesDucsRetraiteInstance.LibelleRubrique = value;
			}
		}

		/// <summary>
		/// Code Population (Sous Classe Norme DADSU)
		/// </summary>		
		public string CodePopulationNorme
		{
			get
			{
				return this.ListeRubriquesDucsRetraiteInstance != null ? this.ListeRubriquesDucsRetraiteInstance.CodePopulationNorme ?? "" : "";
			}
			set
			{
				this.ListeRubriquesDucsRetraiteInstance.CodePopulationNorme = value;
			}
		}

		/// <summary>
		/// Code Population (Sous Classe Specifique Institution)
		/// </summary>		
		public string CodePopulationInstitution
		{
			get
			{
				return this.ListeRubriquesDucsRetraiteInstance != null ? this.ListeRubriquesDucsRetraiteInstance.CodePopulationInstitution ?? "" : "";
			}
			set
			{
				this.ListeRubriquesDucsRetraiteInstance.CodePopulationInstitution = value;
			}
		}

		/// <summary>
		/// Code assiette (Sous Classe Specifique DADSU)
		/// </summary>		
		public string CodeAssiette
		{
			get
			{
				return this.ListeRubriquesDucsRetraiteInstance != null ? this.ListeRubriquesDucsRetraiteInstance.CodeAssiette ?? "" : "";
			}
			set
			{
				this.ListeRubriquesDucsRetraiteInstance.CodeAssiette = value;
			}
		}

		/// <summary>
		/// Qualifiant Assiette (Sous Classe Specifique DADSU)
		/// </summary>		
		public string QualifiantAssiette
		{
			get
			{
				return this.ListeRubriquesDucsRetraiteInstance != null ? this.ListeRubriquesDucsRetraiteInstance.QualifiantAssiette ?? "" : "";
			}
			set
			{
				this.ListeRubriquesDucsRetraiteInstance.QualifiantAssiette = value;
			}
		}

		/// <summary>
		/// Code Condition Speciale Cotisation (Sous Classe Specifique DADSU)
		/// </summary>		
		public string CodeConditionSpecialeCotisation
		{
			get
			{
				return this.ListeRubriquesDucsRetraiteInstance != null ? this.ListeRubriquesDucsRetraiteInstance.CodeConditionSpecialeCotisation ?? "" : "";
			}
			set
			{
				this.ListeRubriquesDucsRetraiteInstance.CodeConditionSpecialeCotisation = value;
			}
		}

		/// <summary>
		/// Qualifiant de ligne (Sous Classe Specifique DADSU)
		/// </summary>		
		public string QualifiantLigneCotisation
		{
			get
			{
				return this.ListeRubriquesDucsRetraiteInstance != null ? this.ListeRubriquesDucsRetraiteInstance.QualifiantLigneCotisation ?? "" : "";
			}
			set
			{
				this.ListeRubriquesDucsRetraiteInstance.QualifiantLigneCotisation = value;
			}
		}

		/// <summary>
		/// Qualifiant AGFF APEC (Sous Classe Specifique DADSU)
		/// </summary>		
		public string QualifiantAGFFAPEC
		{
			get
			{
				return this.ListeRubriquesDucsRetraiteInstance != null ? this.ListeRubriquesDucsRetraiteInstance.QualifiantAGFFAPEC ?? "" : "";
			}
			set
			{
				this.ListeRubriquesDucsRetraiteInstance.QualifiantAGFFAPEC = value;
			}
		}
		
		#endregion //Propriétés
	}
}
