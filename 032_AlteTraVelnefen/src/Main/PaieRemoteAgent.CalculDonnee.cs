/*
 * Exposes operations on entity objects to remote callers. Each public method receives an
 * UbiRemoteKey for the target entity, turns it into a local object with ResolveRemoteKey, casts it
 * to the expected interface and passes the remaining arguments unchanged to the matching entity
 * method. Entity arguments also arrive as keys and are resolved the same way, while entity results
 * go back as keys through GetRemoteKey; strings, decimals, lists and plain objects are returned as
 * they are. Every method opens a RemoteCall tagged EntityObjectAccess in a using block, records
 * any exception thrown inside its try on that call and rethrows the exception built by
 * RemotingException.
 */
namespace AlteTra.Velnefen.Main
{
	using Valdera.Kernel.Core;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Remoting;
	using Valdera.Kernel.Collections;

	using AlteTra.Model.Salaries;
	using AlteTra.Model.DeclarationDUCS;
	using AlteTra.Model.LienPaieExterne;
	using AlteTra.Model.Script;
	using AlteTra.Model.Declarations;
	using static AlteTra.Model.Declarations.DeclarationsHelper;
	using AlteTra.Model.Dossier;

	public sealed partial class PaieRemoteAgent : SbfRemoteAgent, AlteTra.Model.Main.IPaieRemoteService
	{
		#region Partie generee automatiquement - NE PAS MODIFIER

		/// <summary>
		/// Returns whatever the contract entity's GetInfoContrat yields for the requested
		/// information and date, typed only as object, so the caller must know what shape to expect
		/// for a given infoDemandee; the history list and read-only flag are passed through
		/// untouched.
		/// </summary>
		public object ContratExterneGetInfoContrat(UbiRemotingContext context, UbiRemoteKey contratExterneInstanceKey, System.String infoDemandee, UbiDate dateDemandee, UbiList<ISalariePosteHistorique> historiquesSalariePoste, System.Boolean lectureSeule)
		{
			// The RemoteCall is created before the try, so a failure in its own construction is
			// not routed through RemotingException; once created, the using block disposes it on
			// both the normal return and the rethrow path, after the catch has set call.Exception.
			using (SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(/*this*/ this, /*context*/ context, SbfRemoteAgent.RemoteOperationEnum.EntityObjectAccess))
			{
				try
				{
					// The cast sits inside the try, so a key that resolves to an entity of another
					// type raises InvalidCastException, which is caught and converted like any
					// other failure instead of escaping raw.
					IContratExterne contratExterneInstance = (IContratExterne)ResolveRemoteKey(contratExterneInstanceKey);

					return contratExterneInstance.GetInfoContrat(/*infoDemandee*/ infoDemandee, /*dateDemandee*/ dateDemandee, /*historiquesSalariePoste*/ historiquesSalariePoste, /*lectureSeule*/ lectureSeule);
				}
				catch (System.Exception e)
				{
					// Setting Exception before the throw is what lets the RemoteCall see the
					// failure when the using block disposes it; if this line were moved after the
					// throw it would never run.
					call.Exception = e;
					// RemotingException builds an exception from the context and the original one,
					// and that result is what the caller receives rather than e itself.
					throw RemotingException(/*context*/ context, e);
				}
			}
		}


		/// <summary>
		/// Forwards to the declaration entity's EnvoiEDI and returns nothing; problems that the
		/// entity reports without throwing come back through errorContainer, while thrown
		/// exceptions take the catch path.
		/// </summary>
		public void DUCSEnvoiEDI(UbiRemotingContext context, UbiRemoteKey dUCSInstanceKey, ref UbiErrorContainer errorContainer)
		{
			using (SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(/*this*/ this, /*context*/ context, SbfRemoteAgent.RemoteOperationEnum.EntityObjectAccess))
			{
				try
				{
					IDUCS dUCSInstance = (IDUCS)ResolveRemoteKey(dUCSInstanceKey);

					// The container is passed by reference, so the entity can add to it or replace
					// it and the caller's variable reflects that after the call.
					dUCSInstance.EnvoiEDI(/*errorContainer*/ ref errorContainer);
 					return;
				}
				catch (System.Exception e)
				{
					call.Exception = e;
					throw RemotingException(/*context*/ context, e);
				}
			}
		}


