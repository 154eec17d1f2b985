/*
 * Carries a counter's values as returned by ICompteur.GetCompteurReel and CreeCompteurReel. Each
 * value expression or duration is paired with an IProfil property that records where it came from.
 * The theme, group, group order and group priority it was reached through are kept alongside.
 */
namespace AlteTra.Model.PlanPaie
{
	using System;




	/// <summary>
	/// Interface ICompteurReelDto.
	/// </summary>
	public interface ICompteurReelDto
	{
		string Code { get; set; }
		string ValeurAcquise { get; set; }
		IProfil ValeurAcquiseOrigine { get;  set; }
		string ValeurPrise { get; set; }
		IProfil ValeurPriseOrigine { get;  set; }
		string ValeurAcquiseSupplementaire { get; set; }
		IProfil ValeurAcquiseSupplementaireOrigine { get;  set; }
		string ValeurPriseSupplementaire { get; set; }
		IProfil ValeurPriseSupplementaireOrigine { get;  set; }
		IThemeVariable ThemeOrigine { get;  set; }
		IGroupeVariable GroupeOrigine { get;  set; }
		string CodeThemeOrigine { get; }
		string CodeGroupeOrigine { get; }
		int OrdreGroupe { get;  set; }
		int PrioriteGroupeOrigine { get;  set; }
		System.Guid IdCompteur { get; }
		IProfil ProfilDemandeur { get;  set; }
		bool EstCompteurModifie { get; }
		string CodeProfilDemandeur { get; }
		System.Nullable<System.Guid> IdProfilDemandeur { get; }
		/// <summary>
		/// These three are nullable, unlike the matching int and MoisEnum members of ICompteur, so
		/// a value can be absent. ICompteur.InitialisePeriodes takes the same nullable types.
		/// </summary>
		System.Nullable<int> DureeDePrise { get; set; }
		IProfil DureeDePriseOrigine { get;  set; }
		System.Nullable<int> DelaiDePrise { get;  set; }
		System.Nullable<AlteTra.Model.PlanPaie.MoisEnum> MoisInitialisation { get; set; }

		IProfil DelaiDePriseOrigine { get;  set; }
		IProfil MoisInitialisationOrigine { get;  set; }
		ICompteur Compteur { get; }
		/// <summary>
		/// Quels éléments de ce compteur ont été trouvés?
		/// </summary>
		CompteurReelDtoElementEnum ElementsTrouves { get; set; }
	}
}
