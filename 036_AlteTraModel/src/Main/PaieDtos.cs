using System;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Plannings;
using AlteTra.Model.Salaries;
using AlteTra.Model.Salaries.Editions;
using AlteTra.Model.Declarations;
using Valdera.Kernel.Collections;
using AlteTra.CalculsDADSU;
using AlteTra.Model.InfosGlobales;
using Valdera.Security.Model;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Validations;
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Dossier;
using AlteTra.Model.Dossier.Editions;
using Valdera.Kernel.Meta;
using AlteTra.GenerationCOPLAT;
using AlteTra.Model.Paiements;
using AlteTra.Model.Outils;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.Comptabilite.Editions;

namespace AlteTra.Model.Main
{
    /// <summary>
    /// Entry point for creating report and transfer objects grouped by model area. Each nested
    /// class resolves its manager model through PaieModel.Instance, so PaieModel.Instance must be
    /// set up before any method here is called.
    /// </summary>
    public static class PaieDtos
    {
		
		        #region Dossier
        
		public static class Dossier
		{
            /// <summary>
            /// Not cached in a field. Each access reads PaieModel.Instance again, so these
            /// factories always follow the current instance. If PaieModel.Instance or DossierModel
            /// is null, the first factory call that uses this property throws a
            /// NullReferenceException.
            /// </summary>
            static AlteTra.Model.Dossier.DossierManagerModel _dossierManagerModel
            {
                get { return PaieModel.Instance.DossierModel; }
            }

				#region Editions
            
				public static class Editions
				{
                    /// <summary>
                    /// Not cached, so it always reflects the current PaieModel.Instance. It
                    /// resolves the Dossier editions model, which is separate from DossierModel
                    /// itself.
                    /// </summary>
                    static AlteTra.Model.Dossier.Editions.EditionsManagerModel _editionsManagerModel
                    {
                        get { return PaieModel.Instance.DossierEditionsModel; }
                    }
    				
					///<summary>
					///Creates and returns an instance of IRapportMigrationExterne.
					/// </summary>
                    public static AlteTra.Model.Dossier.Editions.IRapportMigrationExterne NewRapportMigrationExterne(Object parent, IPaieMainManager mainManager)
                    {
						// The explicit cast means any IPaieMainManager that is not also a
						// UbiMainManager fails here with an InvalidCastException, before
						// CreateObject runs. A null mainManager passes the cast and reaches
						// CreateObject as null. Every factory method in PaieDtos follows this
						// pattern, so callers must pass a manager that derives from
						// UbiMainManager.
						return (AlteTra.Model.Dossier.Editions.IRapportMigrationExterne)_editionsManagerModel.RapportMigrationExterneModel.CreateObject(parent, mainManager);
					}
				}
				#endregion							
				
		}
		#endregion
		
		
		        #region Salaries
        
		public static class Salaries
		{
            /// <summary>
            /// This property is declared but no shown factory in this class reads it. The Editions
            /// factories go through their own SalariesEditionsModel property instead.
            /// </summary>
            static AlteTra.Model.Salaries.SalariesManagerModel _salariesManagerModel
            {
                get { return PaieModel.Instance.SalariesModel; }
            }

				#region Editions
            
				public static class Editions
				{
                    static AlteTra.Model.Salaries.Editions.EditionsManagerModel _editionsManagerModel
                    {
                        get { return PaieModel.Instance.SalariesEditionsModel; }
                    }
    				
					///<summary>
					///Creates and returns an instance of IListeSalaries.
					/// </summary>
                    public static AlteTra.Model.Salaries.Editions.IListeSalaries NewListeSalaries(Object parent, IPaieMainManager mainManager)
                    {
						// The result of CreateObject is cast to the interface. If the model
						// returns an object that does not implement IListeSalaries, the cast
						// throws. A null result passes through as null. The mainManager cast
						// follows the same rule as the other factories.
						return (AlteTra.Model.Salaries.Editions.IListeSalaries)_editionsManagerModel.ListeSalariesModel.CreateObject(parent, mainManager);
					}
					///<summary>
					///Creates and returns an instance of IListeSalariesValeurs.
					/// </summary>
                    public static AlteTra.Model.Salaries.Editions.IListeSalariesValeurs NewListeSalariesValeurs(Object parent, IPaieMainManager mainManager)
                    {
						// Same pattern as NewListeSalaries, using the ListeSalariesValeurs model.
						// The parent is passed through unchanged, and this method does not check
						// its type.
						return (AlteTra.Model.Salaries.Editions.IListeSalariesValeurs)_editionsManagerModel.ListeSalariesValeursModel.CreateObject(parent, mainManager);
					}
				}
				#endregion							
				
		}
		#endregion
		
		
		        #region Comptabilite
        
