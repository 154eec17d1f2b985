/*
 * Exposes payroll declaration operations (DUCS, general declarations and DSN) as remote entry
 * points on PaieRemoteAgent. Each method hands its arguments to the matching manager reached
 * through MainManagerObject and returns that manager's result unchanged. Every method follows one
 * pattern: it opens a RemoteCall with RemoteOperationEnum.Unspecified and calls the manager inside
 * a try; on any exception it stores the exception on the call, then throws whatever
 * RemotingException builds from it. Methods that receive UbiRemoteKey arguments first resolve them
 * to server objects through ResolveRemoteKey and cast them to the interfaces the manager expects,
 * while ref parameters are handed straight through so the manager's writes reach the caller. Each
 * method that takes an asyncProgress byte also passes context.IsAsync. Two salary calculation
 * operations each appear twice, the second form adding a trailing ParametresLignesCalcul argument.
 */
using System;
using Valdera.Kernel.Remoting;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using static AlteTra.Model.DeclarationDUCS.DUCSHelper;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using static AlteTra.Model.Main.PaieOutils.AffichageProgression;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Dossier;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;
using System.Collections.Generic;
using System.IO;

namespace AlteTra.Velnefen.Main
{
	public sealed partial class PaieRemoteAgent : SbfRemoteAgent, IPaieRemoteService
	{
		#region DeclarationDUCS
		/// <summary>
		/// Forwards a DUCS EDI generation request for the period dateDebut to dateFin; the
		/// organisation list, the TR regularisations and the four mode flags reach GenereDUCSsEdi
		/// unchanged.
		/// </summary>
		public byte[] DeclarationDUCSManagerGenereDUCSsEdi(UbiRemotingContext context, UbiDate dateDebut, UbiDate dateFin, Boolean estTR, ListeOrganismesEtEtablissements listeOrganismesEtEtablissements, Boolean modeTest, Boolean modeFichier, Boolean salairesDeclEDI, ListeEtablissementsRegularisationsTR listeRegularisationsTR, ref UbiErrorContainer errorContainer)
		{
			// The using block disposes the RemoteCall whenever control leaves, whether through the
			// return or through the throw in the catch, so the exception is already stored on it
			// when disposal runs.
			using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Unspecified))
			{
				try
				{
					// The byte array comes from GenereDUCSsEdi as is; errorContainer is passed by
					// ref, so anything the manager assigns to it is visible to the remote caller.
					return MainManagerObject.DeclarationDUCSManager.GenereDUCSsEdi(dateDebut, dateFin, estTR, listeOrganismesEtEtablissements, modeTest, modeFichier, salairesDeclEDI, listeRegularisationsTR, ref errorContainer);
				}
				catch (Exception exception)
				{
					// The exception is recorded on the call before throwing so the RemoteCall
					// holds the failure when it is disposed; the caller receives the exception
					// returned by RemotingException rather than the original object.
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		/// <summary>
		/// Returns the organisation and establishment list built by DeclarationDUCSManager for the
		/// given organisation types and enDsn flag; no filtering happens at this level.
		/// </summary>
		public ListeOrganismesEtEtablissements DeclarationDUCSManagerGetListeOrganismesDossier(UbiRemotingContext context, ListeTypesOrganisme typesOrganisme, Boolean enDsn)
		{
			using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Unspecified))
			{
				try
				{
					return MainManagerObject.DeclarationDUCSManager.GetListeOrganismesDossier(typesOrganisme, enDsn);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		/// <summary>
		/// Returns the TR generation control headers for one period; salDeclEDI and the
		/// regularisation list are forwarded exactly as received.
		/// </summary>
		public ListeEnteteEditionControleTR DeclarationDUCSManagerGetListeGenerationDucsTR(UbiRemotingContext context, UbiDate dateDebutPeriode, UbiDate dateFinPeriode, Boolean salDeclEDI, ListeEtablissementsRegularisationsTR listeRegularisationsTR)
		{
			using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Unspecified))
			{
				try
				{
					return MainManagerObject.DeclarationDUCSManager.GetListeGenerationDucsTR(dateDebutPeriode, dateFinPeriode, salDeclEDI, listeRegularisationsTR);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		#endregion

		#region Declarations
		/// <summary>
		/// Asks DeclarationsManager to block one processing type for a declaration and client, and
		/// returns its boolean answer unchanged.
		/// </summary>
		public bool DeclarationsManagerBloqueTraitement(UbiRemotingContext context,
														TypeTraitementPourBlocageEnum typeTraitement,
														Guid idDeclaration,
														Guid idClient)
		{
			// If BloqueTraitement throws, no boolean comes back at all; the caller gets the
			// RemotingException instead, so a false result and a failure stay distinct.
			using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Unspecified))
			{
				try
				{
					return MainManagerObject.DeclarationsManager.BloqueTraitement(typeTraitement, idDeclaration, idClient);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		/// <summary>
		/// Unlike the blocking call, every criterion here is nullable and is handed on as is, so a
		/// caller can leave any of them unset; how a null criterion is read is up to
		/// DebloqueTraitement.
		/// </summary>
		public bool DeclarationsManagerDebloqueTraitement(UbiRemotingContext context,
														  TypeTraitementPourBlocageEnum? typeTraitement,
														  Guid? idDeclaration,
														  Guid? idClient)
		{
			using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Unspecified))
			{
				try
				{
					return MainManagerObject.DeclarationsManager.DebloqueTraitement(typeTraitement, idDeclaration, idClient);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		/// <summary>
		/// Takes plain Guids rather than remote keys, so no ResolveRemoteKey step happens here; the
		/// identifiers go straight to the manager with the period, nature and coverage flag.
		/// </summary>
		public ResultatAsync DeclarationsManagerGetInfosCalculValeurEtablissement(UbiRemotingContext context,
																				  Guid idCalculDonnee,
																				  Guid idDadsu,
																				  Guid idEtablissement,
																				  UbiDate dateDebut,
																				  UbiDate dateFin,
																				  string nature,
																				  Boolean bulletinsCouvrentPeriode,
																				  byte asyncProgress)
		{
			using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Unspecified))
			{
				try
				{
					// context.IsAsync is appended after asyncProgress; the ResultatAsync produced
					// by the manager is what the caller receives.
					return MainManagerObject.DeclarationsManager.GetInfosCalculValeurEtablissement(idCalculDonnee,
																								   idDadsu,
																								   idEtablissement,
																								   dateDebut,
																								   dateFin,
																								   nature,
																								   bulletinsCouvrentPeriode,
																								   asyncProgress,
																								   context.IsAsync);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		/// <summary>
		/// Returns nothing: the caller gets its results only through the ref parameters (bulletin
		/// lists, periods, valeur and the two calculated element lists), which the manager may
		/// overwrite.
		/// </summary>
		public void DeclarationsManagerGetInfosCalculValeurSalarie(UbiRemotingContext context,
																   UbiRemoteKey calculDonneeKey,
																   UbiRemoteKey dadsuKey,
																   UbiRemoteKey salarieKey,
																   UbiRemoteKey salariePosteKey,
																   UbiDate dateDebut,
																   UbiDate dateFin,
																   bool? pourFiltreRegularisation,
																   bool appliqueDecalagePaie,
																   string nature,
																  [AllowRemoteObject] string idContrat,
																  [AllowRemoteObject] string codeRubriquePaie,
																   Boolean bulletinsCouvrentPeriode,
																   ref ListeBulletinsRubriques bulletinsRubriques,
																   ref ListeBulletinsVariables bulletinsVariables,
																   string filtres,
																   UbiRemoteKey etablissementKey,
																   ref List<Periode> periodes,
																   ref decimal valeur,
																   ref ListeElementsCalculDonnee listeElementsCalculesRubriques,
																   ref ListeElementsCalculDonnee listeElementsCalculesVariables,
																   UbiDate periodeRegularisation)
		{
			using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Unspecified))
			{
				try
				{
					// All five keys are resolved before the manager runs; a key that resolves to
					// an object of another type makes its cast throw inside the try, so it follows
					// the same RemotingException path. A null from ResolveRemoteKey passes the
					// cast and reaches the manager as null.
					var calculDonnee = (ICalculDonnee)ResolveRemoteKey(calculDonneeKey);
					var dadsu = (IDADSU)ResolveRemoteKey(dadsuKey);
					var salarie = (ISalarie)ResolveRemoteKey(salarieKey);
					var salariePoste = (ISalariePoste)ResolveRemoteKey(salariePosteKey);
					var etablissement = (IEtablissement)ResolveRemoteKey(etablissementKey);
					// Arguments follow the manager's signature one for one; idContrat,
					// codeRubriquePaie and filtres are passed on without any check here.
					MainManagerObject.DeclarationsManager.GetInfosCalculValeurSalarie(calculDonnee,
																					  dadsu,
																					  salarie,
																					  salariePoste,
																					  dateDebut,
																					  dateFin,
																					  pourFiltreRegularisation,
																					  appliqueDecalagePaie,
																					  nature,
																					  idContrat,
																					  codeRubriquePaie,
																					  bulletinsCouvrentPeriode,
																					  ref bulletinsRubriques,
																					  ref bulletinsVariables,
																					  filtres,
																					  etablissement,
																					  ref periodes,
																					  ref valeur,
																					  ref listeElementsCalculesRubriques,
																					  ref listeElementsCalculesVariables,
																					  periodeRegularisation);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		/// <summary>
		/// Preparation step for the per-salary calculation, with no calculDonnee key; since it
		/// returns void, the ref bulletin lists and periods are the only results the caller sees.
		/// </summary>
		public void DeclarationsManagerPrepareInfosCalculValeurSalarie(UbiRemotingContext context,
																	   UbiRemoteKey dadsuKey,
																	   UbiRemoteKey salarieKey,
																	   UbiRemoteKey salariePosteKey,
																	   UbiDate dateDebut,
																	   UbiDate dateFin,
																	   bool? pourFiltreRegularisation,
																	   bool appliqueDecalagePaie,
																   ref ListeBulletinsRubriques bulletinsRubriques,
																   ref ListeBulletinsVariables bulletinsVariables,
																	   UbiRemoteKey etablissementKey,
																   ref List<Periode> periodes)
		{
			using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Unspecified))
			{
				try
				{
					// Keys are resolved in parameter order, and a failing cast stops the method
					// before PrepareInfosCalculValeurSalarie is reached.
					var dadsu = (IDADSU)ResolveRemoteKey(dadsuKey);
					var salarie = (ISalarie)ResolveRemoteKey(salarieKey);
					var salariePoste = (ISalariePoste)ResolveRemoteKey(salariePosteKey);
					var etablissement = (IEtablissement)ResolveRemoteKey(etablissementKey);
					MainManagerObject.DeclarationsManager.PrepareInfosCalculValeurSalarie(dadsu,
																						  salarie,
																						  salariePoste,
																						  dateDebut,
																						  dateFin,
																						  pourFiltreRegularisation,
																						  appliqueDecalagePaie,
																						  ref bulletinsRubriques,
																						  ref bulletinsVariables,
																						  etablissement,
																						  ref periodes);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}


		/// <summary>
		/// Importer les paies générées par un logiciel tiers.
		/// </summary>
		/// <param name="context">Le contexte d'appel.</param>
		/// <param name="buffer">Le stream contenant les données.</param>
		/// <param name="nbElements">Le nombre d'éléments à transférer.</param>
		/// <param name="asyncProgress">Pour l'éventuel affichage d'un avancement de dossier</param>
		/// <returns>Le ResultatAsync de l'action.</returns>
		public ResultatAsync DeclarationsManagerImportPaieExterneStream(UbiRemotingContext context,
																		[AllowRemoteObject("DeclarationsManagerImportPaieExterneStream")] Stream buffer,
																		[AllowRemoteObject("DeclarationsManagerImportPaieExterneStream")] TypeDeclarationEnum? typeDeclaration,
																		[AllowRemoteObject("DeclarationsManagerImportPaieExterneStream")] bool? dsnPASRAU,
																		[AllowRemoteObject("DeclarationsManagerImportPaieExterneStream")] short? natureDeclaration,
																		[AllowRemoteObject("DeclarationsManagerImportPaieExterneStream")] int nbElements,
																		[AllowRemoteObject("DeclarationsManagerImportPaieExterneStream")] bool rapportDetaille,
																		[AllowRemoteObject("DeclarationsManagerImportPaieExterneStream")] string marqueLogicielPaie,
																		byte asyncProgress)
		{
			// The incoming stream goes straight to ImportPaieExterneStream; this method neither
			// reads it nor disposes it.
			using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Unspecified))
			{
				try
				{
					// Every parameter except context and asyncProgress carries AllowRemoteObject
					// naming this method, and the file-based import below uses the same layout
					// with fileName in place of the stream.
					return MainManagerObject.DeclarationsManager.ImportPaieExterneStream(buffer, typeDeclaration, dsnPASRAU, natureDeclaration, nbElements, rapportDetaille, marqueLogicielPaie, asyncProgress, context.IsAsync);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}


		/// <summary>
		/// Importer les paies générées par un logicel tiers.
		/// </summary>
		/// <param name="context">Le contexte d'appel.</param>
		/// <param name="fileName">Le chemin du fichier où ranger les données.</param>
		/// <param name="nbElements">Le nombre d'éléments à transférer.</param>
		/// <param name="asyncProgress">Pour l'éventuel affichage d'un avancement de dossier</param>
		/// <returns>Le ResultatAsync de l'action.</returns>
		public ResultatAsync DeclarationsManagerImportPaieExterneFile(UbiRemotingContext context,
																	  [AllowRemoteObject("DeclarationsManagerImportPaieExterneFile")] string fileName,
																	  [AllowRemoteObject("DeclarationsManagerImportPaieExterneFile")] TypeDeclarationEnum? typeDeclaration,
																	  [AllowRemoteObject("DeclarationsManagerImportPaieExterneFile")] bool? dsnPASRAU,
																	  [AllowRemoteObject("DeclarationsManagerImportPaieExterneFile")] short? natureDeclaration,
																	  [AllowRemoteObject("DeclarationsManagerImportPaieExterneFile")] int nbElements,
																	  [AllowRemoteObject("DeclarationsManagerImportPaieExterneFile")] bool rapportDetaille,
																	  [AllowRemoteObject("DeclarationsManagerImportPaieExterneFile")] string marqueLogicielPaie,
																	  byte asyncProgress)
		{
			// Same forwarding as the stream import except that the data source is a file path,
			// which is handed to ImportPaieExterneFile without being checked here.
			using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Unspecified))
			{
				try
				{
					return MainManagerObject.DeclarationsManager.ImportPaieExterneFile(fileName, typeDeclaration, dsnPASRAU, natureDeclaration, nbElements, rapportDetaille, marqueLogicielPaie, asyncProgress, context.IsAsync);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		/// <summary>
		/// Purge les éléments créés jusqu'à une certaine date.
		/// </summary>
		/// <param name="context">Contexte d'appel</param>
		/// <param name="date">Date de l'élément à purger</param>
		/// <param name="asyncProgress">Pour l'éventuel affichage d'un avancement de dossier</param>
		public UbiErrorContainer DeclarationsManagerPurge(UbiRemotingContext context, UbiDate date, byte asyncProgress)
		{
			// Forwards a purge up to one date and returns the manager's UbiErrorContainer as is;
			// only thrown exceptions go through the catch below.
			using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Unspecified))
			{
				try
				{
					return MainManagerObject.DeclarationsManager.Purge(date, asyncProgress, context.IsAsync);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		/// <summary>
		/// Purge des éléments sur un domaine.
		/// </summary>
		/// <param name="context">Contexte d'appel</param>
		/// <param name="dateDebut">Date de début</param>
		/// <param name="dateFin">Date de fin</param>
		/// <param name="asyncProgress">Pour l'éventuel affichage d'un avancement de dossier</param>
		public UbiErrorContainer DeclarationsManagerPurgeSurDomaine(UbiRemotingContext context, UbiDate dateDebut, UbiDate dateFin, byte asyncProgress)
		{
			// Works like the single-date purge but takes the range dateDebut to dateFin, and the
			// order of the two dates is not checked at this level.
			using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Unspecified))
			{
				try
				{
					return MainManagerObject.DeclarationsManager.PurgeSurDomaine(dateDebut, dateFin, asyncProgress, context.IsAsync);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		/// <summary>
		/// Permet de transférer des données au serveur.
		/// </summary>
		/// <param name="context">Le contexte d'appel.</param>
		/// <param name="idTransfert">ID du transfert en cours</param>
		/// <param name="blocDonnees">Le bloc de donnée à transférer en tant que tel</param>
		/// <param name="numeroBloc">Le numéro du bloc de données</param>
		/// <param name="nombreBlocs">Le nombre total de blocs pour ce transfert</param>
		/// <returns>Le résultat de l'opération</returns>
		public string DeclarationsManagerTransfererDonnees(UbiRemotingContext context, string idTransfert, byte[] blocDonnees, long numeroBloc, long nombreBlocs)
		{
			// Each block arrives in its own call with its number and the total count, so one
			// transfer identified by idTransfert spans several calls; putting the blocks together
			// is left to TransfererDonnees, whose string result is returned unchanged.
			using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Unspecified))
			{
				try
				{
					return MainManagerObject.DeclarationsManager.TransfererDonnees(idTransfert, blocDonnees, numeroBloc, nombreBlocs);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}


		/// <summary>
		/// Overload of the preparation step that adds parametresLignesCalcul as the last argument;
		/// apart from forwarding that object, it matches the shorter form.
		/// </summary>
		public void DeclarationsManagerPrepareInfosCalculValeurSalarie(UbiRemotingContext context,
																	   UbiRemoteKey dadsuKey,
																	   UbiRemoteKey salarieKey,
																	   UbiRemoteKey salariePosteKey,
																	   UbiDate dateDebut,
																	   UbiDate dateFin,
																	   bool? pourFiltreRegularisation,
																	   bool appliqueDecalagePaie,
																   ref ListeBulletinsRubriques bulletinsRubriques,
																   ref ListeBulletinsVariables bulletinsVariables,
																	   UbiRemoteKey etablissementKey,
																   ref List<Periode> periodes,
																																  ParametresLignesCalcul parametresLignesCalcul)
		{
			using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Unspecified))
			{
				try
				{
					var dadsu = (IDADSU)ResolveRemoteKey(dadsuKey);
					var salarie = (ISalarie)ResolveRemoteKey(salarieKey);
					var salariePoste = (ISalariePoste)ResolveRemoteKey(salariePosteKey);
					var etablissement = (IEtablissement)ResolveRemoteKey(etablissementKey);
					// The key resolution and ref handling repeat the shorter overload, and
					// parametresLignesCalcul is simply appended to the manager call.
					MainManagerObject.DeclarationsManager.PrepareInfosCalculValeurSalarie(dadsu,
																						  salarie,
																						  salariePoste,
																						  dateDebut,
																						  dateFin,
																						  pourFiltreRegularisation,
																						  appliqueDecalagePaie,
																						  ref bulletinsRubriques,
																						  ref bulletinsVariables,
																						  etablissement,
																						  ref periodes,
																														parametresLignesCalcul);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}



		/// <summary>
		/// Overload of the per-salary calculation with a trailing ParametresLignesCalcul; the keys,
		/// the ref results and the error handling behave as in the shorter form.
		/// </summary>
		public void DeclarationsManagerGetInfosCalculValeurSalarie(UbiRemotingContext context,
																   UbiRemoteKey calculDonneeKey,
																   UbiRemoteKey dadsuKey,
																   UbiRemoteKey salarieKey,
																   UbiRemoteKey salariePosteKey,
																   UbiDate dateDebut,
																   UbiDate dateFin,
																   bool? pourFiltreRegularisation,
																   bool appliqueDecalagePaie,
																   string nature,
																																  [AllowRemoteObject] string idContrat,
																								  [AllowRemoteObject] string codeRubriquePaie,
																   Boolean bulletinsCouvrentPeriode,
																   ref ListeBulletinsRubriques bulletinsRubriques,
																   ref ListeBulletinsVariables bulletinsVariables,
																   string filtres,
																   UbiRemoteKey etablissementKey,
																   ref List<Periode> periodes,
																   ref decimal valeur,
																   ref ListeElementsCalculDonnee listeElementsCalculesRubriques,
																   ref ListeElementsCalculDonnee listeElementsCalculesVariables,
																   UbiDate periodeRegularisation,
																																  ParametresLignesCalcul parametresLignesCalcul)
		{
			using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Unspecified))
			{
				try
				{
					var calculDonnee = (ICalculDonnee)ResolveRemoteKey(calculDonneeKey);
					var dadsu = (IDADSU)ResolveRemoteKey(dadsuKey);
					var salarie = (ISalarie)ResolveRemoteKey(salarieKey);
					var salariePoste = (ISalariePoste)ResolveRemoteKey(salariePosteKey);
					var etablissement = (IEtablissement)ResolveRemoteKey(etablissementKey);
					// Only the final parametresLignesCalcul argument differs from the shorter
					// overload's manager call.
					MainManagerObject.DeclarationsManager.GetInfosCalculValeurSalarie(calculDonnee,
																					  dadsu,
																					  salarie,
																					  salariePoste,
																					  dateDebut,
																					  dateFin,
																					  pourFiltreRegularisation,
																					  appliqueDecalagePaie,
																					  nature,
																																					  idContrat,
																																	  codeRubriquePaie,
																					  bulletinsCouvrentPeriode,
																					  ref bulletinsRubriques,
																					  ref bulletinsVariables,
																					  filtres,
																					  etablissement,
																					  ref periodes,
																					  ref valeur,
																					  ref listeElementsCalculesRubriques,
																					  ref listeElementsCalculesVariables,
																					  periodeRegularisation,
																															parametresLignesCalcul);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		#endregion


		#region DSN
		/// <summary>
		/// Supprime les DSN sélectionnées
		/// </summary>
		/// <param name="context">Le contexte d'appel.</param>
		/// <param name="idsDSN">Liste des ID des DSN à supprimer</param>
		/// <param name="idClient">Identifiant du Client</param>
		/// <param name="infosLogicielPaie">Information sur le contexte d'utilisation</param>
		/// <returns>Le container des éventuelles erreurs.</returns>
		public UbiErrorContainer DeclarationDSNManagerSupprimerDSNs(UbiRemotingContext context,
																	List<Guid> idsDSN,
																	Guid idClient,
																	InfosLogicielPaie infosLogicielPaie,
																	byte asyncProgress)
		{
			// Deletes the DSNs listed in idsDSN for one client; the list is passed as given, so
			// any empty or repeated IDs are left for SupprimerDSNs to handle.
			using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Unspecified))
			{
				try
				{
					// asyncProgress and context.IsAsync come last, in that order, as in the other
					// asynchronous entry points of this class.
					return MainManagerObject.DeclarationDSNManager.SupprimerDSNs(idsDSN, idClient, infosLogicielPaie, asyncProgress, context.IsAsync);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		/// <summary>
		/// Supprime les lignes d'une DSN
		/// </summary>
		/// <param name="context">Le contexte d'appel.</param>
		/// <param name="dsnKey">Clé remote de la DSN</param>
		/// <param name="errorContainer">Le container des éventuelles erreurs.</param>
		public void DeclarationDSNManagerSupprimerLignesDSN(UbiRemotingContext context, UbiRemoteKey dsnKey, ref UbiErrorContainer errorContainer)
		{
			// Returns nothing; errors come back through the ref errorContainer, while thrown
			// exceptions still go through RemotingException.
			using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Unspecified))
			{
				try
				{
					// Despite its name, dsKey holds the resolved DSN object, cast to IDSNAncetre
					// through its full namespace; a key for any other type fails the cast here.
					var dsKey = (AlteTra.Model.DeclarationDSN.IDSNAncetre)ResolveRemoteKey(dsnKey);
					MainManagerObject.DeclarationDSNManager.SupprimerLignesDSN(dsKey, ref errorContainer);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		/// <summary>
		/// Regénère le contenu d'une DSN
		/// </summary>
		/// <param name="context">Le contexte d'appel.</param>
		/// <param name="IdDSN">ID de la DSN</param>
		/// <param name="infosLogicielPaie">Information sur le contexte d'utilisation</param>
		/// <param name="asyncProgress">Permet d'indiquer au client du service qu'il faut faire un appel asynchrone (5) avec une mise à jour de la progression de l'opération(1) ou non (0).</param>
		/// <returns>Le container des éventuelles erreurs.</returns>
		public UbiErrorContainer DeclarationDSNManagerRegenererDSN(UbiRemotingContext context,
																   Guid IdDSN,
																   InfosLogicielPaie infosLogicielPaie,
																   byte asyncProgress)
		{
			// Regenerates one DSN by its ID and returns the manager's error container; the
			// capitalised IdDSN parameter is forwarded unchanged.
			using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Unspecified))
			{
				try
				{
					return MainManagerObject.DeclarationDSNManager.RegenererDSN(IdDSN, infosLogicielPaie, asyncProgress, context.IsAsync);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		/// <summary>
		/// Crée une ou plusieurs DSNs Mensuelles
		/// </summary>
		/// <param name="context">Le contexte d'appel.</param>
		/// <param name="parametres">Les Paramètres de création de DSN</param>
		/// <param name="idClient">Identifiant du Client</param>
		/// <param name="infosLogicielPaie">Information sur le contexte d'utilisation</param>
		public ResultatAsync DeclarationDSNManagerCreerDSNs(UbiRemotingContext context,
															CreationDSNParametres parametres,
															Guid idClient,
															InfosLogicielPaie infosLogicielPaie,
															byte asyncProgress)
		{
			using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Unspecified))
			{
				try
				{
					// All creation settings travel in the single CreationDSNParametres object, and
					// the ResultatAsync from CreerDSNs is returned to the caller as is.
					return MainManagerObject.DeclarationDSNManager.CreerDSNs(parametres, idClient, infosLogicielPaie,
																			 asyncProgress, context.IsAsync);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}


		/// <summary>
		/// Lance la génération d'un flux pour la DSN Spécifiée, et renvoi le chemin du flux généré.
		/// </summary>
		/// <param name="idDsn">L'ID de la DSN à exporter</param>
		/// <param name="infosLogicielPaie">Informations client</param>
		/// <param name="asyncProgress">Mode de lancement de l'action (asynchrone ou non)</param>
		/// <returns>Le chemin où est stocké le flux généré</returns>
		public string DeclarationDSNManagerGenererFlux(UbiRemotingContext context, Guid idDsn, InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress)
		{
			// reel is forwarded unchanged between infosLogicielPaie and asyncProgress, and the
			// returned string is the path that GenererFlux gives back.
			using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Unspecified))
			{
				try
				{
					return MainManagerObject.DeclarationDSNManager.GenererFlux(idDsn, infosLogicielPaie, reel, asyncProgress, context.IsAsync);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		#endregion
	}
}
