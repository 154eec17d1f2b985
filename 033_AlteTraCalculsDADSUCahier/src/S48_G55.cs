/*
 * Defines the items of the S48.G55 event records and of the host-company block, and attaches
 * coherence (CCH) controls to them. Each item class passes its parent group and XML element to the
 * SxxDonnee base, then adds its nested controls to Controles. Each control's Validation returns
 * true to accept, or sets rubriqueErreur through CreateRubriqueErreur and returns false. The
 * controls read the item's raw string value, the enclosing S48.G55.00 group, sibling and
 * descendant items, and employee data reached through rubrique.Dadsu. Many rules apply only to
 * some declaration years, which are derived from the cahier version. The start-date and end-date
 * items share the same presence and obligation rule, keyed on the sibling event-type code.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	#region S48.G55.05.001 : Type de l'évènement (détail par salarié)
	/// <summary>
	/// Event-type item: its four controls check the type code against the employee's contract-end
	/// reason and, for one of them, against the activity period's contract nature.
	/// </summary>
	[Serializable]
	public class S48_G55_05_001 : SxxDonnee
	{
		/// <summary>
		/// The four nested classes return Indice 1 to 4, in the same order they are added here.
		/// </summary>
		public S48_G55_05_001(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
			Controles.Add(new CCH11(this));
			Controles.Add(new CCH12(this));
			Controles.Add(new CCH13(this));
			Controles.Add(new CCH14(this));
		}
		#region CCH : Contrôle de cohérence
		[Serializable]
		class CCH11 : SxxControleDonnee
		{
			internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
			internal override ControleGenerique TypeControle
			{
				get { return ControleGenerique.CCH; }
			}
			internal override int Gravite
			{
				get { return 1 /* erreur */; }
			}
			/// <summary>
			/// Indice tells this item's four CCH controls apart.
			/// </summary>
			protected override int Indice
			{
				get { return 1; }
			}
			/// <summary>
			/// Checks only declaration years 2010 to 2015, because the two year tests return true
			/// before any lookup for 2016 and later and for 2009 and earlier. Otherwise it fails
			/// only when every condition holds: the value is not "90", the item sits under an
			/// S48.G55.00 group, the employee is found with a reason other than "37", and the
			/// activity period is found with a nature other than "01". For example, in 2012 a value
			/// of "01" with reason "26" and nature "02" fails, but the same input with nature "01"
			/// passes.
			/// </summary>
			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
				MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				// Déplacement pour la DADS 2016
				if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) >= 2016)
					return true;
				// Fin Déplacement pour la DADS 2016
			
				if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) <= 2009)
					return true;

				// An event that is not inside an S48.G55.00 group is never checked by this rule.
				if (valeur != "90" && rubrique.FindAncetre("S48.G55.00") != null)
				{
					var salarie = rubrique.Dadsu.FindSalarie(rubrique);
					// A missing employee passes. A null reason is not equal to "37", so it goes on
					// to the period check.
					if (salarie != null && salarie.AEDMotifRuptureContratTravail != "37")
					{
						// A missing activity period also lets the value pass.
						var periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
						if (periodeActivite != null && periodeActivite.NatureContratTravailDroitPrive != "01")
						{
							// Every failing branch in this document follows this pattern: build
							// the error for this item, then return false.
							rubriqueErreur = CreateRubriqueErreur(rubrique);
							return false;
						}
					}
				}

				return true;
			}
		}
		[Serializable]
		class CCH12 : SxxControleDonnee
		{
			internal CCH12(SxxDonnee rubrique) : base(rubrique) { }
			internal override ControleGenerique TypeControle
			{
				get { return ControleGenerique.CCH; }
			}
			internal override int Gravite
			{
				get { return 1 /* erreur */; }
			}
			protected override int Indice
			{
				get { return 2; }
			}
			/// <summary>
			/// The set of codes exempt from the reason check depends on the year. From 2011 both
			/// "90" and "60" are exempt, while in 2010 only "90" is. Any other value fails when the
			/// employee's contract-end reason is "34" or "35". For example, value "60" with reason
			/// "34" fails in 2010 but passes in 2011. Years up to 2009 are not checked.
			/// </summary>
			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
				MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) <= 2009)
					return true;

				if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) >= 2011)
				{
					if (valeur != "90" && valeur != "60")
					{
						var salarie = rubrique.Dadsu.FindSalarie(rubrique);
						// When no employee is found, the reason stays null, matches neither code,
						// and the value passes.
						var aedmotif = salarie != null ? salarie.AEDMotifRuptureContratTravail : null;
						if (aedmotif == "34" || aedmotif == "35")
						{
							rubriqueErreur = CreateRubriqueErreur(rubrique);
							return false;
						}
					}
				}
				else
				{
					// This branch is reached only for the 2010 declaration year, since earlier
					// years have already returned.
					if (valeur != "90")
					{
						var salarie = rubrique.Dadsu.FindSalarie(rubrique);
						var aedmotif = salarie != null ? salarie.AEDMotifRuptureContratTravail : null;
						if (aedmotif == "34" || aedmotif == "35")
						{
							rubriqueErreur = CreateRubriqueErreur(rubrique);
							return false;
						}
					}
				}

				return true;
			}
		}
		[Serializable]
		class CCH13 : SxxControleDonnee
		{
			internal CCH13(SxxDonnee rubrique) : base(rubrique) { }
			internal override ControleGenerique TypeControle
			{
				get { return ControleGenerique.CCH; }
			}
			internal override int Gravite
			{
				get { return 1 /* erreur */; }
			}
			protected override int Indice
			{
				get { return 3; }
			}
			/// <summary>
			/// Applies from 2010 with no upper year bound. Any value other than "90" fails when the
			/// employee's reason is "43", "102" or "103". A missing employee passes.
			/// </summary>
			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
				MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) <= 2009)
					return true;

				if (valeur != "90")
				{
					var salarie = rubrique.Dadsu.FindSalarie(rubrique);
					if (salarie != null)
					{
						var aedmotif = salarie.AEDMotifRuptureContratTravail;
						if (aedmotif == "43" || aedmotif == "102" || aedmotif == "103")
						{
							rubriqueErreur = CreateRubriqueErreur(rubrique);
							return false;
						}
					}
				}

				return true;
			}
		}
		[Serializable]
		class CCH14 : SxxControleDonnee
		{
			internal CCH14(SxxDonnee rubrique) : base(rubrique) { }
			internal override ControleGenerique TypeControle
			{
				get { return ControleGenerique.CCH; }
			}
			internal override int Gravite
			{
				get { return 1 /* erreur */; }
			}
			protected override int Indice
			{
				get { return 4; }
			}
			/// <summary>
			/// Checks only years 2010 to 2015, and only inside an S48.G55.00 group. Any value other
			/// than "10" fails when the employee's reason is "26". A missing employee passes.
			/// </summary>
			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
				MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				// Déplacement pour la DADS 2016
				if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) >= 2016)
					return true;
				// Fin Déplacement pour la DADS 2016
				
				if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) <= 2009)
					return true;

				if (valeur != "10" && rubrique.FindAncetre("S48.G55.00") != null)
				{
					var salarie = rubrique.Dadsu.FindSalarie(rubrique);
					if (salarie != null && salarie.AEDMotifRuptureContratTravail == "26")
					{
						rubriqueErreur = CreateRubriqueErreur(rubrique);
						return false;
					}
				}

				return true;
			}
		}
		#endregion
	}
	#endregion

	#region S48.G55.05.002.001 : Date de début de l'évènement
	/// <summary>
	/// Event start-date item: it is expected and required only for some event types, and its four
	/// controls place the date within the enclosing S48.G55.00 group and against the previous
	/// event.
	/// </summary>
	[Serializable]
	public class S48_G55_05_002_001 : SxxDonnee
	{
		public S48_G55_05_002_001(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
			Controles.Add(new CCH12(this));
			Controles.Add(new CCH13(this));
			Controles.Add(new CCH14(this));
			Controles.Add(new CCH15(this));
		}

		/// <summary>
		/// Reads the sibling event type. Up to 2011 it accepts "01", "02", "03", "50" and "51", and
		/// from 2012 it also accepts "60". A missing or other code gives false. The end-date item
		/// repeats these lists, so both copies must change together if start and end are to stay
		/// aligned.
		/// </summary>
		bool _estDansMessageEtObligatoire(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees,
			SxxBase.Action action, bool pourEclatement)
		{
			var typeEvenement = rubrique.FindValeurDonneeSoeur_AsString("S48.G55.05.001", message, rubriquesFiltrees, action);
			if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) <= 2011)
			{
				return (typeEvenement == "01"
					|| typeEvenement == "02"
					|| typeEvenement == "03"
					|| typeEvenement == "50"
					|| typeEvenement == "51");
			}
			else
			{
				return (typeEvenement == "01"
					|| typeEvenement == "02"
					|| typeEvenement == "03"
					|| typeEvenement == "50"
					|| typeEvenement == "51"
					|| typeEvenement == "60");
			}
		}

		/// <summary>
		/// Presence and obligation use the same test, so the item is either both expected and
		/// mandatory or neither.
		/// </summary>
		protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message,
			List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			return _estDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
		}
		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message,
			List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			return _estDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
		}

		#region CCH : Contrôle de cohérence
		[Serializable]
		class CCH12 : SxxControleDonnee
		{
			internal CCH12(SxxDonnee rubrique) : base(rubrique) { }
			internal override ControleGenerique TypeControle
			{
				get { return ControleGenerique.CCH; }
			}
			internal override int Gravite
			{
				get { return 1 /* erreur */; }
			}
			protected override int Indice
			{
				get { return 2; }
			}
			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
				MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) <= 2009)
				{
					// Si AED déclaré version 2009, la date d'évènement doit être antérieure à la date de fin du contrat
					DateTime? dateEvenement = DADSUDateHelper.StringToNullableDateTime(valeur);
					if (dateEvenement != null)
					{
						var aed = rubrique.FindAncetre("S48.G55.00");
						if (aed != null)
						{
							var dateFin = aed.FindValeurDonneeDescendant_AsDateTime("S48.G55.00.002.002", message, InitRubriquesFiltrees(rubrique), action);
							if (dateFin != null)
							{
								if (dateEvenement > dateFin)
								{
									rubriqueErreur = CreateRubriqueErreur(rubrique);
									return false;
								}
							}
						}
					}
				}
				else
				{
					// This branch repeats the pre-2010 comparison but first filters on the sibling
					// event type.
					DateTime? dateEvenement = DADSUDateHelper.StringToNullableDateTime(valeur);
					if (dateEvenement != null)
					{
						// Si Type Evenement est "MAD" ou "SJU"
						String typeEvenement = rubrique.FindValeurDonneeSoeur_AsString("S48.G55.05.001", message, InitRubriquesFiltrees(rubrique), action);
						if (typeEvenement == "01" || typeEvenement == "02")
						{
							// A l'intérieur d'un AED,
							//   date d'évènement doit être antérieure à la date de fin du contrat
							RubriqueGroupe aed = rubrique.FindAncetre("S48.G55.00");
							if (aed != null)
							{
								DateTime? datePev = aed.FindValeurDonneeDescendant_AsDateTime("S48.G55.00.002.002", message, InitRubriquesFiltrees(rubrique), action);
								if (datePev != null)
								{
									if (dateEvenement > datePev)
									{
										rubriqueErreur = CreateRubriqueErreur(rubrique);
										return false;
									}
								}
							}
						}
					}
				}

				return true;
			}
		}
		[Serializable]
		class CCH13 : SxxControleDonnee
		{
			internal CCH13(SxxDonnee rubrique) : base(rubrique) { }
			internal override ControleGenerique TypeControle
			{
				get { return ControleGenerique.CCH; }
			}
			internal override int Gravite
			{
				get { return 1 /* erreur */; }
			}
			protected override int Indice
			{
				get { return 3; }
			}
			/// <summary>
			/// Applies in every year. Event groups under the same S48.G55.00 group are read in the
			/// order the lookup returns them, and this event's start must fall exactly one day
			/// after the end of the group just before it. For example, if the previous event ends
			/// on day D, a start on D+1 passes, while a start on D (overlap) or D+2 (gap) fails.
			/// </summary>
			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
				MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				DateTime? dateEvenement = DADSUDateHelper.StringToNullableDateTime(valeur);
				if (dateEvenement != null)
				{
					RubriqueGroupe aed = rubrique.FindAncetre("S48.G55.00");
					if (aed != null)
					{
						// On récupère la liste des rubriques filles soeur (au sens rubrique de message)
						List<RubriqueGroupe> rubriqueFillesSoeur = aed.FindGroupesDescendants("S48.G55.05", message, InitRubriquesFiltrees(rubrique), action);
						
						// This flag is set only when this item's own group is found in the list.
						// If the group is not found, the rule is skipped.
						bool majRUF = false;
						RubriqueGroupe rubriqueSoeurPrecedente = null;

						foreach (RubriqueGroupe rubriqueSoeur in rubriqueFillesSoeur)
						{
							// Compares group references, so only this very instance of the group
							// matches.
							if (rubriqueSoeur == rubrique.Parent)
							{
								majRUF = true;
								break;
							}
							// Tracks the last group seen before the match. It stays null when this
							// event is the first one, and that case passes.
							rubriqueSoeurPrecedente = rubriqueSoeur;
						}

						// Pour être sûr qu'il a un frère en amont
						if (majRUF && rubriqueSoeurPrecedente != null)
						{
							// A previous event with no parsable end date lets this start date
							// pass.
							DateTime? dateFin = rubriqueSoeurPrecedente.FindValeurDonneeDescendant_AsDateTime("S48.G55.05.002.002", message, InitRubriquesFiltrees(rubrique), action);
							if (dateFin != null)
							{
								// Date début doit se trouver 1 jour après la date de fin de l'événement de rubrique soeur précédente
								if (((DateTime)dateFin).AddDays(1) != (DateTime)dateEvenement)
								{
									rubriqueErreur = CreateRubriqueErreur(rubrique);
									return false;
								}
							}
						}
					}
				}

				return true;
			}
		}
		[Serializable]
		class CCH14 : SxxControleDonnee
		{
			internal CCH14(SxxDonnee rubrique) : base(rubrique) { }
			internal override ControleGenerique TypeControle
			{
				get { return ControleGenerique.CCH; }
			}
			internal override int Gravite
			{
				get { return 1 /* erreur */; }
			}
			protected override int Indice
			{
				get { return 4; }
			}
			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
				MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				DateTime? dateEvenement = DADSUDateHelper.StringToNullableDateTime(valeur);
				if (dateEvenement != null)
				{
					RubriqueGroupe aed = rubrique.FindAncetre("S48.G55.00");
					if (aed != null)
					{
						DateTime? dateDebutAED = aed.FindValeurDonneeDescendant_AsDateTime("S48.G55.00.002.001", message, InitRubriquesFiltrees(rubrique), action);
						if (dateDebutAED != null)
						{
							// La date de l'évènement doit être supérieure ou égale à la date de début du contrat
							if (dateEvenement < dateDebutAED)
							{
								rubriqueErreur = CreateRubriqueErreur(rubrique);
								return false;
							}
						}
					}
				}

				return true;
			}
		}
		[Serializable]
		class CCH15 : SxxControleDonnee
		{
			internal CCH15(SxxDonnee rubrique) : base(rubrique) { }
			internal override ControleGenerique TypeControle
			{
				get { return ControleGenerique.CCH; }
			}
			internal override int Gravite
			{
				get { return 1 /* erreur */; }
			}
			protected override int Indice
			{
				get { return 5; }
			}
			/// <summary>
			/// From 2010, and only for event types "02" and "03", the event date must be strictly
			/// after the date read from S48.G55.00.005 of the enclosing group, so a date equal to
			/// it fails. Other types, unparsable values and missing dates pass.
			/// </summary>
			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
				MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) <= 2009)
					return true;

				DateTime? dateEvenement = DADSUDateHelper.StringToNullableDateTime(valeur);
				if (dateEvenement != null)
				{
					var typeEvenement = rubrique.FindValeurDonneeSoeur_AsString("S48.G55.05.001", message, InitRubriquesFiltrees(rubrique), action);
					if (typeEvenement == "02" || typeEvenement == "03")
					{
						var aed = rubrique.FindAncetre("S48.G55.00");
						if (aed != null)
						{
							var dateDebutAED = aed.FindValeurDonneeDescendant_AsDateTime("S48.G55.00.005", message, InitRubriquesFiltrees(rubrique), action);
							if (dateDebutAED != null)
							{
								if (dateEvenement <= dateDebutAED)
								{
									rubriqueErreur = CreateRubriqueErreur(rubrique);
									return false;
								}
							}
						}
					}
				}

				return true;
			}
		}
		#endregion
	}
	#endregion

	#region S48.G55.05.002.002 : Date de fin de l'évènement
	/// <summary>
	/// Event end-date item: it uses the same presence rule as the start date, and its controls tie
	/// the end to the group's end date, to the next event's start and to its own start.
	/// </summary>
	[Serializable]
	public class S48_G55_05_002_002 : SxxDonnee
	{
		public S48_G55_05_002_002(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
			Controles.Add(new CCH12(this));
			Controles.Add(new CCH13(this));
			Controles.Add(new CCH14(this));
			Controles.Add(new CCH15(this));
		}

		/// <summary>
		/// Same type lists and year split as the start-date item: "60" is accepted only from 2012.
		/// </summary>
		bool _estDansMessageEtObligatoire(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees,
			SxxBase.Action action, bool pourEclatement)
		{
			var typeEvenement = rubrique.FindValeurDonneeSoeur_AsString("S48.G55.05.001", message, rubriquesFiltrees, action);
			if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) <= 2011)
			{
				return (typeEvenement == "01"
					|| typeEvenement == "02"
					|| typeEvenement == "03"
					|| typeEvenement == "50"
					|| typeEvenement == "51");
			}
			else
			{
				return (typeEvenement == "01"
					|| typeEvenement == "02"
					|| typeEvenement == "03"
					|| typeEvenement == "50"
					|| typeEvenement == "51"
					|| typeEvenement == "60");
			}
		}

		/// <summary>
		/// Presence and obligation share one test, as for the start date.
		/// </summary>
		protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message,
			List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			return _estDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
		}
		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message,
			List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			return _estDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
		}

		#region CCH : Contrôle de cohérence
		[Serializable]
		class CCH12 : SxxControleDonnee
		{
			internal CCH12(SxxDonnee rubrique) : base(rubrique) { }
			internal override ControleGenerique TypeControle
			{
				get { return ControleGenerique.CCH; }
			}
			internal override int Gravite
			{
				get { return 1 /* erreur */; }
			}
			protected override int Indice
			{
				get { return 2; }
			}
			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
				MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) <= 2009)
				{
					// Si AED déclaré version 2009, la date d'évènement doit être antérieure à la date de fin du contrat
					DateTime? dateEvenement = DADSUDateHelper.StringToNullableDateTime(valeur);
					if (dateEvenement != null)
					{
						var aed = rubrique.FindAncetre("S48.G55.00");
						if (aed != null)
						{
							var dateFin = aed.FindValeurDonneeDescendant_AsDateTime("S48.G55.00.002.002", message, InitRubriquesFiltrees(rubrique), action);
							if (dateFin != null)
							{
								if (dateEvenement > dateFin)
								{
									rubriqueErreur = CreateRubriqueErreur(rubrique);
									return false;
								}
							}
						}
					}
				}
				else
				{
					DateTime? dateEvenement = DADSUDateHelper.StringToNullableDateTime(valeur);
					if (dateEvenement != null)
					{
						// Si Type Evenement est "MAD" ou "SJU"
						string typeEvenement = rubrique.FindValeurDonneeSoeur_AsString("S48.G55.05.001", message, InitRubriquesFiltrees(rubrique), action);
						if (typeEvenement == "01" || typeEvenement == "02")
						{
							// A l'intérieur d'un AED,
							//   date d'évènement doit être antérieure à la date de fin du contrat
							RubriqueGroupe aed = rubrique.FindAncetre("S48.G55.00");
							if (aed != null)
							{
								DateTime? datePev = aed.FindValeurDonneeDescendant_AsDateTime("S48.G55.00.002.002", message, InitRubriquesFiltrees(rubrique), action);
								if (datePev != null)
								{
									if (dateEvenement > datePev)
									{
										rubriqueErreur = CreateRubriqueErreur(rubrique);
										return false;
									}
								}
							}
						}
					}
				}

				return true;
			}
		}
		[Serializable]
		class CCH13 : SxxControleDonnee
		{
			internal CCH13(SxxDonnee rubrique) : base(rubrique) { }
			internal override ControleGenerique TypeControle
			{
				get { return ControleGenerique.CCH; }
			}
			internal override int Gravite
			{
				get { return 1 /* erreur */; }
			}
			protected override int Indice
			{
				get { return 3; }
			}
			/// <summary>
			/// Applies in every year, as the mirror of the start-date chain check: this event's end
			/// plus one day must equal the start of the next event group in the list. For example,
			/// if the end is day D, the next start must be D+1. The last event has no successor and
			/// always passes.
			/// </summary>
			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
				MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				DateTime? dateEvenement = DADSUDateHelper.StringToNullableDateTime(valeur);
				if (dateEvenement != null)
				{
					RubriqueGroupe aed = rubrique.FindAncetre("S48.G55.00");
					if (aed != null)
					{
						// On récupère la liste des rubriques filles soeur (au sens rubrique de message)
						List<RubriqueGroupe> rubriqueFillesSoeur = aed.FindGroupesDescendants("S48.G55.05", message, InitRubriquesFiltrees(rubrique), action);
						// Stopping at Count - 1 keeps index i + 1 in range and leaves the last
						// group unchecked. An empty or one-element list skips the loop.
						for (int i = 0; i < (rubriqueFillesSoeur.Count - 1); i++)
						{
							if (rubriqueFillesSoeur[i] == rubrique.Parent)
							{
								RubriqueGroupe rubriqueSoeurSuivante = rubriqueFillesSoeur[i + 1];
								if (rubriqueSoeurSuivante != null)
								{
									// A next event whose start does not parse lets this end date
									// pass.
									DateTime? dateDebut = rubriqueSoeurSuivante.FindValeurDonneeDescendant_AsDateTime("S48.G55.05.002.001", message, InitRubriquesFiltrees(rubrique), action);
									if (dateDebut != null)
									{
										// Date fin doit se trouver 1 jour avant la date de début de l'événement de rubrique soeur suivante
										if (((DateTime)dateEvenement).AddDays(1) != dateDebut)
										{
											rubriqueErreur = CreateRubriqueErreur(rubrique);
											return false;
										}
									}
								}
								// Stops at the first match, so only the event directly after this
								// one is compared.
								break;
							}
						}
					}
				}

				return true;
			}
		}
		[Serializable]
		class CCH14 : SxxControleDonnee
		{
			internal CCH14(SxxDonnee rubrique) : base(rubrique) { }
			internal override ControleGenerique TypeControle
			{
				get { return ControleGenerique.CCH; }
			}
			internal override int Gravite
			{
				get { return 1 /* erreur */; }
			}
			protected override int Indice
			{
				get { return 4; }
			}
			/// <summary>
			/// Applies in every year: the end may not be before the sibling start date, so an event
			/// that starts and ends on the same day passes. The check is skipped if either date is
			/// missing or unparsable.
			/// </summary>
			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
				MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				// La date de fin doit être supérieure à la date de début
				DateTime? dateEvenement = DADSUDateHelper.StringToNullableDateTime(valeur);
				if (dateEvenement != null)
				{
					DateTime? dateDebut = rubrique.FindValeurDonneeSoeur_AsDateTime("S48.G55.05.002.001", message, InitRubriquesFiltrees(rubrique), action);
					if (dateDebut != null)
					{
						if (dateEvenement < dateDebut)
						{
							rubriqueErreur = CreateRubriqueErreur(rubrique);
							return false;
						}
					}
				}
				return true;
			}
		}
		[Serializable]
		class CCH15 : SxxControleDonnee
		{
			internal CCH15(SxxDonnee rubrique) : base(rubrique) { }
			internal override ControleGenerique TypeControle
			{
				get { return ControleGenerique.CCH; }
			}
			internal override int Gravite
			{
				get { return 1 /* erreur */; }
			}
			protected override int Indice
			{
				get { return 5; }
			}
			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
				MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) <= 2009)
					return true;

				var typeEvenement = rubrique.FindValeurDonneeSoeur_AsString("S48.G55.05.001", message, InitRubriquesFiltrees(rubrique), action);
				if (typeEvenement == "01" || typeEvenement == "02" || typeEvenement == "03")
				{
					var aed = rubrique.FindAncetre("S48.G55.00");
					if (aed != null)
					{
						var dateFinAED = aed.FindValeurDonneeDescendant_AsDateTime("S48.G55.00.002.002", message, InitRubriquesFiltrees(rubrique), action);
						if (dateFinAED != null)
						{
							// An unparsable value gives null. Null differs from a non-null E, so
							// it goes on to the search instead of passing at once.
							var dateFin = DADSUDateHelper.StringToNullableDateTime(valeur);
							if (dateFin != dateFinAED)
							{
								var evenements = aed.FindGroupesDescendants("S48.G55.05", message, InitRubriquesFiltrees(rubrique), action);
								for (int i = 0; i < evenements.Count; i++)
								{
									var evt = evenements[i];
									// Skips null entries and this event's own group, so the match
									// must come from a different event.
									if (evt != null && evt != rubrique.Parent)
									{
										var dateFinEvt = evt.FindValeurDonneeDescendant_AsDateTime("S48.G55.05.002.002", message, InitRubriquesFiltrees(rubrique), action);
										if (dateFinEvt == dateFinAED)
										{
											// Dès qu'on a une date end AED = date end événement, on ne peut pas avoir d'erreur
											return true;
										}
									}
								}
								rubriqueErreur = CreateRubriqueErreur(rubrique);
								return false;
							}
						}
					}
				}

				return true;
			}
		}
		#endregion
	}
	#endregion

	#region S48.G55.10.001 : Nom ou raison sociale de l'entreprise d'accueil
	/// <summary>
	/// Host-company name item: the constructor adds no controls, so the value gets only what the
	/// SxxDonnee base does.
	/// </summary>
	[Serializable]
	public class S48_G55_10_001 : SxxDonnee
	{
		public S48_G55_10_001(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
		}
	}
	#endregion

	#region S48.G55.10.002 : Date d'entrée
	/// <summary>
	/// Entry-date item with one coherence control against the enclosing S48.G55.00 group.
	/// </summary>
	[Serializable]
	public class S48_G55_10_002 : SxxDonnee
	{
		public S48_G55_10_002(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
			Controles.Add(new CCH11(this));
		}

		#region CCH : Contrôle de cohérence
		[Serializable]
		class CCH11 : SxxControleDonnee
		{
			internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
			internal override ControleGenerique TypeControle
			{
				get { return ControleGenerique.CCH; }
			}
			internal override int Gravite
			{
				get { return 1 /* erreur */; }
			}
			protected override int Indice
			{
				get { return 1; }
			}
			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
				MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				// La date d'entrée doit être supérieure ou égale à la date de début du contrat
				DateTime? dateRecrutement = DADSUDateHelper.StringToNullableDateTime(valeur);
				if (dateRecrutement != null)
				{
					RubriqueGroupe aed = rubrique.FindAncetre("S48.G55.00");
					if (aed != null)
					{
						DateTime? dateDebutAED = aed.FindValeurDonneeDescendant_AsDateTime("S48.G55.00.002.001", message, InitRubriquesFiltrees(rubrique), action);
						if (dateDebutAED != null)
						{
							// La date d'entrée doit être supérieur à la date de début de l'AED
							if (dateRecrutement < dateDebutAED)
							{
								rubriqueErreur = CreateRubriqueErreur(rubrique);
								return false;
							}
						}
					}
				}

				return true;
			}
		}
		#endregion
	}
	#endregion
}