		public static class Comptabilite
		{
            /// <summary>
            /// This property is declared but the shown Editions factories resolve
            /// ComptabiliteEditionsModel directly rather than going through this property.
            /// </summary>
            static AlteTra.Model.Comptabilite.ComptabiliteManagerModel _comptabiliteManagerModel
            {
                get { return PaieModel.Instance.ComptabiliteModel; }
            }

				#region Editions
            
				public static class Editions
				{
                    /// <summary>
                    /// Not cached, so it is resolved on every call. Both journal-check factories
                    /// below depend on it.
                    /// </summary>
                    static AlteTra.Model.Comptabilite.Editions.EditionsManagerModel _editionsManagerModel
                    {
                        get { return PaieModel.Instance.ComptabiliteEditionsModel; }
                    }
    				
					///<summary>
					///Creates and returns an instance of IListeJournalControle.
					/// </summary>
                    public static AlteTra.Model.Comptabilite.Editions.IListeJournalControle NewListeJournalControle(Object parent, IPaieMainManager mainManager)
                    {
						// The casts on both the result and the manager can throw when the types do
						// not match. A null result from CreateObject is returned as null.
						return (AlteTra.Model.Comptabilite.Editions.IListeJournalControle)_editionsManagerModel.ListeJournalControleModel.CreateObject(parent, mainManager);
					}
					///<summary>
					///Creates and returns an instance of IListeJournalControle_Ecritures.
					/// </summary>
                    public static AlteTra.Model.Comptabilite.Editions.IListeJournalControle_Ecritures NewListeJournalControleEcritures(Object parent, IPaieMainManager mainManager)
                    {
						// The method name drops the underscore, but the model member and interface
						// keep it (ListeJournalControle_Ecritures). Renaming either one must keep
						// the two in step.
						return (AlteTra.Model.Comptabilite.Editions.IListeJournalControle_Ecritures)_editionsManagerModel.ListeJournalControle_EcrituresModel.CreateObject(parent, mainManager);
					}
				}
				#endregion							
				
		}
		#endregion
		
		
		        #region PlanPaie
        
		public static class PlanPaie
		{
            /// <summary>
            /// Resolved on each use, so the RubriqueReelleDto model always comes from the current
            /// PaieModel.Instance.
            /// </summary>
            static AlteTra.Model.PlanPaie.PlanPaieManagerModel _planPaieManagerModel
            {
                get { return PaieModel.Instance.PlanPaieModel; }
            }

    		///<summary>
    		///Creates and returns an instance of IRubriqueReelleDto.
    		/// </summary>
            public static AlteTra.Model.PlanPaie.IRubriqueReelleDto NewRubriqueReelleDto(Object parent, IPaieMainManager mainManager)
            {
				// Creates a single IRubriqueReelleDto. Its list counterpart,
				// PaieUbiList.PlanPaie.NewRubriqueReelleCollection, uses the same
				// RubriqueReelleDtoModel.
				return (AlteTra.Model.PlanPaie.IRubriqueReelleDto)_planPaieManagerModel.RubriqueReelleDtoModel.CreateObject(parent, mainManager);
			}
				
		}
		#endregion
		
		
		        #region Paiements
        
		public static class Paiements
		{
            /// <summary>
            /// Resolved on each use. Both payment edition factories below depend on it.
            /// </summary>
            static AlteTra.Model.Paiements.PaiementsManagerModel _paiementsManagerModel
            {
                get { return PaieModel.Instance.PaiementsModel; }
            }

    		///<summary>
    		///Creates and returns an instance of IEditionLignePaiement.
    		/// </summary>
            public static AlteTra.Model.Paiements.IEditionLignePaiement NewEditionLignePaiement(Object parent, IPaieMainManager mainManager)
            {
				// Creates a payment line object. The header object comes from
				// NewEditionEntetePaiement. This class does not link the two; any link has to come
				// through the parent argument.
				return (AlteTra.Model.Paiements.IEditionLignePaiement)_paiementsManagerModel.EditionLignePaiementModel.CreateObject(parent, mainManager);
			}
    		///<summary>
    		///Creates and returns an instance of IEditionEntetePaiement.
    		/// </summary>
            public static AlteTra.Model.Paiements.IEditionEntetePaiement NewEditionEntetePaiement(Object parent, IPaieMainManager mainManager)
            {
				// The casts follow the same rules as the other factories. An incompatible manager
				// or an unexpected model result throws.
				return (AlteTra.Model.Paiements.IEditionEntetePaiement)_paiementsManagerModel.EditionEntetePaiementModel.CreateObject(parent, mainManager);
			}
				
		}
		#endregion
		
		
		        #region EtatsDePaie
        
		public static class EtatsDePaie
		{
            /// <summary>
            /// Resolved on each use. Every payroll statement factory in this class depends on it.
            /// </summary>
            static AlteTra.Model.EtatsDePaie.EtatsDePaieManagerModel _etatsDePaieManagerModel
            {
                get { return PaieModel.Instance.EtatsDePaieModel; }
            }

