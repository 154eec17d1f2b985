using System;
using Valdera.Kernel.Domains;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.DataBinding;
using AlteTra.Orchestra.Model.IsisCiel;
using Valdera.Kernel.DateTime;

namespace AlteTra.Orchestra.DataBindings.Model
{
	/// <summary>
	///     Class to bind object 'EtatFacturationDto'.
	/// </summary>
	/// <remarks>
	///     The factory name allows to find corresponding data binding object in the datasource designer.
	/// </remarks>
    [UbiDataBindingFactoryName("IEtatFacturationDto")]
    public class EtatFacturationDtoBindingDto : PaieOrchestraDataBindingDto
    {
        //================================================================================================
        //    Managed type gestion
        //================================================================================================
        #region Managed type gestion

        /// <summary>
        ///     Constructor.
        /// </summary>
        public EtatFacturationDtoBindingDto(IEtatFacturationDto iEtatFacturationDto)
            : base((AlteTra.Orchestra.Model.Main.PaieOrchestraSerializableObject)iEtatFacturationDto)
        {
        }

        #endregion

        //================================================================================================
        //    Properties
        //================================================================================================
        #region Properties

	    /// <summary>
		///     Method that return 'EtatFacturationDtoInstance' object.
		/// </summary>
		/// <value>
		///     The EtatFacturationDto Instance.
		/// </value>
		private IEtatFacturationDto EtatFacturationDtoInstance
		{
			get
			{
				// The hard cast throws InvalidCastException if the base holds a model of another
				// type, whereas the binding objects use "as" and get null; a null ModelDto passes
				// through and makes every getter below return its default.
				return (IEtatFacturationDto) this.ModelDto;
			}
		}
		
		/// <summary>
		///     Method that read / write case of dto model for CodeClient
		/// </summary>
		public string CodeClient
		{
			get
			{
				// With no model attached the grid shows an empty string rather than null; the
				// setter has no such guard and throws NullReferenceException when no model is
				// attached.
				return this.EtatFacturationDtoInstance?.CodeClient ?? "";
			}
			set
			{
				this.EtatFacturationDtoInstance.CodeClient = value;
			}
		}

		/// <summary>
		///     Method that read / write case of dto model for IDProduit
		/// </summary>
		public long IDProduit
		{
			get
			{
				// Zero stands in for a missing model, so a bound IDProduit of 0 cannot be told
				// apart from a real product whose identifier is 0.
				return this.EtatFacturationDtoInstance?.IDProduit ?? 0;
			}
			set
			{
				this.EtatFacturationDtoInstance.IDProduit = value;
			}
		}

		/// <summary>
		///     Method that read / write case of dto model for TypeAbonnement
		/// </summary>	
		public TypeAbonnementEnum TypeAbonnement
		{
			get
			{
				// The cast of 0 yields the first enum value only if that member is declared as 0;
				// otherwise it is an unnamed value and its localized label is whatever
				// GetEnumLabel gives for it.
				return this.EtatFacturationDtoInstance?.TypeAbonnement ?? 0;
			}

			set
			{
				this.EtatFacturationDtoInstance.TypeAbonnement = value;
			}
		}

		/// <summary>
		///     Method that expose Localized label of 'TypeAbonnement' enumerate.
		/// </summary>
		public string TypeAbonnementLocalizedLabel
		{
			get
			{
				// Reads through the TypeAbonnement property, so with no model attached it labels
				// the default value rather than failing.
				return UbiCSharpEnum.Domain.GetEnumLabel(this.TypeAbonnement);
			}
		}
		/// <summary>
		///     Method that read / write case of dto model for DateEcheance
		/// </summary>
		public DateTime? DateEcheance
		{
			get
			{
				// Checked first because ToNullableDateTime is given the model's own field, which
				// cannot be reached on a null model.
				if (this.EtatFacturationDtoInstance == null)
					return null;
				return UbiDate.ToNullableDateTime(this.EtatFacturationDtoInstance.DateEcheance);
			}
			set
			{
				// The conversion runs before the assignment, so a null DateTime is turned into the
				// model's own representation; with no model attached the assignment throws.
				this.EtatFacturationDtoInstance.DateEcheance = UbiDate.FromNullableDateTime(value);
			}
		}

