using System;

using Sage.Common.Tools;

using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.PlanPaie.Editions;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Remoting;

namespace AlteTra.Velnefen.Main
{
	/// <summary>
	/// Agent distant
	/// </summary>
	public sealed partial class PaieRemoteAgent : SbfRemoteAgent, IPaieRemoteService
	{
		#region Rubrique

		/// <summary>
		/// Calcule la liste des cumuls associés à la rubrique
		/// </summary>
		/// <param name="context">Contexte de remoting</param>
		/// <param name="rubriqueInstanceKey">Clé de la rubrique</param>
		/// <param name="filtreVersion">Activation du filtre sur les versions</param>
		/// <returns></returns>
		public UbiRemoteCollection RubriqueGetCumuls(UbiRemotingContext context,
			UbiRemoteKey rubriqueInstanceKey,
			bool filtreVersion)
        {
			// Each entry point opens a RemoteCall scope before any work, so key resolution and the
			// business call both run inside it. Its Dispose runs on every exit, normal return or
			// thrown exception, because it sits in a using block. Every method in this class,
			// reads and writes alike, declares RemoteOperationEnum.Rule.
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.Rule))
			{
				try
				{
					// The cast fails with InvalidCastException if the key resolves to another kind
					// of object. If the key resolves to null, the cast succeeds and the next line
					// throws NullReferenceException instead. Both are caught below and go back to
					// the client through RemotingException.
					IRubrique rubrique = (IRubrique)ResolveRemoteKey(rubriqueInstanceKey);
					// The model result is turned into a remote collection here, on the server, so
					// the client receives the collection produced by ToRemoteCollection rather
					// than the model's own list object. filtreVersion is passed through unchanged.
					return rubrique.GetCumuls(filtreVersion).ToRemoteCollection();
				}
				catch (Exception e)
				{
					// Store the exception on the call before rethrowing. The using block disposes
					// the call only after this catch block ends, so the call already holds the
					// failure when its scope closes. Moving this assignment after the throw would
					// make it unreachable.
					call.Exception = e;
					// The rethrow does not use "throw;". The client receives whatever
					// RemotingException builds from the context and the original exception.
					throw RemotingException(context, e);
				}
			}
		}

		/// <summary>
		/// Calcule la liste des profils associés à la rubrique
		/// </summary>
		/// <param name="context">Contexte de remoting</param>
		/// <param name="rubriqueInstanceKey">Clé de la rubrique</param>
		/// <param name="filtreVersion">Activation du filtre sur les versions</param>
		/// <returns></returns>
		public UbiRemoteCollection RubriqueGetProfils(UbiRemotingContext context,
			UbiRemoteKey rubriqueInstanceKey,
			bool filtreVersion)
        {
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.Rule))
			{
				try
				{
					IRubrique rubrique = (IRubrique)ResolveRemoteKey(rubriqueInstanceKey);
					return rubrique.GetProfils(filtreVersion).ToRemoteCollection();
				}
				catch (Exception e)
				{
					call.Exception = e;
					throw RemotingException(context, e);
				}
			}
		}

		/// <summary>
		/// Calcule la liste des profils modificateurs associés à la rubrique
		/// </summary>
		/// <param name="context">Contexte de remoting</param>
		/// <param name="rubriqueInstanceKey">Clé de la rubrique</param>
		/// <param name="filtreVersion">Activation du filtre sur les versions</param>
		/// <returns></returns>
		public UbiRemoteCollection RubriqueGetProfilsModificateurs(UbiRemotingContext context,
			UbiRemoteKey rubriqueInstanceKey,
			bool filtreVersion)
        {
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.Rule))
			{
				try
				{
					IRubrique rubrique = (IRubrique)ResolveRemoteKey(rubriqueInstanceKey);
					return rubrique.GetProfilsModificateurs(filtreVersion).ToRemoteCollection();
				}
				catch (Exception e)
				{
					call.Exception = e;
					throw RemotingException(context, e);
				}
			}
		}

		/// <summary>
		/// Calcule le code DUCS de l'organisme destinataire
		/// </summary>
		/// <param name="context">Contexte de remoting</param>
		/// <param name="rubriqueInstanceKey">Clé de la rubrique</param>
		/// <param name="bulletinKey">Clé du bulletin</param>
		/// <returns></returns>
		public UbiRemoteKey RubriqueGetCodeDUCS(UbiRemotingContext context,
			UbiRemoteKey rubriqueInstanceKey,
			UbiRemoteKey bulletinKey)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.Rule))
			{
				try
				{
					// The rubrique key is resolved before the bulletin key. If it fails or has the
					// wrong type, the bulletin key is never resolved, and the error reported
					// concerns the rubrique.
					IRubrique rubrique = (IRubrique)ResolveRemoteKey(rubriqueInstanceKey);
					IBulletin bulletin = (IBulletin)ResolveRemoteKey(bulletinKey);
					// The model returns an object, and GetRemoteKey converts it to a key the
					// client can resolve later. The method does not return the object itself.
					return GetRemoteKey(rubrique.GetCodeDUCS(bulletin));
				}
				catch (Exception e)
				{
					call.Exception = e;
					throw RemotingException(context, e);
				}
			}
		}

		/// <summary>
		/// Recheche l'organisme destinataire associé à la rubrique dans le bulletin courant
		/// - un organisme direct est défini sur la rubrique
		/// - un regroupement d'organisme est défini sur la rubrique et l'organisme est trouvé dans le bulletin courant
		/// </summary>
		/// <param name="context">Contexte de remoting</param>
		/// <param name="rubriqueInstanceKey">Clé de la rubrique</param>
		/// <param name="bulletinKey">Clé du bulletin</param>
		/// <returns></returns>
		public UbiRemoteKey RubriqueGetOrganisme(UbiRemotingContext context,
			UbiRemoteKey rubriqueInstanceKey,
			UbiRemoteKey bulletinKey)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.Rule))
			{
				try
				{
					// The rubrique is resolved first, then the bulletin. GetOrganisme needs both,
					// because per the summary the organisme may come from a regroupement found in
					// this bulletin.
					IRubrique rubrique = (IRubrique)ResolveRemoteKey(rubriqueInstanceKey);
					IBulletin bulletin = (IBulletin)ResolveRemoteKey(bulletinKey);
					return GetRemoteKey(rubrique.GetOrganisme(bulletin));
				}
				catch (Exception e)
				{
					call.Exception = e;
					throw RemotingException(context, e);
				}
			}
		}
		
		/// <summary>
		/// Calcule le code DUCS de retraite de l'organisme destinataire
		/// </summary>
		/// <param name="context">Contexte de remoting</param>
		/// <param name="rubriqueInstanceKey">Clé de la rubrique</param>
		/// <param name="bulletinKey">Clé du bulletin</param>
		/// <returns></returns>
		public string RubriqueGetCodeDUCSRetraite(UbiRemotingContext context,
			UbiRemoteKey rubriqueInstanceKey,
			UbiRemoteKey bulletinKey)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.Rule))
			{
				try
				{
					IRubrique rubrique = (IRubrique)ResolveRemoteKey(rubriqueInstanceKey);
					IBulletin bulletin = (IBulletin)ResolveRemoteKey(bulletinKey);
					// Unlike the other DUCS query, this method returns the string from the model
					// as is, with no key conversion.
					return rubrique.GetCodeDUCSRetraite(bulletin);
				}
				catch (Exception e)
				{
					call.Exception = e;
					throw RemotingException(context, e);
				}
			}
		}

		/// <summary>
		/// Calcule les codes spécifiques de retraite de l'organisme destinataire
		/// </summary>
		/// <param name="context">Contexte de remoting</param>
		/// <param name="rubriqueInstanceKey">Clé de la rubrique</param>
		/// <param name="bulletinKey">Clé du bulletin</param>
		/// <returns></returns>
		public bool RubriqueGetCodesRetraite(UbiRemotingContext context,
			UbiRemoteKey rubriqueInstanceKey,
			UbiRemoteKey bulletinKey,
			ref string cpn,
			ref string cpi,
			ref string qualifiantAssiette,
			ref string codeAssiette,
			ref string qualifiantCotisation,
			ref string codeCSC,
			ref string qualifiantAGFFAPEC)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.Rule))
			{
				try
				{
					// The two keys are resolved in order, rubrique then bulletin. Neither ref
					// argument is touched before GetCodesRetraite runs.
					IRubrique rubrique = (IRubrique)ResolveRemoteKey(rubriqueInstanceKey);
					IBulletin bulletin = (IBulletin)ResolveRemoteKey(bulletinKey);
					// All seven ref strings go to the model in the same order as they arrive. The
					// values the caller passed in are therefore what GetCodesRetraite starts from.
					// The bool result is returned unchanged, and the seven strings hold whatever
					// the model left in them. The argument order must stay aligned with the model
					// signature, because every parameter is a string and a swap would still
					// compile.
					return rubrique.GetCodesRetraite(bulletin,
						ref cpn,
						ref cpi,
						ref qualifiantAssiette, ref codeAssiette, 
						ref qualifiantCotisation, ref codeCSC,
						ref qualifiantAGFFAPEC);
				}
				catch (Exception e)
				{
					call.Exception = e;
					throw RemotingException(context, e);
				}
			}
		}

		/// <summary>
		/// Retourne l'ordre de la rubrique dans le plan de paie client (ie sans son OrdreFixeRubrique ou OrdrePriorité)
		/// </summary>
		/// <param name="context">Contexte de remoting</param>
		/// <param name="rubriqueInstanceKey">Clé de la rubrique</param>
		/// <returns>entier ou -1 si non renseigné</returns>
		public long RubriqueGetOrdreRubriqueCliente(UbiRemotingContext context, UbiRemoteKey rubriqueInstanceKey)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.Rule))
			{
				try
				{
					IRubrique rubrique = (IRubrique)ResolveRemoteKey(rubriqueInstanceKey);
					// The long from the model is returned as is. The documented -1 for an unset
					// order comes from the model, not from this method.
					return rubrique.GetOrdreRubriqueCliente();
				}
				catch (Exception e)
				{
					call.Exception = e;
					throw RemotingException(context, e);
				}
			}
        }

		#endregion Rubrique

		#region Cumul

		/// <summary>
		/// Retourne l'association cumul rubrique pour la rubrique spécifiée
		/// </summary>
		/// <param name="context">Contexte de remoting</param>
		/// <param name="cumulInstanceKey">Clé du cumul</param>
		/// <param name="idRubrique">Id de la rubrique</param>
		/// <returns></returns>
		public UbiRemoteKey CumulGetAssociationCumulRubByRubrique(UbiRemotingContext context,
			UbiRemoteKey cumulInstanceKey,
			Guid idRubrique)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.Rule))
			{
				try
				{
					ICumul cumul = (ICumul)ResolveRemoteKey(cumulInstanceKey);
					// The association is looked up inside the resolved cumul by the rubrique Guid.
					// The matching object goes back to the client as a key.
					return GetRemoteKey(cumul.GetAssociationCumulRubByRubrique(idRubrique));
				}
				catch (Exception e)
				{
					call.Exception = e;
					throw RemotingException(context, e);
				}
			}
		}

		/// <summary>
		/// Retourne l'association cumul sous-cumul pour le sous-cumul spécifié
		/// </summary>
		/// <param name="context">Contexte de remoting</param>
		/// <param name="cumulInstanceKey">Clé du cumul</param>
		/// <param name="idSousCumul">Id du sous-cumul</param>
		/// <returns></returns>
		public UbiRemoteKey CumulGetAssociationCumulSousCumulBySousCumul(UbiRemotingContext context,
			UbiRemoteKey cumulInstanceKey,
			Guid idSousCumul)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.Rule))
			{
				try
				{
					ICumul cumul = (ICumul)ResolveRemoteKey(cumulInstanceKey);
					// Same pattern as the rubrique lookup above, but keyed by the sous-cumul Guid.
					return GetRemoteKey(cumul.GetAssociationCumulSousCumulBySousCumul(idSousCumul));
				}
				catch (Exception e)
				{
					call.Exception = e;
					throw RemotingException(context, e);
				}
			}
		}

		/// <summary>
		/// Initialise l'entête du cumul temporaire
		/// </summary>
		/// <param name="context">Contexte de remoting</param>
		/// <param name="cumulInstanceKey">Cumul associé</param>
		/// <param name="cumulEntete">Objet métier de type CumulsEntete pour paramétrage du cumul temporaire</param>
		public void CumulInitialiseEdition(UbiRemotingContext context,
			UbiRemoteKey cumulInstanceKey,
			IListeCumulsRubriques cumulEntete)
		{
			// This method returns nothing and changes the state of the resolved cumul. It still
			// runs under the same Rule operation as the read-only queries.
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.Rule))
			{
				try
				{
					ICumul cumul = (ICumul)ResolveRemoteKey(cumulInstanceKey);
					// cumulEntete is received from the client and handed to the model as is. It
					// configures the temporary cumul whose header this method initialises.
					cumul.InitialiseEdition(cumulEntete);
				}
				catch (Exception e)
				{
					call.Exception = e;
					throw RemotingException(context, e);
				}
			}
		}

		/// <summary>
		/// Calcule la liste des associations cumul rubrique présentes dans le cumul
		/// </summary>
		/// <param name="context">Contexte de remoting</param>
		/// <param name="cumulInstanceKey">Clé du cumul</param>
		/// <param name="filtreVersion">Activation du filtre sur les versions</param>
		/// <returns></returns>
		public UbiRemoteCollection CumulGetAssociationsCumulRub(UbiRemotingContext context, 
			UbiRemoteKey cumulInstanceKey, 
			bool filtreVersion)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.Rule))
			{
				try
				{
					ICumul cumul = (ICumul)ResolveRemoteKey(cumulInstanceKey);
					// Association lists and plain lists, like the two methods below, keep the same
					// filtreVersion meaning across this class. The flag is forwarded unchanged.
					return cumul.GetAssociationsCumulRub(filtreVersion).ToRemoteCollection();
				}
				catch (Exception e)
				{
					call.Exception = e;
					throw RemotingException(context, e);
				}
			}
		}

		/// <summary>
		/// Calcule la liste des associations cumul sous-cumul présentes dans le cumul
		/// </summary>
		/// <param name="context">Contexte de remoting</param>
		/// <param name="cumulInstanceKey">Clé du cumul</param>
		/// <param name="filtreVersion">Activation du filtre sur les versions</param>
		/// <returns></returns>
		public UbiRemoteCollection CumulGetAssociationsCumulSousCumul(UbiRemotingContext context, 
			UbiRemoteKey cumulInstanceKey, 
			bool filtreVersion)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.Rule))
			{
				try
				{
					ICumul cumul = (ICumul)ResolveRemoteKey(cumulInstanceKey);
					// Cumul to sous-cumul associations. Compare with the next method, which asks
					// the model for sous-cumul to cumul associations; the two must not be swapped.
					return cumul.GetAssociationsCumulSousCumul(filtreVersion).ToRemoteCollection();
				}
				catch (Exception e)
				{
					call.Exception = e;
					throw RemotingException(context, e);
				}
			}
		}

		/// <summary>
		/// Calcule la liste des associations sous-cumul cumul présentes dans le cumul
		/// </summary>
		/// <param name="context">Contexte de remoting</param>
		/// <param name="cumulInstanceKey">Clé du cumul</param>
		/// <param name="filtreVersion">Activation du filtre sur les versions</param>
		/// <returns></returns>
		public UbiRemoteCollection CumulGetAssociationsSousCumulCumul(UbiRemotingContext context, 
			UbiRemoteKey cumulInstanceKey, 
			bool filtreVersion)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.Rule))
			{
				try
				{
					ICumul cumul = (ICumul)ResolveRemoteKey(cumulInstanceKey);
					// This is the reverse of the previous method: sous-cumul to cumul associations
					// for the same cumul.
					return cumul.GetAssociationsSousCumulCumul(filtreVersion).ToRemoteCollection();
				}
				catch (Exception e)
				{
					call.Exception = e;
					throw RemotingException(context, e);
				}
			}
		}
		
		/// <summary>
		/// Calcule la liste des rubriques associées au cumul
		/// </summary>
		/// <param name="context">Contexte de remoting</param>
		/// <param name="cumulInstanceKey">Clé du cumul</param>
		/// <param name="filtreVersion">Activation du filtre sur les versions</param>
		/// <returns></returns>
		public UbiRemoteCollection CumulGetRubriquesAssociees(UbiRemotingContext context,
			UbiRemoteKey cumulInstanceKey,
			bool filtreVersion)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.Rule))
			{
				try
				{
					ICumul cumul = (ICumul)ResolveRemoteKey(cumulInstanceKey);
					return cumul.GetRubriquesAssociees(filtreVersion).ToRemoteCollection();
				}
				catch (Exception e)
				{
					call.Exception = e;
					throw RemotingException(context, e);
				}
			}
		}

		/// <summary>
		/// Calcule la liste des sous-cumuls associés au cumul
		/// </summary>
		/// <param name="context">Contexte de remoting</param>
		/// <param name="cumulInstanceKey">Clé du cumul</param>
		/// <param name="filtreVersion">Activation du filtre sur les versions</param>
		/// <returns></returns>
		public UbiRemoteCollection CumulGetSousCumulsAssocies(UbiRemotingContext context,
			UbiRemoteKey cumulInstanceKey,
			bool filtreVersion)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.Rule))
			{
				try
				{
					ICumul cumul = (ICumul)ResolveRemoteKey(cumulInstanceKey);
					return cumul.GetSousCumulsAssocies(filtreVersion).ToRemoteCollection();
				}
				catch (Exception e)
				{
					call.Exception = e;
					throw RemotingException(context, e);
				}
			}
		}

		/// <summary>
		/// Calcule la liste des cumuls associés au cumul
		/// </summary>
		/// <param name="context">Contexte de remoting</param>
		/// <param name="cumulInstanceKey">Clé du cumul</param>
		/// <param name="filtreVersion">Activation du filtre sur les versions</param>
		/// <returns></returns>
		public UbiRemoteCollection CumulGetCumuls(UbiRemotingContext context,
			UbiRemoteKey cumulInstanceKey,
			bool filtreVersion)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.Rule))
			{
				try
				{
					ICumul cumul = (ICumul)ResolveRemoteKey(cumulInstanceKey);
					// A cumul can list other cumuls, as well as its rubriques and sous-cumuls in
					// the two methods above.
					return cumul.GetCumuls(filtreVersion).ToRemoteCollection();

				}
				catch (Exception e)
				{
					call.Exception = e;
					throw RemotingException(context, e);
				}
			}
		}

		#endregion Cumul
		#region Variable

		/// <summary>
		/// Remonte toutes les variables directement liées à la variable calculée passée en paramètre
		/// si la variable passé en paramètre est une variable réelle calculée défini la liste elle même
		/// si la variable passé en paramètre est une variable de base exple : Même que N-1 Alors retourne la variable réelle liée 'VARIABLE'-1
		/// si la variable passé en paramètre est une variable personnalisée exple Variable('VAR1') alors retourne la variable réelle 'VAR1' liée
		/// </summary>
		/// <param name="context">Contexte de remoting</param>
		/// <param name="typeListe">Enumération définissant les valeurs calculées ou non ou les deux</param>
		/// <param name="typeProfil">Enumération définissant le type de profil à remonter</param>
		/// <param name="variableInstanceKey">Clé de la variable</param>
		/// <returns>les variables liées aux variables paramétrées</returns>
		public UbiRemoteCollection VariableChercheVariablesReellesLiees(UbiRemotingContext context,
			UbiRemoteKey variableInstanceKey,
			TypeProfilEnum typeProfil,
			TousProfilsEnum typeListe)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.Rule))
			{
				try
				{
					// IVariable is written with its full namespace here and in every method below.
					// This makes the cast bind to the payroll plan type and not to a same-named
					// type from another imported namespace.
					AlteTra.Model.PlanPaie.IVariable variable = (AlteTra.Model.PlanPaie.IVariable)ResolveRemoteKey(variableInstanceKey);
					// The two enum arguments go to the model in signature order: typeProfil, then
					// typeListe. The parameter documentation lists them in another order. Callers
					// must follow the signature, because swapping two enums of different types
					// will not compile, but reordering the signature would change what clients
					// send.
					return variable.ChercheVariablesReellesLiees(typeProfil, typeListe).ToRemoteCollection();
				}
				catch (Exception e)
				{
					call.Exception = e;
					throw RemotingException(context, e);
				}
			}
		}

		/// <summary>
		/// Obtenir l'association pour le groupe passé en paramètre
		/// </summary>
		/// <param name="context">Contexte de remoting</param>
		/// <param name="variableInstanceKey">Clé de la variable</param>
		/// <param name="idGroupe">Id du groupe</param>
		/// <returns></returns>
		public UbiRemoteKey VariableGetAssociationGroupeVariableByGroupe(UbiRemotingContext context,
			UbiRemoteKey variableInstanceKey,
			Guid idGroupe)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.Rule))
			{
				try
				{
					AlteTra.Model.PlanPaie.IVariable variable = (AlteTra.Model.PlanPaie.IVariable)ResolveRemoteKey(variableInstanceKey);
					// The association is looked up by the group Guid and returned as a key.
					return GetRemoteKey(variable.GetAssociationGroupeVariableByGroupe(idGroupe));
				}
				catch (Exception e)
				{
					call.Exception = e;
					throw RemotingException(context, e);
				}
			}
		}

		/// <summary>
		/// Recopie les données de la variable passée en paramètre dans la variable courante
		/// </summary>
		/// <param name="context">Contexte de remoting</param>
		/// <param name="variableInstanceKey">Clé de la variable</param>
		/// <param name="idVariable">Id de la variable source</param>
		public void VariableRecopie(UbiRemotingContext context,
			UbiRemoteKey variableInstanceKey,
			Guid idVariable)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.Rule))
			{
				try
				{
					AlteTra.Model.PlanPaie.IVariable variable = (AlteTra.Model.PlanPaie.IVariable)ResolveRemoteKey(variableInstanceKey);
					// This call overwrites the data of the resolved variable with that of the
					// variable identified by idVariable. The resolved key designates the target,
					// and the Guid designates the source.
					variable.Recopie(idVariable);
				}
				catch (Exception e)
				{
					call.Exception = e;
					throw RemotingException(context, e);
				}
			}
		}

		/// <summary>
		/// Initialise l'entête de la variable temporaire
		/// </summary>
		/// <param name="context">Contexte de remoting</param>
		/// <param name="variableInstanceKey">Clé de la variable</param>
		/// <param name="etatVariable">Objet métier de type VariableEntete pour paramétrage de la variable temporaire</param>
		public void VariableInitialiseEdition(UbiRemotingContext context,
			UbiRemoteKey variableInstanceKey,
			IListeVariables etatVariable)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.Rule))
			{
				try
				{
					AlteTra.Model.PlanPaie.IVariable variable = (AlteTra.Model.PlanPaie.IVariable)ResolveRemoteKey(variableInstanceKey);
					// Like the cumul version above, this changes state: it initialises the
					// temporary variable's header from etatVariable.
					variable.InitialiseEdition(etatVariable);
				}
				catch (Exception e)
				{
					call.Exception = e;
					throw RemotingException(context, e);
				}
			}
		}

		/// <summary>
		/// Calcule la liste des associations cumul variable présentes dans la variable
		/// </summary>
		/// <param name="context">Contexte de remoting</param>
		/// <param name="variableInstanceKey">Clé de la variable</param>
		/// <param name="filtreVersion">Activation du filtre sur les versions</param>
		/// <returns></returns>
		public UbiRemoteCollection VariableGetAssociationsCumulVariable(UbiRemotingContext context,
			UbiRemoteKey variableInstanceKey,
			bool filtreVersion)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.Rule))
			{
				try
				{
					AlteTra.Model.PlanPaie.IVariable variable = (AlteTra.Model.PlanPaie.IVariable)ResolveRemoteKey(variableInstanceKey);
					// The model lists are converted on the server and filtreVersion is forwarded
					// unchanged, the same as in the four list methods below.
					return variable.GetAssociationsCumulVariable(filtreVersion).ToRemoteCollection();
				}
				catch (Exception e)
				{
					call.Exception = e;
					throw RemotingException(context, e);
				}
			}
		}

		/// <summary>
		/// Calcule la liste des associations profil variable présentes dans la variable
		/// </summary>
		/// <param name="context">Contexte de remoting</param>
		/// <param name="variableInstanceKey">Clé de la variable</param>
		/// <param name="filtreVersion">Activation du filtre sur les versions</param>
		/// <returns></returns>
		public UbiRemoteCollection VariableGetAssociationsProfilVariable(UbiRemotingContext context, 
			UbiRemoteKey variableInstanceKey, 
			bool filtreVersion)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.Rule))
			{
				try
				{
					AlteTra.Model.PlanPaie.IVariable variable = (AlteTra.Model.PlanPaie.IVariable)ResolveRemoteKey(variableInstanceKey);
					return variable.GetAssociationsProfilVariable(filtreVersion).ToRemoteCollection();
				}
				catch (Exception e)
				{
					call.Exception = e;
					throw RemotingException(context, e);
				}
			}
		}

		/// <summary>
		/// Calcule la liste des éléments de profil associées à la variable
		/// </summary>
		/// <param name="context">Contexte de remoting</param>
		/// <param name="variableInstanceKey">Clé de la variable</param>
		/// <param name="filtreVersion">Activation du filtre sur les versions</param>
		/// <returns></returns>
		public UbiRemoteCollection VariableGetElementsProfilVariable(UbiRemotingContext context,
			UbiRemoteKey variableInstanceKey,
			bool filtreVersion)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.Rule))
			{
				try
				{
					AlteTra.Model.PlanPaie.IVariable variable = (AlteTra.Model.PlanPaie.IVariable)ResolveRemoteKey(variableInstanceKey);
					// Elements de profil, unlike the profil associations from the previous method,
					// are the profile elements tied to the variable.
					return variable.GetElementsProfilVariable(filtreVersion).ToRemoteCollection();
				}
				catch (Exception e)
				{
					call.Exception = e;
					throw RemotingException(context, e);
				}
			}
		}

		/// <summary>
		/// Calcule la liste des cumuls variables associés à la variable
		/// </summary>
		/// <param name="context">Contexte de remoting</param>
		/// <param name="variableInstanceKey">Clé de la variable</param>
		/// <param name="filtreVersion">Activation du filtre sur les versions</param>
		/// <returns></returns>
		public UbiRemoteCollection VariableGetCumulVariables(UbiRemotingContext context,
			UbiRemoteKey variableInstanceKey,
			bool filtreVersion)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.Rule))
			{
				try
				{
					AlteTra.Model.PlanPaie.IVariable variable = (AlteTra.Model.PlanPaie.IVariable)ResolveRemoteKey(variableInstanceKey);
					return variable.GetCumulVariables(filtreVersion).ToRemoteCollection();
				}
				catch (Exception e)
				{
					call.Exception = e;
					throw RemotingException(context, e);
				}
			}
		}

		/// <summary>
		/// Calcule la liste des profils associés à la variable
		/// </summary>
		/// <param name="context">Contexte de remoting</param>
		/// <param name="variableInstanceKey">Clé de la variable</param>
		/// <param name="filtreVersion">Activation du filtre sur les versions</param>
		/// <returns></returns>
		public UbiRemoteCollection VariableGetProfils(UbiRemotingContext context,
			UbiRemoteKey variableInstanceKey,
			bool filtreVersion)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.Rule))
			{
				try
				{
					AlteTra.Model.PlanPaie.IVariable variable = (AlteTra.Model.PlanPaie.IVariable)ResolveRemoteKey(variableInstanceKey);
					return variable.GetProfils(filtreVersion).ToRemoteCollection();
				}
				catch (Exception e)
				{
					call.Exception = e;
					throw RemotingException(context, e);
				}
			}
		}
		#endregion
    }
}