    		///<summary>
    		///Creates and returns an instance of IEtatChargesEntete.
    		/// </summary>
            public static AlteTra.Model.EtatsDePaie.IEtatChargesEntete NewEtatChargesEntete(Object parent, IPaieMainManager mainManager)
            {
				return (AlteTra.Model.EtatsDePaie.IEtatChargesEntete)_etatsDePaieManagerModel.EtatChargesEnteteModel.CreateObject(parent, mainManager);
			}
    		///<summary>
    		///Creates and returns an instance of IEtatChargesRubrique.
    		/// </summary>
            public static AlteTra.Model.EtatsDePaie.IEtatChargesRubrique NewEtatChargesRubrique(Object parent, IPaieMainManager mainManager)
            {
				return (AlteTra.Model.EtatsDePaie.IEtatChargesRubrique)_etatsDePaieManagerModel.EtatChargesRubriqueModel.CreateObject(parent, mainManager);
			}
    		///<summary>
    		///Creates and returns an instance of IEtatLivreDePaie.
    		/// </summary>
            public static AlteTra.Model.EtatsDePaie.IEtatLivreDePaie NewEtatLivreDePaie(Object parent, IPaieMainManager mainManager)
            {
				// The payroll ledger object and its header are created separately, by this method
				// and by NewEtatLivreDePaieEntete.
				return (AlteTra.Model.EtatsDePaie.IEtatLivreDePaie)_etatsDePaieManagerModel.EtatLivreDePaieModel.CreateObject(parent, mainManager);
			}
    		///<summary>
    		///Creates and returns an instance of IEtatLivreDePaieEntete.
    		/// </summary>
            public static AlteTra.Model.EtatsDePaie.IEtatLivreDePaieEntete NewEtatLivreDePaieEntete(Object parent, IPaieMainManager mainManager)
            {
				return (AlteTra.Model.EtatsDePaie.IEtatLivreDePaieEntete)_etatsDePaieManagerModel.EtatLivreDePaieEnteteModel.CreateObject(parent, mainManager);
			}
    		///<summary>
    		///Creates and returns an instance of IEtatPrepaDADSUEntete.
    		/// </summary>
            public static AlteTra.Model.EtatsDePaie.IEtatPrepaDADSUEntete NewEtatPrepaDADSUEntete(Object parent, IPaieMainManager mainManager)
            {
				// The DADSU preparation statement is built from a header and several kinds of line
				// objects (totals, TAT, administrative info, two amount types). Each one comes
				// from its own model and its own factory method.
				return (AlteTra.Model.EtatsDePaie.IEtatPrepaDADSUEntete)_etatsDePaieManagerModel.EtatPrepaDADSUEnteteModel.CreateObject(parent, mainManager);
			}
    		///<summary>
    		///Creates and returns an instance of IEtatPrepaDADSUTotalisation.
    		/// </summary>
            public static AlteTra.Model.EtatsDePaie.IEtatPrepaDADSUTotalisation NewEtatPrepaDADSUTotalisation(Object parent, IPaieMainManager mainManager)
            {
				return (AlteTra.Model.EtatsDePaie.IEtatPrepaDADSUTotalisation)_etatsDePaieManagerModel.EtatPrepaDADSUTotalisationModel.CreateObject(parent, mainManager);
			}
    		///<summary>
    		///Creates and returns an instance of IEtatPrepaDADSULigneTAT.
    		/// </summary>
            public static AlteTra.Model.EtatsDePaie.IEtatPrepaDADSULigneTAT NewEtatPrepaDADSULigneTAT(Object parent, IPaieMainManager mainManager)
            {
				return (AlteTra.Model.EtatsDePaie.IEtatPrepaDADSULigneTAT)_etatsDePaieManagerModel.EtatPrepaDADSULigneTATModel.CreateObject(parent, mainManager);
			}
    		///<summary>
    		///Creates and returns an instance of IEtatPrepaDADSULigneInfoAdmin.
    		/// </summary>
            public static AlteTra.Model.EtatsDePaie.IEtatPrepaDADSULigneInfoAdmin NewEtatPrepaDADSULigneInfoAdmin(Object parent, IPaieMainManager mainManager)
            {
				return (AlteTra.Model.EtatsDePaie.IEtatPrepaDADSULigneInfoAdmin)_etatsDePaieManagerModel.EtatPrepaDADSULigneInfoAdminModel.CreateObject(parent, mainManager);
			}
    		///<summary>
    		///Creates and returns an instance of IEtatPrepaDADSULigneInfoMontant1.
    		/// </summary>
            public static AlteTra.Model.EtatsDePaie.IEtatPrepaDADSULigneInfoMontant1 NewEtatPrepaDADSULigneInfoMontant1(Object parent, IPaieMainManager mainManager)
            {
				// Montant1 and Montant2 are separate interfaces with separate models. They are not
				// two instances of one type, so one cannot stand in for the other.
				return (AlteTra.Model.EtatsDePaie.IEtatPrepaDADSULigneInfoMontant1)_etatsDePaieManagerModel.EtatPrepaDADSULigneInfoMontant1Model.CreateObject(parent, mainManager);
			}
    		///<summary>
    		///Creates and returns an instance of IEtatPrepaDADSULigneInfoMontant2.
    		/// </summary>
            public static AlteTra.Model.EtatsDePaie.IEtatPrepaDADSULigneInfoMontant2 NewEtatPrepaDADSULigneInfoMontant2(Object parent, IPaieMainManager mainManager)
            {
				return (AlteTra.Model.EtatsDePaie.IEtatPrepaDADSULigneInfoMontant2)_etatsDePaieManagerModel.EtatPrepaDADSULigneInfoMontant2Model.CreateObject(parent, mainManager);
			}
    		///<summary>
    		///Creates and returns an instance of IEtatFillonTepaEntete.
    		/// </summary>
            public static AlteTra.Model.EtatsDePaie.IEtatFillonTepaEntete NewEtatFillonTepaEntete(Object parent, IPaieMainManager mainManager)
            {
				// The header and per-employee objects for this statement come from separate
				// models. The header factory does not create any employee objects.
				return (AlteTra.Model.EtatsDePaie.IEtatFillonTepaEntete)_etatsDePaieManagerModel.EtatFillonTepaEnteteModel.CreateObject(parent, mainManager);
			}
    		///<summary>
    		///Creates and returns an instance of IEtatFillonTepaSalarie.
    		/// </summary>
            public static AlteTra.Model.EtatsDePaie.IEtatFillonTepaSalarie NewEtatFillonTepaSalarie(Object parent, IPaieMainManager mainManager)
            {
				return (AlteTra.Model.EtatsDePaie.IEtatFillonTepaSalarie)_etatsDePaieManagerModel.EtatFillonTepaSalarieModel.CreateObject(parent, mainManager);
			}
				
		}
		#endregion
		
		
		        #region DeclarationDADSU
        
