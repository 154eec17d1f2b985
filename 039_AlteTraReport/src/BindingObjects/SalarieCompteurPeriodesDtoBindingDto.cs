using System;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Salaries;
using AlteTra.Model.Main;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Classe qui représente un BindingDto pour un ISalarieCompteurPeriodesDto.
	/// </summary>
	/// <remarks><para>En général les BindingDto servent à afficher des propriétés calculées
	/// à la volée, potentiellement en utilisant une cession cached pour les calculs.</para>
	/// <para>Un BindingDto peut également être utilisé pour afficher des infos contenues dans
	/// un DataSet.</para></remarks>
	[UbiDataBindingFactoryName("ISalarieCompteurPeriodesDto")]
	public class SalarieCompteurPeriodesDtoBindingDto : PaieDataBindingDto
	{
		/// <summary>
		/// Constructeur de classe
		/// </summary>
		/// <param name="iSalarieCompteurPeriodesDto">L'ISalarieCompteurPeriodesDto intermédiaire.</param>
		public SalarieCompteurPeriodesDtoBindingDto(ISalarieCompteurPeriodesDto iSalarieCompteurPeriodesDto)
			:base(iSalarieCompteurPeriodesDto)
		{
		}
		
	    /// <summary>
	    /// False when no DTO is attached.
	    /// </summary>
	    public bool EstCompteurPrincipal { get { return SalarieCompteurPeriodesDtoInstance != null ? SalarieCompteurPeriodesDtoInstance.EstCompteurPrincipal : false; } }
		
		private ISalarieCompteurPeriodesDto SalarieCompteurPeriodesDtoInstance { get { return (ISalarieCompteurPeriodesDto)ModelDto; } }
		
		/// <summary>
		/// A new link list of fresh binding wrappers is built on every read, so changes made to a
		/// previously returned list are not kept.
		/// </summary>
		public UbiDataBindingLinkDTO<SalarieCompteurPeriodeDtoBindingDto> Periodes
		{
			get
			{
				UbiDataBindingLinkDTO<SalarieCompteurPeriodeDtoBindingDto> toReturn = new UbiDataBindingLinkDTO<SalarieCompteurPeriodeDtoBindingDto>();
				
				// Null periods give an empty list rather than null, so nested report regions can
				// still bind.
				if (SalarieCompteurPeriodesDtoInstance?.Periodes != null)
				foreach (ISalarieCompteurPeriodeDto periode in SalarieCompteurPeriodesDtoInstance.Periodes)
				{
					toReturn.Add(new SalarieCompteurPeriodeDtoBindingDto(periode));
				}
				return toReturn;
			} 
		}
	    public decimal ResteAPrendreReel { get { return SalarieCompteurPeriodesDtoInstance?.ResteAPrendreReel ?? 0m; } set { SalarieCompteurPeriodesDtoInstance.ResteAPrendreReel = value; } }
		
		/// <summary>
		/// Retourne la propriété Compteur sous la forme d'un UbiLinkProperty de <see cref="T:CompteurBindingObject"/>.
		/// </summary>
		public UbiDataBindingLinkProperty<CompteurBindingObject> Compteur
		{
			get
			{
				// Holds zero or one item: empty when the DTO or its Compteur is missing.
				UbiDataBindingLinkProperty<CompteurBindingObject> toReturn = new UbiDataBindingLinkProperty<CompteurBindingObject>();
				if (SalarieCompteurPeriodesDtoInstance?.Compteur != null)
				{
					CompteurBindingObject bindingObject = new CompteurBindingObject();
					bindingObject.SetBusinessObject(SalarieCompteurPeriodesDtoInstance.Compteur);
					toReturn.Add(bindingObject);
				}
				return toReturn;
			} 
		}
		
		/// <summary>
		/// Retourne la propriété Salarie sous la forme d'un UbiLinkProperty de <see cref="T:SalarieBindingObject"/>.
		/// </summary>
		public UbiDataBindingLinkProperty<SalarieBindingObject> Salarie
		{
			get
			{
				// Each read wraps the same Salarie in a new binding object, so two reads return
				// distinct instances.
				UbiDataBindingLinkProperty<SalarieBindingObject> toReturn = new UbiDataBindingLinkProperty<SalarieBindingObject>();
				if (SalarieCompteurPeriodesDtoInstance?.Salarie != null)
				{
					SalarieBindingObject bindingObject = new SalarieBindingObject();
					bindingObject.SetBusinessObject(SalarieCompteurPeriodesDtoInstance.Salarie);
					toReturn.Add(bindingObject);
				}
				return toReturn;
			} 
		}
	    public Guid IdCompteur { get { return SalarieCompteurPeriodesDtoInstance?.IdCompteur ?? Guid.Empty; } set { SalarieCompteurPeriodesDtoInstance.IdCompteur = value; } }
	    /// <summary>
	    /// An empty string rather than null when no DTO is attached.
	    /// </summary>
	    public string CodeCompteur { get { return SalarieCompteurPeriodesDtoInstance?.CodeCompteur ?? ""; } set { SalarieCompteurPeriodesDtoInstance.CodeCompteur = value; } }
	}
}