		/// <summary>
		/// This method and the two after it share one shape: the same declaration code instance,
		/// the same evaluation context and a string result, differing only in which getter on the
		/// code is called.
		/// </summary>
		public System.String CodeDUCSGetCodeDeclaration(UbiRemotingContext context, UbiRemoteKey codeDUCSInstanceKey, DUCSEvaluationContext evaluationContext)
		{
			using (SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(/*this*/ this, /*context*/ context, SbfRemoteAgent.RemoteOperationEnum.EntityObjectAccess))
			{
				try
				{
					ICodeDUCS codeDUCSInstance = (ICodeDUCS)ResolveRemoteKey(codeDUCSInstanceKey);

					return codeDUCSInstance.GetCodeDeclaration(/*evaluationContext*/ evaluationContext);
				}
				catch (System.Exception e)
				{
					call.Exception = e;
					throw RemotingException(/*context*/ context, e);
				}
			}
		}


		public System.String CodeDUCSGetQualifiantSubstitutionMontant(UbiRemotingContext context, UbiRemoteKey codeDUCSInstanceKey, DUCSEvaluationContext evaluationContext)
		{
			using (SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(/*this*/ this, /*context*/ context, SbfRemoteAgent.RemoteOperationEnum.EntityObjectAccess))
			{
				try
				{
					ICodeDUCS codeDUCSInstance = (ICodeDUCS)ResolveRemoteKey(codeDUCSInstanceKey);

					return codeDUCSInstance.GetQualifiantSubstitutionMontant(/*evaluationContext*/ evaluationContext);
				}
				catch (System.Exception e)
				{
					call.Exception = e;
					throw RemotingException(/*context*/ context, e);
				}
			}
		}


		/// <summary>
		/// Calls the second substitution qualifier getter, separate from the one above; keep the
		/// two wired to their own entity methods, since swapping them would still compile.
		/// </summary>
		public System.String CodeDUCSGetQualifiantSubstitutionMontant2(UbiRemotingContext context, UbiRemoteKey codeDUCSInstanceKey, DUCSEvaluationContext evaluationContext)
		{
			using (SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(/*this*/ this, /*context*/ context, SbfRemoteAgent.RemoteOperationEnum.EntityObjectAccess))
			{
				try
				{
					ICodeDUCS codeDUCSInstance = (ICodeDUCS)ResolveRemoteKey(codeDUCSInstanceKey);

					return codeDUCSInstance.GetQualifiantSubstitutionMontant2(/*evaluationContext*/ evaluationContext);
				}
				catch (System.Exception e)
				{
					call.Exception = e;
					throw RemotingException(/*context*/ context, e);
				}
			}
		}


		/// <summary>
		/// Forwards a single string to the contact entity and has no result; any check on the
		/// value, such as a duplicate or empty type, is left to AddTypeContactDeclare.
		/// </summary>
		public void ContactDeclarationAddTypeContactDeclare(UbiRemotingContext context, UbiRemoteKey contactDeclarationInstanceKey, System.String typeContactDeclare)
		{
			using (SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(/*this*/ this, /*context*/ context, SbfRemoteAgent.RemoteOperationEnum.EntityObjectAccess))
			{
				try
				{
					IContactDeclaration contactDeclarationInstance = (IContactDeclaration)ResolveRemoteKey(contactDeclarationInstanceKey);

					contactDeclarationInstance.AddTypeContactDeclare(/*typeContactDeclare*/ typeContactDeclare);
 					return;
				}
				catch (System.Exception e)
				{
					call.Exception = e;
					throw RemotingException(/*context*/ context, e);
				}
			}
		}


		/// <summary>
		/// The enum value is passed straight through, and the contact found for that declaration
		/// type is sent back as a remote key rather than as the object.
		/// </summary>
		public UbiRemoteKey EtablissementDeclarationsGetContact(UbiRemotingContext context, UbiRemoteKey etablissementDeclarationsInstanceKey, TypeDeclarationEnum typeDeclaration)
		{
			using (SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(/*this*/ this, /*context*/ context, SbfRemoteAgent.RemoteOperationEnum.EntityObjectAccess))
			{
				try
				{
					IEtablissementDeclarations etablissementDeclarationsInstance = (IEtablissementDeclarations)ResolveRemoteKey(etablissementDeclarationsInstanceKey);

					// GetRemoteKey converts the local entity so the caller can pass it to later
					// remote methods, which resolve it again with ResolveRemoteKey.
					return SbfRemoteAgent.GetRemoteKey(etablissementDeclarationsInstance.GetContact(/*typeDeclaration*/ typeDeclaration));
				}
				catch (System.Exception e)
				{
					call.Exception = e;
					throw RemotingException(/*context*/ context, e);
				}
			}
		}


