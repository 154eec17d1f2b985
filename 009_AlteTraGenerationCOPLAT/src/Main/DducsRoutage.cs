/*
 * Defines whether a send is a test or a real one, and the DUCS message types with their many alias
 * names.
 */
using System;

namespace AlteTra.GenerationCOPLAT.Main
{
	#region Enumération DucsTypeEnvoi
	public enum DucsTypeEnvoi : short
	{
		Essai=0,
		Reel=1
	}
	#endregion Enumération DducsTypeEnvoi
	#region Enumération MessageDducs
	/// <summary>
	/// Type de message
	/// </summary>
	public enum MessageDucsCahier : short
	{
		//Non initialisé
		Indefini,//0
		Urssaf,//1
		Assedic,//2
		Retraite,//3
		/// <summary>
		/// Aliases share a value, so MessageDD1 equals Assedic (2), and switches and comparisons
		/// treat them as the same message.
		/// </summary>
		RecapituCotisationsOrdre = Urssaf,
		DadsURetraite = Retraite,
		/// <summary>
		/// With no explicit value, this member follows DadsURetraite (3) and so equals 4.
		/// </summary>
		EditionDesDucsPreparatoire,
		MessageAucun = Indefini,
		MessageUrssaf = Urssaf,
		AdsSocial = Urssaf,
		MessageDD0 = Urssaf,
		AspNonSignePC = Assedic,
		MessageDD1 = Assedic,
		MessageOrganisme = Retraite,
		AdsReSocial = Retraite,
		MessageDD2 = Retraite,
		MessageCPAM = 5,
	}
	#endregion Enumération MessageDducs
}