		/// <summary>
		///     Method that read / write case of dto model for DatePremierePaie
		/// </summary>
		public DateTime? DatePremierePaie
		{
			get
			{
				if (this.EtatFacturationDtoInstance == null)
					return null;
				return UbiDate.ToNullableDateTime(this.EtatFacturationDtoInstance.DatePremierePaie);
			}
			set
			{
				this.EtatFacturationDtoInstance.DatePremierePaie = UbiDate.FromNullableDateTime(value);
			}
		}

		/// <summary>
		///     Method that read / write case of dto model for NbSalariesActifs
		/// </summary>
		public int NbSalariesActifs
		{
			get
			{
				return this.EtatFacturationDtoInstance?.NbSalariesActifs ?? 0;
			}
			set
			{
				this.EtatFacturationDtoInstance.NbSalariesActifs = value;
			}
		}

		/// <summary>
		///     Method that read / write case of dto model for RaisonSociale
		/// </summary>
		public string RaisonSociale
		{
			get
			{
				return this.EtatFacturationDtoInstance?.RaisonSociale ?? "";
			}
			set
			{
				this.EtatFacturationDtoInstance.RaisonSociale = value;
			}
		}

		/// <summary>
		///     Method that read / write case of dto model for OctobrePrecedente
		/// </summary>
		public int OctobrePrecedente
		{
			get
			{
				// The fifteen month counters run from October of the previous year to March of the
				// following year; each reads 0 when no model is attached, the same as a month with
				// no count.
				return this.EtatFacturationDtoInstance?.OctobrePrecedente ?? 0;
			}
			set
			{
				this.EtatFacturationDtoInstance.OctobrePrecedente = value;
			}
		}

		/// <summary>
		///     Method that read / write case of dto model for NovembrePrecedente
		/// </summary>
		public int NovembrePrecedente
		{
			get
			{
				return this.EtatFacturationDtoInstance?.NovembrePrecedente ?? 0;
			}
			set
			{
				this.EtatFacturationDtoInstance.NovembrePrecedente = value;
			}
		}

		/// <summary>
		///     Method that read / write case of dto model for DecembrePrecedente
		/// </summary>
		public int DecembrePrecedente
		{
			get
			{
				return this.EtatFacturationDtoInstance?.DecembrePrecedente ?? 0;
			}
			set
			{
				this.EtatFacturationDtoInstance.DecembrePrecedente = value;
			}
		}

		/// <summary>
		///     Method that read / write case of dto model for Janvier
		/// </summary>
		public int Janvier
		{
			get
			{
				return this.EtatFacturationDtoInstance?.Janvier ?? 0;
			}
			set
			{
				this.EtatFacturationDtoInstance.Janvier = value;
			}
		}

		/// <summary>
		///     Method that read / write case of dto model for Fevrier
		/// </summary>
		public int Fevrier
		{
			get
			{
				return this.EtatFacturationDtoInstance?.Fevrier ?? 0;
			}
			set
			{
				this.EtatFacturationDtoInstance.Fevrier = value;
			}
		}

		/// <summary>
		///     Method that read / write case of dto model for Mars
		/// </summary>
		public int Mars
		{
			get
			{
				return this.EtatFacturationDtoInstance?.Mars ?? 0;
			}
			set
			{
				this.EtatFacturationDtoInstance.Mars = value;
			}
		}

		/// <summary>
		///     Method that read / write case of dto model for Avril
		/// </summary>
		public int Avril
		{
			get
			{
				return this.EtatFacturationDtoInstance?.Avril ?? 0;
			}
			set
			{
				this.EtatFacturationDtoInstance.Avril = value;
			}
		}

		/// <summary>
		///     Method that read / write case of dto model for Mai
		/// </summary>
		public int Mai
		{
			get
			{
				return this.EtatFacturationDtoInstance?.Mai ?? 0;
			}
			set
			{
				this.EtatFacturationDtoInstance.Mai = value;
			}
		}

