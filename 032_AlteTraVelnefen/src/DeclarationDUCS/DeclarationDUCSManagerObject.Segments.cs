/*
 * Fills the header and party segments of a DUCS declaration object and appends its TAT and TRS
 * transport lines. Static helpers each write one group of segments: the issuer from configured
 * constants, the declaring company from the main establishment, the recipient from an organisme
 * group or a single organisme, and an optional third-party drafter. The instance methods round and
 * add per-commune contribution lines. The message kind in declaration.Contexte.Message (DD0, DD1,
 * DD2) decides which fields are filled or blanked. Every method changes the passed declaration in
 * place, and GenererDt2 returns the main establishment's DUCS contact, which is the input
 * GenererDt3 takes.
 */
using AlteTra.Velnefen.Main;
using AlteTra.GenerationCOPLAT.Cahier;
using AlteTra.GenerationCOPLAT.Donnees;
using AlteTra.GenerationCOPLAT.Main;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDUCS;
using static AlteTra.Model.DeclarationDUCS.DUCSHelper;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Service.ControlDsn;
using System;
using System.Collections.Generic;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDUCS
{
	public sealed partial class DeclarationDUCSManagerObject : PaieManagerObject, IDeclarationDUCSManager, UbiManager
	{
		private static void GenererTierRedacteur(DucsDeclaration declaration, IParametrageDUCSRedacteur parametrageTiersRedacteur)
		{
			// The three drafter segments are filled only when a parametrage exists, returns a
			// declarant third party and has UI_PrendreTiersDeclarant set. GetTiersDeclarant is
			// called once for the test and again to read the value.
			if (parametrageTiersRedacteur != null && parametrageTiersRedacteur.GetTiersDeclarant() != null && parametrageTiersRedacteur.UI_PrendreTiersDeclarant)
			{
				ITiersDeclarant tiersDeclarant = parametrageTiersRedacteur.GetTiersDeclarant();
				declaration.TiersRedacteur1.IdentificationIntervenant = tiersDeclarant.Siret;
				declaration.TiersRedacteur1.Nom1 = tiersDeclarant.RaisonSociale;
				// Second name, second address and the four references have no source here, so they
				// are set to empty strings rather than keeping earlier values.
				declaration.TiersRedacteur1.Nom2 = string.Empty;
				declaration.TiersRedacteur1.Adresse1 = tiersDeclarant.Adresse.Adresse;
				declaration.TiersRedacteur1.Adresse2 = string.Empty;
				declaration.TiersRedacteur1.Localite = tiersDeclarant.Adresse.Ville;
				declaration.TiersRedacteur1.CodePostal = tiersDeclarant.Adresse.CodePostal;
				declaration.TiersRedacteur2.ServiceCollaborateur = tiersDeclarant.ContactDeclarations.Nom;
				declaration.TiersRedacteur2.NumeroTelephone = tiersDeclarant.ContactDeclarations.Adresse.Telephone1;
				declaration.TiersRedacteur2.NumeroFax = tiersDeclarant.ContactDeclarations.Adresse.Fax;
				declaration.TiersRedacteur2.NumeroReference1 = string.Empty;
				declaration.TiersRedacteur2.NumeroReference2 = string.Empty;
				declaration.TiersRedacteur2.NumeroReference3 = string.Empty;
				declaration.TiersRedacteur2.NumeroReference4 = string.Empty;
				declaration.TiersRedacteur3.AdresseMelIntervenant = tiersDeclarant.ContactDeclarations.Adresse.Email;
			}
			else
			{
				// Otherwise the three segments are marked uninitialised instead of filled, and
				// their field values are left as they were.
				declaration.TiersRedacteur1.EstInitialiser = false;
				declaration.TiersRedacteur2.EstInitialiser = false;
				declaration.TiersRedacteur3.EstInitialiser = false;
			}
		}

		/// <summary>
		/// Sets only the recipient e-mail. Nothing is written for DD0 messages or when
		/// Destinataire3 is null, and a given group's address takes precedence over the
		/// organisme's.
		/// </summary>
		private static void GenererMr3(DucsDeclaration declaration, IOrganisme organisme, IGroupeOrganismesDUCS groupeOrganismes)
		{
			if (declaration.Contexte.Message != MessageDucsCahier.MessageDD0)
			{
				if (groupeOrganismes != null)
				{
					if (declaration.Destinataire3 != null)
					{
						declaration.Destinataire3.AdresseMelIntervenant = groupeOrganismes.Adresse.Email;
					}
				}
				else if (declaration.Destinataire3 != null)
				{
					// Without a group the organisme is read directly, so it must be non-null on
					// this path.
					declaration.Destinataire3.AdresseMelIntervenant = organisme.Adresse.Email;
				}
			}
		}

		/// <summary>
		/// Fills the recipient contact segment. DD0 messages and a null Destinataire2 return before
		/// any field is touched, and phone and fax come from the group when one is given, else from
		/// the organisme.
		/// </summary>
		private static void GenererMr2(DucsDeclaration declaration, IOrganisme organisme, IGroupeOrganismesDUCS groupeOrganismes)
		{
			if (declaration.Contexte.Message == MessageDucsCahier.MessageDD0 || declaration.Destinataire2 == null)
			{
				return;
			}
			declaration.Destinataire2.ServiceCollaborateur = string.Empty;
			if (groupeOrganismes != null)
			{
				declaration.Destinataire2.NumeroTelephone = groupeOrganismes.Adresse.Telephone1;
				declaration.Destinataire2.NumeroFax = groupeOrganismes.Adresse.Fax;
			}
			else
			{
				declaration.Destinataire2.NumeroTelephone = organisme.Adresse.Telephone1;
				declaration.Destinataire2.NumeroFax = organisme.Adresse.Fax;
			}
			// Only DD2 carries an institution code in reference 1. Here the organisme is preferred
			// over the group, the reverse of the phone and fax choice above, and if both are null
			// reference 1 keeps its previous value.
			if (declaration.Contexte.Message == MessageDucsCahier.MessageDD2)
			{
				if (organisme != null)
				{
					declaration.Destinataire2.NumeroReference1 = organisme.CodeInstitutionDUCS;
				}
				else if (groupeOrganismes != null)
				{
					declaration.Destinataire2.NumeroReference1 = groupeOrganismes.CodeInstitutionDUCS;
				}
			}
			else
			{
				declaration.Destinataire2.NumeroReference1 = string.Empty;
			}
			// References 2 to 4 are emptied on every call that gets past the early return.
			declaration.Destinataire2.NumeroReference2 = string.Empty;
			declaration.Destinataire2.NumeroReference3 = string.Empty;
			declaration.Destinataire2.NumeroReference4 = string.Empty;
		}

		/// <summary>
		/// Writes recipient identity and address from the group if present, else from the
		/// organisme. Unlike GenererMr2 and GenererMr3 it runs for every message kind, DD0
		/// included.
		/// </summary>
		private static void GenererMr1(DucsDeclaration declaration, IOrganisme organisme, IGroupeOrganismesDUCS groupeOrganismes)
		{
			if (groupeOrganismes != null)
			{
				declaration.Destinataire1.IdentificationIntervenant = groupeOrganismes.Siret;
				// Names longer than 35 characters are split, so a 50-character name puts its first
				// 35 characters in Nom1 and the remaining 15 in Nom2. A name of 35 or fewer goes
				// wholly to Nom1 and Nom2 is not written.
				if (groupeOrganismes.RaisonSociale.Length > 35)
				{
					declaration.Destinataire1.Nom1 = groupeOrganismes.RaisonSociale.Substring(0, 35);
					declaration.Destinataire1.Nom2 = groupeOrganismes.RaisonSociale.Substring(35, groupeOrganismes.RaisonSociale.Length - 35);
				}
				else
				{
					declaration.Destinataire1.Nom1 = groupeOrganismes.RaisonSociale;
				}
				// Adresse1 is taken from NumeroVoie and Adresse2 from Complement, not from the
				// single Adresse property used for the drafter.
				declaration.Destinataire1.Adresse1 = groupeOrganismes.Adresse.NumeroVoie;
				declaration.Destinataire1.Adresse2 = groupeOrganismes.Adresse.Complement;
				declaration.Destinataire1.Localite = groupeOrganismes.Adresse.Ville;
				declaration.Destinataire1.CodePostal = groupeOrganismes.Adresse.CodePostal;
			}
			else
			{
				declaration.Destinataire1.IdentificationIntervenant = organisme.Siret;
				if (organisme.RaisonSociale.Length > 35)
				{
					declaration.Destinataire1.Nom1 = organisme.RaisonSociale.Substring(0, 35);
					declaration.Destinataire1.Nom2 = organisme.RaisonSociale.Substring(35, organisme.RaisonSociale.Length - 35);
				}
				else
				{
					declaration.Destinataire1.Nom1 = organisme.RaisonSociale;
				}
				declaration.Destinataire1.Adresse1 = organisme.Adresse.NumeroVoie;
				declaration.Destinataire1.Adresse2 = organisme.Adresse.Complement;
				declaration.Destinataire1.Localite = organisme.Adresse.Ville;
				declaration.Destinataire1.CodePostal = organisme.Adresse.CodePostal;
			}
		}

		/// <summary>
		/// Sets the company e-mail from the contact that GenererDt2 returns, and leaves the segment
		/// untouched when that contact is null.
		/// </summary>
		private static void GenererDt3(DucsDeclaration declaration, IEtablissementContact contactEtabPrincipal)
		{
			if (contactEtabPrincipal != null)
			{
				declaration.Entreprise3.AdresseMelIntervenant = contactEtabPrincipal.Adresse.Email;
			}
		}

		private static IEtablissementContact GenererDt2(DucsDeclaration declaration, ISociete societe, List<IEtablissement> listEtablissements, IOrganisme organisme, IGroupeOrganismesDUCS groupeOrganismes, bool salDeclEDI, bool isUrssafTR)
		{
			// The contact is looked up once on the main establishment for the DUCS declaration
			// type and returned, so GenererDt3 can write the e-mail without a second lookup.
			IEtablissementContact contactEtabPrincipal = societe.EtablissementPrincipal.GetContactDeclaration(TypeDeclarationEnum.DUCS);
			if (contactEtabPrincipal != null)
			{
				declaration.Entreprise2.ServiceCollaborateur = contactEtabPrincipal.Nom;
				declaration.Entreprise2.NumeroTelephone = contactEtabPrincipal.Adresse.Telephone1;
				declaration.Entreprise2.NumeroFax = contactEtabPrincipal.Adresse.Fax;
			}
			// Only DD2 messages carry the affiliation number and APE code, and reference 2 is
			// first reset to empty.
			if (declaration.Contexte.Message == MessageDucsCahier.MessageDD2)
			{
				declaration.Entreprise2.NumeroReference2 = "";
				// Affiliation number and APE code are written only when exactly one establishment
				// is listed. With a null list, none or several, reference 2 stays empty and
				// reference 1 keeps whatever it held.
				if (listEtablissements != null && listEtablissements.Count == 1)
				{
					IEtablissement etab = listEtablissements[0];
					IAssociationEtablissementOrganisme associationEtablissementOrganisme = null;
					// A single organisme takes precedence over a group: its affiliation number is
					// used, or an empty string when the establishment has no association with it
					// or the number is null.
					if (organisme != null)
					{
						associationEtablissementOrganisme = etab.GetAssociationEtablissementOrganismeByOrganisme(organisme.InstanceId);
						if (associationEtablissementOrganisme != null && associationEtablissementOrganisme.NoAffiliation != null)
						{
							declaration.Entreprise2.NumeroReference1 = associationEtablissementOrganisme.NoAffiliation;
						}
						else
						{
							declaration.Entreprise2.NumeroReference1 = string.Empty;
						}
					}
					else if (groupeOrganismes != null && groupeOrganismes.Organismes.Count > 0)
					{
						// For a group, the first member organisme whose association has a non-null
						// affiliation number wins. If none has one, reference 1 is not assigned.
						foreach (IOrganisme org in groupeOrganismes.Organismes)
						{
							associationEtablissementOrganisme = etab.GetAssociationEtablissementOrganismeByOrganisme(org.InstanceId);
							if (associationEtablissementOrganisme != null && associationEtablissementOrganisme.NoAffiliation != null)
							{
								declaration.Entreprise2.NumeroReference1 = associationEtablissementOrganisme.NoAffiliation;
								break;
							}
						}
					}
					declaration.Entreprise2.NumeroReference2 = societe.EtablissementPrincipal.CodeAPE;
				}
			}
			else
			{
				declaration.Entreprise2.NumeroReference1 = string.Empty;
				declaration.Entreprise2.NumeroReference2 = string.Empty;
				declaration.Entreprise2.NumeroReference3 = string.Empty;
				declaration.Entreprise2.NumeroReference4 = string.Empty;
				// For URSSAF TR only, reference 3 records salDeclEDI as "1" or "0"; in every other
				// non-DD2 case it stays empty from the line above.
				if (isUrssafTR)
				{
					declaration.Entreprise2.NumeroReference3 = (salDeclEDI ? "1" : "0");
				}
			}
			return contactEtabPrincipal;
		}

		/// <summary>
		/// Company identity and address always come from the main establishment, whatever
		/// establishments are listed, and the name is not split at 35 characters as the recipient's
		/// is.
		/// </summary>
		private static void GenererDt1(DucsDeclaration declaration, ISociete societe)
		{
			declaration.Entreprise1.IdentificationIntervenant = societe.EtablissementPrincipal.Siret;
			declaration.Entreprise1.Nom1 = societe.EtablissementPrincipal.RaisonSociale;
			declaration.Entreprise1.Adresse1 = societe.EtablissementPrincipal.Adresse.NumeroVoie;
			declaration.Entreprise1.Adresse2 = societe.EtablissementPrincipal.Adresse.Complement;
			declaration.Entreprise1.Localite = societe.EtablissementPrincipal.Adresse.Ville;
			declaration.Entreprise1.CodePostal = societe.EtablissementPrincipal.Adresse.CodePostal;
		}

		/// <summary>
		/// Issuer segments are copied as they are from the configured constants in
		/// CstDonnees.Instance.GenerationDUCS and do not depend on the declaration's content.
		/// </summary>
		private static void GenereEnemteurs(DucsDeclaration declaration)
		{
			declaration.Emetteur1.IdentificationIntervenant = CstDonnees.Instance.GenerationDUCS.FR1IdentificationIntervenant;
			declaration.Emetteur1.Nom1 = CstDonnees.Instance.GenerationDUCS.FR1Nom1;
			declaration.Emetteur1.Nom2 = CstDonnees.Instance.GenerationDUCS.FR1Nom2;
			declaration.Emetteur1.Adresse1 = CstDonnees.Instance.GenerationDUCS.FR1Adresse1;
			declaration.Emetteur1.Adresse2 = CstDonnees.Instance.GenerationDUCS.FR1Adresse2;
			declaration.Emetteur1.Localite = CstDonnees.Instance.GenerationDUCS.FR1Localite;
			declaration.Emetteur1.CodePostal = CstDonnees.Instance.GenerationDUCS.FR1CodePostal;
			declaration.Emetteur2.NumeroTelephone = CstDonnees.Instance.GenerationDUCS.FR2NumeroTelephone;
			declaration.Emetteur2.NumeroFax = CstDonnees.Instance.GenerationDUCS.FR2NumeroFax;
			declaration.Emetteur2.ServiceCollaborateur = CstDonnees.Instance.GenerationDUCS.FR2ServiceCollaborateur;
			declaration.Emetteur3.AdresseMelIntervenant = CstDonnees.Instance.GenerationDUCS.FR3AdresseMelIntervenant;
		}

		private static void GenererDeb(DucsDeclaration declaration, string typeBordereau, IOrganisme organisme, IGroupeOrganismesDUCS groupeOrganismes, bool modeTest)
		{
			declaration.Declaration.NomLogicielGeneration = CstDonnees.Instance.GenerationDUCS.DEBNomLogiciel;
			declaration.Declaration.EditeurLogiciel = CstDonnees.Instance.GenerationDUCS.DEBNomEditeur;
			declaration.Declaration.VersionLogiciel = CstDonnees.Instance.GenerationDUCS.DEBVersionLogiciel;
			// The test indicator is "1" in test mode and "0" otherwise, and the same flag also
			// picks the DD0 receiver below.
			declaration.Declaration.IndicateurEssai = (modeTest ? "1" : "0");
			// DD1 uses the organisme's SIRET, DD2 the group's SIRET when a group is given else the
			// organisme's, and DD0 a fixed identifier chosen by modeTest. Any other message value
			// leaves IdRecepteur unchanged.
			switch (declaration.Contexte.Message)
			{
			case MessageDucsCahier.MessageDD1:
				declaration.Declaration.IdRecepteur = organisme.Siret;
				break;
			case MessageDucsCahier.MessageDD2:
				declaration.Declaration.IdRecepteur = ((groupeOrganismes != null) ? groupeOrganismes.Siret : organisme.Siret);
				break;
			case MessageDucsCahier.MessageDD0:
				declaration.Declaration.IdRecepteur = (modeTest ? "H03S000DUCS" : "H02S000DUCS");
				break;
			}
			declaration.Declaration.TypeBordereau = typeBordereau;
		}

		/// <summary>
		/// Runs as an instance method because rounding goes through MainManager. Builds one TAT
		/// transport per TAT line with the commune INSEE code as its place, and a null line list
		/// adds nothing.
		/// </summary>
		private void TraitementTat(DucsDeclaration declaration, DeclarationCotisationsDUCS cotisationsDUCS, DucsUniteDeclaree uniteDeclaree)
		{
			if (cotisationsDUCS.LignesTAT == null)
			{
				return;
			}
			foreach (LigneCotisationDUCS ligneCotisationTAT in cotisationsDUCS.LignesTAT)
			{
				TATTransport tatTransport = new TATTransport(declaration.Contexte);
				tatTransport.IdentificationLieu = ligneCotisationTAT.CodeINSEECommune;
				// Rates are rounded on the percentage scale and amounts on the amount scale, then
				// made positive and formatted with decimal ToString, which follows the current
				// culture.
				tatTransport.Taux1 = Math.Abs(PaieOutils.ArrondiDecimales(MainManager, TypeScaleEnum.Pourcentage, ligneCotisationTAT.PourcentageCotisation)).ToString();
				// Math.Abs drops the sign, so a negative MontantGlobal is written as a positive
				// amount.
				tatTransport.Montant1 = Math.Abs(PaieOutils.ArrondiDecimales(MainManager, TypeScaleEnum.Montant, ligneCotisationTAT.EtatChargeRubrique.MontantGlobal)).ToString();
				// With the factor 0m, tauxEmployeur equals PourcentageCotisation, so a rate of 2.5
				// gives the same rounded 2.5 in Taux1, Taux2 and Taux3.
				decimal tauxEmployeur = ligneCotisationTAT.PourcentageCotisation - ligneCotisationTAT.PourcentageCotisation * 0m;
				tatTransport.Taux2 = Math.Abs(PaieOutils.ArrondiDecimales(MainManager, TypeScaleEnum.Pourcentage, tauxEmployeur)).ToString();
				tauxEmployeur = ligneCotisationTAT.PourcentageCotisation - ligneCotisationTAT.PourcentageCotisation * 0m;
				tatTransport.Taux3 = Math.Abs(PaieOutils.ArrondiDecimales(MainManager, TypeScaleEnum.Pourcentage, tauxEmployeur)).ToString();
				// Each TAT transport is added to both the general transport list and the TAT-only
				// list, each time wrapped in its own DucsComposite whose parent is that list.
				uniteDeclaree.ListeTransports.AjouteEnfant(new DucsComposite(uniteDeclaree.ListeTransports, tatTransport));
				uniteDeclaree.ListeTransportsTAT.AjouteEnfant(new DucsComposite(uniteDeclaree.ListeTransportsTAT, tatTransport));
			}
		}

		/// <summary>
		/// Builds TRS transports the same way TraitementTat builds TAT ones and returns early when
		/// LignesTRS is null, but adds them only to the general transport list.
		/// </summary>
		private void TraitementTrs(DucsDeclaration declaration, DeclarationCotisationsDUCS cotisationsDUCS, DucsUniteDeclaree uniteDeclaree)
		{
			if (cotisationsDUCS.LignesTRS == null)
			{
				return;
			}
			foreach (LigneCotisationDUCS ligneCotisationTRS in cotisationsDUCS.LignesTRS)
			{
				TRSTransport transport = new TRSTransport(declaration.Contexte);
				transport.IdentificationLieu = ligneCotisationTRS.CodeINSEECommune;
				transport.Taux1 =Math.Abs( PaieOutils.ArrondiDecimales(MainManager, TypeScaleEnum.Pourcentage, ligneCotisationTRS.PourcentageCotisation)).ToString();
				// A negative MontantGlobal is written as a positive amount here as well.
				transport.Montant1 = Math.Abs(PaieOutils.ArrondiDecimales(MainManager, TypeScaleEnum.Montant, ligneCotisationTRS.EtatChargeRubrique.MontantGlobal)).ToString();
				decimal tauxEmployeur = ligneCotisationTRS.PourcentageCotisation - ligneCotisationTRS.PourcentageCotisation * 0m;
				transport.Taux2 = Math.Abs(PaieOutils.ArrondiDecimales(MainManager, TypeScaleEnum.Pourcentage, tauxEmployeur)).ToString();
				tauxEmployeur = ligneCotisationTRS.PourcentageCotisation - ligneCotisationTRS.PourcentageCotisation * 0m;
				transport.Taux3 = Math.Abs(PaieOutils.ArrondiDecimales(MainManager, TypeScaleEnum.Pourcentage, tauxEmployeur)).ToString();
				uniteDeclaree.ListeTransports.AjouteEnfant(new DucsComposite(uniteDeclaree.ListeTransports, transport));
			}
		}
	}
}