		/// <summary>
		/// Needs two keys; the settings instance is resolved first and the establishment second, so
		/// a bad first key fails before the second is looked at.
		/// </summary>
		public UbiRemoteKey ParametrageDeclarationEtablissementGetDeclarationEtablissement(UbiRemotingContext context, UbiRemoteKey parametrageDeclarationEtablissementInstanceKey, UbiRemoteKey etablissementKey)
		{
			using (SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(/*this*/ this, /*context*/ context, SbfRemoteAgent.RemoteOperationEnum.EntityObjectAccess))
			{
				try
				{
					IParametrageDeclarationEtablissement parametrageDeclarationEtablissementInstance = (IParametrageDeclarationEtablissement)ResolveRemoteKey(parametrageDeclarationEtablissementInstanceKey);
					// The establishment key must resolve to an IEtablissement; a key of another
					// kind fails the cast here and is reported through RemotingException.
					IEtablissement etablissement = (IEtablissement)ResolveRemoteKey(etablissementKey);

					return SbfRemoteAgent.GetRemoteKey(parametrageDeclarationEtablissementInstance.GetDeclarationEtablissement(/*etablissement*/ etablissement));
				}
				catch (System.Exception e)
				{
					call.Exception = e;
					throw RemotingException(/*context*/ context, e);
				}
			}
		}


		/// <summary>
		/// Takes no argument beyond the instance key and returns the declaring third party as a
		/// remote key, again through GetRemoteKey.
		/// </summary>
		public UbiRemoteKey ParametrageDeclarationEtablissementGetTiersDeclarant(UbiRemotingContext context, UbiRemoteKey parametrageDeclarationEtablissementInstanceKey)
		{
			using (SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(/*this*/ this, /*context*/ context, SbfRemoteAgent.RemoteOperationEnum.EntityObjectAccess))
			{
				try
				{
					IParametrageDeclarationEtablissement parametrageDeclarationEtablissementInstance = (IParametrageDeclarationEtablissement)ResolveRemoteKey(parametrageDeclarationEtablissementInstanceKey);

					return SbfRemoteAgent.GetRemoteKey(parametrageDeclarationEtablissementInstance.GetTiersDeclarant());
				}
				catch (System.Exception e)
				{
					call.Exception = e;
					throw RemotingException(/*context*/ context, e);
				}
			}
		}


		/// <summary>
		/// This read and the four that follow return a ListeElementsCalculDonnee directly rather
		/// than as keys, so the list object produced by the entity is what is returned; each calls
		/// a different getter on the same calculation instance.
		/// </summary>
		public ListeElementsCalculDonnee CalculDonneeGetListeElements(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey)
		{
			using (SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(/*this*/ this, /*context*/ context, SbfRemoteAgent.RemoteOperationEnum.EntityObjectAccess))
			{
				try
				{
					ICalculDonnee calculDonneeInstance = (ICalculDonnee)ResolveRemoteKey(calculDonneeInstanceKey);

					return calculDonneeInstance.GetListeElements();
				}
				catch (System.Exception e)
				{
					call.Exception = e;
					throw RemotingException(/*context*/ context, e);
				}
			}
		}


		public ListeElementsCalculDonnee CalculDonneeGetListeElementsRubriques(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey)
		{
			using (SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(/*this*/ this, /*context*/ context, SbfRemoteAgent.RemoteOperationEnum.EntityObjectAccess))
			{
				try
				{
					ICalculDonnee calculDonneeInstance = (ICalculDonnee)ResolveRemoteKey(calculDonneeInstanceKey);

					return calculDonneeInstance.GetListeElementsRubriques();
				}
				catch (System.Exception e)
				{
					call.Exception = e;
					throw RemotingException(/*context*/ context, e);
				}
			}
		}


		public ListeElementsCalculDonnee CalculDonneeGetListeElementsVariables(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey)
		{
			using (SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(/*this*/ this, /*context*/ context, SbfRemoteAgent.RemoteOperationEnum.EntityObjectAccess))
			{
				try
				{
					ICalculDonnee calculDonneeInstance = (ICalculDonnee)ResolveRemoteKey(calculDonneeInstanceKey);

					return calculDonneeInstance.GetListeElementsVariables();
				}
				catch (System.Exception e)
				{
					call.Exception = e;
					throw RemotingException(/*context*/ context, e);
				}
			}
		}


