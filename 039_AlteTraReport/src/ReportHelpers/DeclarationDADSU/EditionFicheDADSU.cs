/*
 * Builds a printable sheet of a DADSU message. The group tree is walked, filtered by the caller's
 * section flags and code or NIC ranges, and flattened into _listeGroupes. Each kept group maps
 * either to its data items in _listeRubriques or to a nature table in _listeGroupesNatures, whose
 * rows come from consecutive multiple nature groups. One constructor fills these lists through
 * PrepareListesOld over a tree listing; the other uses AjouteListeGroupes, fed by a loader
 * callback or by a walk from the emitter group. The report viewer then consumes the groups as a
 * queue: each SubReportProcessing call drops the head served last time and serves the new head's
 * rows. WriteExport reads the same lists to write one iTextSharp PDF table or one
 * semicolon-separated CSV block per group, so it only sees groups not yet drained by printing or
 * DisposeLocalData.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.Reporting.WinForms;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using static AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.DADSUPaie;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
	public class EditionFicheDADSU : EditionInReportViewer
	{
		/// <summary>
		/// Gives access to the declaration and to its employee and establishment lookups during
		/// list preparation. Both constructors set it to null when they created it themselves, and
		/// the first constructor clears it even when it was supplied.
		/// </summary>
		private readonly DADSUPaieManager _dadsuPaieManager;

		/// <summary>
		/// Filter settings copied by the second constructor so that AjouteListeGroupes, which is
		/// entered through the loader callback, can read them; the first constructor leaves them at
		/// their defaults and passes its filters as arguments instead.
		/// </summary>
		private readonly bool   _emetteur;
		private readonly bool   _declaration;
		private readonly bool   _salaries;
		private readonly string _codeSalarieDebut;
		private readonly string _codeSalarieFin;
		private readonly bool   _honoraires;
		private readonly string _nicHonoraireDebut;
		private readonly string _nicHonoraireFin;
		private readonly bool   _etablissements;
		private readonly string _nicEtablissementDebut;
		private readonly string _nicEtablissementFin;
		/// <summary>
		/// True when the declaration's VersionInterne is below 2. In that structure groups need no
		/// InstanceId to be kept, and multiple nature groups are kept only when AStocker is set.
		/// </summary>
		private readonly bool   _ancienneStructure;

		/// <summary>
		/// Groups to print, in tree order. This list drives the main report data source, the
		/// subreport queue and WriteExport.
		/// </summary>
		private List<RubriqueGroupeEdition>                                          _listeGroupes           = new List<RubriqueGroupeEdition>();
		/// <summary>
		/// A key here puts the group in nature mode in SubReportProcessing and WriteExport; the
		/// value holds one row per merged nature group. Each list gets its first row in the same
		/// step that creates it, so it is never empty while its key exists.
		/// </summary>
		private Dictionary<RubriqueGroupeEdition, List<RubriqueGroupeNatureEdition>> _listeGroupesNatures    = new Dictionary<RubriqueGroupeEdition, List<RubriqueGroupeNatureEdition>>();
		/// <summary>
		/// Data items of each group that have an InstanceId and a non-empty value; a group with
		/// none has no entry.
		/// </summary>
		private Dictionary<RubriqueGroupeEdition, List<RubriqueDonneeEdition>>       _listeRubriques         = new Dictionary<RubriqueGroupeEdition, List<RubriqueDonneeEdition>>();
		/// <summary>
		/// Counts groups removed by SupprimeObjetsImprimes and goes back to 0 after each 1000.
		/// </summary>
		private int                                                                  _count;

		/// <summary>
		/// Returns null when both bounds are empty, which means no employee filter. Otherwise it
		/// returns the groups of every employee whose Code lies in the inclusive range, with an
		/// empty bound leaving that side open. Example: an empty start and an end of "0050" keep
		/// each code comparing at or below "0050".
		/// </summary>
		private List<RubriqueGroupe> GetSalariesDemandes(string codeSalarieDebut, string codeSalarieFin)
		{
			List<RubriqueGroupe> salariesDemandes = null;

			if (!string.IsNullOrEmpty(codeSalarieDebut) || !string.IsNullOrEmpty(codeSalarieFin))
			{
				salariesDemandes = new List<RubriqueGroupe>();
				foreach (FSalarie salarie in _dadsuPaieManager.Dadsu.GetAllSalaries())
				{
					if (string.IsNullOrEmpty(codeSalarieDebut))
					{
						if (PaieOutils.CompareNullableProperty(salarie.Code, codeSalarieFin) <= 0)
							salariesDemandes.Add(salarie.Groupe);
					}
					else if (string.IsNullOrEmpty(codeSalarieFin))
					{
						if (PaieOutils.CompareNullableProperty(salarie.Code, codeSalarieDebut) >= 0)
							salariesDemandes.Add(salarie.Groupe);
					}
					else if (PaieOutils.CompareNullableProperty(salarie.Code, codeSalarieDebut) >= 0 && PaieOutils.CompareNullableProperty(salarie.Code, codeSalarieFin) <= 0)
						salariesDemandes.Add(salarie.Groupe);
				}
			}

			return salariesDemandes;
		}

		/// <summary>
		/// Same null-or-list contract as GetSalariesDemandes, over establishments paying fees and
		/// compared by Nic; here both comparisons are applied to every item, with no separate
		/// branch for an empty bound.
		/// </summary>
		private List<RubriqueGroupe> GetHonorairesDemandes(string nicHonoraireDebut, string nicHonoraireFin)
		{
			List<RubriqueGroupe> honorairesDemandes = null;

			if (!string.IsNullOrEmpty(nicHonoraireDebut) || !string.IsNullOrEmpty(nicHonoraireFin))
			{
				honorairesDemandes = new List<RubriqueGroupe>();
				foreach (FEtablissementVersantHonoraires etablissementHonoraire in _dadsuPaieManager.Dadsu.GetAllEtablissementsVersantHonoraires())
					if (PaieOutils.CompareNullableProperty(etablissementHonoraire.Nic, nicHonoraireDebut) >= 0 && PaieOutils.CompareNullableProperty(etablissementHonoraire.Nic, nicHonoraireFin) <= 0)
						honorairesDemandes.Add(etablissementHonoraire.Groupe);
			}

			return honorairesDemandes;
		}

		/// <summary>
		/// Same contract as GetSalariesDemandes, over establishments compared by Nic, with an empty
		/// bound leaving that side of the range open.
		/// </summary>
		private List<RubriqueGroupe> GetEtablissementsDemandes(string nicEtablissementDebut, string nicEtablissementFin)
		{
			List<RubriqueGroupe> etablissementsDemandes = null;

			if (!string.IsNullOrEmpty(nicEtablissementDebut) || !string.IsNullOrEmpty(nicEtablissementFin))
			{
				etablissementsDemandes = new List<RubriqueGroupe>();
				foreach (FEtablissement etablissement in _dadsuPaieManager.Dadsu.GetAllEtablissements())
				{
					if (string.IsNullOrEmpty(nicEtablissementFin))
					{
						if (PaieOutils.CompareNullableProperty(etablissement.Nic, nicEtablissementDebut) >= 0)
							etablissementsDemandes.Add(etablissement.Groupe);
					}
					else if (string.IsNullOrEmpty(nicEtablissementDebut))
					{
						if (PaieOutils.CompareNullableProperty(etablissement.Nic, nicEtablissementFin) <= 0)
							etablissementsDemandes.Add(etablissement.Groupe);
					}
					else if (PaieOutils.CompareNullableProperty(etablissement.Nic, nicEtablissementDebut) >= 0 && PaieOutils.CompareNullableProperty(etablissement.Nic, nicEtablissementFin) <= 0)
						etablissementsDemandes.Add(etablissement.Groupe);
				}
			}

			return etablissementsDemandes;
		}

		/// <summary>
		/// Recursive walk that fills the three maps from a group list, one level per call.
		/// groupeNatureEnCours is local to each call, so only siblings in the same list can
		/// continue a nature table.
		/// </summary>
		private void PrepareListesOld(ListeRubriquesGroupes liste, bool emetteur, bool declaration, bool salaries, List<RubriqueGroupe> salariesDemandes, bool honoraires, List<RubriqueGroupe> honorairesDemandes, bool etablissements, List<RubriqueGroupe> etablissementsDemandes)
		{
			RubriqueGroupeNaturePaie                         groupeNatureEnCours   = null;
			List<RubriqueGroupeNatureEdition>                listeGroupesNatureEdition = null;

			foreach (RubriqueGroupe groupeLu in liste)
			{
				// Only RubriqueGroupePaie entries are handled; any other entry, including a null
				// left by the cast in the constructor, is passed over together with its children.
				if (groupeLu is RubriqueGroupePaie groupePaie)
				{
					// A disabled section is skipped with its whole subtree, because continue also
					// bypasses the recursive call at the end of the loop body.
					if (salaries == false && groupePaie.Source == SourceDADSU_Cahier.Salaries)
						continue;
					if (honoraires == false && groupePaie.Source == SourceDADSU_Cahier.Honoraires)
						continue;
					if (etablissements == false && groupePaie.Source == SourceDADSU_Cahier.Etablissements)
						continue;

					// The range filters apply only to the groups that start an employee, a
					// fee-paying establishment or an establishment, and only when a range was
					// given (list not null). IndexOf looks for the group among those collected by
					// the Get...Demandes methods.
					if (salariesDemandes != null && groupePaie.Numero == "S30.G01.00" && salariesDemandes.IndexOf(groupePaie) < 0)
						continue;
					if (honorairesDemandes != null && groupePaie.Numero == "S70.G05.00" && honorairesDemandes.IndexOf(groupePaie) < 0)
						continue;
					if (etablissementsDemandes != null && groupePaie.Numero == "S80.G01.00" && etablissementsDemandes.IndexOf(groupePaie) < 0)
						continue;

					// Unlike the checks above, the emitter, recap and declaration flags only hide
					// the group itself: saute keeps it out of the lists, but its children are
					// still visited below.
					bool saute = false;

					if (emetteur == false && (groupePaie.Source == SourceDADSU_Cahier.Emetteur || groupePaie.Source == SourceDADSU_Cahier.RecapDeclaration))
						saute = true;

					if (declaration == false && groupePaie.Source == SourceDADSU_Cahier.Declaration)
						saute = true;

					if (saute == false)
					{
						RubriqueGroupeEdition rubriqueGroupe = new RubriqueGroupeEdition(groupePaie);

						// A nature group is treated as a table only when it is EstMultiple; a
						// single nature group prints like a simple group.
						RubriqueGroupeNaturePaie groupeNaturePaie = groupePaie as RubriqueGroupeNaturePaie;
						if (groupeNaturePaie != null && !groupePaie.EstMultiple)
							groupeNaturePaie = null;
						if (groupeNaturePaie == null)
						{
							// Here a simple group is listed even when it has no data to show. It
							// also ends any running nature table, so a later nature group with the
							// same Numero opens a new one.
							_listeGroupes.Add(rubriqueGroupe);
							groupeNatureEnCours = null;
						}
						else
						{
							// Consecutive multiple nature groups that share a Numero are merged:
							// the first one becomes the listed group and owns the row list, and
							// each following one only adds its row.
							if (groupeNatureEnCours == null || groupeNaturePaie.Numero != groupeNatureEnCours.Numero)
							{
								groupeNatureEnCours = groupeNaturePaie;
								_listeGroupes.Add(rubriqueGroupe);

								listeGroupesNatureEdition = new List<RubriqueGroupeNatureEdition>();
								_listeGroupesNatures.Add(rubriqueGroupe, listeGroupesNatureEdition);
							}

							if (groupeNatureEnCours.Numero == groupeNaturePaie.Numero)
								listeGroupesNatureEdition.Add(new RubriqueGroupeNatureEdition(groupeNaturePaie));
						}

						// The data map is filled for nature groups too, but SubReportProcessing
						// and WriteExport only read it for groups without a nature entry.
						List<RubriqueDonneeEdition> listeRubriques = AjouteListeRubriques(groupePaie);
						if (listeRubriques.Count > 0)
							_listeRubriques.Add(rubriqueGroupe, listeRubriques);
					}

					// Children are visited even when saute hid the current group.
					PrepareListesOld(groupePaie.GroupesEnfantsMessageEnCoursEvaluation, emetteur, declaration, salaries, salariesDemandes, honoraires, honorairesDemandes, etablissements, etablissementsDemandes);
				}
			}
		}

		/// <summary>
		/// Builds all lists during construction. It loads the message with ChargementClient when no
		/// manager is given, computes the range selections, then walks the tree listing returned
		/// for display.
		/// </summary>
		internal EditionFicheDADSU(LocalReport localReport, bool dejaBloque, string titreRapport, DADSUPaieManager dadsuPaieManager, IDADSU dadsu, PaieOutils.InfosLogicielPaie infosLogicielPaie, MessageDADSU message, bool emetteur, bool declaration, bool salaries, string codeSalarieDebut, string codeSalarieFin, bool honoraires, string nicHonoraireDebut, string nicHonoraireFin, bool etablissements, string nicEtablissementDebut, string nicEtablissementFin)
			: base(localReport, ListeRapports.DADSU_Fiche_Fichier, infosLogicielPaie, dejaBloque)
		{
			DADSUBindingObject dadsuBindingObject = new DADSUBindingObject();
			dadsuBindingObject.SetBusinessObject(dadsu);

			if (dadsuPaieManager == null)
			{
			    _dadsuPaieManager = new DADSUPaieManager(dadsu, infosLogicielPaie);
			    _dadsuPaieManager.ChargementClient(infosLogicielPaie.MarqueLogicielPaie, message, 0);
			}
			else
			    _dadsuPaieManager = dadsuPaieManager;

			List<RubriqueGroupe> salariesDemandes = GetSalariesDemandes(codeSalarieDebut, codeSalarieFin);
			List<RubriqueGroupe> honorairesDemandes = GetHonorairesDemandes(nicHonoraireDebut, nicHonoraireFin);
			List<RubriqueGroupe> etablissementsDemandes = GetEtablissementsDemandes(nicEtablissementDebut, nicEtablissementFin);

			ListeRubriquesGroupes list = new ListeRubriquesGroupes();
			// Entries that are not RubriqueGroupe become null through the as cast;
			// PrepareListesOld then skips them through its type test.
			foreach (RubriqueBase rubrique in _dadsuPaieManager.GetListeRubriques_PourAffichage_Arbre(message, false))
				list.Add(rubrique as RubriqueGroupe);
			this.PrepareListesOld(list, emetteur, declaration, salaries, salariesDemandes, honoraires, honorairesDemandes, etablissements, etablissementsDemandes);

			_dadsuPaieManager = null;

			// These names must match the dataset names in the report definition.
			this.Report.DataSources.Add(new ReportDataSource("DADSUBindingObject", dadsuBindingObject));
			this.Report.DataSources.Add(new ReportDataSource("RubriqueGroupeEdition", _listeGroupes));

			AddParametre("Titre", titreRapport);
			AddParametre("NomEditeur", EditionDADSUHelper.GetNomEditeurLogiciel(infosLogicielPaie));
		}

		/// <summary>
		/// The extra asyncProgress argument selects this overload and is passed on to the loader
		/// for progress reporting. Filters are stored in fields because AjouteListeGroupes reads
		/// them from there.
		/// </summary>
		internal EditionFicheDADSU(byte asyncProgress, LocalReport localReport, bool dejaBloque, string titreRapport, DADSUPaieManager dadsuPaieManager, IDADSU dadsu, PaieOutils.InfosLogicielPaie infosLogicielPaie, MessageDADSU message, bool emetteur, bool declaration, bool salaries, string codeSalarieDebut, string codeSalarieFin, bool honoraires, string nicHonoraireDebut, string nicHonoraireFin, bool etablissements, string nicEtablissementDebut, string nicEtablissementFin)
			: base(localReport, ListeRapports.DADSU_Fiche_Fichier, infosLogicielPaie, dejaBloque)
		{
			_emetteur = emetteur;
			_declaration = declaration;
			_salaries = salaries;
			_codeSalarieDebut = codeSalarieDebut;
			_codeSalarieFin = codeSalarieFin;
			_honoraires = honoraires;
			_nicHonoraireDebut = nicHonoraireDebut;
			_nicHonoraireFin = nicHonoraireFin;
			_etablissements = etablissements;
			_nicEtablissementDebut = nicEtablissementDebut;
			_nicEtablissementFin = nicEtablissementFin;
			_ancienneStructure = dadsu.VersionInterne < 2;

			if (dadsuPaieManager == null)
			{
			    _dadsuPaieManager = new DADSUPaieManager(dadsu, infosLogicielPaie);

			    // Cancelled becomes true when ChargementClient_PourEdition returns false.
			    // EditionCallback is passed in as the callback through which groups reach
			    // AjouteListeGroupes.
			    this.Cancelled = !_dadsuPaieManager.ChargementClient_PourEdition<LectureCallBackArgs>(infosLogicielPaie.MarqueLogicielPaie, message, EditionCallback, asyncProgress);
			    // For the old structure, the lists are also built by walking down from the emitter
			    // once loading is done. For the newer structure, only the callback fills them.
			    if (!this.Cancelled && _ancienneStructure)
			        PrepareListes(message);

			    _dadsuPaieManager = null;
			}
			else
			{
			    _dadsuPaieManager = dadsuPaieManager;
			    // With a supplied manager no loading takes place, so the lists come only from the
			    // walk in PrepareListes.
			    PrepareListes(message);
			}

			// A cancelled load leaves the report without data sources or parameters.
			if (this.Cancelled)
				return;

			DADSUBindingObject dadsuBindingObject = new DADSUBindingObject();
			dadsuBindingObject.SetBusinessObject(dadsu);

			this.Report.DataSources.Add(new ReportDataSource("DADSUBindingObject", dadsuBindingObject));
			this.Report.DataSources.Add(new ReportDataSource("RubriqueGroupeEdition", _listeGroupes));

			AddParametre("Titre", titreRapport);
			AddParametre("NomEditeur", EditionDADSUHelper.GetNomEditeurLogiciel(infosLogicielPaie));
		}

		/// <summary>
		/// Keeps only data items that have an InstanceId and a non-empty Valeur, in child order.
		/// The result can be empty but is never null.
		/// </summary>
		private List<RubriqueDonneeEdition> AjouteListeRubriques(RubriqueGroupe groupeLu)
		{
			List<RubriqueDonneeEdition> listeRubriques = new List<RubriqueDonneeEdition>();

			foreach (RubriqueDonnee donneeLue in groupeLu.DonneesEnfantsMessageEnCoursEvaluation)
			{
				if ((donneeLue as RubriqueDonneePaie).InstanceId.HasValue && string.IsNullOrEmpty(donneeLue.Valeur) == false)
					listeRubriques.Add(new RubriqueDonneeEdition(donneeLue));
			}

			return listeRubriques;
		}

		/// <summary>
		/// Inclusive range test in which an empty bound is open. A value equal to either bound
		/// passes, because only a strictly positive comparison rejects it; with both bounds empty
		/// every value passes.
		/// </summary>
		private bool ValeurSelectionnee(string valeur, string borneInf, string borneSup)
		{
			if (string.IsNullOrEmpty(borneInf) == false && PaieOutils.CompareNullableProperty(borneInf, valeur) > 0)
				return false;
			if (string.IsNullOrEmpty(borneSup) == false && PaieOutils.CompareNullableProperty(valeur, borneSup) > 0)
				return false;

			return true;
		}

		/// <summary>
		/// Recursive depth-first walk used by the second constructor. groupeNatureEnCours and
		/// listeGroupesNatureEdition are passed by ref through the whole walk started by one
		/// EditionCallback call.
		/// </summary>
		private void AjouteListeGroupes(RubriqueGroupe groupeLu, ref RubriqueGroupeNaturePaie groupeNatureEnCours, ref List<RubriqueGroupeNatureEdition> listeGroupesNatureEdition)
		{
			// In the newer structure, a group without an InstanceId ends here along with its
			// subtree, since the return also skips the recursion at the end.
			if (_ancienneStructure == false)
			{
				if ((groupeLu as RubriqueGroupePaie).InstanceId.HasValue == false)
					return;
			}

			// A disabled section drops its whole subtree.
			if (_salaries == false && groupeLu.Source == SourceDADSU_Cahier.Salaries)
				return;
			if (_honoraires == false && groupeLu.Source == SourceDADSU_Cahier.Honoraires)
				return;
			if (_etablissements == false && groupeLu.Source == SourceDADSU_Cahier.Etablissements)
				return;

			// These two flags only hide the group itself; its children are still visited.
			bool saute = false;

			if (_emetteur == false && (groupeLu.Source == SourceDADSU_Cahier.Emetteur || groupeLu.Source == SourceDADSU_Cahier.RecapDeclaration))
				saute = true;

			if (_declaration == false && groupeLu.Source == SourceDADSU_Cahier.Declaration)
				saute = true;

			// Filtre sur salarié
			if (groupeLu.Numero == "S30.G01.00")
			{
				// The employee, fee-paying establishment and establishment groups are looked up
				// and kept only when found and within range; otherwise the group and everything
				// under it is left out. These checks run whether or not saute is set.
				FSalarie salarie = _dadsuPaieManager.Dadsu.FindSalarie(groupeLu);
				if (salarie == null || ValeurSelectionnee(salarie.Code, _codeSalarieDebut, _codeSalarieFin) == false)
					return;
			}

			// Filtre sur honoraires
			if (groupeLu.Numero == "S70.G05.00")
			{
				FEtablissementVersantHonoraires etablissementVersantHonoraires = _dadsuPaieManager.Dadsu.FindEtablissementVersantHonoraires(groupeLu);
				if (etablissementVersantHonoraires == null || ValeurSelectionnee(etablissementVersantHonoraires.Nic, _nicHonoraireDebut, _nicHonoraireFin) == false)
					return;
			}

			// Filtre sur établissements
			if (groupeLu.Numero == "S80.G01.00")
			{
				FEtablissement etablissement = _dadsuPaieManager.Dadsu.FindEtablissement(groupeLu);
				if (etablissement == null || ValeurSelectionnee(etablissement.Nic, _nicEtablissementDebut, _nicEtablissementFin) == false)
					return;
			}

			if (saute == false)
			{
				// A single nature group prints like a simple group.
				RubriqueGroupeNaturePaie groupeNaturePaie = groupeLu as RubriqueGroupeNaturePaie;
				if (groupeNaturePaie != null && !groupeLu.EstMultiple)
					groupeNaturePaie = null;
				if (groupeNaturePaie == null)
				{
					// A simple group is listed only when it has at least one printable data item,
					// so each simple group added here has a _listeRubriques entry. Even when
					// nothing is listed, the running nature table is closed.
					List<RubriqueDonneeEdition> listeRubriques = AjouteListeRubriques(groupeLu);
					if (listeRubriques.Count > 0)
					{
						RubriqueGroupeEdition rubriqueGroupe = new RubriqueGroupeEdition(groupeLu);
						_listeGroupes.Add(rubriqueGroupe);
						_listeRubriques.Add(rubriqueGroupe, listeRubriques);
					}
					groupeNatureEnCours = null;
				}
				else if (_ancienneStructure == false || groupeNaturePaie.AStocker)
				{
					// A new table opens when the Numero differs from the running one, and only if
					// the group has data children. Otherwise groupeNatureEnCours stays null and
					// this row is dropped, so the next group with that Numero tries again to open
					// a table.
					if (groupeNatureEnCours == null || groupeNaturePaie.Numero != groupeNatureEnCours.Numero)
					{
						groupeNatureEnCours = null;
						if (groupeLu.DonneesEnfantsMessageEnCoursEvaluation.Count > 0)
						{
							groupeNatureEnCours = groupeNaturePaie;
							RubriqueGroupeEdition rubriqueGroupe = new RubriqueGroupeEdition(groupeLu);
							_listeGroupes.Add(rubriqueGroupe);

							listeGroupesNatureEdition = new List<RubriqueGroupeNatureEdition>();
							_listeGroupesNatures.Add(rubriqueGroupe, listeGroupesNatureEdition);
						}
					}

					// Because the state is shared by ref, a table continues across later groups
					// visited in depth-first order that carry the same Numero, children included.
					// It ends only when a simple group resets it or a different Numero opens a new
					// one.
					if (groupeNatureEnCours != null && groupeNatureEnCours.Numero == groupeNaturePaie.Numero)
						listeGroupesNatureEdition.Add(new RubriqueGroupeNatureEdition(groupeNaturePaie));
				}
			}

			foreach (RubriqueGroupe enfant in groupeLu.GroupesEnfantsMessageEnCoursEvaluation)
				AjouteListeGroupes(enfant, ref groupeNatureEnCours, ref listeGroupesNatureEdition);
		}

		/// <summary>
		/// Each call starts with no running nature table, so a table never spans two callback
		/// calls.
		/// </summary>
		private void EditionCallback(DADSUGroupeCached groupeCached, RubriqueGroupe groupeLu, UbiErrorContainer errorContainer, ref LectureCallBackArgs args)
		{
			RubriqueGroupeNaturePaie groupeNaturePaie = null;
			List<RubriqueGroupeNatureEdition> listeGroupesNatureEdition = null;

			AjouteListeGroupes(groupeLu, ref groupeNaturePaie, ref listeGroupesNatureEdition);
		}

		/// <summary>
		/// Sets the message with SetMessagePourEdition, then walks the whole tree below the emitter
		/// group. The finally block calls RestoreMessagePourEdition even when there is no emitter
		/// or the walk throws.
		/// </summary>
		private void PrepareListes(MessageDADSU message)
		{
			try
			{
				_dadsuPaieManager.Dadsu.SetMessagePourEdition(message);

				LectureCallBackArgs args = null;
				FEmetteur emetteur = _dadsuPaieManager.Dadsu.GetEmetteur();
				if (emetteur == null)
					return;
				RubriqueGroupe rgemetteur = emetteur.Groupe;

				if (rgemetteur != null)
					EditionCallback(null, rgemetteur, null, ref args);
			}
			finally
			{
				_dadsuPaieManager.Dadsu.RestoreMessagePourEdition();
			}
		}

		/// <summary>
		/// Loads the rubric subreport definition and hooks the handler that feeds it one group at a
		/// time.
		/// </summary>
		protected override void ChargeSousRapports()
		{
			base.ChargeSousRapports();

			this.Report.LoadSubreportDefinition(ListeRapports.DADSU_Fiche_SousRapport_Rubriques, ListeRapports.GetReportDefinition(ListeRapports.DADSU_Fiche_Rubriques_Fichier));
			this.Report.SubreportProcessing += new SubreportProcessingEventHandler(SubReportProcessing);
		}

		/// <summary>
		/// Stays true until the first subreport event, so the first group is served before anything
		/// is removed.
		/// </summary>
		private bool firstSubReportProcessing = true;

		/// <summary>
		/// Removes the head of _listeGroupes with its nature rows and data items, emptying those
		/// lists item by item before dropping the map entries. It returns false with nothing
		/// removed when the list is empty or on the very first call, and true otherwise. Paired
		/// with SubReportProcessing, this makes the n-th subreport event serve the n-th group,
		/// which holds only while the report raises one event per group, in list order.
		/// </summary>
		private bool SupprimeObjetsImprimes()
		{
			if (_listeGroupes.Count == 0)
				return false;

			if (this.firstSubReportProcessing)
			{
				this.firstSubReportProcessing = false;
				return false;
			}

			RubriqueGroupeEdition groupeEdition = _listeGroupes[0];

			List<RubriqueGroupeNatureEdition> listeGroupesNatureEdition;
			if (_listeGroupesNatures.TryGetValue(groupeEdition, out listeGroupesNatureEdition))
			{
				for (int i = listeGroupesNatureEdition.Count - 1; i >= 0; i--)
				{
					RubriqueGroupeNatureEdition groupeNatureEdition = listeGroupesNatureEdition[i];
					listeGroupesNatureEdition.Remove(groupeNatureEdition);
				}
				_listeGroupesNatures.Remove(groupeEdition);
			}

			List<RubriqueDonneeEdition> listeRubriquesEdition;
			if (this._listeRubriques.TryGetValue(groupeEdition, out listeRubriquesEdition))
			{
				for (int i = listeRubriquesEdition.Count - 1; i >= 0; i--)
				{
					RubriqueDonneeEdition rubriqueEdition = listeRubriquesEdition[i];
					listeRubriquesEdition.Remove(rubriqueEdition);
				}
				_listeRubriques.Remove(groupeEdition);
			}

			_listeGroupes.Remove(groupeEdition);

			// Example: after the 1000th removal, LibereMemoire is called and the count restarts at
			// 0, so it runs once per 1000 groups.
			_count++;
			if (_count == 1000)
			{
				DADSUPaieHelper.LibereMemoire();
				_count = 0;
			}

			return true;
		}

		/// <summary>
		/// First drops the group served by the previous event, then answers for the new head. When
		/// no group is left, no data source is added.
		/// </summary>
		protected override void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
		{
			this.SupprimeObjetsImprimes();
			if (_listeGroupes.Count == 0)
				return;

			RubriqueGroupeEdition groupeEdition = _listeGroupes[0];

			bool modeNature = false;
			List<RubriqueGroupeNatureEdition> listeGroupesNatureEdition;
			if (_listeGroupesNatures.TryGetValue(groupeEdition, out listeGroupesNatureEdition))
				modeNature = true;

			List<RubriqueDonneeEdition> listeRubriquesEdition;
			if (this._listeRubriques.TryGetValue(groupeEdition, out listeRubriquesEdition) == false)
				listeRubriquesEdition = null;

			// Every dataset the subreport asks for receives a list. In nature mode, only the
			// nature dataset gets rows; otherwise only the data item dataset does, and the other
			// dataset gets an empty list.
			foreach (string dataSourceName in e.DataSourceNames)
			{
				switch (dataSourceName)
				{
					case "RubriqueDonneeEdition":
						if (modeNature == false && listeRubriquesEdition != null)
							this.AddDataSource(e, dataSourceName, listeRubriquesEdition);
						else
							this.AddDataSource(e, dataSourceName, new List<RubriqueDonneeEdition>());
						break;
					case "RubriqueGroupeNatureEdition":
						if (modeNature)
							this.AddDataSource(e, dataSourceName, listeGroupesNatureEdition);
						else
							this.AddDataSource(e, dataSourceName, new List<RubriqueGroupeNatureEdition>());
						break;
				}
			}
		}

		/// <summary>
		/// Drains the queue until SupprimeObjetsImprimes returns false, then releases the three
		/// collections. If no subreport event ever ran, the first call only clears the first-call
		/// flag and returns false, so the loop stops there and the collections are simply set to
		/// null.
		/// </summary>
		protected override void DisposeLocalData()
		{
			while (this.SupprimeObjetsImprimes()) ;
			_listeGroupes           = null;
			_listeGroupesNatures    = null;
			_listeRubriques         = null;
		}

		/// <summary>
		/// Chaine values are wrapped in double quotes unless null or empty, and dates and decimals
		/// are converted from the DADSU format to the local one. Example: ABC becomes "ABC", and an
		/// empty string stays empty.
		/// </summary>
		private string FormatCsv(string value, TypeNature nature)
		{
			switch (nature)
			{
				case TypeNature.Chaine:
					if (string.IsNullOrEmpty(value) == false)
						return "\"" + value + "\"";
					return value;
				case TypeNature.Date:
					return DADSUDateHelper.ConvertDADSUFormatToLocalFormat(value);
				case TypeNature.Decimal:
					return DADSUDecimalHelper.ConvertDADSUFormatToLocalFormat(value);
				default:
					return value;
			}
		}

		/// <summary>
		/// Joins code, label and the first nb amounts with semicolons, each amount formatted by its
		/// own nature. Any nb other than 1 to 4, 0 included, writes all five amounts. Example: nb 2
		/// gives "code";"label";m1;m2.
		/// </summary>
		private string GetLigneNature(int nb, string codeNature, string libelle, string montant1, string montant2, string montant3, string montant4, string montant5, TypeNature nature1, TypeNature nature2, TypeNature nature3, TypeNature nature4, TypeNature nature5)
		{
			if (nb == 1)
				return this.FormatCsv(codeNature, TypeNature.Chaine) + ";" + this.FormatCsv(libelle, TypeNature.Chaine) + ";" + this.FormatCsv(montant1, nature1);
			else if (nb == 2)
				return this.FormatCsv(codeNature, TypeNature.Chaine) + ";" + this.FormatCsv(libelle, TypeNature.Chaine) + ";" + this.FormatCsv(montant1, nature1) + ";" + this.FormatCsv(montant2, nature2);
			else if (nb == 3)
				return this.FormatCsv(codeNature, TypeNature.Chaine) + ";" + this.FormatCsv(libelle, TypeNature.Chaine) + ";" + this.FormatCsv(montant1, nature1) + ";" + this.FormatCsv(montant2, nature2) + ";" + this.FormatCsv(montant3, nature3);
			else if (nb == 4)
				return this.FormatCsv(codeNature, TypeNature.Chaine) + ";" + this.FormatCsv(libelle, TypeNature.Chaine) + ";" + this.FormatCsv(montant1, nature1) + ";" + this.FormatCsv(montant2, nature2) + ";" + this.FormatCsv(montant3, nature3) + ";" + this.FormatCsv(montant4, nature4);
			else
				return this.FormatCsv(codeNature, TypeNature.Chaine) + ";" + this.FormatCsv(libelle, TypeNature.Chaine) + ";" + this.FormatCsv(montant1, nature1) + ";" + this.FormatCsv(montant2, nature2) + ";" + this.FormatCsv(montant3, nature3) + ";" + this.FormatCsv(montant4, nature4) + ";" + this.FormatCsv(montant5, nature5);
		}

		/// <summary>
		/// Helvetica 8 in white, used for title cells on the theme colour.
		/// </summary>
		private Font GetFontBlanc()
		{
			return FontFactory.GetFont("Helvetica", 8, new BaseColor(255, 255, 255));
		}

		private Font GetFontNoir()
		{
			return FontFactory.GetFont("Helvetica", 8, new BaseColor(0, 0, 0));
		}

		/// <summary>
		/// Title cells use white text on the theme colour, centred, at least 14 points high. Data
		/// cells use black text, top-aligned, and are right-aligned only for amounts.
		/// </summary>
		private void AddCell(PdfPTable table, string texte, bool titre, bool derniereLigne, bool derniereColonne, bool montant)
		{
			PdfPCell cell;

			if (titre)
			{
				cell = new PdfPCell(new Phrase(texte, this.GetFontBlanc()));
				cell.BackgroundColor = new BaseColor(GetCouleurTheme);
				cell.HorizontalAlignment = Element.ALIGN_CENTER;
				cell.VerticalAlignment = Element.ALIGN_MIDDLE;
				cell.MinimumHeight = 14;
			}
			else
			{
				cell = new PdfPCell(new Phrase(texte, this.GetFontNoir()));
				if (montant)
					cell.HorizontalAlignment = Element.ALIGN_RIGHT;
				else
					cell.HorizontalAlignment = Element.ALIGN_LEFT;
				cell.VerticalAlignment = Element.ALIGN_TOP;
			}

			if (derniereLigne)
				cell.PaddingBottom = 3;
			else
				cell.PaddingBottom = 1;
			cell.PaddingTop = 1;
			cell.PaddingLeft = 2;
			cell.PaddingRight = 2;

			// Every cell draws its left border; the last column adds the right one, and the last
			// row adds the bottom one with 3 points of bottom padding. As a result, a table is
			// closed only below the row flagged as last.
			cell.UseVariableBorders = true;
			cell.Border = Rectangle.LEFT_BORDER;
			cell.BorderColor = new BaseColor(GetCouleurTheme);
			cell.BorderWidth = 0.75f;

			if (derniereColonne)
				cell.Border = cell.Border | Rectangle.RIGHT_BORDER;
			if (derniereLigne)
				cell.Border = cell.Border | Rectangle.BOTTOM_BORDER;

			table.AddCell(cell);
		}

		private void AddCellTitre(PdfPTable table, string texte, bool derniereColonne)
		{
			this.AddCell(table, texte, true, false, derniereColonne, false);
		}

		private void AddCellLigne(PdfPTable table, string texte, bool derniereLigne, bool derniereColonne)
		{
			this.AddCell(table, texte, false, derniereLigne, derniereColonne, false);
		}

		/// <summary>
		/// Writes nature and label cells, then nbMontants amount cells, up to five. The last amount
		/// cell gets the right border; with 0 amounts no cell gets one. Amounts are right-aligned
		/// only on data rows (!titre).
		/// </summary>
		private void SetRowNature(PdfPTable table, bool titre, bool derniereLigne, int nbMontants, string nature, string libelle, string montant1, string montant2, string montant3, string montant4, string montant5)
		{
			this.AddCell(table, nature, titre, derniereLigne, false, false);
			this.AddCell(table, libelle, titre, derniereLigne, false, false);
			if (nbMontants > 0)
				this.AddCell(table, montant1, titre, derniereLigne, (nbMontants == 1), !titre);
			if (nbMontants > 1)
				this.AddCell(table, montant2, titre, derniereLigne, (nbMontants == 2), !titre);
			if (nbMontants > 2)
				this.AddCell(table, montant3, titre, derniereLigne, (nbMontants == 3), !titre);
			if (nbMontants > 3)
				this.AddCell(table, montant4, titre, derniereLigne, (nbMontants == 4), !titre);
			if (nbMontants > 4)
				this.AddCell(table, montant5, titre, derniereLigne, (nbMontants == 5), !titre);
		}

		/// <summary>
		/// Column widths are 42 and 198 plus 70 per amount. The total is capped at 538 so the table
		/// fits the A4 width (595 points) less the 28-point side margins. Example: 5 amounts give
		/// 590, locked to 538, and SetWidths then scales the relative widths to fit; 3 amounts give
		/// 450.
		/// </summary>
		private void SetWithsNature(PdfPTable table, int nbMontants)
		{
			float[] widths = new float[2 + nbMontants];

			widths[0] = 42;
			widths[1] = 198;
			for (int i = 0; i < nbMontants; i++)
				widths[i + 2] = 70;

			float totalWidth = 0;
			for (int i = 0; i < widths.Length; i++)
				totalWidth += widths[i];
			table.TotalWidth = Math.Min(totalWidth, 538);
			table.LockedWidth = true;
			table.SetWidths(widths);
		}

		/// <summary>
		/// Creates an A4 document with margins of 28 points on the sides and bottom and 40 points
		/// at the top, writing to fs. Header and footer are set here, before OuvreDocument opens
		/// the document on the first group.
		/// </summary>
		private object InitialiseDocumentPdf(FileStream fs, string titre, string logiciel)
		{
			Document doc = new Document(PageSize.A4);
			doc.SetMargins(28, 28, 40, 28);
			PdfWriter writer = PdfWriter.GetInstance(doc, fs);

			Phrase header = new Phrase(titre, FontFactory.GetFont("Helvetica", 10, new BaseColor(255, 255, 255)));
			HeaderFooter hfheader = new HeaderFooter(header, false);
			hfheader.BackgroundColor = new BaseColor(GetCouleurTheme);
			hfheader.Border = 0;
			hfheader.Alignment = Element.ALIGN_CENTER;
			doc.Header = hfheader;

			// The footer shows the print time, then 60 spaces, the software name, 60 more spaces
			// and "page ", followed by the page number because the footer is numbered.
			Phrase footer = new Phrase(string.Format("Imprimé le {0}{2}{1}{2}page ", DateTime.Now, logiciel, "".PadRight(60, ' ')), this.GetFontNoir());
			HeaderFooter hffooter = new HeaderFooter(footer, true);
			hffooter.UseVariableBorders = true;
			hffooter.BorderWidth = 0.75f;
			hffooter.Border = Rectangle.TOP_BORDER;
			hffooter.BorderColor=new BaseColor(GetCouleurTheme);
			doc.Footer = hffooter;

			return doc;
		}

		/// <summary>
		/// Returns the Document for PDF and null for CSV, where output goes to fs group by group.
		/// </summary>
		private object InitialiseDocument(EditionDADSUHelper.TypeExport typeExport, FileStream fs, string titre, string logiciel)
		{
			if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
				return InitialiseDocumentPdf(fs, titre, logiciel);

			return null;
		}

		/// <summary>
		/// Adds the group label straight to the document and returns null; the header writer later
		/// replaces that null with the group's table.
		/// </summary>
		private object EcritTitreGroupePdf(Document doc, RubriqueGroupeEdition groupe)
		{
			Paragraph paragraphGroupe = new Paragraph();
			paragraphGroupe.SpacingAfter = 5;

			Chunk titre = new Chunk(groupe.Label);
			titre.Font = this.GetFontNoir();
			paragraphGroupe.Add(titre);

			doc.Add(paragraphGroupe);

			return null;
		}

		/// <summary>
		/// Starts the group's CSV block with the quoted label line; this StringBuilder becomes the
		/// container that the header and row writers append to.
		/// </summary>
		private object EcritTitreGroupeCsv(RubriqueGroupeEdition groupe)
		{
			StringBuilder conteneurGroupe = new StringBuilder();

			conteneurGroupe.AppendLine(this.FormatCsv(groupe.Label, TypeNature.Chaine));

			return conteneurGroupe;
		}

		/// <summary>
		/// The returned object is the per-group container: null for PDF, a StringBuilder for CSV.
		/// </summary>
		private object EcritTitreGroupe(EditionDADSUHelper.TypeExport typeExport, object doc, RubriqueGroupeEdition groupe)
		{
			if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
				return EcritTitreGroupePdf(doc as Document, groupe);

			return EcritTitreGroupeCsv(groupe);
		}

		/// <summary>
		/// Creates the table with 2 + NbMontants columns, using the amount labels of the first row,
		/// and replaces the container with it.
		/// </summary>
		private void EcritEnteteGroupeNaturePdf(ref object conteneurGroupe, RubriqueGroupeNatureEdition natureTitre)
		{
			PdfPTable tableGroupe = new PdfPTable(2 + natureTitre.NbMontants);

			this.SetWithsNature(tableGroupe, natureTitre.NbMontants);
			this.SetRowNature(tableGroupe, true, false, natureTitre.NbMontants, "Nature", "Libellé", natureTitre.LibelleMontant1, natureTitre.LibelleMontant2, natureTitre.LibelleMontant3, natureTitre.LibelleMontant4, natureTitre.LibelleMontant5);

			conteneurGroupe = tableGroupe;
		}

		private void EcritEnteteGroupeNatureCsv(ref object conteneurGroupe, RubriqueGroupeNatureEdition natureTitre)
		{
			StringBuilder table = conteneurGroupe as StringBuilder;
			// All header columns use Chaine, so the amount labels are quoted like text.
			table.AppendLine(this.GetLigneNature(natureTitre.NbMontants, "Nature", "Libellé", natureTitre.LibelleMontant1, natureTitre.LibelleMontant2, natureTitre.LibelleMontant3, natureTitre.LibelleMontant4, natureTitre.LibelleMontant5, TypeNature.Chaine, TypeNature.Chaine, TypeNature.Chaine, TypeNature.Chaine, TypeNature.Chaine));
		}

		private void EcritEnteteGroupeNature(EditionDADSUHelper.TypeExport typeExport, ref object conteneurGroupe, RubriqueGroupeNatureEdition natureTitre)
		{
			if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
				this.EcritEnteteGroupeNaturePdf(ref conteneurGroupe, natureTitre);
			else
				this.EcritEnteteGroupeNatureCsv(ref conteneurGroupe, natureTitre);
		}

		/// <summary>
		/// row is 1-based, so the row equal to totalRows gets the bottom border that closes the
		/// table.
		/// </summary>
		private void EcritLigneGroupeNaturePdf(ref object conteneurGroupe, RubriqueGroupeNatureEdition groupeNature, int row, int totalRows)
		{
			PdfPTable tableGroupe = conteneurGroupe as PdfPTable;
			this.SetRowNature(tableGroupe, false, (row == totalRows), groupeNature.NbMontants, groupeNature.CodeNature, groupeNature.LibelleNature, groupeNature.Montant1, groupeNature.Montant2, groupeNature.Montant3, groupeNature.Montant4, groupeNature.Montant5);
		}

		private void EcritLigneGroupeNatureCsv(ref object conteneurGroupe, RubriqueGroupeNatureEdition groupeNature)
		{
			StringBuilder conteneurCsv = conteneurGroupe as StringBuilder;
			conteneurCsv.AppendLine(this.GetLigneNature(groupeNature.NbMontants, groupeNature.CodeNature, groupeNature.LibelleNature, groupeNature.Montant1, groupeNature.Montant2, groupeNature.Montant3, groupeNature.Montant4, groupeNature.Montant5, groupeNature.Nature1, groupeNature.Nature2, groupeNature.Nature3, groupeNature.Nature4, groupeNature.Nature5));
		}

		private void EcritLigneGroupeNature(EditionDADSUHelper.TypeExport typeExport, ref object conteneurGroupe, RubriqueGroupeNatureEdition nature, int row, int totalRows)
		{
			if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
				this.EcritLigneGroupeNaturePdf(ref conteneurGroupe, nature, row, totalRows);
			else
				this.EcritLigneGroupeNatureCsv(ref conteneurGroupe, nature);
		}

		private void EcritEnteteGroupeSimplePdf(ref object conteneurGroupe)
		{
			// Three columns of 100, 198 and 240 points, 538 in total, which matches the cap used
			// for nature tables.
			PdfPTable tableGroupe = new PdfPTable(3);
			tableGroupe.TotalWidth = 538;
			tableGroupe.LockedWidth = true;
			tableGroupe.SetWidths(new float[] { 100, 198, 240 });

			this.AddCellTitre(tableGroupe, "Numéro", false);
			this.AddCellTitre(tableGroupe, "Libellé", false);
			this.AddCellTitre(tableGroupe, "Valeur", true);

			conteneurGroupe = tableGroupe;
		}

		private void EcritEnteteGroupeSimpleCsv(ref object conteneurGroupe)
		{
			StringBuilder conteneurCsv = conteneurGroupe as StringBuilder;
			// This header line is written as is, without quotes.
			conteneurCsv.AppendLine("Numéro;Libellé;Valeur");
		}

		private void EcritEnteteGroupeSimple(EditionDADSUHelper.TypeExport typeExport, ref object conteneurGroupe)
		{
			if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
				this.EcritEnteteGroupeSimplePdf(ref conteneurGroupe);
			else
				this.EcritEnteteGroupeSimpleCsv(ref conteneurGroupe);
		}

		private void EcritLigneGroupeSimplePdf(ref object conteneurGroupe, RubriqueDonneeEdition donnee, int row, int totalRows)
		{
			PdfPTable tableGroupe = conteneurGroupe as PdfPTable;
			// All three cells of the last row get the bottom border; the value cell also closes
			// the right side.
			this.AddCellLigne(tableGroupe, donnee.Numero, (row == totalRows), false);
			this.AddCellLigne(tableGroupe, donnee.LibelleCourt, (row == totalRows), false);
			this.AddCellLigne(tableGroupe, donnee.ValeurEtLibelle, (row == totalRows), true);
		}

		private void EcritLigneGroupeSimpleCsv(ref object conteneurGroupe, RubriqueDonneeEdition donnee)
		{
			StringBuilder conteneurCsv = conteneurGroupe as StringBuilder;
			// Number and label are quoted as text; the value is formatted according to the item's
			// Nature.
			conteneurCsv.AppendLine(this.FormatCsv(donnee.Numero, TypeNature.Chaine) + ";" + this.FormatCsv(donnee.LibelleCourt, TypeNature.Chaine) + ";" + this.FormatCsv(donnee.ValeurEtLibelle, donnee.Nature));
		}

		private void EcritLigneGroupeSimple(EditionDADSUHelper.TypeExport typeExport, ref object conteneurGroupe, RubriqueDonneeEdition donnee, int row, int totalRows)
		{
			if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
				this.EcritLigneGroupeSimplePdf(ref conteneurGroupe, donnee, row, totalRows);
			else
				this.EcritLigneGroupeSimpleCsv(ref conteneurGroupe, donnee);
		}

		/// <summary>
		/// HeaderRows 1 repeats the title row when the table runs onto another page.
		/// </summary>
		private void TermineGroupePdf(FileStream fs, ref object conteneurGroupe, Document doc)
		{
			PdfPTable tableGroupe = conteneurGroupe as PdfPTable;

			tableGroupe.HorizontalAlignment = Element.ALIGN_LEFT;
			tableGroupe.HeaderRows = 1;
			tableGroupe.SpacingAfter = 10;

			doc.Add(tableGroupe);
		}

		/// <summary>
		/// Each group's block is written to fs as soon as it is complete. ISO-8859-1 stores
		/// accented letters such as those in "Numéro" as single bytes; characters outside it are
		/// replaced by the encoder's fallback.
		/// </summary>
		private void TermineGroupeCsv(FileStream fs, ref object conteneurGroupe)
		{
			StringBuilder csv = conteneurGroupe as StringBuilder;
			string csvData = csv.ToString();
			byte[] data = Encoding.GetEncoding("ISO-8859-1").GetBytes(csvData);

			fs.Write(data, 0, data.Length);
		}

		private void TermineGroupe(EditionDADSUHelper.TypeExport typeExport, FileStream fs, ref object conteneurGroupe, object doc)
		{
			if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
				this.TermineGroupePdf(fs, ref conteneurGroupe, doc as Document);
			else
				this.TermineGroupeCsv(fs, ref conteneurGroupe);
		}

		/// <summary>
		/// Closing only an open document keeps an export with no groups, whose document was never
		/// opened, from reaching Close.
		/// </summary>
		private void FermeDocumentPdf(Document doc)
		{
			if (doc.IsOpen())
				doc.Close();
		}

		private void FermeDocument(EditionDADSUHelper.TypeExport typeExport, object doc)
		{
			if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
				this.FermeDocumentPdf(doc as Document);
		}

		/// <summary>
		/// Called for every group; only the first call opens the document, and CSV needs no
		/// opening.
		/// </summary>
		private void OuvreDocumentPdf(Document doc)
		{
			if (doc.IsOpen() == false)
				doc.Open();
		}

		private void OuvreDocument(EditionDADSUHelper.TypeExport typeExport, object doc)
		{
			if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
				this.OuvreDocumentPdf(doc as Document);
		}

		/// <summary>
		/// Writes every group still in _listeGroupes to fs, as PDF or CSV. It reads the same
		/// collections that SubReportProcessing and DisposeLocalData drain, so it must run before
		/// they consume them to export the full sheet.
		/// </summary>
		public void WriteExport(FileStream fs, EditionDADSUHelper.TypeExport typeExport, byte asyncProgress, string titre, string logiciel)
		{
			object doc = this.InitialiseDocument(typeExport, fs, titre, logiciel);

			int nbGroupes = _listeGroupes.Count;
			int cpt = 0;

			foreach (RubriqueGroupeEdition groupe in _listeGroupes)
			{
				this.OuvreDocument(typeExport, doc);

				cpt++;
				if (asyncProgress == 1)
				{
					string infoAvancement = string.Format("Préparation de l'export, groupe {0}/{1} ...", cpt, nbGroupes);
					// Integer percentage of groups started. Example: group 3 of 8 gives 300 / 8 =
					// 37. When the progress call reports a stop request, Cancelled is set and the
					// export ends at once.
					int pourcent = (int)Math.Truncate((decimal)((cpt * 100) / nbGroupes));
					if (PaieOutils.AffichageProgression.Progression_SetInfosAvancementAndStop(asyncProgress, infoAvancement, pourcent))
					{
						this.Cancelled = true;
						return;
					}
				}

				object conteneurCsv = this.EcritTitreGroupe(typeExport, doc, groupe);

				bool modeNature = false;
				List<RubriqueGroupeNatureEdition> listeGroupesNatureEdition;
				if (_listeGroupesNatures.TryGetValue(groupe, out listeGroupesNatureEdition))
					modeNature = true;

				List<RubriqueDonneeEdition> listeRubriquesEdition;
				if (this._listeRubriques.TryGetValue(groupe, out listeRubriquesEdition) == false)
				    listeRubriquesEdition = null;

				// The first row supplies the column labels and is also written as a data row in
				// the loop below.
				if (modeNature)
				{
					RubriqueGroupeNatureEdition natureTitre = listeGroupesNatureEdition[0];
					this.EcritEnteteGroupeNature(typeExport, ref conteneurCsv, natureTitre);

					int row = 0;
					foreach (RubriqueGroupeNatureEdition nature in listeGroupesNatureEdition)
						this.EcritLigneGroupeNature(typeExport, ref conteneurCsv, nature, ++row, listeGroupesNatureEdition.Count);
				}
				else
				{
					this.EcritEnteteGroupeSimple(typeExport, ref conteneurCsv);

					int row = 0;
					// A group without data items gets only the header line; the Count below is
					// read only inside the loop, so only when the list exists.
					foreach (RubriqueDonneeEdition donnee in listeRubriquesEdition ?? new List<RubriqueDonneeEdition>())
						this.EcritLigneGroupeSimple(typeExport, ref conteneurCsv, donnee, ++row, listeRubriquesEdition.Count);
				}

				// For PDF, this adds the finished table to the document; for CSV, it writes the
				// group's block to fs.
				this.TermineGroupe(typeExport, fs, ref conteneurCsv, doc);
			}

			this.FermeDocument(typeExport, doc);
		}
	}
}