		public static class DeclarationDADSU
		{
            /// <summary>
            /// Resolved on each use. Both period factories below depend on it.
            /// </summary>
            static AlteTra.Model.DeclarationDADSU.DeclarationDADSUManagerModel _declarationDADSUManagerModel
            {
                get { return PaieModel.Instance.DeclarationDADSUModel; }
            }

    		///<summary>
    		///Creates and returns an instance of ISalariePeriodeActivite.
    		/// </summary>
            public static AlteTra.Model.DeclarationDADSU.ISalariePeriodeActivite NewSalariePeriodeActivite(Object parent, IPaieMainManager mainManager)
            {
				// Activity and inactivity periods are different interfaces from different models.
				// This method creates only the activity kind.
				return (AlteTra.Model.DeclarationDADSU.ISalariePeriodeActivite)_declarationDADSUManagerModel.SalariePeriodeActiviteModel.CreateObject(parent, mainManager);
			}
    		///<summary>
    		///Creates and returns an instance of ISalariePeriodeInactivite.
    		/// </summary>
            public static AlteTra.Model.DeclarationDADSU.ISalariePeriodeInactivite NewSalariePeriodeInactivite(Object parent, IPaieMainManager mainManager)
            {
				return (AlteTra.Model.DeclarationDADSU.ISalariePeriodeInactivite)_declarationDADSUManagerModel.SalariePeriodeInactiviteModel.CreateObject(parent, mainManager);
			}
				
		}
		#endregion
    }

    /// <summary>
    /// Factories for typed UbiList collections, one per entity model. Unlike PaieDtos, these
    /// methods take no parent or manager. Each one reads PaieModel.Instance directly on every call,
    /// with no cached property.
    /// </summary>
    public static class PaieUbiList
    {
		
				#region Bulletins
        
		public static class Bulletins
		{
    		///<summary>
    		///Creates and returns an instance of UbiList(IBulletin).
    		/// </summary>
            public static UbiList<AlteTra.Model.Bulletins.IBulletin> NewBulletinCollection()
            {
				// Each call goes back to the model's NewCollection, so callers get the collection
				// that call produces. Nothing here caches or reuses it. If PaieModel.Instance or
				// BulletinsModel is null, this throws a NullReferenceException.
				return PaieModel.Instance.BulletinsModel.BulletinModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IBulletinRubrique).
    		/// </summary>
            public static UbiList<AlteTra.Model.Bulletins.IBulletinRubrique> NewBulletinRubriqueCollection()
            {
				return PaieModel.Instance.BulletinsModel.BulletinRubriqueModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IBulletinVariable).
    		/// </summary>
            public static UbiList<AlteTra.Model.Bulletins.IBulletinVariable> NewBulletinVariableCollection()
            {
				return PaieModel.Instance.BulletinsModel.BulletinVariableModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IEditionBulletin).
    		/// </summary>
            public static UbiList<AlteTra.Model.Bulletins.IEditionBulletin> NewEditionBulletinCollection()
            {
				return PaieModel.Instance.BulletinsModel.EditionBulletinModel.NewCollection();
			}
				
		}
				#endregion
				#region Comptabilite
        