		public ListeElementsCalculDonnee CalculDonneeGetListeElementsCumuls(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey)
		{
			using (SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(/*this*/ this, /*context*/ context, SbfRemoteAgent.RemoteOperationEnum.EntityObjectAccess))
			{
				try
				{
					ICalculDonnee calculDonneeInstance = (ICalculDonnee)ResolveRemoteKey(calculDonneeInstanceKey);

					return calculDonneeInstance.GetListeElementsCumuls();
				}
				catch (System.Exception e)
				{
					call.Exception = e;
					throw RemotingException(/*context*/ context, e);
				}
			}
		}


		public ListeElementsCalculDonnee CalculDonneeGetListeElementsCumulsVariables(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey)
		{
			using (SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(/*this*/ this, /*context*/ context, SbfRemoteAgent.RemoteOperationEnum.EntityObjectAccess))
			{
				try
				{
					ICalculDonnee calculDonneeInstance = (ICalculDonnee)ResolveRemoteKey(calculDonneeInstanceKey);

					return calculDonneeInstance.GetListeElementsCumulsVariables();
				}
				catch (System.Exception e)
				{
					call.Exception = e;
					throw RemotingException(/*context*/ context, e);
				}
			}
		}


		/// <summary>
		/// Write counterpart to the list getters above: the list supplied by the caller goes to
		/// SetListeElements, and rejections come back through errorContainer instead of a result.
		/// </summary>
		public void CalculDonneeSetListeElements(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, ListeElementsCalculDonnee liste, ref UbiErrorContainer errorContainer)
		{
			using (SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(/*this*/ this, /*context*/ context, SbfRemoteAgent.RemoteOperationEnum.EntityObjectAccess))
			{
				try
				{
					ICalculDonnee calculDonneeInstance = (ICalculDonnee)ResolveRemoteKey(calculDonneeInstanceKey);

					// As in DUCSEnvoiEDI, the ref lets the entity hand back an updated error
					// container in the caller's variable.
					calculDonneeInstance.SetListeElements(/*liste*/ liste, /*errorContainer*/ ref errorContainer);
 					return;
				}
				catch (System.Exception e)
				{
					call.Exception = e;
					throw RemotingException(/*context*/ context, e);
				}
			}
		}


		/// <summary>
		/// Narrowest of five CalculeValeur overloads that share this name; all resolve the
		/// calculation, employee and position keys in that order and return the decimal computed by
		/// the entity for the date range, unit nature codes and contract id, using the supplied
		/// payslip line and variable lists and the regularisation period.
		/// </summary>
		public System.Decimal CalculDonneeCalculeValeur(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, UbiRemoteKey salarieKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut, UbiDate dateFin, System.String codesNatureUnite, System.String idContrat, ListeBulletinsRubriques bulletinsRubriques, ListeBulletinsVariables bulletinsVariables, UbiDate periodeRegularisation)
		{
			using (SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(/*this*/ this, /*context*/ context, SbfRemoteAgent.RemoteOperationEnum.EntityObjectAccess))
			{
				try
				{
					ICalculDonnee calculDonneeInstance = (ICalculDonnee)ResolveRemoteKey(calculDonneeInstanceKey);
					// Employee and position keys are resolved before any calculation, so a wrong
					// key stops the call here and the calculation is never started.
					ISalarie salarie = (ISalarie)ResolveRemoteKey(salarieKey);
					ISalariePoste salariePoste = (ISalariePoste)ResolveRemoteKey(salariePosteKey);

					return calculDonneeInstance.CalculeValeur(/*salarie*/ salarie, /*salariePoste*/ salariePoste, /*dateDebut*/ dateDebut, /*dateFin*/ dateFin, /*codesNatureUnite*/ codesNatureUnite, /*idContrat*/ idContrat, /*bulletinsRubriques*/ bulletinsRubriques, /*bulletinsVariables*/ bulletinsVariables, /*periodeRegularisation*/ periodeRegularisation);
				}
				catch (System.Exception e)
				{
					call.Exception = e;
					throw RemotingException(/*context*/ context, e);
				}
			}
		}


