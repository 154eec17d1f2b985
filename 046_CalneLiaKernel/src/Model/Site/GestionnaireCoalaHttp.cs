/*
 * Exposes a set of named members to the Coala scripting layer and answers each one through a value
 * stack. ExecuterRubriqueVirtuelle switches on the member name; each handler reads its arguments
 * with RecupererArgumentsRubrique, does its work and pushes one result back onto the caller's
 * stack. One group forwards to the injected ICoalaHttpService and turns a
 * CoalaHttpServiceException into false or null. Another fills a DatasCopyFilesOdbcGI2 record from
 * site configuration or script arguments and drives the file copy, SQL and Factur-X helpers with
 * it. A third reads or writes settings on the shared ConfigurerCoala instance, and
 * GestionnaireCoalaHttpClass creates instances wired to a file-logging CoalaHttpService.
 */
using System;
using System.IO;
using Newtonsoft.Json.Linq;
using CalneLia.Core.Log;
using CalneLia.Exceptions;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.Database.Sql;
using CalneLia.Kernel.DataLayer;
using CalneLia.Kernel.DataLayer.Impl;
using CalneLia.Kernel.Business.Impl;
using CalneLia.Kernel.Model.Common;
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.FileCopier;

namespace CalneLia.Kernel.Model.Site
{
	/// <summary>
	/// Classe permettant d'appeler les méthode du service COAHT
	/// </summary>
	public class GestionnaireCoalaHttp : ObjetLangageGOO
	{
		/// <summary>
		/// Client for the COAHT service, used by every wrapper in the COAHT region; it is readonly,
		/// so it stays the same for the life of the object.
		/// </summary>
		private readonly ICoalaHttpService coalaHttpService;

		#region Constructor

		/// <summary>
		/// Stores the service exactly as given, with no check; it is first used when a COAHT member
		/// is executed.
		/// </summary>
		public GestionnaireCoalaHttp(ICoalaHttpService coalaHttpService)
		{
			this.coalaHttpService = coalaHttpService;
		}

		/// <summary>
		/// Returns true for every instance, with no dependence on state.
		/// </summary>
		public override bool EstAccedeParPerform()
		{
			return true;
		}

		/// <summary>
		/// Matches rub.Nom against the cases with an ordinal, case-sensitive string comparison; any
		/// other name, including a different casing, goes to the base class, which is also the only
		/// place uneDate is used.
		/// </summary>
		public override void ExecuterRubriqueVirtuelle(Rubrique rub, int uneDate, ValueStack stackValues)
		{
			switch (rub.Nom)
			{
				case "RedemarrerService":
					ExecuterRedemarrerService(stackValues);
					break;

				case "ExecuterReceptionsEdi":
					ExecuterExecuterReceptionsEdi(rub, stackValues);
					break;

				case "ArchiverInterchangeEdi":
					ExecuterArchiverInterchangeEdi(rub, stackValues);
					break;

				case "MettreAJourListeDesMisesAJour":
					ExecuterMettreAJourListeDesMisesAJour(rub, stackValues);
					break;

				case "TelechargerMiseAJour":
					ExecuterTelechargerMiseAJour(rub, stackValues);
					break;

				case "ModifierOptionGestionnaireDePatch":
					ExecuterModifierOptionGestionnaireDePatch(rub, stackValues);
					break;

				case "RecupererInformationsService":
					ExecuterRecupererInformationsService(stackValues);
					break;

                case "VerifierCoalaHttpServiceEdiEnHttps":
                    ExecuterVerifierCoalaHttpServiceEdiEnHttps(stackValues);
                    break;

				case "ExisteTachesSendToEdiPortalOuReceiveFromEdiPortal":
					ExecuterExisteTachesSendToEdiPortalOuReceiveFromEdiPortal(stackValues);
					break;

				case "EntreeTestComptaActivee":
					ExecuterEntreeTestComptaActivee(stackValues);
					break;

				case "AccesCoaHtHttpsAuServeurEdiImpossible":
					ExecuterAccesCoaHtHttpsAuServeurEdiImpossible(stackValues);
					break;

				case "AccesCoaHtHttpsAuServeurEdiPossible":
					ExecuterAccesCoaHtHttpsAuServeurEdiPossible(stackValues);
					break;

				case "TransformerUrlHttpEnHttps":
					ExecuterTransformerUrlHttpEnHttps(rub, stackValues);
					break;

				case "EnregistrerCoolClefDansCoalaIni":
					ExecuterEnregistrerCoolClefDansCoalaIni(rub, stackValues);
					break;

				case "ModifyGlobalsEdiDatas":
					ExecuterModifyGlobalsEdiDatas(rub, stackValues);
					break;

				// These three copy members pop the same seven arguments in the same order; they
				// differ only in the action name, the attribute setter and the file list they pass
				// to the copier.
				case "CopierBinOdbcGI2Exex86":
					ExecuterCopierBinOdbcGI2Exex86(rub, stackValues);
					break;

				case "CopierBinOdbcGI2Exex86SynchroMP100Exe":
					ExecuterCopierBinOdbcGI2Exex86SynchroMP100Exe(rub, stackValues);
					break;

				case "CopierBinOdbcGI2Exex86ExportDossierCoalaExe":
						ExecuterCopierBinOdbcGI2Exex86ExportDossierCoalaExe(rub, stackValues);
					break;

				case "ExecuterCommandeSqlGI2":
					ExecuterExecuterCommandeSqlGI2(rub, stackValues);
					break;

				case "ExecuterTesterSetupFacturxGenMsi":
					ExecuterTesterSetupFacturxGenMsi(rub, stackValues);
					break;

				default:
					base.ExecuterRubriqueVirtuelle(rub, uneDate, stackValues);
					break;
			}
		}