		public static class Comptabilite
		{
    		///<summary>
    		///Creates and returns an instance of UbiList(ICompteAuxiliaire).
    		/// </summary>
            public static UbiList<AlteTra.Model.Comptabilite.ICompteAuxiliaire> NewCompteAuxiliaireCollection()
            {
				return PaieModel.Instance.ComptabiliteModel.CompteAuxiliaireModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(ICompteGeneral).
    		/// </summary>
            public static UbiList<AlteTra.Model.Comptabilite.ICompteGeneral> NewCompteGeneralCollection()
            {
				return PaieModel.Instance.ComptabiliteModel.CompteGeneralModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(ISchemaEcritures).
    		/// </summary>
            public static UbiList<AlteTra.Model.Comptabilite.ISchemaEcritures> NewSchemaEcrituresCollection()
            {
				return PaieModel.Instance.ComptabiliteModel.SchemaEcrituresModel.NewCollection();
			}
				
		}
				#endregion
				#region DeclarationDADSU
        
		public static class DeclarationDADSU
		{
    		///<summary>
    		///Creates and returns an instance of UbiList(IEtablissementDADSU).
    		/// </summary>
            public static UbiList<AlteTra.Model.DeclarationDADSU.IEtablissementDADSU> NewEtablissementDADSUCollection()
            {
				return PaieModel.Instance.DeclarationDADSUModel.EtablissementDADSUModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(ISalarieDADSU).
    		/// </summary>
            public static UbiList<AlteTra.Model.DeclarationDADSU.ISalarieDADSU> NewSalarieDADSUCollection()
            {
				return PaieModel.Instance.DeclarationDADSUModel.SalarieDADSUModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(ISalarieChangementSituationDADSU).
    		/// </summary>
            public static UbiList<AlteTra.Model.DeclarationDADSU.ISalarieChangementSituationDADSU> NewSalarieChangementSituationDADSUCollection()
            {
				// The change-of-situation collection is separate from NewSalarieDADSUCollection.
				// Its elements are a distinct interface.
				return PaieModel.Instance.DeclarationDADSUModel.SalarieChangementSituationDADSUModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IDADSUGroupe).
    		/// </summary>
            public static UbiList<AlteTra.Model.DeclarationDADSU.IDADSUGroupe> NewDADSUGroupeCollection()
            {
				// Reaches DADSUGroupeModel through DeclarationDADSUModel, the same manager that
				// PaieDtos.DeclarationDADSU uses for its period objects.
				return PaieModel.Instance.DeclarationDADSUModel.DADSUGroupeModel.NewCollection();
			}
				
		}
				#endregion
				#region Declarations
        
		public static class Declarations
		{
    		///<summary>
    		///Creates and returns an instance of UbiList(IElementCalculDonnee).
    		/// </summary>
            public static UbiList<AlteTra.Model.Declarations.IElementCalculDonnee> NewElementCalculDonneeCollection()
            {
				return PaieModel.Instance.DeclarationsModel.ElementCalculDonneeModel.NewCollection();
			}
				
		}
				#endregion
				#region ImportPaie
        
		public static class ImportPaie
		{
            public static UbiList<AlteTra.Model.ImportPaie.IEtablissementImport> EtablissementImportCollection()
            {
				return PaieModel.Instance.ImportPaieModel.EtablissementImportModel.NewCollection();
			}
            public static UbiList<AlteTra.Model.ImportPaie.ISalarieImport> SalarieImportCollection()
            {
				return PaieModel.Instance.ImportPaieModel.SalarieImportModel.NewCollection();
			}
            public static UbiList<AlteTra.Model.ImportPaie.IBulletinImport> BulletinImportCollection()
            {
				return PaieModel.Instance.ImportPaieModel.BulletinImportModel.NewCollection();
			}
            public static UbiList<AlteTra.Model.ImportPaie.IDSIJImport> DSIJImportCollection()
            {
				return PaieModel.Instance.ImportPaieModel.DSIJImportModel.NewCollection();
			}
            public static UbiList<AlteTra.Model.ImportPaie.IParametrageCalculImport> ParametrageCalculImportCollection()
            {
				return PaieModel.Instance.ImportPaieModel.ParametrageCalculImportModel.NewCollection();
			}
		}
				#endregion
				#region DeclarationDUCS
        
		public static class DeclarationDUCS
		{
    		///<summary>
    		///Creates and returns an instance of UbiList(IDUCS).
    		/// </summary>
            public static UbiList<AlteTra.Model.DeclarationDUCS.IDUCS> NewDUCSCollection()
            {
				// Reaches DeclarationDUCSModel through PaieModel.Instance. This file has no using
				// directive for AlteTra.Model.DeclarationDUCS, so the types are fully qualified.
				return PaieModel.Instance.DeclarationDUCSModel.DUCSModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(ISuffixeBulletinRubriqueDUCS).
    		/// </summary>
            public static UbiList<AlteTra.Model.DeclarationDUCS.ISuffixeBulletinRubriqueDUCS> NewSuffixeBulletinRubriqueDUCSCollection()
            {
				return PaieModel.Instance.DeclarationDUCSModel.SuffixeBulletinRubriqueDUCSModel.NewCollection();
			}
				
		}
				#endregion
				#region Dossier
        
		public static class Dossier
		{
    		///<summary>
    		///Creates and returns an instance of UbiList(IEtablissement).
    		/// </summary>
            public static UbiList<AlteTra.Model.Dossier.IEtablissement> NewEtablissementCollection()
            {
				return PaieModel.Instance.DossierModel.EtablissementModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IEtablissementTauxAT).
    		/// </summary>
            public static UbiList<AlteTra.Model.Dossier.IEtablissementTauxAT> NewEtablissementTauxATCollection()
            {
				// A separate model from EtablissementModel, so its elements are not IEtablissement
				// instances.
				return PaieModel.Instance.DossierModel.EtablissementTauxATModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IAssociationEtablissementOrganisme).
    		/// </summary>
            public static UbiList<AlteTra.Model.Dossier.IAssociationEtablissementOrganisme> NewEtablissementOrganismesCollection()
            {
				// The method name says EtablissementOrganismes, but the element type and model are
				// AssociationEtablissementOrganisme. Search by the model name when tracing
				// callers.
				return PaieModel.Instance.DossierModel.AssociationEtablissementOrganismeModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IOrganisme).
    		/// </summary>
            public static UbiList<AlteTra.Model.Dossier.IOrganisme> NewOrganismeCollection()
            {
				return PaieModel.Instance.DossierModel.OrganismeModel.NewCollection();
			}
				
		}
				#endregion
				#region InfosGlobales
        
		public static class InfosGlobales
		{
    		///<summary>
    		///Creates and returns an instance of UbiList(IConventionCollective).
    		/// </summary>
            public static UbiList<AlteTra.Model.InfosGlobales.IConventionCollective> NewConventionCollectiveCollection()
            {
				return PaieModel.Instance.InfosGlobalesModel.ConventionCollectiveModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IStatutConventionnel).
    		/// </summary>
            public static UbiList<AlteTra.Model.InfosGlobales.IStatutConventionnel> NewStatutConventionnelCollection()
            {
				return PaieModel.Instance.InfosGlobalesModel.StatutConventionnelModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IContratParticulier).
    		/// </summary>
            public static UbiList<AlteTra.Model.InfosGlobales.IContratParticulier> NewContratParticulierCollection()
            {
				return PaieModel.Instance.InfosGlobalesModel.ContratParticulierModel.NewCollection();
			}
				
		}
				#endregion
				#region Outils
        
		public static class Outils
		{
    		///<summary>
    		///Creates and returns an instance of UbiList(IHistorique).
    		/// </summary>
            public static UbiList<AlteTra.Model.Outils.IHistorique> NewHistoriqueCollection()
            {
				// The Outils history collection, which is separate from the Salaries variable
				// history collection.
				return PaieModel.Instance.OutilsModel.HistoriqueModel.NewCollection();
			}
				
		}
				#endregion
				#region Plannings
        
		public static class Plannings
		{
    		///<summary>
    		///Creates and returns an instance of UbiList(INatureEvenement).
    		/// </summary>
            public static UbiList<AlteTra.Model.Plannings.INatureEvenement> NewNatureEvenementCollection()
            {
				return PaieModel.Instance.PlanningsModel.NatureEvenementModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IEvenement).
    		/// </summary>
            public static UbiList<AlteTra.Model.Plannings.IEvenement> NewEvenementCollection()
            {
				return PaieModel.Instance.PlanningsModel.EvenementModel.NewCollection();
			}
				
		}
				#endregion
				#region PlanPaie
        
		public static class PlanPaie
		{
    		///<summary>
    		///Creates and returns an instance of UbiList(IAssociationCumulRub).
    		/// </summary>
            public static UbiList<AlteTra.Model.PlanPaie.IAssociationCumulRub> NewAssociationCumulRubCollection()
            {
				return PaieModel.Instance.PlanPaieModel.AssociationCumulRubModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IAssociationCumulSousCumul).
    		/// </summary>
            public static UbiList<AlteTra.Model.PlanPaie.IAssociationCumulSousCumul> NewAssociationCumulSousCumulCollection()
            {
				return PaieModel.Instance.PlanPaieModel.AssociationCumulSousCumulModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IAssociationProfilRub).
    		/// </summary>
            public static UbiList<AlteTra.Model.PlanPaie.IAssociationProfilRub> NewAssociationProfilRubCollection()
            {
				return PaieModel.Instance.PlanPaieModel.AssociationProfilRubModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IElementProfilRub).
    		/// </summary>
            public static UbiList<AlteTra.Model.PlanPaie.IElementProfilRub> NewElementProfilRubCollection()
            {
				return PaieModel.Instance.PlanPaieModel.ElementProfilRubModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IAssociationCumulVariable).
    		/// </summary>
            public static UbiList<AlteTra.Model.PlanPaie.IAssociationCumulVariable> NewAssociationCumulVariableCollection()
            {
				return PaieModel.Instance.PlanPaieModel.AssociationCumulVariableModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IAssociationCumulVariableSousCumulVariable).
    		/// </summary>
            public static UbiList<AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable> NewAssociationCumulVariableSousCumulVariableCollection()
            {
				// The variable-cumul to sub-cumul link, which is separate from the rubric-cumul
				// link created by NewAssociationCumulSousCumulCollection.
				return PaieModel.Instance.PlanPaieModel.AssociationCumulVariableSousCumulVariableModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IAssociationProfilVariable).
    		/// </summary>
            public static UbiList<AlteTra.Model.PlanPaie.IAssociationProfilVariable> NewAssociationProfilVariableCollection()
            {
				return PaieModel.Instance.PlanPaieModel.AssociationProfilVariableModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IElementProfilVariable).
    		/// </summary>
            public static UbiList<AlteTra.Model.PlanPaie.IElementProfilVariable> NewElementProfilVariableCollection()
            {
				return PaieModel.Instance.PlanPaieModel.ElementProfilVariableModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IElementProfilCompteur).
    		/// </summary>
            public static UbiList<AlteTra.Model.PlanPaie.IElementProfilCompteur> NewElementProfilCompteurCollection()
            {
				return PaieModel.Instance.PlanPaieModel.ElementProfilCompteurModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IProfil).
    		/// </summary>
            public static UbiList<AlteTra.Model.PlanPaie.IProfil> NewProfilCollection()
            {
				return PaieModel.Instance.PlanPaieModel.ProfilModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IAssociationProfilSousProfil).
    		/// </summary>
            public static UbiList<AlteTra.Model.PlanPaie.IAssociationProfilSousProfil> NewAssociationProfilSousProfilCollection()
            {
				// The profile to sub-profile link has its own model, separate from ProfilModel.
				return PaieModel.Instance.PlanPaieModel.AssociationProfilSousProfilModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IProfilModele).
    		/// </summary>
            public static UbiList<AlteTra.Model.PlanPaie.IProfilModele> NewProfilModeleCollection()
            {
				return PaieModel.Instance.PlanPaieModel.ProfilModeleModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IRubriqueReelleDto).
    		/// </summary>
            public static UbiList<AlteTra.Model.PlanPaie.IRubriqueReelleDto> NewRubriqueReelleCollection()
            {
				// The name drops the Dto suffix, but the collection holds IRubriqueReelleDto from
				// RubriqueReelleDtoModel. This is the same model that
				// PaieDtos.PlanPaie.NewRubriqueReelleDto uses.
				return PaieModel.Instance.PlanPaieModel.RubriqueReelleDtoModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IVariableReelleDto).
    		/// </summary>
            public static UbiList<AlteTra.Model.PlanPaie.IVariableReelleDto> NewVariableReelleCollection()
            {
				// The name drops the Dto suffix. The element type is IVariableReelleDto.
				return PaieModel.Instance.PlanPaieModel.VariableReelleDtoModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(ICompteurReelDto).
    		/// </summary>
            public static UbiList<AlteTra.Model.PlanPaie.ICompteurReelDto> NewCompteurReelCollection()
            {
				// The name drops the Dto suffix. The element type is ICompteurReelDto.
				return PaieModel.Instance.PlanPaieModel.CompteurReelDtoModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IRubrique).
    		/// </summary>
            public static UbiList<AlteTra.Model.PlanPaie.IRubrique> NewRubriqueCollection()
            {
				return PaieModel.Instance.PlanPaieModel.RubriqueModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IRubriqueVersion).
    		/// </summary>
            public static UbiList<AlteTra.Model.PlanPaie.IRubriqueVersion> NewRubriqueVersionCollection()
            {
				// Versions have their own model. This collection holds IRubriqueVersion, not
				// IRubrique.
				return PaieModel.Instance.PlanPaieModel.RubriqueVersionModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(ICumul).
    		/// </summary>
            public static UbiList<AlteTra.Model.PlanPaie.ICumul> NewCumulCollection()
            {
				return PaieModel.Instance.PlanPaieModel.CumulModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IVariable).
    		/// </summary>
            public static UbiList<AlteTra.Model.PlanPaie.IVariable> NewVariableCollection()
            {
				return PaieModel.Instance.PlanPaieModel.VariableModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IVariableVersion).
    		/// </summary>
            public static UbiList<AlteTra.Model.PlanPaie.IVariableVersion> NewVariableVersionCollection()
            {
				return PaieModel.Instance.PlanPaieModel.VariableVersionModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(ICumulVariable).
    		/// </summary>
            public static UbiList<AlteTra.Model.PlanPaie.ICumulVariable> NewCumulVariableCollection()
            {
				return PaieModel.Instance.PlanPaieModel.CumulVariableModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(ICompteurVersion).
    		/// </summary>
            public static UbiList<AlteTra.Model.PlanPaie.ICompteurVersion> NewCompteurVersionCollection()
            {
				return PaieModel.Instance.PlanPaieModel.CompteurVersionModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(ITrancheVersion).
    		/// </summary>
            public static UbiList<AlteTra.Model.PlanPaie.ITrancheVersion> NewTrancheVersionCollection()
            {
				return PaieModel.Instance.PlanPaieModel.TrancheVersionModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IElementReel).
    		/// </summary>
            public static UbiList<AlteTra.Model.PlanPaie.IElementReel> NewElementReelCollection()
            {
				return PaieModel.Instance.PlanPaieModel.ElementReelModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IMiseAJourPlanPaie).
    		/// </summary>
            public static UbiList<AlteTra.Model.PlanPaie.IMiseAJourPlanPaie> NewMiseAJourPlanPaieCollection()
            {
				return PaieModel.Instance.PlanPaieModel.MiseAJourPlanPaieModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IModeleSaisieGrille).
    		/// </summary>
            public static UbiList<AlteTra.Model.PlanPaie.IModeleSaisieGrille> NewModeleSaisieGrilleCollection()
            {
				return PaieModel.Instance.PlanPaieModel.ModeleSaisieGrilleModel.NewCollection();
			}
				
		}
				#endregion
				#region Salaries
        
		public static class Salaries
		{
    		///<summary>
    		///Creates and returns an instance of UbiList(ISalarie).
    		/// </summary>
            public static UbiList<AlteTra.Model.Salaries.ISalarie> NewSalarieCollection()
            {
				return PaieModel.Instance.SalariesModel.SalarieModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(ISalarieCompteurPeriodeDto).
    		/// </summary>
            public static UbiList<AlteTra.Model.Salaries.ISalarieCompteurPeriodeDto> NewSalarieCompteurPeriodeCollection()
            {
				// The name drops the Dto suffix. The element type is ISalarieCompteurPeriodeDto,
				// singular, which is a different type from the plural Periodes collection below.
				return PaieModel.Instance.SalariesModel.SalarieCompteurPeriodeDtoModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(ISalarieCompteurPeriodesDto).
    		/// </summary>
            public static UbiList<AlteTra.Model.Salaries.ISalarieCompteurPeriodesDto> NewSalarieCompteurPeriodesCollection()
            {
				// The plural form ISalarieCompteurPeriodesDto is its own interface and model,
				// separate from the singular version above.
				return PaieModel.Instance.SalariesModel.SalarieCompteurPeriodesDtoModel.NewCollection();
			}
    		///<summary>
    		///Creates and returns an instance of UbiList(IHistoriqueVariableDto).
    		/// </summary>
            public static UbiList<AlteTra.Model.Salaries.IHistoriqueVariableDto> NewHistoriqueVariableCollection()
            {
				// The name drops the Dto suffix. This is the Salaries HistoriqueVariableDto model,
				// which is unrelated to the Outils IHistorique collection.
				return PaieModel.Instance.SalariesModel.HistoriqueVariableDtoModel.NewCollection();
			}
				
		}
				#endregion
				#region Validations
        
		public static class Validations
		{
    		///<summary>
    		///Creates and returns an instance of UbiList(ISaisieValidation).
    		/// </summary>
            public static UbiList<AlteTra.Model.Validations.ISaisieValidation> NewSaisieValidationCollection()
            {
				// Reads ValidationsModel through PaieModel.Instance on each call, so it throws a
				// NullReferenceException if that model is not set.
				return PaieModel.Instance.ValidationsModel.SaisieValidationModel.NewCollection();
			}
				
		}
				#endregion
    }
}