		/// <summary>
		/// Same as the previous overload plus bulletinsCouvrentPeriode, placed just before the
		/// payslip lists; because several overloads take a bool and strings in nearby positions,
		/// callers must match the exact parameter order.
		/// </summary>
		public System.Decimal CalculDonneeCalculeValeur(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, UbiRemoteKey salarieKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut, UbiDate dateFin, System.String codesNatureUnite, System.String idContrat, System.Boolean bulletinsCouvrentPeriode, ListeBulletinsRubriques bulletinsRubriques, ListeBulletinsVariables bulletinsVariables, UbiDate periodeRegularisation)
		{
			using (SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(/*this*/ this, /*context*/ context, SbfRemoteAgent.RemoteOperationEnum.EntityObjectAccess))
			{
				try
				{
					ICalculDonnee calculDonneeInstance = (ICalculDonnee)ResolveRemoteKey(calculDonneeInstanceKey);
					ISalarie salarie = (ISalarie)ResolveRemoteKey(salarieKey);
					ISalariePoste salariePoste = (ISalariePoste)ResolveRemoteKey(salariePosteKey);

					return calculDonneeInstance.CalculeValeur(/*salarie*/ salarie, /*salariePoste*/ salariePoste, /*dateDebut*/ dateDebut, /*dateFin*/ dateFin, /*codesNatureUnite*/ codesNatureUnite, /*idContrat*/ idContrat, /*bulletinsCouvrentPeriode*/ bulletinsCouvrentPeriode, /*bulletinsRubriques*/ bulletinsRubriques, /*bulletinsVariables*/ bulletinsVariables, /*periodeRegularisation*/ periodeRegularisation);
				}
				catch (System.Exception e)
				{
					call.Exception = e;
					throw RemotingException(/*context*/ context, e);
				}
			}
		}


		/// <summary>
		/// Adds codeRubriquePaie between idContrat and the flag; with two strings side by side, a
		/// caller that swaps idContrat and codeRubriquePaie still compiles but asks for a different
		/// calculation.
		/// </summary>
		public System.Decimal CalculDonneeCalculeValeur(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, UbiRemoteKey salarieKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut, UbiDate dateFin, System.String codesNatureUnite, System.String idContrat, System.String codeRubriquePaie, System.Boolean bulletinsCouvrentPeriode, ListeBulletinsRubriques bulletinsRubriques, ListeBulletinsVariables bulletinsVariables, UbiDate periodeRegularisation)
		{
			using (SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(/*this*/ this, /*context*/ context, SbfRemoteAgent.RemoteOperationEnum.EntityObjectAccess))
			{
				try
				{
					ICalculDonnee calculDonneeInstance = (ICalculDonnee)ResolveRemoteKey(calculDonneeInstanceKey);
					ISalarie salarie = (ISalarie)ResolveRemoteKey(salarieKey);
					ISalariePoste salariePoste = (ISalariePoste)ResolveRemoteKey(salariePosteKey);

					return calculDonneeInstance.CalculeValeur(/*salarie*/ salarie, /*salariePoste*/ salariePoste, /*dateDebut*/ dateDebut, /*dateFin*/ dateFin, /*codesNatureUnite*/ codesNatureUnite, /*idContrat*/ idContrat, /*codeRubriquePaie*/ codeRubriquePaie, /*bulletinsCouvrentPeriode*/ bulletinsCouvrentPeriode, /*bulletinsRubriques*/ bulletinsRubriques, /*bulletinsVariables*/ bulletinsVariables, /*periodeRegularisation*/ periodeRegularisation);
				}
				catch (System.Exception e)
				{
					call.Exception = e;
					throw RemotingException(/*context*/ context, e);
				}
			}
		}


