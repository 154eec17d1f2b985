/*
 * Gives the declaration manager its DADSU operations: list, filtered, index and key lookups, plus
 * one factory method per model type. Each lookup or factory hands the typed descriptor, taken from
 * the factory returned by `GetFactory()`, to a generic helper of the base manager. Cached rubrique
 * loading, saving and line deletion are passed straight to the static
 * `DADSURubriquesCachedManager`. Batch deletion of declarations walks the requested ids. For each
 * one it takes a server lock, checks that deletion is allowed, may archive inside a transaction,
 * then deletes the lines and the declaration. Every message and error goes into one
 * `UbiErrorContainer`.
 */
namespace AlteTra.Velnefen.DeclarationDADSU
{
    using System.Collections.Generic;
    using System.Linq;
    using System;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Meta;
    using AlteTra.Model.DeclarationDADSU;
    using AlteTra.Velnefen.Main;
    using AlteTra.Model.Declarations;
    

    sealed public partial class DeclarationDADSUManagerObject : PaieManagerObject, AlteTra.Model.DeclarationDADSU.IDeclarationDADSUManager
    
    {
        /// <summary>
        /// The query-context overloads pass the caller's context to the base helper together with
        /// the collection property; the overloads without a context call the base overload that
        /// takes none.
        /// </summary>
        public UbiList<IHonoraireDADSU> GetAllHonoraireDADSUs(SbfQueryContext queryContext)
        {
            return base.GetAllInstances<IHonoraireDADSU>(queryContext, Model.ColHonoraireDADSUProperty);
        }
        
        /// <summary>
        /// The `suchThat`, `distinctOn` and `sortedBy` strings are forwarded unchanged to the base
        /// helper; this method neither checks nor combines them.
        /// </summary>
        public UbiList<IHonoraireDADSU> GetHonoraireDADSUs(string suchThat, string distinctOn, string sortedBy)
        {
			return base.GetAllInstances<IHonoraireDADSU>(Model.ColHonoraireDADSUProperty, suchThat, distinctOn, sortedBy);
        }
        
        public UbiList<IHonoraireDADSU> GetHonoraireDADSUs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
			return base.GetAllInstances<IHonoraireDADSU>(queryContext, Model.ColHonoraireDADSUProperty, suchThat, distinctOn, sortedBy);
        }
        
        /// <summary>
        /// Unlike the key lookups, this index lookup returns a list, so a beneficiary can match
        /// several honoraires or none.
        /// </summary>
        public UbiList<IHonoraireDADSU> GetHonoraireDADSUByIdxIdBeneficiaireDADSU(System.Guid idBeneficiaireDADSU)
        {
			return base.GetInstancesFromIndex<IHonoraireDADSU>(this.Model.HonoraireDADSUModel.IdxIdBeneficiaireDADSUIndex, idBeneficiaireDADSU);
        }
        
		public UbiList<IHonoraireDADSU> GetHonoraireDADSUByIdxIdBeneficiaireDADSU(SbfQueryContext queryContext, System.Guid idBeneficiaireDADSU)
		{
			// The context is configured in a chain, first with the beneficiary index and then with
			// the Guid to match, before the base helper runs the lookup.
			return base.GetInstancesFromIndex<IHonoraireDADSU>(queryContext.SetIndexToQuery(this.Model.HonoraireDADSUModel.IdxIdBeneficiaireDADSUIndex).SetValuesForIndex(idBeneficiaireDADSU));
		}
        
        public IDADSUHonoraire GetDADSUHonoraireByPk(System.Guid instanceId)
        {
            return base.GetInstanceFromPK<IDADSUHonoraire>(Model.DADSUHonoraireModel, instanceId); ;
        }
        
        /// <summary>
        /// The two Guids are passed in the order establishment, then beneficiary, and the base
        /// helper receives them in that same order with the secondary key.
        /// </summary>
        public IDADSUHonoraire GetDADSUHonoraireBySK(System.Guid idDADSUEtablissement, System.Guid idBeneficiaireDADSU)
        {
            return base.GetInstanceFromIndex<IDADSUHonoraire>(Model.DADSUHonoraireModel.SecondaryKey, idDADSUEtablissement, idBeneficiaireDADSU); ;
        }
        
        public UbiList<IDADSUHonoraire> GetAllDADSUHonoraires()
        {
			return base.GetAllInstances<IDADSUHonoraire>(Model.ColDADSUHonoraireProperty);
        }
        