		#region NEW_GESTION_MISE_A_JOUR
		/// <summary>
		/// Binds a new ClassBdd to the record by reference, initialises it, then copies the
		/// INI-derived values into the record. Every caller runs it after the path, user and action
		/// fields are set, and before DatasLoaded is set to true.
		/// </summary>
		private void SetOthersDatasForDatasCopyFilesOdbcGI2(ref DatasCopyFilesOdbcGI2 datasCopyFilesOdbcGI2,
															bool loadStrTbaSqlArg)
		{
			ClassBdd classBdd = new ClassBdd(ref datasCopyFilesOdbcGI2);
			classBdd.SetClassBdd();

			datasCopyFilesOdbcGI2.NameIniCoalaExeFrm = classBdd.CoalaIni.szRenvCalculeNameIniCoalaExe();
			datasCopyFilesOdbcGI2.EnDevGIFrm = classBdd.CoalaIni.GetEnDevGI();
			datasCopyFilesOdbcGI2.NameIniCoalaExeFrm = classBdd.CoalaIni.szRenvCalculeNameIniCoalaExe();
			if (loadStrTbaSqlArg)
			{
				// Only done when asked for: the Factur-X path asks for it, while the SQL and the
				// three copy paths pass false and skip it.
				classBdd.CoalaIniSql.LoadAllStruSqlSvr(ref datasCopyFilesOdbcGI2.StruTbaSql);
			}
		}
		/// <summary>
		/// Builds a complete record for the helpers. Caller flags and action strings are copied as
		/// given, and paths, server name and user come from the current site and configuration.
		/// DatasLoaded is set only after SetOthersDatasForDatasCopyFilesOdbcGI2 returns, so if that
		/// step throws, no record is returned.
		/// </summary>
		public DatasCopyFilesOdbcGI2 GetDatasCopyFilesOdbcGI2(string TypeActionFrm,
																		  string ActionExpDossCoa,
																		  string ActionMP100,
																		  string ArgumentApp,
																		  bool NoAffichageFormFrm,
																		  bool NoMsgBoxOnErrorFrm,
																		  bool TraitementFromPlanificateurFrm,
																		  bool loadStrTbaSqlArg)
		{
			DatasCopyFilesOdbcGI2 result;
			result = new DatasCopyFilesOdbcGI2();
			result.NoAffichageFormFrm = NoAffichageFormFrm;
			result.NoMsgBoxOnErrorFrm = NoMsgBoxOnErrorFrm;
			result.TraitementFromPlanificateurFrm = TraitementFromPlanificateurFrm;
			result.TypeActionFrm = TypeActionFrm;
			result.ActionExpDossCoa = ActionExpDossCoa;
			result.ActionMP100 = ActionMP100;
			result.ArgumentApp = ArgumentApp;

			result.PathCoalaRacineCoalaExeFrm = CalneLia.Kernel.Core.Common.EnvironementHelper.GetExecDirectory();
			result.PathCoalaRacineCoalaPortable = ConfigurerCoala.configurerCoalaClass._RepertoireSiteLocal();

			result.PathCoalaRacine = ConfigurerCoala.configurerCoalaClass._RepertoireSite();
			// The workstation counts as disconnected exactly when the site's database is local.
			result.PosteEnModeDeconnecte = SiteCoala.siteCoalaClass._LeSite().Database.IsLocal;
			// Both paths sit under the site directory; for a site at C:\Site this gives
			// C:\Site\local\bases\temporaire and C:\Site\local\bases.
			result.PathTemporaryFiles = System.IO.Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "local\\bases\\temporaire");
			result.PathLocalBases = System.IO.Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "local\\bases");

