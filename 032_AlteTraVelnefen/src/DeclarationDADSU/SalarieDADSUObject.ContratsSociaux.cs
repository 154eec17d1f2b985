/*
 * Brings the external-link records for one employee and one declaration period into line with the
 * payroll dossier: external bodies, contracts held per establishment and per employee, their
 * payment settings and their dated events. The method runs as a single pass in a fixed order. It
 * first creates or updates an external body for every organisme. Later loops look these bodies up
 * by organisme code and skip any code with no match, so this step must come first. It then builds
 * establishment contracts, employee contracts and their events, collecting the ids it touches. Two
 * sweeps delete this employee's contracts and in-period events that were not touched, so records
 * from earlier runs disappear.
 */
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Outils;
using AlteTra.Model.Main;
using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using AlteTra.CalculsDADSU.VueCahierTechnique;

namespace AlteTra.Velnefen.DeclarationDADSU
{
	public sealed partial class SalarieDADSUObject : PaieObject,  ISalarieDADSU
	{

		/// <summary>
		/// Regenerates every social-contract link for the employee over the period from dateDebut
		/// to dateFin. enDsn chooses DSN codes over DADSU codes, and listDateSortieDansLaPeriodes
		/// is passed on to the exit-event logic. The salariePoste argument is used for the first
		/// contract loop and the history pass. The establishment-association loop and the
		/// employee-contract loop read this.Salarie.SalariePoste instead.
		/// </summary>
		private void GenereContratsSociaux(UbiDate dateDebut, UbiDate dateFin, ISalariePoste salariePoste, DADSUCahierTechnique dadsuCahierTechnique, List<UbiDate> listDateSortieDansLaPeriodes, bool enDsn)
		{
			// Read once and reused throughout. It decides which Siret an external body gets, and
			// whether payment settings and undated events are built in the contract loops.
			bool bDSNForcePhase3 = MainManager.DossierManager.Societe.DSNForcePhase3;
			// Collects the ids of every event created or refreshed in this run. The final sweep
			// deletes the employee's in-period events that are missing from this list.
			List<System.Guid> listIdContratExterneEvenementCree = new List<System.Guid>();
			List<System.Guid> listIdCaisseExterne = new List<System.Guid>();
			//ajout des caisses de retraite 
			foreach (IOrganisme org in MainManager.DossierManager.GetAllOrganismes())
			{
				// Looks the external body up by organisme code and creates it when absent. Every
				// organisme therefore ends this loop with a body whose fields are overwritten from
				// the organisme.
				ICaisseExterne caisseExterne = MainManager.LienPaieExterneManager.GetCaisseExterneBySK(org.Code);
				caisseExterne = (caisseExterne == null) ? MainManager.LienPaieExterneManager.CreateCaisseExterne() : caisseExterne;
				// With phase 3 forced and a DUCS group present, the group's Siret wins. Otherwise
				// SiretGroupe is used, falling back to Siret when SiretGroupe is null or empty.
				// For example, with no group and an empty SiretGroupe, the organisme's own Siret
				// is stored.
				if (bDSNForcePhase3 && org.GroupesOrganismesDUCS != null)
				{
					caisseExterne.Siret = org.GroupesOrganismesDUCS.Siret;
				}
				else
				{
					caisseExterne.Siret = string.IsNullOrEmpty(org.SiretGroupe) ? org.Siret : org.SiretGroupe;
				}
				caisseExterne.Code = org.Code;
				// The management delegate is cleared at body level. Delegate codes are set only on
				// the establishment and employee contract records below.
				caisseExterne.CodeDelegataireGestion = string.Empty;
				caisseExterne.TypeOrganisme = org.TypeOrganisme;
				// In DSN mode the recipient code goes through GetCodeInstitutionDSNValueOrDefault.
				// In DADSU mode the organisme's CodeInstitutionDADSU is copied as it is.
				if (enDsn)
				{
					caisseExterne.CodeDestinataire = GetCodeInstitutionDSNValueOrDefault(org);
				}
				else
				{
					caisseExterne.CodeDestinataire = org.CodeInstitutionDADSU;
				}
				caisseExterne.NePasDeclarerDADSU = org.NepasdeclarerDADSU;
				caisseExterne.NePasDeclarerDSN = org.NepasdeclarerDSN;
				listIdCaisseExterne.Add(caisseExterne.InstanceId);
			}
			List<System.Guid> listIdEtablissementContratExterneCree = new List<System.Guid>();
			// Builds one establishment contract per dossier social contract. The contract's
			// organisme must already have an external body, must be associated with the employee's
			// establishment, and GenereEtablissementContratExterne must accept the pair.
			foreach (IDossierContratSocial dossierContratSocial in MainManager.DossierManager.GetAllDossierContratSocials())
			{
				ICaisseExterne caisseExterne = null;
				if (dossierContratSocial.Organisme != null)
				{
					caisseExterne = MainManager.LienPaieExterneManager.GetCaisseExterneBySK(dossierContratSocial.Organisme.Code);
				}
				if (caisseExterne != null)
				{
					// A null association means the organisme is not linked to this establishment,
					// so the contract is skipped. When it is not null, the association also
					// supplies the DUCS settings used further down.
					IAssociationEtablissementOrganisme association = MainManager.DossierManager.GetAssociationEtablissementOrganismeBySK(salariePoste.Etablissement.InstanceId, dossierContratSocial.Organisme.InstanceId);
					if (association != null && GenereEtablissementContratExterne(dossierContratSocial, salariePoste.Etablissement))
					{
						// The contract is keyed by establishment, external body and the dossier
						// contract id as a string. Re-running the method therefore updates the
						// same record instead of adding a duplicate.
						IEtablissementContratExterne etablissementContratExterne = MainManager.LienPaieExterneManager.GetEtablissementContratExterneBySK(salariePoste.Etablissement.InstanceId, caisseExterne.InstanceId, dossierContratSocial.InstanceId.ToString());
						if (etablissementContratExterne == null)
						{
							etablissementContratExterne = MainManager.LienPaieExterneManager.CreateEtablissementContratExterne();
							etablissementContratExterne.IdEtablissement = salariePoste.Etablissement.InstanceId;
							etablissementContratExterne.IdCaisseExterne = caisseExterne.InstanceId;
							etablissementContratExterne.IDContrat = dossierContratSocial.InstanceId.ToString();
						}
						if (enDsn)
						{
							etablissementContratExterne.CodeDestinataire = GetCodeInstitutionDSNValueOrDefault(dossierContratSocial.Organisme);
							etablissementContratExterne.CodeDelegataireGestion = GetCodeDelegataireDeGestionDSNValueOrDefault(dossierContratSocial);
						}
						else
						{
							etablissementContratExterne.CodeDestinataire = dossierContratSocial.Organisme.CodeInstitutionDADSU;
							etablissementContratExterne.CodeDelegataireGestion = dossierContratSocial.CodeDelegataireDeGestion;
						}
						etablissementContratExterne.NePasDeclarerDSN = dossierContratSocial.NePasDeclarer;
						etablissementContratExterne.NePasDeclarerDADSU = dossierContratSocial.NePasDeclarerDADSU;
						listIdEtablissementContratExterneCree.Add(etablissementContratExterne.InstanceId);
						// Population, payment mode, payment setting and the undated event are
						// filled only when both DSN mode and forced phase 3 hold. In other cases
						// only codes and exclusion flags are refreshed.
						if (enDsn && bDSNForcePhase3)
						{
							// The DSN population code is preferred. The general attachment
							// population code is used only when the DSN code is null or empty.
							string codePopulation = !string.IsNullOrEmpty(dossierContratSocial.CodePopulationRattachementDSN) ? dossierContratSocial.CodePopulationRattachementDSN : dossierContratSocial.CodePopulationRattachement;
							if (string.IsNullOrEmpty(codePopulation))
							{
								// With no population code, the body-level payment setting stored
								// under a null population, if one exists, has its population reset
								// to empty.
								ICaisseExterneParametrageVersement caisseExterneParametrageVersementDependant = MainManager.DeclarationDSNManager.GetCaisseExterneParametrageVersementBySK(caisseExterne.InstanceId, null);
								if (caisseExterneParametrageVersementDependant != null)
								{
									caisseExterneParametrageVersementDependant.CodePopulation = string.Empty;
								}
							}
							// Null becomes empty so that the payment setting and the event below
							// always receive a string.
							codePopulation = codePopulation ?? string.Empty;
							// Monthly is the periodicity kept when the organisme has neither DUCS
							// group settings nor its own DUCS settings.
							PeriodiciteDUCSEnum periodiciteDUCS = PeriodiciteDUCSEnum.Mensuelle;
							// The DUCS group settings take priority over the body's own DUCS
							// settings, which are used only when present.
							if (association.Organisme.GroupesOrganismesDUCS != null)
							{
								etablissementContratExterne.ModePaiement = association.Organisme.GroupesOrganismesDUCS.ModePaiement;
								periodiciteDUCS = association.Organisme.GroupesOrganismesDUCS.Periodicite;
							}
							else if (association.Organisme.OrganismeDUCS != null)
							{
								etablissementContratExterne.ModePaiement = association.Organisme.OrganismeDUCS.ModePaiement;
								periodiciteDUCS = association.Organisme.OrganismeDUCS.Periodicite;
							}
							//Mode de paiement OC --> deduit Mode de paiement
							if (DSNPaieHelper.EstOrganismeOC(association.Organisme?.TypeOrganisme) && etablissementContratExterne.ModePaiement == ModePaiementDUCSEnum.Prelevement)
							{
								etablissementContratExterne.ModePaiement = ModePaiementDUCSEnum.ChequeMail;
							}
							etablissementContratExterne.CodeCaisseMSA = GetCodeCaisseMSA(DSNPaieHelper.EstOrganismeOC(association.Organisme?.TypeOrganisme), dossierContratSocial);
							// Creates or updates the payment setting of this establishment
							// contract, using the population and DUCS periodicity resolved above.
							CreerContratExterneParametrageVersementParContrat(dossierContratSocial, etablissementContratExterne, codePopulation, periodiciteDUCS);
							// The event with no date and no type holds the contract's current
							// values. It is reused when found, so each contract keeps a single
							// undated event.
							IContratExterneEvenement contratExterneEvenement = MainManager.LienPaieExterneManager.GetContratExterneEvenementBySK(etablissementContratExterne.InstanceId, null, null);
							if (contratExterneEvenement == null)
							{
								contratExterneEvenement = MainManager.LienPaieExterneManager.CreateContratExterneEvenement();
							}
							contratExterneEvenement.IdContratExterne = etablissementContratExterne.InstanceId;
							// The DSN fields fall back to the general value when the DSN value is
							// empty. The general option, population and reference are copied
							// unchanged.
							contratExterneEvenement.ContratExterneValeurs.CodeOptionDSN = !string.IsNullOrEmpty(dossierContratSocial.CodeOptionRetenueDSN) ? dossierContratSocial.CodeOptionRetenueDSN : dossierContratSocial.CodeOptionRetenue;
							contratExterneEvenement.ContratExterneValeurs.CodePopulationDSN = codePopulation;
							contratExterneEvenement.ContratExterneValeurs.ReferenceContratDSN = dossierContratSocial.ReferenceDSN;
							contratExterneEvenement.ContratExterneValeurs.CodeOption = dossierContratSocial.CodeOptionRetenue;
							contratExterneEvenement.ContratExterneValeurs.CodePopulation = dossierContratSocial.CodePopulationRattachement;
							contratExterneEvenement.ContratExterneValeurs.ReferenceContrat = dossierContratSocial.Reference;
						}
					}
				}
			}

			// Runs only in DSN mode, once per association of the employee's current establishment.
			// It creates or updates the establishment contract matching each association.
			foreach (IAssociationEtablissementOrganisme association in this.Salarie.SalariePoste.Etablissement.AssociationsEtablissementOrganisme)
			{
				if (enDsn)
				{
					// Because && binds tighter than ||, the phase-3 flag restricts only the Secu,
					// retraite and complementary-retirement types. A default CaissedeRetraite
					// association, or any CaissedeRetraiteEtdePrevoyance association, qualifies
					// whether or not phase 3 is forced.
					if (bDSNForcePhase3 && (DSNPaieHelper.EstOrganismeSecu(association.Organisme.TypeOrganisme)
					|| DSNPaieHelper.EstOrganismeRetraite(association.Organisme.TypeOrganisme)
					|| DSNPaieHelper.EstCaisseRetraiteComplementaire(association.Organisme.TypeOrganisme))
					|| (association.Organisme.TypeOrganisme == TypeOrganismeEnum.CaissedeRetraite && association.Defaut
												|| association.Organisme.TypeOrganisme == TypeOrganismeEnum.CaissedeRetraiteEtdePrevoyance))
					{
						//caisse externe 
						ICaisseExterne caisseExterne = null;
						if (association.Organisme != null)
						{
							caisseExterne = MainManager.LienPaieExterneManager.GetCaisseExterneBySK(association.Organisme.Code);
						}

						if (caisseExterne != null)
						{
							//si l'association est liée à une caisses de retraite et dépend d'un etablissement non DUCS
							//on reccupere l'etablissement DUCS et on se sert de l'instance id de l'etablissement pour creer l'association.								
							/*| En DSN, on conserve le référencement en EtablissementContratExterne par etablissement Ducs : IPA */
							IEtablissement etablissementDUCS = null;
							// The DUCS establishment is the first establishment whose DUCS
							// declaration has EstDeclarantVLU set. It stays null when no
							// establishment has the flag.
							Valdera.Kernel.Collections.UbiList<AlteTra.Model.Dossier.IEtablissement> lstEtablissement = MainManager.DossierManager.GetAllEtablissements();

							foreach (AlteTra.Model.Dossier.IEtablissement etablissement in lstEtablissement)
							{
								if (etablissement.EtablissementDeclarations.EtablissementDUCS.EstDeclarantVLU)
								{
									etablissementDUCS = etablissement;
									break;
								}
							}

							IEtablissementContratExterne etablissementContratExterne_OK = null;
							// For a CaissedeRetraite organisme with a DUCS establishment present,
							// the contract is looked up under the DUCS establishment and that
							// establishment's first CaissedeRetraite association. Establishments
							// therefore share that single record. Every other case looks the
							// contract up under the employee's own establishment and the
							// association's organisme.
							if (etablissementDUCS != null && association.Organisme.TypeOrganisme == TypeOrganismeEnum.CaissedeRetraite)
							{
								//on recupere l'association de l'organisme avec l'etablissement							
								Valdera.Kernel.Collections.UbiList<AlteTra.Model.Dossier.IAssociationEtablissementOrganisme> lstAssociation = etablissementDUCS.AssociationsEtablissementOrganisme;

								IAssociationEtablissementOrganisme associationTemp = null;

								foreach (AlteTra.Model.Dossier.IAssociationEtablissementOrganisme assoc in lstAssociation)
								{
									if (assoc.Organisme.TypeOrganisme == TypeOrganismeEnum.CaissedeRetraite)
									{
										associationTemp = assoc;
										break;
									}
								}

								if (associationTemp != null)
								{
									ICaisseExterne caisseExterne_OK = null;
									if (associationTemp.Organisme != null)
									{
										caisseExterne_OK = MainManager.LienPaieExterneManager.GetCaisseExterneBySK(associationTemp.Organisme.Code);
									}

									// Here the contract id key is the organisme InstanceId as a
									// string, not a dossier contract id.
									etablissementContratExterne_OK = MainManager.LienPaieExterneManager.GetEtablissementContratExterneBySK(etablissementDUCS.InstanceId, caisseExterne_OK.InstanceId, associationTemp.Organisme.InstanceId.ToString());
								}
							}
							else
							{
								etablissementContratExterne_OK = MainManager.LienPaieExterneManager.GetEtablissementContratExterneBySK(this.Salarie.SalariePoste.Etablissement.InstanceId, caisseExterne.InstanceId, association.Organisme.InstanceId.ToString());
							}

							//Si l'etablissment DUCS n'est pas renseigner ou bien l'établissement n'est déclarant que en DUCS
							if (etablissementContratExterne_OK == null)
							{
								// When no contract was found, one is created for the employee's
								// establishment if there is no DUCS establishment or the organisme
								// is of a retirement, complementary retirement or CongesPayesBTP
								// type.
								if (etablissementDUCS == null || DSNPaieHelper.EstOrganismeRetraite(association.Organisme.TypeOrganisme) || DSNPaieHelper.EstCaisseRetraiteComplementaire(association.Organisme.TypeOrganisme) || association.Organisme.TypeOrganisme == TypeOrganismeEnum.CongesPayesBTP)
								{
									var organismeContratExterne = association.Organisme;
									etablissementContratExterne_OK = MainManager.LienPaieExterneManager.CreateEtablissementContratExterne();
									etablissementContratExterne_OK.IdEtablissement = this.Salarie.SalariePoste.Etablissement.InstanceId;
									etablissementContratExterne_OK.IdCaisseExterne = caisseExterne.InstanceId;
									etablissementContratExterne_OK.IDContrat = organismeContratExterne.InstanceId.ToString();
								}
								else
								{
									//si l'association de l'etablissement courant avec une caisse de retraite est lié à l'organisme courant, recree l'association (logique existante avant)
									if (association.Etablissement.InstanceId == etablissementDUCS.InstanceId)
									{
										etablissementContratExterne_OK = MainManager.LienPaieExterneManager.CreateEtablissementContratExterne();
										etablissementContratExterne_OK.IdEtablissement = etablissementDUCS.InstanceId;

										//on recupere l'association de l'organisme avec l'etablissement							
										Valdera.Kernel.Collections.UbiList<AlteTra.Model.Dossier.IAssociationEtablissementOrganisme> lstAssociation2 = etablissementDUCS.AssociationsEtablissementOrganisme;

										IAssociationEtablissementOrganisme associationTemp = null;

										foreach (AlteTra.Model.Dossier.IAssociationEtablissementOrganisme assoc in lstAssociation2)
										{
											if (assoc.Organisme.TypeOrganisme == TypeOrganismeEnum.CaissedeRetraite)
											{
												associationTemp = assoc;
												break;
											}
										}

										if (associationTemp != null)
										{
											ICaisseExterne caisseExterne_OK = null;
											if (associationTemp.Organisme != null)
											{
												caisseExterne_OK = MainManager.LienPaieExterneManager.GetCaisseExterneBySK(associationTemp.Organisme.Code);
											}

											etablissementContratExterne_OK.IdCaisseExterne = caisseExterne_OK.InstanceId;
											etablissementContratExterne_OK.IDContrat = associationTemp.Organisme.InstanceId.ToString();

										}
									}
								}
							}

							if (etablissementContratExterne_OK != null)
							{
								// The employee's own CodeCaisseMSA is copied, not one derived from
								// the social contract as in the first contract loop.
								etablissementContratExterne_OK.CodeCaisseMSA = this.CodeCaisseMSA;
								PeriodiciteDUCSEnum periodiciteDUCS = PeriodiciteDUCSEnum.Mensuelle;
								// Payment mode and periodicity change only when the organisme has
								// its own DUCS settings. Within that case, the group settings
								// override them only under forced phase 3, so a group without
								// OrganismeDUCS leaves the monthly default.
								if (association.Organisme.OrganismeDUCS != null)
								{
									if (association.Organisme.GroupesOrganismesDUCS != null && MainManager.DossierManager.Societe.DSNForcePhase3)
									{
										etablissementContratExterne_OK.ModePaiement = association.Organisme.GroupesOrganismesDUCS.ModePaiement;
										periodiciteDUCS = association.Organisme.GroupesOrganismesDUCS.Periodicite;
									}
									else
									{
										etablissementContratExterne_OK.ModePaiement = association.Organisme.OrganismeDUCS.ModePaiement;
										periodiciteDUCS = association.Organisme.OrganismeDUCS.Periodicite;
									}
								}
								// Contracts built from establishment associations are always
								// declared in both DSN and DADSU.
								etablissementContratExterne_OK.NePasDeclarerDSN = false;
								etablissementContratExterne_OK.NePasDeclarerDADSU = false;
								// The attachment number comes from GetNumeroRattachementIrcantec,
								// computed from the association and the phase-3 flag.
								etablissementContratExterne_OK.NumeroRattachement = GetNumeroRattachementIrcantec(association.Organisme, association, bDSNForcePhase3);
								etablissementContratExterne_OK.CodeDestinataire = enDsn ? GetCodeInstitutionDSNValueOrDefault(association.Organisme) : association.Organisme.CodeInstitutionDADSU;
								// The group Siret takes precedence without any phase-3 check here.
								// Otherwise SiretGroupe is used, and Siret when SiretGroupe is
								// empty.
								etablissementContratExterne_OK.Siret = association.Organisme.GroupesOrganismesDUCS != null ? association.Organisme.GroupesOrganismesDUCS.Siret
																														   : string.IsNullOrEmpty(association.Organisme.SiretGroupe) ? association.Organisme.Siret
																																													 : association.Organisme.SiretGroupe;
								listIdEtablissementContratExterneCree.Add(etablissementContratExterne_OK.InstanceId);
								// DSN 13155 Ajout de la création du paramètrage de versement
								ICaisseExterneParametrageVersement caisseExterneParametrageVersementDependant = MainManager.DeclarationDSNManager.GetCaisseExterneParametrageVersementBySK(caisseExterne.InstanceId, null);
								if (caisseExterneParametrageVersementDependant == null)
								{
									//Contrôle du mode synchro 
									caisseExterneParametrageVersementDependant = MainManager.DeclarationDSNManager.GetCaisseExterneParametrageVersementBySK(caisseExterne.InstanceId, string.Empty);
									if (caisseExterneParametrageVersementDependant == null)
									{
										caisseExterneParametrageVersementDependant = MainManager.DeclarationDSNManager.CreateCaisseExterneParametrageVersement();
										caisseExterneParametrageVersementDependant.IdCaisseExterne = caisseExterne.InstanceId;
										caisseExterneParametrageVersementDependant.CodePopulation = string.Empty;
									}
								}
								else
								{
									caisseExterneParametrageVersementDependant.CodePopulation = string.Empty;
								}
								// The DUCS periodicity is converted to the payment-setting
								// periodicity. Monthly detail is always switched off.
								caisseExterneParametrageVersementDependant.Periodicite = GetPeriodiciteByPeriodiciteDucs(periodiciteDUCS);
								caisseExterneParametrageVersementDependant.DetailMensuel = false;

								// A contract-level payment setting exists only when the
								// association names a payer establishment. It follows the same
								// null-then-empty lookup before being created.
								if (association.EtablissementPayeurDSN != null)
								{
									System.Guid InstanceId = association.EtablissementPayeurDSN.InstanceId;
									bool compteSpecifique = association.CompteCotisantSpecifique;
									var contratExterneparametrageVersement = MainManager.DeclarationDSNManager.GetContratExterneParametrageVersementBySK(etablissementContratExterne_OK.InstanceId, null);
									if (contratExterneparametrageVersement == null)
									{
										//Contrôle du mode synchro 
										contratExterneparametrageVersement = MainManager.DeclarationDSNManager.GetContratExterneParametrageVersementBySK(etablissementContratExterne_OK.InstanceId, string.Empty);

										if (contratExterneparametrageVersement == null)
										{
											contratExterneparametrageVersement = MainManager.DeclarationDSNManager.CreateContratExterneParametrageVersement();
											contratExterneparametrageVersement.IdContratExterne = etablissementContratExterne_OK.InstanceId;
											contratExterneparametrageVersement.CodePopulation = string.Empty;
										}
									}
									else
									{
										contratExterneparametrageVersement.CodePopulation = string.Empty;
									}
									contratExterneparametrageVersement.IdEtablissementPayeur = InstanceId;
									// Per-establishment detail follows the association's specific
									// contributor account flag.
									contratExterneparametrageVersement.DetailEtablissements = compteSpecifique;
									// Periodicity and monthly detail are copied from the
									// body-level setting, so both levels stay equal.
									contratExterneparametrageVersement.Periodicite = caisseExterneParametrageVersementDependant.Periodicite;
									contratExterneparametrageVersement.DetailMensuel = caisseExterneParametrageVersementDependant.DetailMensuel;
								}
							}
						}
					}
				}
			}
			//Gestion des CaissesExternes des organismes associés au salariés.
			List<System.Guid> listSalarieContratExterneCree = new List<System.Guid>();
			// Builds one employee contract per social contract of the employee's post whose
			// organisme has an external body. The key is employee, external body and dossier
			// contract id.
			foreach (ISalariePosteContratSocial salariePosteContratSocial in this.Salarie.SalariePoste.SalariePosteContratsSociaux)
			{
				ICaisseExterne caisseExterne = null;
				if (salariePosteContratSocial.Organisme != null)
				{
					caisseExterne = MainManager.LienPaieExterneManager.GetCaisseExterneBySK(salariePosteContratSocial.Organisme.Code);
				}
				if (caisseExterne != null)
				{
					ISalarieContratExterne salarieContratExterne = MainManager.LienPaieExterneManager.GetSalarieContratExterneBySK(salariePosteContratSocial.SalariePoste.Salarie.InstanceId, caisseExterne.InstanceId, salariePosteContratSocial.DossierContratSocial.InstanceId.ToString());
					if (salarieContratExterne == null)
					{
						salarieContratExterne = MainManager.LienPaieExterneManager.CreateSalarieContratExterne();
						salarieContratExterne.IdSalarie = salariePosteContratSocial.SalariePoste.Salarie.InstanceId;
						salarieContratExterne.IdCaisseExterne = caisseExterne.InstanceId;
						salarieContratExterne.IDContrat = salariePosteContratSocial.DossierContratSocial.InstanceId.ToString();
					}

					if (enDsn)
					{
						salarieContratExterne.CodeDestinataire = GetCodeInstitutionDSNValueOrDefault(salariePosteContratSocial.Organisme);
						salarieContratExterne.CodeDelegataireGestion = GetCodeDelegataireDeGestionDSNValueOrDefault(salariePosteContratSocial);
					}
					else
					{
						salarieContratExterne.CodeDestinataire = salariePosteContratSocial.Organisme.CodeInstitutionDADSU;
						salarieContratExterne.CodeDelegataireGestion = salariePosteContratSocial.CodeDelegataireDeGestion;
					}
					salarieContratExterne.NePasDeclarerDSN = salariePosteContratSocial.DossierContratSocial.NePasDeclarer;
					salarieContratExterne.NePasDeclarerDADSU = salariePosteContratSocial.DossierContratSocial.NePasDeclarerDADSU;
					// Recording the id here keeps this contract from being removed by the
					// employee-contract sweep further down.
					listSalarieContratExterneCree.Add(salarieContratExterne.InstanceId);
					if (enDsn && bDSNForcePhase3)
					{
						// Same population rule as for establishment contracts: the DSN code if
						// set, otherwise the general code.
						string codePopulation = !string.IsNullOrEmpty(salariePosteContratSocial.CodePopulationRattachementDSN) ? salariePosteContratSocial.CodePopulationRattachementDSN : salariePosteContratSocial.CodePopulationRattachement;
						IContratExterneParametrageVersement contratExterneParametrageVersementDependant;
						if (string.IsNullOrEmpty(codePopulation))
						{
							// With no population code, the setting found under the post contract's
							// own InstanceId and a null population has its population cleared.
							var contratExterneParamatrageVersement = MainManager.DeclarationDSNManager.GetContratExterneParametrageVersementBySK(salariePosteContratSocial.InstanceId, null);
							if (contratExterneParamatrageVersement != null)
							{
								contratExterneParamatrageVersement.CodePopulation = string.Empty;
							}
						}
						codePopulation = codePopulation ?? string.Empty;
						// The employee contract's payment setting is keyed by contract and
						// population, and is created when missing. For example, contract C with
						// population P01 gets or reuses the setting (C, P01). Monthly detail is
						// always switched off.
						contratExterneParametrageVersementDependant = MainManager.DeclarationDSNManager.GetContratExterneParametrageVersementBySK(salarieContratExterne.InstanceId, codePopulation);
						if (contratExterneParametrageVersementDependant == null)
						{
							contratExterneParametrageVersementDependant = MainManager.DeclarationDSNManager.CreateContratExterneParametrageVersement();
							contratExterneParametrageVersementDependant.IdContratExterne = salarieContratExterne.InstanceId;
							contratExterneParametrageVersementDependant.CodePopulation = codePopulation;
						}
						contratExterneParametrageVersementDependant.DetailMensuel = false;

						// The undated event holds the current option, population, reference and
						// payroll beneficiary count for the contract.
						IContratExterneEvenement contratExterneEvenement = MainManager.LienPaieExterneManager.GetContratExterneEvenementBySK(salarieContratExterne.InstanceId, null, null);
						if (contratExterneEvenement == null)
						{
							contratExterneEvenement = MainManager.LienPaieExterneManager.CreateContratExterneEvenement();
						}
						contratExterneEvenement.IdContratExterne = salarieContratExterne.InstanceId;
						contratExterneEvenement.ContratExterneValeurs.CodeOptionDSN = !string.IsNullOrEmpty(salariePosteContratSocial.CodeOptionRetenueDSN) ? salariePosteContratSocial.CodeOptionRetenueDSN : salariePosteContratSocial.CodeOptionRetenue;
						contratExterneEvenement.ContratExterneValeurs.CodePopulationDSN = codePopulation;
						contratExterneEvenement.ContratExterneValeurs.ReferenceContratDSN = salariePosteContratSocial.ReferenceDSN;
						contratExterneEvenement.ContratExterneValeurs.NbAyantsDroitPaie = salariePosteContratSocial.NombreAyantsDroitCalculCotisation;
						// The MSA code is derived from whether the body is of type OC and from the
						// post contract.
						salarieContratExterne.CodeCaisseMSA = GetCodeCaisseMSA(DSNPaieHelper.EstOrganismeOC(salariePosteContratSocial.Organisme?.TypeOrganisme), salariePosteContratSocial);
					}
				}
			}

			// One organisme is chosen for each of nine types. The employee's own associations come
			// first, then the establishment defaults.
			IOrganisme organismeRetraiteComplementaire = null;
			IOrganisme organismeRetraiteSupplementaire = null;
			IOrganisme organismePrevoyance = null;
			IOrganisme organismeMutuelle = null;
			IOrganisme organismeCotisationObligatoire = null;
			IOrganisme organismeRetraiteSecuriteSociale = null;
			IOrganisme organismeCaissedeRetraite = null;
			IOrganisme organismeSecuriteSociale = null;
			IOrganisme organismeCaisseCongePaye = null;
			// The first non-excluded association of each type fills its slot and later ones of the
			// same type are ignored. The loop stops as soon as all nine slots are filled.
			foreach (IAssociationSalariePosteOrganisme associationSalariePoste in this.Salarie.SalariePoste.AssociationsSalariePosteOrganisme)
			{
				if (!associationSalariePoste.Exclus && organismeRetraiteComplementaire == null &&
					associationSalariePoste.Organisme.TypeOrganisme == TypeOrganismeEnum.Retraite)
				{
					organismeRetraiteComplementaire = associationSalariePoste.Organisme;
				}
				if (!associationSalariePoste.Exclus && organismeRetraiteSupplementaire == null &&
					associationSalariePoste.Organisme.TypeOrganisme == TypeOrganismeEnum.RetraiteSupplementaire)
				{
					organismeRetraiteSupplementaire = associationSalariePoste.Organisme;
				}
				if (!associationSalariePoste.Exclus && organismePrevoyance == null &&
					associationSalariePoste.Organisme.TypeOrganisme == TypeOrganismeEnum.Prevoyance)
				{
					organismePrevoyance = associationSalariePoste.Organisme;
				}
				if (!associationSalariePoste.Exclus && organismeMutuelle == null &&
					associationSalariePoste.Organisme.TypeOrganisme == TypeOrganismeEnum.Mutuelle)
				{
					organismeMutuelle = associationSalariePoste.Organisme;
				}
				if (!associationSalariePoste.Exclus && organismeCotisationObligatoire == null &&
					associationSalariePoste.Organisme.TypeOrganisme == TypeOrganismeEnum.COL)
				{
					organismeCotisationObligatoire = associationSalariePoste.Organisme;
				}
				if (!associationSalariePoste.Exclus && organismeRetraiteSecuriteSociale == null &&
					associationSalariePoste.Organisme.TypeOrganisme == TypeOrganismeEnum.RetraiteDeLaSecuSociale)
				{
					organismeRetraiteSecuriteSociale = associationSalariePoste.Organisme;
				}
				if (!associationSalariePoste.Exclus && organismeCaissedeRetraite == null &&
					associationSalariePoste.Organisme.TypeOrganisme == TypeOrganismeEnum.CaisseRetraiteComplementaire)
				{
					organismeCaissedeRetraite = associationSalariePoste.Organisme;
				}
				// The Secu slot uses a helper test on the type, so it can be filled by more than
				// one organisme type.
				if (!associationSalariePoste.Exclus && organismeSecuriteSociale == null && DSNPaieHelper.EstOrganismeSecu(associationSalariePoste.Organisme.TypeOrganisme))
				{
					organismeSecuriteSociale = associationSalariePoste.Organisme;
				}
				if (!associationSalariePoste.Exclus && organismeCaisseCongePaye == null &&
					associationSalariePoste.Organisme.TypeOrganisme == TypeOrganismeEnum.CaissedeRetraiteEtdePrevoyance /*Nvlle structure Organisme à remplacé*/)
				{
					organismeCaisseCongePaye = associationSalariePoste.Organisme;
				}
				if (organismeRetraiteSecuriteSociale != null && organismeCaissedeRetraite != null && organismeSecuriteSociale != null && organismeCaisseCongePaye != null && organismeRetraiteComplementaire != null && organismeRetraiteSupplementaire != null && organismePrevoyance != null && organismeMutuelle != null && organismeCotisationObligatoire != null)
				{
					break;
				}
			}
			//si pas de retraite dans les affectations d'organisme, on prend le defaut d'établissement
			if (organismeRetraiteSecuriteSociale == null || organismeCaissedeRetraite == null || organismeSecuriteSociale == null || organismeCaisseCongePaye == null || organismeRetraiteComplementaire == null || organismeRetraiteSupplementaire == null || organismePrevoyance == null || organismeMutuelle == null || organismeCotisationObligatoire == null)
			{
				foreach (IAssociationEtablissementOrganisme associationEtablissement in this.Salarie.SalariePoste.Etablissement.AssociationsEtablissementOrganisme)
				{
					if (organismeRetraiteComplementaire == null &&
						associationEtablissement.Organisme.TypeOrganisme == TypeOrganismeEnum.Retraite &&
						associationEtablissement.Defaut)
					{
						// An establishment default is refused when the employee's post has an
						// association with the same organisme marked Exclus. For example, if the
						// default Prevoyance organisme is excluded for this post, the Prevoyance
						// slot stays null.
						IAssociationSalariePosteOrganisme associationSalariePosteOrganisme = this.Salarie.MainManager.SalariesManager.GetAssociationSalariePosteOrganisme(salariePoste.InstanceId, associationEtablissement.IdOrganisme);
						if (associationSalariePosteOrganisme == null || !associationSalariePosteOrganisme.Exclus)
						{
							organismeRetraiteComplementaire = associationEtablissement.Organisme;
						}
					}
					if (organismeRetraiteSupplementaire == null &&
						associationEtablissement.Organisme.TypeOrganisme == TypeOrganismeEnum.RetraiteSupplementaire &&
						associationEtablissement.Defaut)
					{
						IAssociationSalariePosteOrganisme associationSalariePosteOrganisme = this.Salarie.MainManager.SalariesManager.GetAssociationSalariePosteOrganisme(salariePoste.InstanceId, associationEtablissement.IdOrganisme);
						if (associationSalariePosteOrganisme == null || !associationSalariePosteOrganisme.Exclus)
						{
							organismeRetraiteSupplementaire = associationEtablissement.Organisme;
						}
					}
					if (organismePrevoyance == null &&
						associationEtablissement.Organisme.TypeOrganisme == TypeOrganismeEnum.Prevoyance &&
						associationEtablissement.Defaut)
					{
						IAssociationSalariePosteOrganisme associationSalariePosteOrganisme = this.Salarie.MainManager.SalariesManager.GetAssociationSalariePosteOrganisme(salariePoste.InstanceId, associationEtablissement.IdOrganisme);
						if (associationSalariePosteOrganisme == null || !associationSalariePosteOrganisme.Exclus)
						{
							organismePrevoyance = associationEtablissement.Organisme;
						}
					}
					if (organismeMutuelle == null &&
					associationEtablissement.Organisme.TypeOrganisme == TypeOrganismeEnum.Mutuelle &&
					associationEtablissement.Defaut)
					{
						IAssociationSalariePosteOrganisme associationSalariePosteOrganisme = this.Salarie.MainManager.SalariesManager.GetAssociationSalariePosteOrganisme(salariePoste.InstanceId, associationEtablissement.IdOrganisme);
						if (associationSalariePosteOrganisme == null || !associationSalariePosteOrganisme.Exclus)
						{
							organismeMutuelle = associationEtablissement.Organisme;
						}
					}
					if (organismeCotisationObligatoire == null &&
						associationEtablissement.Organisme.TypeOrganisme == TypeOrganismeEnum.COL &&
						associationEtablissement.Defaut)
					{
						IAssociationSalariePosteOrganisme associationSalariePosteOrganisme = this.Salarie.MainManager.SalariesManager.GetAssociationSalariePosteOrganisme(salariePoste.InstanceId, associationEtablissement.IdOrganisme);
						if (associationSalariePosteOrganisme == null || !associationSalariePosteOrganisme.Exclus)
						{
							organismeCotisationObligatoire = associationEtablissement.Organisme;
						}
					}
					if (organismeRetraiteSecuriteSociale == null &&
						associationEtablissement.Organisme.TypeOrganisme == TypeOrganismeEnum.RetraiteDeLaSecuSociale &&
						associationEtablissement.Defaut)
					{
						IAssociationSalariePosteOrganisme associationSalariePosteOrganisme = this.Salarie.MainManager.SalariesManager.GetAssociationSalariePosteOrganisme(salariePoste.InstanceId, associationEtablissement.IdOrganisme);
						if (associationSalariePosteOrganisme == null || !associationSalariePosteOrganisme.Exclus)
						{
							organismeRetraiteSecuriteSociale = associationEtablissement.Organisme;
						}
					}
					if (organismeCaissedeRetraite == null &&
						associationEtablissement.Organisme.TypeOrganisme == TypeOrganismeEnum.CaisseRetraiteComplementaire &&
						associationEtablissement.Defaut)
					{
						IAssociationSalariePosteOrganisme associationSalariePosteOrganisme = this.Salarie.MainManager.SalariesManager.GetAssociationSalariePosteOrganisme(salariePoste.InstanceId, associationEtablissement.IdOrganisme);
						if (associationSalariePosteOrganisme == null || !associationSalariePosteOrganisme.Exclus)
						{
							organismeCaissedeRetraite = associationEtablissement.Organisme;
						}
					}
					if (organismeSecuriteSociale == null &&
						DSNPaieHelper.EstOrganismeSecu(associationEtablissement.Organisme.TypeOrganisme) &&
						associationEtablissement.Defaut)
					{
						IAssociationSalariePosteOrganisme associationSalariePosteOrganisme = this.Salarie.MainManager.SalariesManager.GetAssociationSalariePosteOrganisme(salariePoste.InstanceId, associationEtablissement.IdOrganisme);
						if (associationSalariePosteOrganisme == null || !associationSalariePosteOrganisme.Exclus)
						{
							organismeSecuriteSociale = associationEtablissement.Organisme;
						}
					}
					if (organismeCaisseCongePaye == null &&
						associationEtablissement.Organisme.TypeOrganisme == TypeOrganismeEnum.CaissedeRetraiteEtdePrevoyance /*Nvlle structure Organisme à remplacé*/ &&
						associationEtablissement.Defaut)
					{
						IAssociationSalariePosteOrganisme associationSalariePosteOrganisme = this.Salarie.MainManager.SalariesManager.GetAssociationSalariePosteOrganisme(salariePoste.InstanceId, associationEtablissement.IdOrganisme);
						if (associationSalariePosteOrganisme == null || !associationSalariePosteOrganisme.Exclus)
						{
							organismeCaisseCongePaye = associationEtablissement.Organisme;
						}
					}
					if (organismeRetraiteSecuriteSociale != null && organismeCaissedeRetraite != null && organismeSecuriteSociale != null && organismeCaisseCongePaye != null && organismeRetraiteComplementaire != null && organismeRetraiteSupplementaire != null && organismePrevoyance != null && organismeMutuelle != null && organismeCotisationObligatoire != null)
					{
						break;
					}
				}
			}

			// The RetraiteDeLaSecuSociale contract is created only when the employee was cadre at
			// least once between dateDebut and dateFin.
			if (organismeRetraiteSecuriteSociale != null && SalarieAEteCadreAuMoins1FoisDansPeriode(salariePoste, dateDebut, dateFin))
			{
				// CreateSalarieContratExterneFromOrganisme returns the created or updated employee
				// contract, and its id joins the keep list.
				ISalarieContratExterne salarieContratExterne = this.CreateSalarieContratExterneFromOrganisme(organismeRetraiteSecuriteSociale, enDsn, bDSNForcePhase3);
				listSalarieContratExterneCree.Add(salarieContratExterne.InstanceId);
			}
			//creation des codes IPA
			if (organismeCaissedeRetraite != null)
			{
				ISalarieContratExterne salarieContratExterne = this.CreateSalarieContratExterneFromOrganisme(organismeCaissedeRetraite, enDsn, bDSNForcePhase3);
				listSalarieContratExterneCree.Add(salarieContratExterne.InstanceId);
			}
			//creation des codes IPA
			if (organismeSecuriteSociale != null)
			{
				ISalarieContratExterne salarieContratExterne = this.CreateSalarieContratExterneFromOrganisme(organismeSecuriteSociale, enDsn, bDSNForcePhase3);
				listSalarieContratExterneCree.Add(salarieContratExterne.InstanceId);
			}
			//création des codes IPA
			if (organismeCaisseCongePaye != null)
			{
				ISalarieContratExterne salarieContratExterne = this.CreateSalarieContratExterneFromOrganisme(organismeCaisseCongePaye, enDsn, bDSNForcePhase3);
				listSalarieContratExterneCree.Add(salarieContratExterne.InstanceId);
			}
			//creation de la caisse de retraite complementaire
			if (organismeRetraiteComplementaire != null)
			{
				ISalarieContratExterne salarieContratExterne = this.CreateSalarieContratExterneFromOrganisme(organismeRetraiteComplementaire, enDsn, bDSNForcePhase3);
				listSalarieContratExterneCree.Add(salarieContratExterne.InstanceId);
			}
			//creation de la caisse de retraite supplementaire
			if (organismeRetraiteSupplementaire != null)
			{
				ISalarieContratExterne salarieContratExterne = this.CreateSalarieContratExterneFromOrganisme(organismeRetraiteSupplementaire, enDsn, bDSNForcePhase3);
				listSalarieContratExterneCree.Add(salarieContratExterne.InstanceId);
			}
			//creation de la prevoyance
			if (organismePrevoyance != null)
			{
				ISalarieContratExterne salarieContratExterne = this.CreateSalarieContratExterneFromOrganisme(organismePrevoyance, enDsn, bDSNForcePhase3);
				listSalarieContratExterneCree.Add(salarieContratExterne.InstanceId);
			}
			//creation de la mutuelle
			if (organismeMutuelle != null)
			{
				ISalarieContratExterne salarieContratExterne = this.CreateSalarieContratExterneFromOrganisme(organismeMutuelle, enDsn, bDSNForcePhase3);
				listSalarieContratExterneCree.Add(salarieContratExterne.InstanceId);
			}
			//creation de la cotisation obligatoire
			if (organismeCotisationObligatoire != null)
			{
				ISalarieContratExterne salarieContratExterne = this.CreateSalarieContratExterneFromOrganisme(organismeCotisationObligatoire, enDsn, bDSNForcePhase3);
				listSalarieContratExterneCree.Add(salarieContratExterne.InstanceId);
			}

			//Suppression des SalarieContratExterne qui n'existe plus dans le calcul courant. 
			UbiList<ISalarieContratExterne> lstSalarieContratExterne = MainManager.LienPaieExterneManager.GetAllSalarieContratExternes();
			// Deletes every employee contract of this employee whose id was not recorded in this
			// run. It covers both the social-contract loop and the per-type creations, so
			// contracts left from earlier runs are removed.
			foreach (ISalarieContratExterne salarieContratExterne in lstSalarieContratExterne)
			{
				if (salarieContratExterne.IdSalarie == this.Salarie.InstanceId && !listSalarieContratExterneCree.Contains(salarieContratExterne.InstanceId))
				{
					salarieContratExterne.Delete();
				}
			}

			//Ajout des codes options et code populations historises
			//List des valeurs historisées
			Hashtable listHistoValeurs = new Hashtable();

			foreach (ISalariePosteContratSocial spContratSocial in salariePoste.SalariePosteContratsSociaux)
			{
				listHistoValeurs.Clear();
				// precValeurs starts as the contract state on dateDebut and then advances through
				// each in-period change.
				SalarieDADSUObject.valeursContrat precValeurs = new SalarieDADSUObject.valeursContrat();
				precValeurs.CodeOptionInitial = null;
				precValeurs.CodePopulationInitial = null;
				precValeurs.DateAffiliationInitial = spContratSocial.DateAffiliation;
				precValeurs.NbAdultesAyantsDroitInitial = null;
				precValeurs.NbAutresAyantsDroitInitial = null;
				precValeurs.NbEnfantsAyantsDroitInitial = null;
				// Phase 3 with DSN reads the stored DSN option and population and the DSN
				// reference. All other cases read the general stored values and reference.
				if (bDSNForcePhase3 && enDsn)
				{
					precValeurs.CodeOptionInitial = (string)spContratSocial.GetValeurAtDate("CodeOptionRetenueDSNStocke", dateDebut);
					precValeurs.CodePopulationInitial = (string)spContratSocial.GetValeurAtDate("CodePopulationRattachementDSNStocke", dateDebut);
					precValeurs.ReferenceContratInitial = spContratSocial.ReferenceDSN;
				}
				else
				{
					precValeurs.CodeOptionInitial = (string)spContratSocial.GetValeurAtDate("CodeOptionRetenueStocke", dateDebut);
					precValeurs.CodePopulationInitial = (string)spContratSocial.GetValeurAtDate("CodePopulationRattachementStocke", dateDebut);
					precValeurs.ReferenceContratInitial = spContratSocial.Reference;
				}
				// Beneficiary counts come from the history at dateDebut and may be null.
				precValeurs.NbAdultesAyantsDroitInitial = (int?)spContratSocial.GetValeurAtDate("NombreAdultes", dateDebut);
				precValeurs.NbAutresAyantsDroitInitial = (int?)spContratSocial.GetValeurAtDate("NombreAutres", dateDebut);
				precValeurs.NbEnfantsAyantsDroitInitial = (int?)spContratSocial.GetValeurAtDate("NombreEnfants", dateDebut);
				// When the history gives no value, or an empty one, the current value of the
				// contract is used as the initial state.
				if (precValeurs.CodeOptionInitial == null || precValeurs.CodeOptionInitial == string.Empty)
				{
					string codeOptionInitial = bDSNForcePhase3 && enDsn ? spContratSocial.CodeOptionRetenueDSN : spContratSocial.CodeOptionRetenue;
					precValeurs.CodeOptionInitial = codeOptionInitial;
				}
				if (precValeurs.CodePopulationInitial == null || precValeurs.CodePopulationInitial == string.Empty)
				{
					string codePopulationInitial = bDSNForcePhase3 && enDsn ? spContratSocial.CodePopulationRattachementDSN : spContratSocial.CodePopulationRattachement;
					precValeurs.CodePopulationInitial = codePopulationInitial;
				}
				if (!precValeurs.NbAdultesAyantsDroitInitial.HasValue)
				{
					precValeurs.NbAdultesAyantsDroitInitial = spContratSocial.NombreAdultes;
				}
				if (!precValeurs.NbAutresAyantsDroitInitial.HasValue)
				{
					precValeurs.NbAutresAyantsDroitInitial = spContratSocial.NombreAutres;
				}
				if (!precValeurs.NbEnfantsAyantsDroitInitial.HasValue)
				{
					precValeurs.NbEnfantsAyantsDroitInitial = spContratSocial.NombreEnfants;
				}

				ICaisseExterne caisseExterne = null;
				if (spContratSocial.Organisme != null)
				{
					caisseExterne = MainManager.LienPaieExterneManager.GetCaisseExterneBySK(spContratSocial.Organisme.Code);
				}

				ISalarieContratExterne salarieContratExterne = null;
				if (caisseExterne != null)
				{
					salarieContratExterne = MainManager.LienPaieExterneManager.GetSalarieContratExterneBySK(salariePoste.Salarie.InstanceId, caisseExterne.InstanceId, spContratSocial.DossierContratSocial.InstanceId.ToString());
				}
				// Events are generated only when the employee contract exists, that is when the
				// organisme had an external body and the contract was built above.
				if (salarieContratExterne != null)
				{
					//Gestion de l'historisation
					foreach (ISalariePosteContratSocialHistorique histoSpContratSocial in spContratSocial.SalariePosteContratSocialHistoriques.SortedBy("DateFinValidite"))
					{
						// A version ending the day before dateDebut gives a change dated
						// dateDebut, which is kept. A version ending on dateFin gives a change
						// after the period, which is ignored.
						if (histoSpContratSocial.DateFinValidite.AddDays(1) >= dateDebut && histoSpContratSocial.DateFinValidite.AddDays(1) <= dateFin)
						{
							//Nouvelles versions codeOption et codePopulation
							if (histoSpContratSocial.NomPropriete == "CodeOptionRetenueStocke" || histoSpContratSocial.NomPropriete == "CodePopulationRattachementStocke"
							  || histoSpContratSocial.NomPropriete == "CodeOptionRetenueDSNStocke" || histoSpContratSocial.NomPropriete == "CodePopulationRattachementDSNStocke"
							  || histoSpContratSocial.NomPropriete == "NombreAdultes" || histoSpContratSocial.NomPropriete == "NombreAutres" || histoSpContratSocial.NomPropriete == "NombreEnfants")
							{
								// Changes to beneficiary counts keep this default event type.
								// Option and population changes replace it below.
								string typeEvenementStructuredDadsu = "03";

								if (histoSpContratSocial.NomPropriete == "CodeOptionRetenueStocke" || histoSpContratSocial.NomPropriete == "CodeOptionRetenueDSNStocke")
								{
									typeEvenementStructuredDadsu = "02"; // Code Option
									// A null historical value leaves the earlier value in
									// precValeurs unchanged.
									if (histoSpContratSocial.Valeur.Value != null)
									{
										precValeurs.CodeOptionInitial = histoSpContratSocial.Valeur.ToString();
									}
								}
								if (histoSpContratSocial.NomPropriete == "CodePopulationRattachementStocke" || histoSpContratSocial.NomPropriete == "CodePopulationRattachementDSNStocke")
								{
									typeEvenementStructuredDadsu = "04"; // Code population
									if (histoSpContratSocial.Valeur.Value != null)
									{
										precValeurs.CodePopulationInitial = histoSpContratSocial.Valeur.ToString();
									}
								}

								if (histoSpContratSocial.Valeur.Value != null)
								{
									if (histoSpContratSocial.NomPropriete == "NombreAdultes")
									{
										// The stored value goes through int.Parse, which throws if
										// it is not an integer.
										precValeurs.NbAdultesAyantsDroitInitial = int.Parse(histoSpContratSocial.Valeur.ToString());
									}
									if (histoSpContratSocial.NomPropriete == "NombreAutres")
									{
										precValeurs.NbAutresAyantsDroitInitial = int.Parse(histoSpContratSocial.Valeur.ToString());
									}
									if (histoSpContratSocial.NomPropriete == "NombreEnfants")
									{
										precValeurs.NbEnfantsAyantsDroitInitial = int.Parse(histoSpContratSocial.Valeur.ToString());
									}
								}
								UbiDate precDate = histoSpContratSocial.DateFinValidite.AddDays(1);

								//Mise en cache des valeurs précédents de l'état du contrat
								SalarieDADSUObject.valeursContrat valeurs = CreateValeurs(spContratSocial, precValeurs);
								if (listHistoValeurs.ContainsKey(precDate))
								{
									listHistoValeurs[precDate] = valeurs;
								}
								else
								{
									listHistoValeurs.Add(precDate, valeurs);
								}
								// The event is upserted by contract, change date and type, and its
								// id is kept from the final sweep.
								IContratExterneEvenement contratExterneEvenement = MainManager.LienPaieExterneManager.GetContratExterneEvenementBySK(salarieContratExterne.InstanceId, histoSpContratSocial.DateFinValidite.AddDays(1), typeEvenementStructuredDadsu);
								contratExterneEvenement = CreateContratExterneEvenement(contratExterneEvenement, histoSpContratSocial.DateFinValidite.AddDays(1), typeEvenementStructuredDadsu, salarieContratExterne.InstanceId, spContratSocial, valeurs, dadsuCahierTechnique);

								listIdContratExterneEvenementCree.Add(contratExterneEvenement.InstanceId);
							}
						}
					}

					//Ouverture du contrat dans la période
					if (PaieOutils.CompareNullableProperty(spContratSocial.DateAffiliation, dateDebut) >= 0 && PaieOutils.CompareNullableProperty(spContratSocial.DateAffiliation, dateFin) <= 0)
					{
						// DateEtatPrecedent picks a cached change date. When it returns null, the
						// accumulated precValeurs give the state used for the event.
						UbiDate precDate = DateEtatPrecedent(spContratSocial.DateAffiliation, listHistoValeurs);

						IContratExterneEvenement contratExterneEvenement = MainManager.LienPaieExterneManager.GetContratExterneEvenementBySK(salarieContratExterne.InstanceId, spContratSocial.DateAffiliation, "01");

						// The affiliation event has type 01 and is dated on the affiliation date.
						// It carries either the cached snapshot or the accumulated state.
						contratExterneEvenement = precDate == null ? CreateContratExterneEvenement(contratExterneEvenement, spContratSocial.DateAffiliation, "01", salarieContratExterne.InstanceId, spContratSocial, precValeurs, dadsuCahierTechnique)
											  : CreateContratExterneEvenement(contratExterneEvenement, spContratSocial.DateAffiliation, "01", salarieContratExterne.InstanceId, spContratSocial, (SalarieDADSUObject.valeursContrat)listHistoValeurs[precDate], dadsuCahierTechnique);

						listIdContratExterneEvenementCree.Add(contratExterneEvenement.InstanceId);
					}

					//Cloture du contrat pendant une période
					if (PaieOutils.CompareNullableProperty(spContratSocial.DateResiliation, dateDebut) >= 0 && PaieOutils.CompareNullableProperty(spContratSocial.DateResiliation, dateFin) <= 0)
					{
						string codeMotif = CorrespondanceMotifRupture(salariePoste.CodeMotifRupture, dadsuCahierTechnique);

						UbiDate precDate = DateEtatPrecedent(spContratSocial.DateAffiliation, listHistoValeurs);
						IContratExterneEvenement contratExterneEvenement = MainManager.LienPaieExterneManager.GetContratExterneEvenementBySK(salarieContratExterne.InstanceId, spContratSocial.DateResiliation, "10");
						// A type 10 closure event is written only when the post has no exit date.
						// EvenementLieeAuCodeMotifRupture then runs in both cases with the exit
						// dates of the period.
						if (salariePoste.DateSortie == null)
						{
							contratExterneEvenement = precDate == null ? CreateContratExterneEvenement(contratExterneEvenement, spContratSocial.DateResiliation, "10", salarieContratExterne.InstanceId, spContratSocial, precValeurs, dadsuCahierTechnique)
												  : CreateContratExterneEvenement(contratExterneEvenement, spContratSocial.DateResiliation, "10", salarieContratExterne.InstanceId, spContratSocial, (SalarieDADSUObject.valeursContrat)listHistoValeurs[precDate], dadsuCahierTechnique);

							listIdContratExterneEvenementCree.Add(contratExterneEvenement.InstanceId);
						}
						EvenementLieeAuCodeMotifRupture(salariePoste, dadsuCahierTechnique, listDateSortieDansLaPeriodes, salarieContratExterne, spContratSocial, precDate, precValeurs, listHistoValeurs, listIdContratExterneEvenementCree);
					}
					//Gestion changement situation familiale et nombre d'enfants
					ChangementSituationFamilialeEtNombreEnfants(dateDebut, dateFin, salariePoste, dadsuCahierTechnique, listHistoValeurs, salarieContratExterne, spContratSocial, precValeurs, listIdContratExterneEvenementCree);

					// The undated event is refreshed with no date, no type and no snapshot, and
					// its id is kept so the sweep never removes it.
					IContratExterneEvenement contratExterneEvenement_SitFamiliale = MainManager.LienPaieExterneManager.GetContratExterneEvenementBySK(salarieContratExterne.InstanceId, null, null);

					contratExterneEvenement_SitFamiliale = CreateContratExterneEvenement(contratExterneEvenement_SitFamiliale, null, null,
													salarieContratExterne.InstanceId, spContratSocial, null, dadsuCahierTechnique);

					listIdContratExterneEvenementCree.Add(contratExterneEvenement_SitFamiliale.InstanceId);
				}
			}

			//suppression des événements catalogues obsoletes
			foreach (IContratExterneEvenement contratExterneEvenement in MainManager.LienPaieExterneManager.GetAllContratExterneEvenements())
			{
				// Only events attached to an employee contract are examined. Events on
				// establishment contracts fail the cast and are left alone.
				ISalarieContratExterne salarieContratExterne = contratExterneEvenement.ContratExterne as ISalarieContratExterne;
				// An event is deleted when it belongs to this employee, is dated inside the
				// period, was not produced in this run and was not imported from a salarie DADSU
				// import.
				if (salarieContratExterne != null && salarieContratExterne.IdSalarie == salariePoste.Salarie.InstanceId && PaieOutils.CompareNullableProperty(contratExterneEvenement.Date, dateDebut) >= 0 && PaieOutils.CompareNullableProperty(contratExterneEvenement.Date, dateFin) <= 0
					&& !listIdContratExterneEvenementCree.Contains(contratExterneEvenement.InstanceId)
					&& contratExterneEvenement.Origine != OrigineObjet.ImportSalDADSU)
				{
					contratExterneEvenement.Delete();
				}
			}

			//Calcul d'effectif sur la liste de cotisation établissement
			if (enDsn && bDSNForcePhase3)
			{
				// Establishment contributions are built for the establishment the post held on
				// dateFin, or the post's current establishment when that lookup returns null.
				IEtablissement etablissementSalariePoste = salariePoste.GetEtablissementAtDate(dateFin);
				CreateCotisationEtablissementDSNs(etablissementSalariePoste ?? salariePoste.Etablissement);
			}
		}
	}
}