        public UbiList<IDADSUHonoraire> GetAllDADSUHonoraires(SbfQueryContext queryContext)
        {
            return base.GetAllInstances<IDADSUHonoraire>(queryContext, Model.ColDADSUHonoraireProperty);
        }
        
        public UbiList<IDADSUHonoraire> GetDADSUHonoraires(string suchThat, string distinctOn, string sortedBy)
        {
			return base.GetAllInstances<IDADSUHonoraire>(Model.ColDADSUHonoraireProperty, suchThat, distinctOn, sortedBy);
        }
        
        public UbiList<IDADSUHonoraire> GetDADSUHonoraires(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
			return base.GetAllInstances<IDADSUHonoraire>(queryContext, Model.ColDADSUHonoraireProperty, suchThat, distinctOn, sortedBy);
        }
        
        public IDADSUGroupe GetDADSUGroupeByPK(System.Guid instanceId)
        {
            return base.GetInstanceFromPK<IDADSUGroupe>(Model.DADSUGroupeModel, instanceId); ;
        }
        
        public UbiList<IDADSUGroupe> GetAllDADSUGroupes()
        {
			return base.GetAllInstances<IDADSUGroupe>(Model.ColDADSUGroupeProperty);
        }
        
        public UbiList<IDADSUGroupe> GetAllDADSUGroupes(SbfQueryContext queryContext)
        {
            return base.GetAllInstances<IDADSUGroupe>(queryContext, Model.ColDADSUGroupeProperty);
        }
        
        public UbiList<IDADSUGroupe> GetDADSUGroupes(string suchThat, string distinctOn, string sortedBy)
        {
			return base.GetAllInstances<IDADSUGroupe>(Model.ColDADSUGroupeProperty, suchThat, distinctOn, sortedBy);
        }
        