		/// <summary>
		///     Method that read / write case of dto model for Juin
		/// </summary>
		public int Juin
		{
			get
			{
				return this.EtatFacturationDtoInstance?.Juin ?? 0;
			}
			set
			{
				this.EtatFacturationDtoInstance.Juin = value;
			}
		}

		/// <summary>
		///     Method that read / write case of dto model for Juillet
		/// </summary>
		public int Juillet
		{
			get
			{
				return this.EtatFacturationDtoInstance?.Juillet ?? 0;
			}
			set
			{
				this.EtatFacturationDtoInstance.Juillet = value;
			}
		}

		/// <summary>
		///     Method that read / write case of dto model for Aout
		/// </summary>
		public int Aout
		{
			get
			{
				return this.EtatFacturationDtoInstance?.Aout ?? 0;
			}
			set
			{
				this.EtatFacturationDtoInstance.Aout = value;
			}
		}

		/// <summary>
		///     Method that read / write case of dto model for Septembre
		/// </summary>
		public int Septembre
		{
			get
			{
				return this.EtatFacturationDtoInstance?.Septembre ?? 0;
			}
			set
			{
				this.EtatFacturationDtoInstance.Septembre = value;
			}
		}

		/// <summary>
		///     Method that read / write case of dto model for Octobre
		/// </summary>
		public int Octobre
		{
			get
			{
				return this.EtatFacturationDtoInstance?.Octobre ?? 0;
			}
			set
			{
				this.EtatFacturationDtoInstance.Octobre = value;
			}
		}

		/// <summary>
		///     Method that read / write case of dto model for Novembre
		/// </summary>
		public int Novembre
		{
			get
			{
				return this.EtatFacturationDtoInstance?.Novembre ?? 0;
			}
			set
			{
				this.EtatFacturationDtoInstance.Novembre = value;
			}
		}

		/// <summary>
		///     Method that read / write case of dto model for Decembre
		/// </summary>
		public int Decembre
		{
			get
			{
				return this.EtatFacturationDtoInstance?.Decembre ?? 0;
			}
			set
			{
				this.EtatFacturationDtoInstance.Decembre = value;
			}
		}

		/// <summary>
		///     Method that read / write case of dto model for JanvierSuivante
		/// </summary>
		public int JanvierSuivante
		{
			get
			{
				return this.EtatFacturationDtoInstance?.JanvierSuivante ?? 0;
			}
			set
			{
				this.EtatFacturationDtoInstance.JanvierSuivante = value;
			}
		}

		/// <summary>
		///     Method that read / write case of dto model for FevrierSuivante
		/// </summary>
		public int FevrierSuivante
		{
			get
			{
				return this.EtatFacturationDtoInstance?.FevrierSuivante ?? 0;
			}
			set
			{
				this.EtatFacturationDtoInstance.FevrierSuivante = value;
			}
		}

		/// <summary>
		///     Method that read / write case of dto model for MarsSuivante
		/// </summary>
		public int MarsSuivante
		{
			get
			{
				return this.EtatFacturationDtoInstance?.MarsSuivante ?? 0;
			}
			set
			{
				this.EtatFacturationDtoInstance.MarsSuivante = value;
			}
		}

		/// <summary>
		///     Method that read / write case of dto model for PeriodeEnCours
		/// </summary>
		public string PeriodeEnCours
		{
			get
			{
				// Same empty-string default as CodeClient; the setter writes straight to the model
				// without any check.
				return this.EtatFacturationDtoInstance?.PeriodeEnCours ?? "";
			}
			set
			{
				this.EtatFacturationDtoInstance.PeriodeEnCours = value;
			}
		}

		/// <summary>
		///     Method that read / write case of dto model for QuantiteIsis
		/// </summary>
		public int QuantiteIsis
		{
			get
			{
				return this.EtatFacturationDtoInstance?.QuantiteIsis ?? 0;
			}
			set
			{
				this.EtatFacturationDtoInstance.QuantiteIsis = value;
			}
		}

        #endregion
    }
}