		/// <summary>
		/// Adds codeNatureParent after codesNatureUnite and a filtres string before the
		/// regularisation period, but no pay item code; it therefore differs from the next overload
		/// only by that missing string.
		/// </summary>
		public System.Decimal CalculDonneeCalculeValeur(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, UbiRemoteKey salarieKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut, UbiDate dateFin, System.String codesNatureUnite, System.String codeNatureParent, System.String idContrat, System.Boolean bulletinsCouvrentPeriode, ListeBulletinsRubriques bulletinsRubriques, ListeBulletinsVariables bulletinsVariables, System.String filtres, UbiDate periodeRegularisation)
		{
			using (SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(/*this*/ this, /*context*/ context, SbfRemoteAgent.RemoteOperationEnum.EntityObjectAccess))
			{
				try
				{
					ICalculDonnee calculDonneeInstance = (ICalculDonnee)ResolveRemoteKey(calculDonneeInstanceKey);
					ISalarie salarie = (ISalarie)ResolveRemoteKey(salarieKey);
					ISalariePoste salariePoste = (ISalariePoste)ResolveRemoteKey(salariePosteKey);

					return calculDonneeInstance.CalculeValeur(/*salarie*/ salarie, /*salariePoste*/ salariePoste, /*dateDebut*/ dateDebut, /*dateFin*/ dateFin, /*codesNatureUnite*/ codesNatureUnite, /*codeNatureParent*/ codeNatureParent, /*idContrat*/ idContrat, /*bulletinsCouvrentPeriode*/ bulletinsCouvrentPeriode, /*bulletinsRubriques*/ bulletinsRubriques, /*bulletinsVariables*/ bulletinsVariables, /*filtres*/ filtres, /*periodeRegularisation*/ periodeRegularisation);
				}
				catch (System.Exception e)
				{
					call.Exception = e;
					throw RemotingException(/*context*/ context, e);
				}
			}
		}


		/// <summary>
		/// Widest overload, combining the parent nature code, the pay item code and the filters
		/// with all earlier arguments; each argument goes to the entity method in the same order it
		/// arrives.
		/// </summary>
		public System.Decimal CalculDonneeCalculeValeur(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, UbiRemoteKey salarieKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut, UbiDate dateFin, System.String codesNatureUnite, System.String codeNatureParent, System.String idContrat, System.String codeRubriquePaie, System.Boolean bulletinsCouvrentPeriode, ListeBulletinsRubriques bulletinsRubriques, ListeBulletinsVariables bulletinsVariables, System.String filtres, UbiDate periodeRegularisation)
		{
			using (SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(/*this*/ this, /*context*/ context, SbfRemoteAgent.RemoteOperationEnum.EntityObjectAccess))
			{
				try
				{
					ICalculDonnee calculDonneeInstance = (ICalculDonnee)ResolveRemoteKey(calculDonneeInstanceKey);
					ISalarie salarie = (ISalarie)ResolveRemoteKey(salarieKey);
					ISalariePoste salariePoste = (ISalariePoste)ResolveRemoteKey(salariePosteKey);

					return calculDonneeInstance.CalculeValeur(/*salarie*/ salarie, /*salariePoste*/ salariePoste, /*dateDebut*/ dateDebut, /*dateFin*/ dateFin, /*codesNatureUnite*/ codesNatureUnite, /*codeNatureParent*/ codeNatureParent, /*idContrat*/ idContrat, /*codeRubriquePaie*/ codeRubriquePaie, /*bulletinsCouvrentPeriode*/ bulletinsCouvrentPeriode, /*bulletinsRubriques*/ bulletinsRubriques, /*bulletinsVariables*/ bulletinsVariables, /*filtres*/ filtres, /*periodeRegularisation*/ periodeRegularisation);
				}
				catch (System.Exception e)
				{
					call.Exception = e;
					throw RemotingException(/*context*/ context, e);
				}
			}
		}


		/// <summary>
		/// Unlike CalculeValeur, takes no employee key and returns the computed pay item elements
		/// as a list for one position, date range, unit nature codes and contract id.
		/// </summary>
		public ListeElementsCalculDonnee CalculDonneeGetListeElementsCalculesRubriques(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut, UbiDate dateFin, System.String codesNatureUnite, System.String idContrat)
		{
			using (SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(/*this*/ this, /*context*/ context, SbfRemoteAgent.RemoteOperationEnum.EntityObjectAccess))
			{
				try
				{
					ICalculDonnee calculDonneeInstance = (ICalculDonnee)ResolveRemoteKey(calculDonneeInstanceKey);
					// Only the position is resolved here; the calculation instance was resolved
					// just above, and both go through the same cast-inside-try path.
					ISalariePoste salariePoste = (ISalariePoste)ResolveRemoteKey(salariePosteKey);

					return calculDonneeInstance.GetListeElementsCalculesRubriques(/*salariePoste*/ salariePoste, /*dateDebut*/ dateDebut, /*dateFin*/ dateFin, /*codesNatureUnite*/ codesNatureUnite, /*idContrat*/ idContrat);
				}
				catch (System.Exception e)
				{
					call.Exception = e;
					throw RemotingException(/*context*/ context, e);
				}
			}
		}
		#endregion Partie generee automatiquement - NE PAS MODIFIER
	}
}