        public UbiList<IDADSUGroupe> GetDADSUGroupes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
			return base.GetAllInstances<IDADSUGroupe>(queryContext, Model.ColDADSUGroupeProperty, suchThat, distinctOn, sortedBy);
        }
        
        public IDADSUGroupe GetDADSUGroupeBySK(System.Guid idDADSU, string numero, string cle)
        {
            // This secondary key has three parts (the declaration id, `numero` and `cle`), passed
            // in that order.
            return base.GetInstanceFromIndex<IDADSUGroupe>(Model.DADSUGroupeModel.SecondaryKey, idDADSU, numero, cle); ;
        }
        
        public UbiList<IIdentifiantEnvoiDADSU> GetAllIdentifiantEnvoiDADSUs()
        {
			return base.GetAllInstances<IIdentifiantEnvoiDADSU>(Model.ColIdentifiantEnvoiDADSUProperty);
        }
        
        public UbiList<IIdentifiantEnvoiDADSU> GetAllIdentifiantEnvoiDADSUs(SbfQueryContext queryContext)
        {
            return base.GetAllInstances<IIdentifiantEnvoiDADSU>(queryContext, Model.ColIdentifiantEnvoiDADSUProperty);
        }
        
        public IIdentifiantEnvoiDADSU GetIdentifiantEnvoiDADSU(System.Guid instanceId)
        {
            return base.GetInstanceFromPK<IIdentifiantEnvoiDADSU>(Model.IdentifiantEnvoiDADSUModel, instanceId); ;
        }
        
        public UbiList<IIdentifiantEnvoiDADSU> GetIdentifiantEnvoiDADSUs(string suchThat, string distinctOn, string sortedBy)
        {
			return base.GetAllInstances<IIdentifiantEnvoiDADSU>(Model.ColIdentifiantEnvoiDADSUProperty, suchThat, distinctOn, sortedBy);
        }
        
        public UbiList<IIdentifiantEnvoiDADSU> GetIdentifiantEnvoiDADSUs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
			return base.GetAllInstances<IIdentifiantEnvoiDADSU>(queryContext, Model.ColIdentifiantEnvoiDADSUProperty, suchThat, distinctOn, sortedBy);
        }
        
        public IIdentifiantEnvoiDADSU GetIdentifiantEnvoiDADSUByIdxInstanceIdDADSU(System.Guid instanceId)
        {
			// The result is a single instance looked up through the index on the declaration
			// instance id, not a list as in the beneficiary index lookup.
			return base.GetInstanceFromIndex<IIdentifiantEnvoiDADSU>(Model.IdentifiantEnvoiDADSUModel.IdxInstanceIdDADSUIndex, instanceId);
        }
        
        /// <summary>
        /// Each Create method asks the base manager for a new instance built from the matching
        /// model descriptor; these methods set no fields.
        /// </summary>
        public IDADSU CreateDADSU()
        {
            return base.CreateInstance<IDADSU>(Model.DADSUModel);
        }
        
        public IDADSURubrique CreateDADSURubrique()
        {
            return base.CreateInstance<IDADSURubrique>(Model.DADSURubriqueModel);
        }
        
        public ISalarieDADSURubrique CreateSalarieDADSURubrique()
        {
            return base.CreateInstance<ISalarieDADSURubrique>(Model.SalarieDADSURubriqueModel);
        }
        
        public IEtablissementDADSURubrique CreateEtablissementDADSURubrique()
        {
            return base.CreateInstance<IEtablissementDADSURubrique>(Model.EtablissementDADSURubriqueModel);
        }
        
        public ICalculDADSU CreateCalculDADSU()
        {
            return base.CreateInstance<ICalculDADSU>(Model.CalculDADSUModel);
        }
        
        public ISalarieDADSU CreateSalarieDADSU()
        {
            return base.CreateInstance<ISalarieDADSU>(Model.SalarieDADSUModel);
        }
        
        public IEtablissementDADSU CreateEtablissementDADSU()
        {
            return base.CreateInstance<IEtablissementDADSU>(Model.EtablissementDADSUModel);
        }
        
        public IDADSUSalariePeriodeInactivite CreateDADSUSalariePeriodeInactivite()
        {
            return base.CreateInstance<IDADSUSalariePeriodeInactivite>(Model.DADSUSalariePeriodeInactiviteModel);
        }
        
        public ISalarieChangementSituationDADSU CreateSalarieChangementSituationDADSU()
        {
            return base.CreateInstance<ISalarieChangementSituationDADSU>(Model.SalarieChangementSituationDADSUModel);
        }
        
        public IBeneficiaireDADSU CreateBeneficiaireDADSU()
        {
            return base.CreateInstance<IBeneficiaireDADSU>(Model.BeneficiaireDADSUModel);
        }
        
        public IDADSUSalarie CreateDADSUSalarie()
        {
            return base.CreateInstance<IDADSUSalarie>(Model.DADSUSalarieModel);
        }
        
        public IDADSUSalariePeriodeActivite CreateDADSUSalariePeriodeActivite()
        {
            return base.CreateInstance<IDADSUSalariePeriodeActivite>(Model.DADSUSalariePeriodeActiviteModel);
        }
        
        public IDADSUEtablissement CreateDADSUEtablissement()
        {
            return base.CreateInstance<IDADSUEtablissement>(Model.DADSUEtablissementModel);
        }
        
        public ISalarieAbsenceDADSU CreateSalarieAbsenceDADSU()
        {
            return base.CreateInstance<ISalarieAbsenceDADSU>(Model.SalarieAbsenceDADSUModel);
        }
        
        public IDADSUSalarieContratOrganisme CreateDADSUSalarieContratOrganisme()
        {
            return base.CreateInstance<IDADSUSalarieContratOrganisme>(Model.DADSUSalarieContratOrganismeModel);
        }
        
        public IDADSUSalarieContratOrganismePeriode CreateDADSUSalarieContratOrganismePeriode()
        {
            return base.CreateInstance<IDADSUSalarieContratOrganismePeriode>(Model.DADSUSalarieContratOrganismePeriodeModel);
        }
        
        public IParametrageDADSUEmetteur CreateParametrageDADSUEmetteur()
        {
            return base.CreateInstance<IParametrageDADSUEmetteur>(Model.ParametrageDADSUEmetteurModel);
        }
        
        public IParametrageDADSUDeclarant CreateParametrageDADSUDeclarant()
        {
            return base.CreateInstance<IParametrageDADSUDeclarant>(Model.ParametrageDADSUDeclarantModel);
        }
        
        public IParametrageDADSUResultat CreateParametrageDADSUResultat()
        {
            return base.CreateInstance<IParametrageDADSUResultat>(Model.ParametrageDADSUResultatModel);
        }
        
        public IMotifChangementSituationDADSU CreateMotifChangementSituationDADSU()
        {
            return base.CreateInstance<IMotifChangementSituationDADSU>(Model.MotifChangementSituationDADSUModel);
        }
        
        public IMotifAbsenceDADSU CreateMotifAbsenceDADSU()
        {
            return base.CreateInstance<IMotifAbsenceDADSU>(Model.MotifAbsenceDADSUModel);
        }
        
        public IHonoraireDADSU CreateHonoraireDADSU()
        {
            return base.CreateInstance<IHonoraireDADSU>(Model.HonoraireDADSUModel);
        }
        
        public IDADSUHonoraire CreateDADSUHonoraire()
        {
            return base.CreateInstance<IDADSUHonoraire>(Model.DADSUHonoraireModel);
        }
        
        public IDADSUGroupe CreateDADSUGroupe()
        {
            return base.CreateInstance<IDADSUGroupe>(Model.DADSUGroupeModel);
        }
        
        public IDADSUHonoraireDeclare CreateDADSUHonoraireDeclare()
        {
            return base.CreateInstance<IDADSUHonoraireDeclare>(Model.DADSUHonoraireDeclareModel);
        }
        
        public IIdentifiantEnvoiDADSU CreateIdentifiantEnvoiDADSU()
        {
            return base.CreateInstance<IIdentifiantEnvoiDADSU>(Model.IdentifiantEnvoiDADSUModel);
        }

        public override void ReleaseMemory()

        {
            // The base manager is released first, then the edition manager, and finally the
            // references to the three cached parametrage objects held by this manager.
            base.ReleaseMemory();
            _editionManager.ReleaseMemory();
            _parametrageDADSUEmetteur = null;
            _parametrageDADSUDeclarant = null;
            _parametrageDADSUResultat = null;
        }
        
        
		/// <summary>
		/// Each access casts the result of `GetFactory()` again; if that factory is not a
		/// `DeclarationDADSUManagerModel`, the cast throws `InvalidCastException`.
		/// </summary>
		private DeclarationDADSUManagerModel Model
        {
            get
            {
                return (DeclarationDADSUManagerModel) GetFactory();
            }
        }

        private void ConstructorUserCode()
        {
        }
       
		private AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.ListDADSURubriquesCached ChargerDADSURubriquesCachedImplementation(AlteTra.Model.DeclarationDADSU.IDADSU dadsu)
		{
			// Loading is entirely done by `DADSURubriquesCachedManager.LoadDADSURubriquesCached`
			// for the given declaration.
			return AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.DADSURubriquesCachedManager.LoadDADSURubriquesCached(dadsu);
		}
		
		private void SauvegarderDADSURubriquesCachedImplementation(AlteTra.Model.DeclarationDADSU.IDADSU dadsu, AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.ListDADSURubriquesCached dadsuRubriquesCached, AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.ListDADSUGroupesCached dadsuGroupesCached, List<System.Guid> rubriquesSupprimees, AlteTra.CalculsDADSU.Main.DADSUMode mode, ref UbiErrorContainer errorContainer)
		{
			// All arguments are passed through, including `mode` and the list of deleted rubrique
			// ids; `errorContainer` is passed by ref so the static method can fill or replace the
			// caller's container.
			AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.DADSURubriquesCachedManager.SaveDADSURubriquesCached(dadsu, dadsuRubriquesCached, dadsuGroupesCached, rubriquesSupprimees, mode, ref errorContainer);
		}
		
		private void SupprimerLignesDADSUImplementation(AlteTra.Model.DeclarationDADSU.IDADSU dadsu, ref UbiErrorContainer errorContainer, bool invalideCache)
		{
			// Line deletion is delegated with this manager's `MainManager` and the `invalideCache`
			// flag.
			AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.DADSURubriquesCachedManager.DeleteDADSU(dadsu, this.MainManager, invalideCache);
		}

		private void AddDeletedStatementInformation(UbiErrorContainer errors, IDADSU dadsu, bool archivage)
		{
            // The format is chosen from two cases: `MessageDADSU.AED` or any other message kind.
            // The archivage flag adds the archived wording to either one.
            string text = null;
			if (dadsu.Message == MessageDADSU.AED)
				text = archivage ? "AED {0}/{1}/{2}-{3}/{4}/{5} Fraction N°{6}/{7} supprimée et archivée" : "AED {0}/{1}/{2}-{3}/{4}/{5} Fraction N°{6}/{7} supprimée";
			else
				text = archivage ? "DADSU {0}/{1}/{2}-{3}/{4}/{5} Fraction N°{6}/{7} supprimée et archivée" : "DADSU {0}/{1}/{2}-{3}/{4}/{5} Fraction N°{6}/{7} supprimée";

			// Day and month are left-padded to two digits, so a day of 5 and a month of 3 become
			// "05" and "03"; years are written in full, followed by the fraction number and
			// fraction count. The text is added as information, so it does not change the
			// container's error count.
			errors.AddInformation(string.Format(text
				, dadsu.DateDebut.Day.ToString().PadLeft(2, '0')
				, dadsu.DateDebut.Month.ToString().PadLeft(2, '0')
				, dadsu.DateDebut.Year.ToString()
				, dadsu.DateFin.Day.ToString().PadLeft(2, '0')
				, dadsu.DateFin.Month.ToString().PadLeft(2, '0')
				, dadsu.DateFin.Year.ToString()
				, dadsu.NumeroFraction
				, dadsu.NombreFractions));
		}

		private UbiErrorContainer SupprimerDADSUsImplementation(List<Guid> idsDADSU, AlteTra.Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, System.Guid idClient, byte asyncProgress, bool isAsyncCall)
		{
			// The container is created before the try block so that the finally block can pass it
			// to `Traitement_Finalise` even when an exception is thrown.
			UbiErrorContainer errors = new UbiErrorContainer();
			try
			{
				AlteTra.Model.Main.PaieOutils.AffichageProgression.Traitement_DemarreProgression(isAsyncCall);
				// Refusals for declarations whose deletion is not allowed are collected here and
				// appended only after the closing information message.
				List<UbiError> errorsPlaceHolder = new List<UbiError>();

				// This flag is set only when several ids are processed. With a single id, the lock
				// message becomes an error instead.
				bool isSomeDADSUBlocked = false;
				int iDADSU = 0;
				int nbDADSUDelete = idsDADSU.Count;
				if (nbDADSUDelete > 0)
				{
					errors.AddInformation("Début de suppression des déclarations DADSUs...");
				}
				foreach (Guid idDADSU in idsDADSU)
				{
					// Progress is reported only when it was requested and more than one id is
					// given, and `iDADSU` is incremented only here. For example, the second of 3
					// ids gives 2*100/3 = 66: integer division happens before the cast to decimal,
					// so `Truncate` changes nothing.
					if (asyncProgress == (byte)AlteTra.Model.Main.PaieOutils.AffichageProgression.AsyncProgressEnum.AvecProgression && nbDADSUDelete > 1)
					{
						iDADSU++;
						string sTitreAvancement = string.Format("Déclaration {0}/{1} ...", iDADSU, nbDADSUDelete);
						int pourcentTraveAvancement = (int)System.Math.Truncate((decimal)(iDADSU * 100 / nbDADSUDelete));
						AlteTra.Model.Main.PaieOutils.AffichageProgression.Progression_SetInfosAvancement(asyncProgress, sTitreAvancement, pourcentTraveAvancement);
					}

					// The lock is disposed at the end of each iteration, so each declaration is
					// locked only while it is processed.
					using (AlteTra.Model.Declarations.DeclarationsHelper.Blocage currentBlocage = AlteTra.Model.Declarations.DeclarationsHelper.Blocage.NewBlocagePosteServeur(AlteTra.Model.Declarations.TypeTraitementPourBlocageEnum.DADSU, idDADSU, idClient, this.MainManager))
					{
						if (currentBlocage.OK)
						{
							// The declaration is read through
							// `MainManager.DeclarationDADSUManager`; an id that matches no
							// declaration is skipped without any message.
							var dadsu = this.MainManager.DeclarationDADSUManager.GetDADSUByPK(idDADSU);
							if (dadsu != null)
							{
								AlteTra.Orchestra.Model.Main.IPaieOrchestraMainManager paieOrchestraMainManager = (this.MainManager as AlteTra.Velnefen.Main.PaieMainManagerObject)?.PaieOrchestraMainManager;
								// Archiving counts as not allowed when the main manager is not a
								// `PaieMainManagerObject` or has no orchestra manager.
								var isArchivageAutorise = paieOrchestraMainManager != null ? paieOrchestraMainManager.AdministrationManager.ParametrageOrchestra.AutoriserArchivage : false;
								// Whether deletion is allowed depends on the status, the archiving
								// permission and the end date; if it is not allowed, the
								// declaration is left in place and a refusal error is queued.
								if (AlteTra.Model.DeclarationDADSU.DADSUListeHelper.VueN4DS.GetSuppressionAutorisee(dadsu.Statut, isArchivageAutorise, dadsu.DateFin))
								{
									// With a DB2 database dialect, no archiving is attempted, and
									// the deletion message omits the archived wording.
									if (AlteTra.Velnefen.Main.PaieCacheContainer.GetTypeSGBD(Valdera.Kernel.Meta.UbiCache.DatabaseDialect) != AlteTra.Orchestra.Model.Administration.TypeSGBD.DB2)
									{
										// Archiving happens only when the declarations helper says
										// so for this declaration's validated state, archiving
										// permission and end date.
										if (AlteTra.Model.Declarations.DeclarationsHelper.GetDeclarationAArchiver(dadsu.Statut == StatutDADSU.VALIDEE, isArchivageAutorise, dadsu.DateFin))
										{
											using (UbiTransactionScope tranScope = new UbiTransactionScope(MainManager))
											{
												// For the first fraction of a declaration split into
												// several fractions, all other fractions are
												// archived in the same transaction. Only this
												// fraction gets a message. The other fractions are
												// copied with `ToList` before the loop.
												if (dadsu.NombreFractions > 1 && dadsu.NumeroFraction == 1)
												{
													ArchiverDADSU(dadsu.InstanceId, infosLogicielPaie);
													AddDeletedStatementInformation(errors, dadsu, true);
													var autresFractions = dadsu.DADSUAutresFractions.ToList();
													foreach (var autreFraction in autresFractions)
													{
														ArchiverDADSU(autreFraction.InstanceId, infosLogicielPaie);
													}
												}
												else
												{
													ArchiverDADSU(dadsu.InstanceId, infosLogicielPaie);
													AddDeletedStatementInformation(errors, dadsu, true);
												}
												// The archive transaction is committed on its own,
												// before line deletion starts, so the archive is
												// kept even if the later deletion fails.
												tranScope.Commit(errors, true);
											}
										}
										else
										{
											AddDeletedStatementInformation(errors, dadsu, false);
										}
									}
									else
									{
										AddDeletedStatementInformation(errors, dadsu, false);
									}
									// A fresh container isolates errors from line deletion, so
									// only those errors decide whether the declaration itself is
									// deleted.
									UbiErrorContainer errorContainer = new UbiErrorContainer();
									this.MainManager.DeclarationDADSUManager.SupprimerLignesDADSU(dadsu, ref errorContainer);
									if (errorContainer.ErrorCount == 0)
									{
										//On supprime la déclaration
										using (UbiTransactionScope tranScope = new UbiTransactionScope(MainManager))
										{
											// The declaration is deleted in a second transaction,
											// separate from the archiving transaction.
											dadsu.Delete();
											tranScope.Commit(errors, true);
										}
									}
									else
									{
										// If line deletion reported errors, they are copied into
										// the result and the declaration record is kept.
										errors.CopyFrom(errorContainer);
									}
								}
								else
								{
									errorsPlaceHolder.Add(new UbiError(UbiError.SeverityEnum.Error, null, null, "La déclaration \"" + dadsu.Libelle + "\" est envoyée, elle ne peut être supprimée."));
								}
							}
						}
						else
						{
							// A lock that could not be obtained is reported per declaration only
							// when a single id was requested; with several ids, the later summary
							// error covers all locked declarations.
							if (nbDADSUDelete > 1)
							{
								isSomeDADSUBlocked = true;
							}
							else
							{
								errors.AddError(currentBlocage.Message);		
							}
						}
					}
				}

				if (nbDADSUDelete > 0)
				{
					errors.AddInformation("Fin de suppression des déclarations DADSUs...");
				}
				// Queued refusals are added after the closing information message, so they appear
				// at the end of the result.
				foreach (UbiError error in errorsPlaceHolder)
				{
					errors.Add(error);
				}
				// The summary about locked declarations is added only when there are no other
				// errors; queued refusals have error severity, so any refusal suppresses this
				// summary.
				if (errors.ErrorCount == 0 && isSomeDADSUBlocked)
				{
					errors.AddError("Les déclarations bloquées par d'autres utilisateurs n'ont pas été supprimées.");
				}

				return errors;
			}
			catch (Exception ex)
			{
				// An exception is reported through the progress display and the method returns
				// null instead of the container; the finally block still runs.
				AlteTra.Model.Main.PaieOutils.AffichageProgression.Traitement_Exception(isAsyncCall, "Suppression DADSUs", ex);
                return null;
			}
			finally
			{
				// Finalisation always runs and receives the container with whatever messages were
				// gathered before success or failure.
				AlteTra.Model.Main.PaieOutils.AffichageProgression.Traitement_Finalise(isAsyncCall, errors);
			}
		}
		private void SupprimerDADSUsImplementationEndAsync(UbiErrorContainer result)
		{
        }
    }
}