			result.UserIDCoala = SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom;
			result.NomServeur = ConfigurerCoala.configurerCoalaClass.SqlServerName;

			result.RepertoireTempCoalaFrm = CalneLia.Kernel.Core.Common.EnvironementHelper.NomRepertoireTemp();
			result.PathFileNameCoalaIniRacineExeFrm = CoalaIniHelper.CheminCoalaIni();


			SetOthersDatasForDatasCopyFilesOdbcGI2(ref result, loadStrTbaSqlArg);

			result.DatasLoaded = true;
			return result;
		}

		/// <summary>
		/// Shorthand that leaves all four action strings empty and sets all three flags (no form,
		/// no message box on error, scheduler processing) to true.
		/// </summary>
		public DatasCopyFilesOdbcGI2 GetDatasCopyFilesOdbcGI2(bool loadStrTbaSqlArg)
		{
			return GetDatasCopyFilesOdbcGI2(string.Empty,
											string.Empty,
											string.Empty,
											string.Empty, true,
											true,
											true,
											loadStrTbaSqlArg);
		}
		/// <summary>
		/// Runs the Factur-X processing and pushes its information text. On failure it pushes a
		/// formatted error message instead, so the script gets a string in both cases.
		/// </summary>
		private void ExecuterTesterSetupFacturxGenMsi(Rubrique rub, ValueStack stackValues)
		{
			DatasCopyFilesOdbcGI2 datasCopyFilesOdbcGI2 = new DatasCopyFilesOdbcGI2();
			try
			{
				ValueStack valueStack = RecupererArgumentsRubrique(rub, stackValues);
				// Arguments are popped in this fixed order; changing the order of the pops would
				// mismatch what the script passed.
				string applicationModeArg = valueStack.PopString();
				string invoiceNumberArg = valueStack.PopString();
				string inputFilePathArg = valueStack.PopString();
				bool isTraitementFromPlanificateurFrm = valueStack.PopBool();
				bool noAffichageFormFrm = valueStack.PopBool();

				// The action becomes "SETUP_" plus the mode, for example
				// "SETUP_ExtractionXmlFromPdfFacturX", and the mode is also passed as ArgumentApp.
				// noAffichageFormFrm is negated into both display flags, so a script value of
				// false sets both to true. SQL structures are loaded for this path.
				datasCopyFilesOdbcGI2 = GetDatasCopyFilesOdbcGI2(string.Concat("SETUP_", applicationModeArg),
																string.Empty,
																string.Empty,
																applicationModeArg,
																!noAffichageFormFrm,
																!noAffichageFormFrm,
																isTraitementFromPlanificateurFrm,
																true);

				// Only the two mode names below change the origin; any other value, including an
				// empty string, keeps the credit-note origin.
				EnumOriginTraitementFacturX origin = EnumOriginTraitementFacturX.AVOIR_CLIENT_OR_AVOIR_FOURNISSEUR;
				switch (applicationModeArg)
				{
					case "ProductionFacturesNormeFacturX":
						origin = EnumOriginTraitementFacturX.PRODUCTION_FACTURES;
						break;
					case "ExtractionXmlFromPdfFacturX":
						origin = EnumOriginTraitementFacturX.EXTRACTION_XML_FROM_FACTURX;
						break;
				}

                FacturXGenerator facturXGen = new FacturXGenerator(ref datasCopyFilesOdbcGI2,
                                                                   ref datasCopyFilesOdbcGI2.ClassBdd,
                                                                   origin,
                                                                   invoiceNumberArg,
                                                                   inputFilePathArg);

                facturXGen.OpenTraitementsFactureElectronique();

				stackValues.PushString(facturXGen.ElectraResults.InformationsFacturX);
			}
			catch (Exception ex)
			{
				// If the failure happened before the record was filled, this ClassBdd is built
				// from the empty record created at the top of the method. An exception thrown here
				// is not caught and leaves no value on the stack.
				ClassBdd classBdd = new ClassBdd(ref datasCopyFilesOdbcGI2);
				classBdd.SetClassBdd();

				string formatErreur = classBdd.CopyLibrary.FormateException("Erreur lors de la recherche / exécution de FacturXGen.exe", ex, string.Empty);
				stackValues.PushString(formatErreur);
			}
		}
		/// <summary>
		/// Runs one SQL command against a named base and pushes whether it succeeded. Errors from
		/// the SQL manager are written to the log file given by the script.
		/// </summary>
		private void ExecuterExecuterCommandeSqlGI2(Rubrique rub, ValueStack stackValues)
		{
			DatasCopyFilesOdbcGI2 datasCopyFilesOdbcGI2 = new DatasCopyFilesOdbcGI2();
			try
			{
				ValueStack valueStack = RecupererArgumentsRubrique(rub, stackValues);
				string uneRequeteSql = valueStack.PopString();
				string uneBase = valueStack.PopString();
				string logFilePath = valueStack.PopString();

				// The action name is fixed to "SQL_ORDER", the base name goes in as ArgumentApp,
				// and SQL structures are not loaded.
				datasCopyFilesOdbcGI2 = GetDatasCopyFilesOdbcGI2("SQL_ORDER",
																	string.Empty, 
																	string.Empty, 
																	uneBase, 
																	true, 
																	true, 
																	true, 
																	false);

				CopyFilesOdbcGI2 copyFilesOdbcGI2 = new CopyFilesOdbcGI2(ref datasCopyFilesOdbcGI2, ref datasCopyFilesOdbcGI2.ClassBdd);

				copyFilesOdbcGI2.SetAttributesErreursLog(logFilePath);

				bool resultat = false;

				// Connects to the configured server and database with the "sa" login and the
				// configured password; the command itself is run against uneBase.
				SqlServerManager uneGestionBaseDonnees = new SqlServerManager(ConfigurerCoala.configurerCoalaClass.SqlServerName,
																			  ConfigurerCoala.configurerCoalaClass.SqlDataBaseName,
																			  "sa",
																			  ConfigurerCoala.configurerCoalaClass.SqlServerConfig.Password);


				if (!uneGestionBaseDonnees.ExecuteCommandSql(uneRequeteSql, uneBase))
				{
					resultat = false;
				}
				else
				{
					resultat = true;
				}

				// Errors collected by the SQL manager are moved to the logs before the result is
				// pushed, whether the command succeeded or not.
				copyFilesOdbcGI2.TransfererErrorsOnLogs(uneGestionBaseDonnees.AddTreatError, "", datasCopyFilesOdbcGI2.EnDevGIFrm);

				stackValues.PushBool(resultat);
			}
			catch (Exception)
			{
				// Any exception, including one while reading arguments or building the helpers,
				// ends in false, and nothing is written to the log on this path.
				stackValues.PushBool(false);
			}
		}
		/// <summary>
		/// Fills the record by hand instead of calling GetDatasCopyFilesOdbcGI2, because the local,
		/// remote, temporary and base paths and the disconnected state come from script arguments
		/// rather than from site configuration.
		/// </summary>
		private void ExecuterCopierBinOdbcGI2Exex86ExportDossierCoalaExe(Rubrique rub, ValueStack stackValues)
		{
			DatasCopyFilesOdbcGI2 datasCopyFilesOdbcGI2 = new DatasCopyFilesOdbcGI2();
			try
			{
				ValueStack valueStack = RecupererArgumentsRubrique(rub, stackValues);
				string uneBase = valueStack.PopString();
				string uneExportCoa86Folder = valueStack.PopString();
				string tempFolder = valueStack.PopString();
				bool uneEtatPosteDeconnecte = valueStack.PopBool();
				string uneAssociationGi2 = valueStack.PopString();
				string uneRemoteCoa = valueStack.PopString();
				string uneLocalCoa = valueStack.PopString();

				datasCopyFilesOdbcGI2 = new DatasCopyFilesOdbcGI2();

				datasCopyFilesOdbcGI2.PathCoalaRacineCoalaExeFrm = CalneLia.Kernel.Core.Common.EnvironementHelper.GetExecDirectory();
				datasCopyFilesOdbcGI2.PathCoalaRacineCoalaPortable = uneLocalCoa;

				datasCopyFilesOdbcGI2.PathCoalaRacine = uneRemoteCoa;
				datasCopyFilesOdbcGI2.PosteEnModeDeconnecte = uneEtatPosteDeconnecte;
				datasCopyFilesOdbcGI2.PathTemporaryFiles = tempFolder;
				datasCopyFilesOdbcGI2.PathLocalBases = uneBase;

				datasCopyFilesOdbcGI2.UserIDCoala = SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom;
				datasCopyFilesOdbcGI2.NomServeur = ConfigurerCoala.configurerCoalaClass.SqlServerName;

				// The action name is fixed and copied into ArgumentApp, so both fields carry the
				// same value.
				datasCopyFilesOdbcGI2.TypeActionFrm = "COPY_ExportDossierCoala.exe";
				datasCopyFilesOdbcGI2.ActionExpDossCoa = string.Empty;
				datasCopyFilesOdbcGI2.ActionMP100 = string.Empty;

				datasCopyFilesOdbcGI2.ArgumentApp = datasCopyFilesOdbcGI2.TypeActionFrm;

				datasCopyFilesOdbcGI2.RepertoireTempCoalaFrm = CalneLia.Kernel.Core.Common.EnvironementHelper.NomRepertoireTemp();
				datasCopyFilesOdbcGI2.PathFileNameCoalaIniRacineExeFrm = CoalaIniHelper.CheminCoalaIni();

				SetOthersDatasForDatasCopyFilesOdbcGI2(ref datasCopyFilesOdbcGI2, false);
				datasCopyFilesOdbcGI2.DatasLoaded = true;

				CopyFilesOdbcGI2 copyFilesOdbcGI2 = new CopyFilesOdbcGI2(ref datasCopyFilesOdbcGI2, ref datasCopyFilesOdbcGI2.ClassBdd);

				// The association must be set before the copy runs, and error logging is pointed
				// at the export folder given by the script.
				copyFilesOdbcGI2.SetAttributesExportDossierCoala(uneAssociationGi2);
				copyFilesOdbcGI2.SetAttributesErreursLog(uneExportCoa86Folder);

				copyFilesOdbcGI2.CopierExportDossierCoala(EnumListFilesTxtCopyX86.Datas);

				// Success is read from the copier's error flag after the copy, so a copy that
				// records an error without throwing still yields false.
				stackValues.PushBool(!copyFilesOdbcGI2.ErreurOnCopyFiles);

			}
			catch (Exception)
			{
				stackValues.PushBool(false);
			}

		}

		/// <summary>
		/// Same argument layout and record setup as the export member, but it configures the x86
		/// binaries attributes and copies the SynchroMp100 list, logging to the given folder.
		/// </summary>
		private void ExecuterCopierBinOdbcGI2Exex86SynchroMP100Exe(Rubrique rub, ValueStack stackValues)
		{
			DatasCopyFilesOdbcGI2 datasCopyFilesOdbcGI2 = new DatasCopyFilesOdbcGI2();
			try
			{
				ValueStack valueStack = RecupererArgumentsRubrique(rub, stackValues);
				string uneBase = valueStack.PopString();
				string synchroMp100Folder = valueStack.PopString();
				string tempFolder = valueStack.PopString();
				bool uneEtatPosteDeconnecte = valueStack.PopBool();
				string uneAssociationGi2 = valueStack.PopString();
				string uneRemoteCoa = valueStack.PopString();
				string uneLocalCoa = valueStack.PopString();

				datasCopyFilesOdbcGI2 = new DatasCopyFilesOdbcGI2();

				datasCopyFilesOdbcGI2.PathCoalaRacineCoalaExeFrm = CalneLia.Kernel.Core.Common.EnvironementHelper.GetExecDirectory();
				datasCopyFilesOdbcGI2.PathCoalaRacineCoalaPortable = uneLocalCoa;

				datasCopyFilesOdbcGI2.PathCoalaRacine = uneRemoteCoa;
				datasCopyFilesOdbcGI2.PosteEnModeDeconnecte = uneEtatPosteDeconnecte;
				datasCopyFilesOdbcGI2.PathTemporaryFiles = tempFolder;
				datasCopyFilesOdbcGI2.PathLocalBases = uneBase;

				datasCopyFilesOdbcGI2.UserIDCoala = SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom;
				datasCopyFilesOdbcGI2.NomServeur = ConfigurerCoala.configurerCoalaClass.SqlServerName;

				datasCopyFilesOdbcGI2.TypeActionFrm = "COPY_SynchroMP100.exe";
				datasCopyFilesOdbcGI2.ActionExpDossCoa = string.Empty;
				datasCopyFilesOdbcGI2.ActionMP100 = string.Empty;

				datasCopyFilesOdbcGI2.ArgumentApp = datasCopyFilesOdbcGI2.TypeActionFrm;

				datasCopyFilesOdbcGI2.RepertoireTempCoalaFrm = CalneLia.Kernel.Core.Common.EnvironementHelper.NomRepertoireTemp();
				datasCopyFilesOdbcGI2.PathFileNameCoalaIniRacineExeFrm = CoalaIniHelper.CheminCoalaIni();

				SetOthersDatasForDatasCopyFilesOdbcGI2(ref datasCopyFilesOdbcGI2, false);
				datasCopyFilesOdbcGI2.DatasLoaded = true;

				CopyFilesOdbcGI2 copyFilesOdbcGI2 = new CopyFilesOdbcGI2(ref datasCopyFilesOdbcGI2, ref datasCopyFilesOdbcGI2.ClassBdd);

				copyFilesOdbcGI2.SetAttributesBinOdbcGI2Exex86(uneAssociationGi2);
				copyFilesOdbcGI2.SetAttributesErreursLog(synchroMp100Folder);

				copyFilesOdbcGI2.CopierBinOdbcGI2Exex86(EnumListFilesTxtCopyX86.SynchroMp100);

				stackValues.PushBool(!copyFilesOdbcGI2.ErreurOnCopyFiles);

			}
			catch (Exception)
			{
				stackValues.PushBool(false);
			}

		}
		/// <summary>
		/// Copies the x86 binary list for one association and pushes true when the copier reports
		/// no error.
		/// </summary>
		private void ExecuterCopierBinOdbcGI2Exex86(Rubrique rub, ValueStack stackValues)
		{
			#region CopierBinOdbcGI2Exex86

			DatasCopyFilesOdbcGI2 datasCopyFilesOdbcGI2 = new DatasCopyFilesOdbcGI2();
			try
			{
				ValueStack valueStack = RecupererArgumentsRubrique(rub, stackValues);
				string uneBase = valueStack.PopString();
				string logFolder = valueStack.PopString();
				string tempFolder = valueStack.PopString();
				bool uneEtatPosteDeconnecte = valueStack.PopBool();
				string uneAssociationGi2 = valueStack.PopString();
				string uneRemoteCoa = valueStack.PopString();
				string uneLocalCoa = valueStack.PopString();

				datasCopyFilesOdbcGI2 = new DatasCopyFilesOdbcGI2();

				datasCopyFilesOdbcGI2.PathCoalaRacineCoalaExeFrm = CalneLia.Kernel.Core.Common.EnvironementHelper.GetExecDirectory();
				datasCopyFilesOdbcGI2.PathCoalaRacineCoalaPortable = uneLocalCoa;

				datasCopyFilesOdbcGI2.PathCoalaRacine = uneRemoteCoa;
				datasCopyFilesOdbcGI2.PosteEnModeDeconnecte = uneEtatPosteDeconnecte;
				datasCopyFilesOdbcGI2.PathTemporaryFiles = tempFolder;
				datasCopyFilesOdbcGI2.PathLocalBases = uneBase;

				datasCopyFilesOdbcGI2.UserIDCoala = SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom;
				datasCopyFilesOdbcGI2.NomServeur = ConfigurerCoala.configurerCoalaClass.SqlServerName;

				// The action name is built from the association, so an association "X" gives
				// "COPY_X", and ArgumentApp repeats it.
				datasCopyFilesOdbcGI2.TypeActionFrm = "COPY_" + uneAssociationGi2;
				datasCopyFilesOdbcGI2.ActionExpDossCoa = string.Empty;
				datasCopyFilesOdbcGI2.ActionMP100 = string.Empty;

				datasCopyFilesOdbcGI2.ArgumentApp = datasCopyFilesOdbcGI2.TypeActionFrm;

				datasCopyFilesOdbcGI2.RepertoireTempCoalaFrm = CalneLia.Kernel.Core.Common.EnvironementHelper.NomRepertoireTemp();
				datasCopyFilesOdbcGI2.PathFileNameCoalaIniRacineExeFrm = CoalaIniHelper.CheminCoalaIni();

				SetOthersDatasForDatasCopyFilesOdbcGI2(ref datasCopyFilesOdbcGI2, false);
				datasCopyFilesOdbcGI2.DatasLoaded = true;

				CopyFilesOdbcGI2 copyFilesOdbcGI2 = new CopyFilesOdbcGI2(ref datasCopyFilesOdbcGI2, ref datasCopyFilesOdbcGI2.ClassBdd);

				copyFilesOdbcGI2.SetAttributesBinOdbcGI2Exex86(uneAssociationGi2);
				copyFilesOdbcGI2.SetAttributesErreursLog(logFolder);

				copyFilesOdbcGI2.CopierBinOdbcGI2Exex86(EnumListFilesTxtCopyX86.BinOdbcGI2Exex86);

				stackValues.PushBool(!copyFilesOdbcGI2.ErreurOnCopyFiles);
			}
			catch (Exception)
			{
				stackValues.PushBool(false);
			}
			#endregion

		}



		#endregion

		/// <summary>
		/// Pops the token flag, the key string and the integer id, then writes them to the shared
		/// configuration in the order id, key, token flag. It pushes true unless reading the
		/// arguments or a setter throws, and a setter that throws stops the later ones from
		/// running.
		/// </summary>
		private void ExecuterModifyGlobalsEdiDatas(Rubrique rub, ValueStack stackValues)
		{
			try
			{
				ValueStack args = RecupererArgumentsRubrique(rub, stackValues);
				bool regenerateToken = args.PopBool();
				string cleInvariante = args.PopString();
				int cleMotFixe = args.PopInt();

				ConfigurerCoala.configurerCoalaClass.SetCoolId(cleMotFixe);
				ConfigurerCoala.configurerCoalaClass.SetCoolClef(cleInvariante);
				ConfigurerCoala.configurerCoalaClass.SetRegenerateToken(regenerateToken);

				stackValues.PushBool(true);
			}
			catch (Exception)
			{
				stackValues.PushBool(false);
			}
		}

		private void ExecuterEnregistrerCoolClefDansCoalaIni(Rubrique rub, ValueStack stackValues)
		{
			try
			{
				ValueStack args = RecupererArgumentsRubrique(rub, stackValues);
				bool enregistrementUars = args.PopBool();
				string cleInvariante = args.PopString();
				// The pushed value is whatever _CoolCle_ returns for the key and the registration
				// flag; only an exception is turned into false.
				stackValues.PushBool(ConfigurerCoala.configurerCoalaClass._CoolCle_(cleInvariante, enregistrementUars));
			}
			catch (Exception)
			{
				stackValues.PushBool(false);
			}
		}

		/// <summary>
		/// Rewrites a URL to the https scheme. The argument is read outside the try, so a failure
		/// there reaches the script caller, while a failure while formatting pushes an empty
		/// string.
		/// </summary>
		private void ExecuterTransformerUrlHttpEnHttps(Rubrique rub, ValueStack stackValues)
		{
			string uriToSecure = RecupererArgumentsRubrique(rub, stackValues).PopString();

			string uriSecured;

			try
			{
				var ediManager = new EdiManager();
				// FormatUri is asked for the https scheme and the absolute form of the resulting
				// Uri is pushed.
				uriSecured = ediManager.FormatUri(uriToSecure, Uri.UriSchemeHttps).AbsoluteUri;
			}
			catch (Exception)
			{
				uriSecured = string.Empty;
			}

			stackValues.PushString(uriSecured);
		}

		/// <summary>
		/// Both message members push a resource string and check nothing; the script chooses which
		/// one to show.
		/// </summary>
		private void ExecuterAccesCoaHtHttpsAuServeurEdiImpossible(ValueStack stackValues)
		{
			stackValues.PushString(Resources.EDI_UserCannotAccessToServer);
		}

		private void ExecuterAccesCoaHtHttpsAuServeurEdiPossible(ValueStack stackValues)
		{
			stackValues.PushString(Resources.EDI_UserCanAccessToServer);
		}

        private void ExecuterExisteTachesSendToEdiPortalOuReceiveFromEdiPortal(ValueStack stackValues)
        {
            // This EdiManager is built with the site directory, unlike the other EDI members,
            // which use the parameterless constructor.
            var ediManager = new EdiManager(ConfigurerCoala.configurerCoalaClass._RepertoireSite());
            stackValues.PushBool(ediManager.ExistsTasksSendToEdiPortalOrReceiveFromEdiPortal());
        }

		private void ExecuterVerifierCoalaHttpServiceEdiEnHttps(ValueStack stackValues)
		{
			var ediManager = new EdiManager();
			stackValues.PushBool(ediManager.GetCheckServiceEDI());
        }

		private void ExecuterEntreeTestComptaActivee(ValueStack stackValues)
		{
			stackValues.PushBool(ConfigurerCoala.configurerCoalaClass._TestCompta());
		}

		/// <summary>
		/// The handlers from here to the region end each pop their arguments, call the matching
		/// COAHT wrapper below and push its result unchanged.
		/// </summary>
		private void ExecuterRedemarrerService(ValueStack stackValues)
		{
			stackValues.PushBool(RestartService());
		}

		private void ExecuterExecuterReceptionsEdi(Rubrique rub, ValueStack stackValues)
		{
			string fileOut = RecupererArgumentsRubrique(rub, stackValues).PopString();
			stackValues.PushBool(ReceiveEdiFiles(fileOut));
		}

		private void ExecuterArchiverInterchangeEdi(Rubrique rub, ValueStack stackValues)
		{
			ValueStack args = RecupererArgumentsRubrique(rub, stackValues);
			string fileIn = args.PopString();
			string id = args.PopString();
			stackValues.PushBool(ArchiveEdiFile(id, fileIn));
		}

		private void ExecuterMettreAJourListeDesMisesAJour(Rubrique rub, ValueStack stackValues)
		{
			string version = RecupererArgumentsRubrique(rub, stackValues).PopString();
			stackValues.PushBool(RefreshPatchList(version));
		}

		private void ExecuterTelechargerMiseAJour(Rubrique rub, ValueStack stackValues)
		{
			ValueStack args = RecupererArgumentsRubrique(rub, stackValues);
			// The patch number is popped before the version, but the wrapper takes the version
			// first.
			string numero = args.PopString();
			string version = args.PopString();
			stackValues.PushString(DownloadPatch(version, numero));
		}

		private void ExecuterModifierOptionGestionnaireDePatch(Rubrique rub, ValueStack stackValues)
		{
			ValueStack args = RecupererArgumentsRubrique(rub, stackValues);
			bool activationOption = args.PopBool();
			string nomOption = args.PopString();
			stackValues.PushBool(UpdatePatcherOption(nomOption, activationOption));
		}

		private void ExecuterRecupererInformationsService(ValueStack stackValues)
		{
			stackValues.PushObject(GetServiceInformations());
		}
		#endregion


		#region COAHT

		/// <summary>
		/// Each wrapper in this region catches only CoalaHttpServiceException and maps it to false
		/// or null; any other exception reaches the script caller.
		/// </summary>
		private bool RestartService()
		{
			try
			{
				coalaHttpService.RestartServer();
				return true;
			}
			catch (CoalaHttpServiceException)
			{
				return false;
			}
		}

		private bool ReceiveEdiFiles(string fileOut)
		{
			try
			{
				coalaHttpService.ReceiveEdiFiles(fileOut);
				return true;
			}
			catch (CoalaHttpServiceException)
			{
				return false;
			}
		}

		private bool ArchiveEdiFile(string id, string fileIn)
		{
			try
			{
				coalaHttpService.ArchiveEdiFile(id, fileIn);
				return true;
			}
			catch (CoalaHttpServiceException)
			{
				return false;
			}
		}

		private bool RefreshPatchList(string version)
		{
			try
			{
				coalaHttpService.RefreshPatchList(version);
				return true;
			}
			catch (CoalaHttpServiceException)
			{
				return false;
			}
		}

		/// <summary>
		/// On a service exception the returned null is pushed as the string result, so the script
		/// must handle a missing value.
		/// </summary>
		private string DownloadPatch(string version, string number)
		{
			try
			{
				return coalaHttpService.DownloadPatch(version, number);
			}
			catch (CoalaHttpServiceException)
			{
				return null;
			}
		}

		private bool UpdatePatcherOption(string option, bool optionValue)
		{
			try
			{
				// The service's own boolean is passed through, so false may mean either a refusal
				// from the service or a service exception.
				return coalaHttpService.UpdatePatcherOption(option, optionValue);
			}
			catch (CoalaHttpServiceException)
			{
				return false;
			}
		}

		/// <summary>
		/// Turns the service's JSON status into a script object. Three strings are pushed in order,
		/// so the type name "CoalaHttpServerStatus" is on top when Prim_Decoder runs with a count
		/// of 3, and the top of the stack is then returned.
		/// </summary>
		private object GetServiceInformations()
		{
			try
			{
				JObject result = coalaHttpService.GetServerInformations();
				ValueStack objetInitialise = new ValueStack();
				// If the service returns a null JObject, a null string is pushed in place of the
				// JSON text.
				objetInitialise.PushString(result?.ToString());
				objetInitialise.PushString("application/json");
				objetInitialise.PushString("CoalaHttpServerStatus");
				Prim_Decoder(objetInitialise, 3, -1);
				return objetInitialise.Pop();
			}
			catch (CoalaHttpServiceException)
			{
				return null;
			}
		}
		#endregion

		/// <summary>
		/// One descriptor shared by every instance; ThisClass returns it so the scripting layer can
		/// identify the class.
		/// </summary>
		public static readonly GestionnaireCoalaHttpClass gestionnaireCoalaHttpClass = new GestionnaireCoalaHttpClass();
		public override CalneLia.Kernel.Core.Common.CoalaClass ThisClass { get { return gestionnaireCoalaHttpClass; } }
	}

	/// <summary>
	/// Descriptor that gives the class its script name and creates new instances for the scripting
	/// layer.
	/// </summary>
	public sealed class GestionnaireCoalaHttpClass : ObjetLangageGOOClass
	{
		public override string _NomClasseCoala()
		{
			return "GestionnaireCoalaHttp";
		}

		public override object NewInstance()
		{
			// Every new instance gets its own CoalaHttpService and logger, both writing to
			// CoalaHttp.log in the temporary directory.
			return new GestionnaireCoalaHttp(new CoalaHttpService(new Log4NetLogger("FileLogger", Path.Combine(EnvironementHelper.NomRepertoireTemp(), "CoalaHttp.log"))));
		}
	}
}
