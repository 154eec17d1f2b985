/*
 * Validates the S40.G28.15.001 value of a salarié through eleven CCH controls, each a private
 * SxxControleDonnee subclass registered in the constructor's Controles list. Every control's
 * Validation returns DONNEE_VALIDE or DONNEE_INVALIDE, and on failure it fills the ref
 * rubriqueErreur through CreateRubriqueErreur. Most controls apply from version V02R01 on and only
 * for the AttestationEmployeur message. They tie particular values to the
 * AEDMotifRuptureContratTravail codes of the FSalarie that rubrique.Dadsu.FindSalarie returns. The
 * other controls search the enclosing S40.G01.00 group for S40.G28.15 groups that hold a given
 * value, or read the MotifFin of the salarié's period of activity or the S48.G55.05 groups below
 * the salarié.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S40_G28_15_001 : SxxDonnee
	{
		/// <summary>
		/// Builds the data item from its parent group and XML element through the base constructor,
		/// then attaches the eleven controls, each receiving this instance as its rubrique.
		/// </summary>
		public S40_G28_15_001(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
			Controles.Add(new CCH11(this));
			Controles.Add(new CCH12(this));
			Controles.Add(new CCH13(this));
			Controles.Add(new CCH14(this));
			Controles.Add(new CCH15(this));
			Controles.Add(new CCH16(this));
			Controles.Add(new CCH17(this));
			Controles.Add(new CCH18(this));
			Controles.Add(new CCH19(this));
			Controles.Add(new CCH20(this));
			Controles.Add(new CCH21(this));
        }
        

		#region Classe pour le Controle 

		/// <summary>
		/// Rejects a filled value when the period of activity's MotifFin is "098" or "902". It
		/// applies to versions before V02R01 with any message, and from V02R01 on only to the
		/// AttestationEmployeur message.
		/// </summary>
		[Serializable]
		private class CCH11 : SxxControleDonnee
		{
			internal CCH11(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 1; } }

			protected override bool Validation( string valeur
											  , ref RubriqueErreur rubriqueErreur
											  , RubriqueBase rubrique
											  , MessageDADSU_Cahier message
											  , Action action
											  , bool pourEclatement)
			{
				// A null or empty value is accepted before any lookup, so the MotifFin test
				// applies only to a filled value.
				if (string.IsNullOrEmpty(valeur))
					return DONNEE_VALIDE;

				// Worked case: version V02R01 with a message other than AttestationEmployeur exits
				// valid here. A version below V02R01 with any message, or AttestationEmployeur at
				// any version, goes on to the MotifFin test.
				if (rubrique.Dadsu.Version >= VersionDADSU_Cahier.V02R01 && (message != MessageDADSU_Cahier.AttestationEmployeur))
					return DONNEE_VALIDE;

				FSalariePeriodeActivite fSalariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
				// When no period of activity is found there is nothing to compare, so the value is
				// accepted.
				if (fSalariePeriodeActivite != null)
				{
					string motifFin = fSalariePeriodeActivite.MotifFin;
					if (motifFin == "098" ||
						motifFin == "902")
					{
						// The error is built from the rubrique passed in, and returning
						// DONNEE_INVALIDE tells the caller that rubriqueErreur is now set.
						rubriqueErreur = CreateRubriqueErreur(rubrique);
						return DONNEE_INVALIDE;
					}
				}

				return DONNEE_VALIDE;
			}
		}

		#endregion

		#region Classe pour le Controle 

		/// <summary>
		/// Rejects a value that appears in more than one S40.G28.15 group under the salarié's
		/// S40.G01.00 ancestor.
		/// </summary>
		[Serializable]
		private class CCH12 : SxxControleDonnee
		{
			internal CCH12(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 2; } }

			protected override bool Validation( string valeur
											  , ref RubriqueErreur rubriqueErreur
											  , RubriqueBase rubrique
											  , MessageDADSU_Cahier message
											  , Action action
											  , bool pourEclatement)
			{
				if (string.IsNullOrEmpty(valeur))
					return DONNEE_VALIDE;

				// Without an S40.G01.00 ancestor there is no scope to search, so the check passes.
				RubriqueGroupe fSalarie = rubrique.FindAncetre("S40.G01.00");
				if (fSalarie == null)
					return DONNEE_VALIDE;

				// InitRubriquesFiltrees builds the list that the search receives alongside the
				// message and action.
				List<RubriqueBase> rubriquesPrioritaires = InitRubriquesFiltrees(rubrique);
				List<RubriqueGroupe> valeurNumeroDucs = fSalarie.FindGroupesDescendantsContenantValeur("S40.G28.15"
																						  , "S40.G28.15.001"
																						  , valeur
																						  , message
																						  , rubriquesPrioritaires
																						  , action);
				// The limit is above one, so a single matching group passes. Two S40.G28.15 groups
				// whose S40.G28.15.001 is, say, "201" give a count of 2 and fail.
				if (valeurNumeroDucs.Count > 1)
				{
					rubriqueErreur = CreateRubriqueErreur(rubrique);
					return DONNEE_INVALIDE;
				}

				return DONNEE_VALIDE;
			}
		}
		#endregion

		#region Classe pour le Controle 

		/// <summary>
		/// From V02R01 on, for AttestationEmployeur, the value "003" requires
		/// AEDMotifRuptureContratTravail "43" or "102".
		/// </summary>
		[Serializable]
		private class CCH13 : SxxControleDonnee
		{
			internal CCH13(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 3; } }

			protected override bool Validation( string valeur
											  , ref RubriqueErreur rubriqueErreur
											  , RubriqueBase rubrique
											  , MessageDADSU_Cahier message
											  , Action action
											  , bool pourEclatement)
			{
				// Versions before V02R01 skip this control entirely, whatever the value or
				// message.
				if (rubrique.Dadsu.Version < VersionDADSU_Cahier.V02R01)
					return DONNEE_VALIDE;

                // No emptiness test is needed here, because a null or empty value never equals
                // "003" and falls through to valid.
                if (valeur == "003" && message == MessageDADSU_Cahier.AttestationEmployeur)
				{
					FSalarie fSalarie = rubrique.Dadsu.FindSalarie(rubrique);
					if (fSalarie != null)
					{
                        // A null or empty AEDMotifRuptureContratTravail differs from both codes
                        // and is therefore rejected; only a missing FSalarie lets the value
                        // through.
                        if (fSalarie.AEDMotifRuptureContratTravail != "43" &&
							fSalarie.AEDMotifRuptureContratTravail != "102")
						{
							rubriqueErreur = CreateRubriqueErreur(rubrique);
							return DONNEE_INVALIDE;
						}
					}
				}
				return DONNEE_VALIDE;
			}
		}
		#endregion

		#region Classe pour le Controle 

		/// <summary>
		/// From V02R01 on, for AttestationEmployeur, the values "101" and "102" both require
		/// AEDMotifRuptureContratTravail "38".
		/// </summary>
		[Serializable]
		private class CCH14 : SxxControleDonnee
		{
			internal CCH14(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 4; } }

			protected override bool Validation( string valeur
											  , ref RubriqueErreur rubriqueErreur
											  , RubriqueBase rubrique
											  , MessageDADSU_Cahier message
											  , Action action
											  , bool pourEclatement)
			{
				if (rubrique.Dadsu.Version < VersionDADSU_Cahier.V02R01)
					return DONNEE_VALIDE;

                if (valeur == "101" || 
					valeur == "102")
				{
					if (message == MessageDADSU_Cahier.AttestationEmployeur)
					{
						FSalarie fSalarie = rubrique.Dadsu.FindSalarie(rubrique);
						if (fSalarie != null)
						{
							// Any other motif, null included, fails. For example, value "102" with
							// motif "39" is invalid here, even though CCH15 accepts motif "39" for
							// "103".
							if (fSalarie.AEDMotifRuptureContratTravail != "38")
							{
								rubriqueErreur = CreateRubriqueErreur(rubrique);
								return DONNEE_INVALIDE;
							}
						}
					}
				}
				return DONNEE_VALIDE;
			}
		}
		#endregion

		#region Classe pour le Controle 

		/// <summary>
		/// Same shape as CCH14: the values "103" and "104" require motif "39" under
		/// AttestationEmployeur from V02R01 on.
		/// </summary>
		[Serializable]
		private class CCH15 : SxxControleDonnee
		{
			internal CCH15(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 5; } }

			protected override bool Validation( string valeur
											  , ref RubriqueErreur rubriqueErreur
											  , RubriqueBase rubrique
											  , MessageDADSU_Cahier message
											  , Action action
											  , bool pourEclatement)
			{
				if (rubrique.Dadsu.Version < VersionDADSU_Cahier.V02R01)
					return DONNEE_VALIDE;

                if (valeur == "103" ||
					valeur == "104")
				{
					if (message == MessageDADSU_Cahier.AttestationEmployeur)
					{
						// FSalarie is looked up only once both the value and the message match, so
						// other values never trigger the lookup.
						FSalarie fSalarie = rubrique.Dadsu.FindSalarie(rubrique);
						if (fSalarie != null)
						{
							if (fSalarie.AEDMotifRuptureContratTravail != "39")
							{
								rubriqueErreur = CreateRubriqueErreur(rubrique);
								return DONNEE_INVALIDE;
							}
						}
					}
				}
				return DONNEE_VALIDE;
			}
		}
		#endregion

		#region Classe pour le Controle 

		/// <summary>
		/// For the values "201" to "204" under AttestationEmployeur, checks
		/// AEDMotifRuptureContratTravail against an allowed list that grows with the version.
		/// </summary>
		[Serializable]
		private class CCH16 : SxxControleDonnee
		{
			internal CCH16(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 6; } }

			protected override bool Validation( string valeur
											  , ref RubriqueErreur rubriqueErreur
											  , RubriqueBase rubrique
											  , MessageDADSU_Cahier message
											  , Action action
											  , bool pourEclatement)
			{
				if (rubrique.Dadsu.Version < VersionDADSU_Cahier.V02R01)
					return DONNEE_VALIDE;

                if (valeur == "201" ||
					valeur == "202" ||
					valeur == "203" ||
					valeur == "204")
				{
					if (message == MessageDADSU_Cahier.AttestationEmployeur)
					{
						FSalarie fSalarie = rubrique.Dadsu.FindSalarie(rubrique);
						if (fSalarie != null)
						{
							string aedMotifRuptureContratTravail = fSalarie.AEDMotifRuptureContratTravail;
							// The tiers are tested from newest down, so V05R00 and later get the
							// widest list. Testing V03R00 first would apply its shorter list to
							// V05R00 declarations as well.
							if (rubrique.Dadsu.Version >= VersionDADSU_Cahier.V05R00)
							{
								// The V05R00 list holds the V03R00 codes plus "57", "99", "100",
								// "103", "104" and "108", 22 codes in all. For example, motif "57"
								// passes here but fails in the V03R00 tier.
								if (aedMotifRuptureContratTravail != "11" &&
									aedMotifRuptureContratTravail != "12" &&
									aedMotifRuptureContratTravail != "14" &&
									aedMotifRuptureContratTravail != "15" &&
									aedMotifRuptureContratTravail != "20" &&
									aedMotifRuptureContratTravail != "25" &&
									aedMotifRuptureContratTravail != "26" &&
									aedMotifRuptureContratTravail != "57" &&
									aedMotifRuptureContratTravail != "65" &&
									aedMotifRuptureContratTravail != "82" &&
									aedMotifRuptureContratTravail != "86" &&
									aedMotifRuptureContratTravail != "87" &&
									aedMotifRuptureContratTravail != "89" &&
									aedMotifRuptureContratTravail != "91" &&
									aedMotifRuptureContratTravail != "92" &&
									aedMotifRuptureContratTravail != "93" &&
									aedMotifRuptureContratTravail != "98" &&
									aedMotifRuptureContratTravail != "99" &&
									aedMotifRuptureContratTravail != "100" &&
									aedMotifRuptureContratTravail != "103" &&
									aedMotifRuptureContratTravail != "104" &&
									aedMotifRuptureContratTravail != "108")
								{
									rubriqueErreur = CreateRubriqueErreur(rubrique);
									return DONNEE_INVALIDE;
								}
							}
							else if (rubrique.Dadsu.Version >= VersionDADSU_Cahier.V03R00)
							{
								// Used from V03R00 up to V05R00, this list holds the base codes
								// plus "26" and "65", 16 codes.
								if (aedMotifRuptureContratTravail != "11" &&
									aedMotifRuptureContratTravail != "12" &&
									aedMotifRuptureContratTravail != "14" &&
									aedMotifRuptureContratTravail != "15" &&
									aedMotifRuptureContratTravail != "20" &&
									aedMotifRuptureContratTravail != "25" &&
									aedMotifRuptureContratTravail != "26" &&
									aedMotifRuptureContratTravail != "65" &&
									aedMotifRuptureContratTravail != "82" &&
									aedMotifRuptureContratTravail != "86" &&
									aedMotifRuptureContratTravail != "87" &&
									aedMotifRuptureContratTravail != "89" &&
									aedMotifRuptureContratTravail != "91" &&
									aedMotifRuptureContratTravail != "92" &&
									aedMotifRuptureContratTravail != "93" &&
									aedMotifRuptureContratTravail != "98")
								{
									rubriqueErreur = CreateRubriqueErreur(rubrique);
									return DONNEE_INVALIDE;
								}
							}
							else
							{
								// The base list of 14 codes applies from V02R01 up to V03R00,
								// since the earlier return already excludes older versions.
								if (aedMotifRuptureContratTravail != "11" &&
									aedMotifRuptureContratTravail != "12" &&
									aedMotifRuptureContratTravail != "14" &&
									aedMotifRuptureContratTravail != "15" &&
									aedMotifRuptureContratTravail != "20" &&
									aedMotifRuptureContratTravail != "25" &&
									aedMotifRuptureContratTravail != "82" &&
									aedMotifRuptureContratTravail != "86" &&
									aedMotifRuptureContratTravail != "87" &&
									aedMotifRuptureContratTravail != "89" &&
									aedMotifRuptureContratTravail != "91" &&
									aedMotifRuptureContratTravail != "92" &&
									aedMotifRuptureContratTravail != "93" &&
									aedMotifRuptureContratTravail != "98")
								{
									rubriqueErreur = CreateRubriqueErreur(rubrique);
									return DONNEE_INVALIDE;
								}
							}
						}
					}
				}
				return DONNEE_VALIDE;
			}
		}
		#endregion

		#region Classe pour le Controle 

		/// <summary>
		/// From V02R01 on, the value "205" under AttestationEmployeur must come with one of eight
		/// motifs.
		/// </summary>
		[Serializable]
		private class CCH17 : SxxControleDonnee
		{
			internal CCH17(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 7; } }

			protected override bool Validation( string valeur
											  , ref RubriqueErreur rubriqueErreur
											  , RubriqueBase rubrique
											  , MessageDADSU_Cahier message
											  , Action action
											  , bool pourEclatement)
			{
				if (rubrique.Dadsu.Version < VersionDADSU_Cahier.V02R01)
					return DONNEE_VALIDE;

                if (valeur == "205" && message == MessageDADSU_Cahier.AttestationEmployeur)
				{
					FSalarie fSalarie = rubrique.Dadsu.FindSalarie(rubrique);
					if (fSalarie != null)
					{
						string aedMotifRuptureContratTravail = fSalarie.AEDMotifRuptureContratTravail;
                        // This list shares seven codes with CCH18 and differs only in its first
                        // one: "31" here, "32" there.
                        if (aedMotifRuptureContratTravail != "31" &&
							aedMotifRuptureContratTravail != "33" &&
							aedMotifRuptureContratTravail != "36" &&
							aedMotifRuptureContratTravail != "37" &&
							aedMotifRuptureContratTravail != "83" &&
							aedMotifRuptureContratTravail != "84" &&
							aedMotifRuptureContratTravail != "94" &&
							aedMotifRuptureContratTravail != "97")
						{
							rubriqueErreur = CreateRubriqueErreur(rubrique);
							return DONNEE_INVALIDE;
						}
					}
				}
				return DONNEE_VALIDE;
			}
		}
		#endregion

		#region Classe pour le Controle 

		/// <summary>
		/// Counterpart of CCH17 for the value "206", with "32" in place of "31".
		/// </summary>
		[Serializable]
		private class CCH18 : SxxControleDonnee
		{
			internal CCH18(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 8; } }

			protected override bool Validation( string valeur
											  , ref RubriqueErreur rubriqueErreur
											  , RubriqueBase rubrique
											  , MessageDADSU_Cahier message
											  , Action action
											  , bool pourEclatement)
			{
				if (rubrique.Dadsu.Version < VersionDADSU_Cahier.V02R01)
					return DONNEE_VALIDE;

                if (valeur == "206" && message == MessageDADSU_Cahier.AttestationEmployeur)
				{
					FSalarie fSalarie = rubrique.Dadsu.FindSalarie(rubrique);
					if (fSalarie != null)
					{
						string aedMotifRuptureContratTravail = fSalarie.AEDMotifRuptureContratTravail;
                        if (aedMotifRuptureContratTravail != "32" &&
							aedMotifRuptureContratTravail != "33" &&
							aedMotifRuptureContratTravail != "36" &&
							aedMotifRuptureContratTravail != "37" &&
							aedMotifRuptureContratTravail != "83" &&
							aedMotifRuptureContratTravail != "84" &&
							aedMotifRuptureContratTravail != "94" &&
							aedMotifRuptureContratTravail != "97")
						{
							rubriqueErreur = CreateRubriqueErreur(rubrique);
							return DONNEE_INVALIDE;
						}
					}
				}
				return DONNEE_VALIDE;
			}
		}
		#endregion

		#region Classe pour le Controle 

		/// <summary>
		/// From V02R01 on, the value "211" under AttestationEmployeur accepts only the motifs "81",
		/// "84" or "97".
		/// </summary>
		[Serializable]
		private class CCH19 : SxxControleDonnee
		{
			internal CCH19(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 9; } }

			protected override bool Validation( string valeur
											  , ref RubriqueErreur rubriqueErreur
											  , RubriqueBase rubrique
											  , MessageDADSU_Cahier message
											  , Action action
											  , bool pourEclatement)
			{
				if (rubrique.Dadsu.Version < VersionDADSU_Cahier.V02R01)
					return DONNEE_VALIDE;

                if (valeur == "211" && message == MessageDADSU_Cahier.AttestationEmployeur)
				{
					FSalarie fSalarie = rubrique.Dadsu.FindSalarie(rubrique);
					if (fSalarie != null)
					{
						string aedMotifRuptureContratTravail = fSalarie.AEDMotifRuptureContratTravail;
                        if (aedMotifRuptureContratTravail != "81" &&
							aedMotifRuptureContratTravail != "84" &&
							aedMotifRuptureContratTravail != "97")
						{
							rubriqueErreur = CreateRubriqueErreur(rubrique);
							return DONNEE_INVALIDE;
						}
					}
				}
				return DONNEE_VALIDE;
			}
		}
		#endregion

		#region Classe pour le Controle 

		/// <summary>
		/// From V02R01 on, the value "218" under AttestationEmployeur needs an S48.G55.05 group
		/// below the salarié's group whose S48.G55.05.001 is "02". From V06R00 on, "50" or "51" is
		/// also accepted.
		/// </summary>
		[Serializable]
		private class CCH20 : SxxControleDonnee
		{
			internal CCH20(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

			/// <summary>
			/// This control and CCH21 use Gravite 2 with Indice 0 and 1, whereas CCH11 to CCH19 use
			/// Gravite 1 with Indice 1 to 9.
			/// </summary>
			internal override int Gravite { get { return 2; } }
			protected override int Indice { get { return 0; } }

			protected override bool Validation( string valeur
											  , ref RubriqueErreur rubriqueErreur
											  , RubriqueBase rubrique
											  , MessageDADSU_Cahier message
											  , Action action
											  , bool pourEclatement)
			{
				if (rubrique.Dadsu.Version < VersionDADSU_Cahier.V02R01)
					return DONNEE_VALIDE;

                if (valeur == "218" && message == MessageDADSU_Cahier.AttestationEmployeur)
				{
					FSalarie fSalarie = rubrique.Dadsu.FindSalarie(rubrique);
					// A missing FSalarie or a null Groupe leaves nothing to search, so the value
					// passes.
					if (fSalarie != null && fSalarie.Groupe != null)
					{
						bool genreSortiePrecise = fSalarie.Groupe.ExistsGroupeDescendantContenantValeur("S48.G55.05"
																										 , "S48.G55.05.001"
																										 , "02"
																										 , message
																										 , InitRubriquesFiltrees(rubrique)
																										 , action);
						// The extra codes are searched only when "02" was not found and the
						// version is V06R00 or later. A V05R00 file whose only S48.G55.05.001 is
						// "50" therefore fails.
						if (!genreSortiePrecise && rubrique.Dadsu.Version >= VersionDADSU_Cahier.V06R00)
						{
							// The || stops at the first hit, so "51" is searched only when "50" is
							// absent. InitRubriquesFiltrees is rebuilt for each search.
							genreSortiePrecise = fSalarie.Groupe.ExistsGroupeDescendantContenantValeur("S48.G55.05"
																										     , "S48.G55.05.001"
																										     , "50"
																										     , message
																										     , InitRubriquesFiltrees(rubrique)
																										     , action)
												 || fSalarie.Groupe.ExistsGroupeDescendantContenantValeur("S48.G55.05"
																										     , "S48.G55.05.001"
																										     , "51"
																										     , message
																										     , InitRubriquesFiltrees(rubrique)
																										     , action);
						}

						if (!genreSortiePrecise)
						{
							rubriqueErreur = CreateRubriqueErreur(rubrique);
							return DONNEE_INVALIDE;
						}
					}
				}
				return DONNEE_VALIDE;
			}
		}
		#endregion

		#region Classe pour le Controle 

		/// <summary>
		/// Rejects "203" or "204" when the other of the two also appears in an S40.G28.15 group
		/// under the same S40.G01.00 ancestor.
		/// </summary>
		[Serializable]
		private class CCH21 : SxxControleDonnee
		{
			internal CCH21(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

			internal override int Gravite { get { return 2; } }
			protected override int Indice { get { return 1; } }

			protected override bool Validation( string valeur
											  , ref RubriqueErreur rubriqueErreur
											  , RubriqueBase rubrique
											  , MessageDADSU_Cahier message
											  , Action action
											  , bool pourEclatement)
			{
				if (rubrique.Dadsu.Version < VersionDADSU_Cahier.V02R01)
					return DONNEE_VALIDE;

                if (valeur == "203" ||
					valeur == "204")
				{
					RubriqueGroupe fSalarieQatreTrois = rubrique.FindAncetre("S40.G01.00");
					// Without an S40.G01.00 ancestor there is no search, and the value passes.
					if (fSalarieQatreTrois != null)
					{
						// The ternary swaps the value, so "203" searches for "204" and vice versa.
						// Any hit at all, a count above zero, means both values coexist under the
						// salarié.
						List<RubriqueGroupe> travailleursTemporaires = fSalarieQatreTrois.FindGroupesDescendantsContenantValeur("S40.G28.15"
																														   , "S40.G28.15.001"
																														   , (valeur == "203" ? "204" : "203")
																														   , message
																														   , InitRubriquesFiltrees(rubrique)
																														   , action);
						if (travailleursTemporaires.Count > 0)
						{
							rubriqueErreur = CreateRubriqueErreur(rubrique);
							return DONNEE_INVALIDE;
						}
					}
				}
				return DONNEE_VALIDE;


			}
		}
		#endregion
	}
}
