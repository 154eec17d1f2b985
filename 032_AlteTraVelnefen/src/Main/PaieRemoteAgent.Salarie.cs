/*
 * Exposes employee and employee-position operations to remote callers by forwarding each call to a
 * server-side object that a remote key identifies. Every method follows one pattern. It opens a
 * RemoteCall bound to this agent and the caller's context, turns the incoming key back into an
 * object with ResolveRemoteKey, casts it to ISalarie or ISalariePoste, and calls the matching
 * model method. Results that are model objects go back as keys built by GetRemoteKey, while bool,
 * string, decimal and object results and ref arguments go back as values. Any exception is first
 * stored on the RemoteCall and then replaced by whatever RemotingException builds from the context
 * and the original exception.
 */
using System;
using AlteTra.Model.Main;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Parametres;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Model.Salaries.Editions;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Remoting;
using Valdera.Security.Model;

namespace AlteTra.Velnefen.Main
{
	/// <summary>
	/// Implémentation du distributeur (l'objet Remote) d'un service faisant partie de l'interface IPaieRemoteService.
	/// </summary>
	/// <remarks>
	/// Ce type fait partie des types générés. Les modifications ultérieures seront perdues suite à une nouvelle génération de code.
	/// </remarks>
	public sealed partial class PaieRemoteAgent : SbfRemoteAgent, IPaieRemoteService
	{

		/// <summary>
		/// Returns a key instead of the object that GenererASSEDIC produces, so the caller can pass
		/// it to later remote calls that resolve it again through ResolveRemoteKey.
		/// </summary>
		public UbiRemoteKey SalarieGenererASSEDIC(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey)
		{
			// The using block covers the whole body, so the RemoteCall is disposed after the
			// result is computed or after the wrapped exception leaves. The catch sits inside that
			// block, which records the exception on the RemoteCall before it is disposed.
			using (RemoteCall remotecall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.IsSafe))
			{
				try
				{
					// The cast happens inside the try. A key that resolves to something other than
					// an ISalarie therefore raises an InvalidCastException, which is caught and
					// wrapped like any error from the model.
					ISalarie instance = (ISalarie)ResolveRemoteKey(salarieInstanceKey);
					return GetRemoteKey(instance.GenererASSEDIC());
				}
				catch (Exception exc)
				{
					// This assignment has to come before the throw, because nothing after a throw
					// runs. It leaves the failure recorded on the RemoteCall before the using
					// block disposes it.
					remotecall.Exception = exc;
					// The exception thrown is the one RemotingException returns, not exc itself,
					// so handlers on the calling side receive whatever form that method gives it.
					throw RemotingException(context, exc);
				}
			}
		}

		/// <summary>
		/// The edition object is passed straight to InitialiseEdition and nothing is returned. Any
		/// effect is whatever that call does to editionSalarie or to the resolved employee.
		/// </summary>
		public void SalarieInitialiseEdition(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, IListeSalaries editionSalarie)
		{
			using (RemoteCall remotecall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.IsSafe))
			{
				try
				{
					ISalarie instance = (ISalarie)ResolveRemoteKey(salarieInstanceKey);
					instance.InitialiseEdition(editionSalarie);
					return;
				}
				catch (Exception exc)
				{
					remotecall.Exception = exc;
					throw RemotingException(context, exc);
				}
			}
		}

		/// <summary>
		/// As with GenererASSEDIC, the result of DernierBulletin goes back through GetRemoteKey as
		/// a key, not as the bulletin object.
		/// </summary>
		public UbiRemoteKey SalarieDernierBulletin(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey)
		{
			using (RemoteCall remotecall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.IsSafe))
			{
				try
				{
					ISalarie instance = (ISalarie)ResolveRemoteKey(salarieInstanceKey);
					return GetRemoteKey(instance.DernierBulletin());
				}
				catch (Exception exc)
				{
					remotecall.Exception = exc;
					throw RemotingException(context, exc);
				}
			}
		}

		/// <summary>
		/// The CP, RTT and RC edition setups all take an IListeSalariesCP. They differ only in
		/// which ISalarie method receives it.
		/// </summary>
		public void SalarieInitialiseEditionCP(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, IListeSalariesCP salarie)
		{
			using (RemoteCall remotecall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.IsSafe))
			{
				try
				{
					ISalarie instance = (ISalarie)ResolveRemoteKey(salarieInstanceKey);
					instance.InitialiseEditionCP(salarie);
					return;
				}
				catch (Exception exc)
				{
					remotecall.Exception = exc;
					throw RemotingException(context, exc);
				}
			}
		}

		/// <summary>
		/// Same flow as the CP edition setup, but the list goes to InitialiseEditionRTT.
		/// </summary>
		public void SalarieInitialiseEditionRTT(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, IListeSalariesCP salarie)
		{
			using (RemoteCall remotecall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.IsSafe))
			{
				try
				{
					ISalarie instance = (ISalarie)ResolveRemoteKey(salarieInstanceKey);
					instance.InitialiseEditionRTT(salarie);
					return;
				}
				catch (Exception exc)
				{
					remotecall.Exception = exc;
					throw RemotingException(context, exc);
				}
			}
		}

		/// <summary>
		/// This method does not compare dateDebut with dateFin. It passes both unchanged to
		/// InitialiseEditionRemuneration, together with the value list.
		/// </summary>
		public void SalarieInitialiseEditionRemuneration(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, IListeSalariesValeurs salarie, UbiDate dateDebut, UbiDate dateFin)
		{
			using (RemoteCall remotecall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.IsSafe))
			{
				try
				{
					ISalarie instance = (ISalarie)ResolveRemoteKey(salarieInstanceKey);
					instance.InitialiseEditionRemuneration(salarie, dateDebut, dateFin);
					return;
				}
				catch (Exception exc)
				{
					remotecall.Exception = exc;
					throw RemotingException(context, exc);
				}
			}
		}

		/// <summary>
		/// The bool from IsIncomplet is returned as a plain value, with no key conversion.
		/// </summary>
		public bool SalarieIsIncomplet(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey)
		{
			using (RemoteCall remotecall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.IsSafe))
			{
				try
				{
					ISalarie instance = (ISalarie)ResolveRemoteKey(salarieInstanceKey);
					return instance.IsIncomplet();
				}
				catch (Exception exc)
				{
					remotecall.Exception = exc;
					throw RemotingException(context, exc);
				}
			}
		}

		/// <summary>
		/// This is a separate remote operation from IsIncomplet. A caller that wants both answers
		/// makes two calls, and each one resolves the employee key again.
		/// </summary>
		public bool SalarieIsIncompletParametrable(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey)
		{
			using (RemoteCall remotecall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.IsSafe))
			{
				try
				{
					ISalarie instance = (ISalarie)ResolveRemoteKey(salarieInstanceKey);
					return instance.IsIncompletParametrable();
				}
				catch (Exception exc)
				{
					remotecall.Exception = exc;
					throw RemotingException(context, exc);
				}
			}
		}

		/// <summary>
		/// The three message getters share one flow and differ only in the ISalarie method they
		/// call. Each returns its string as a value.
		/// </summary>
		public string SalarieGetMessageIncomplet(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey)
		{
			using (RemoteCall remotecall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.IsSafe))
			{
				try
				{
					ISalarie instance = (ISalarie)ResolveRemoteKey(salarieInstanceKey);
					return instance.GetMessageIncomplet();
				}
				catch (Exception exc)
				{
					remotecall.Exception = exc;
					throw RemotingException(context, exc);
				}
			}
		}
		
		/// <summary>
		/// Same as the plain message getter, but forwards to GetMessageIncompletHtml.
		/// </summary>
		public string SalarieGetMessageIncompletHtml(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey)
		{
			using (RemoteCall remotecall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.IsSafe))
			{
				try
				{
					ISalarie instance = (ISalarie)ResolveRemoteKey(salarieInstanceKey);
					return instance.GetMessageIncompletHtml();
				}
				catch (Exception exc)
				{
					remotecall.Exception = exc;
					throw RemotingException(context, exc);
				}
			}
		}

		/// <summary>
		/// Same flow again, forwarding to GetMessageIncompletSansAvertissement.
		/// </summary>
		public string SalarieGetMessageIncompletSansAvertissement(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey)
		{
			using (RemoteCall remotecall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.IsSafe))
			{
				try
				{
					ISalarie instance = (ISalarie)ResolveRemoteKey(salarieInstanceKey);
					return instance.GetMessageIncompletSansAvertissement();
				}
				catch (Exception exc)
				{
					remotecall.Exception = exc;
					throw RemotingException(context, exc);
				}
			}
		}

		/// <summary>
		/// The three decimals are passed by reference so that InitialiseDIFSalarie can write into
		/// them. For example, a caller that sends zeros reads back whatever the model method
		/// assigned to each one.
		/// </summary>
		public void SalarieInitialiseDIFSalarie(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, ref decimal courrierHeuresDIF, ref decimal certificatHeuresDIF, ref decimal certificatMontantDIF)
		{
			using (RemoteCall remotecall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.IsSafe))
			{
				try
				{
					ISalarie instance = (ISalarie)ResolveRemoteKey(salarieInstanceKey);
					// The ref arguments are forwarded in the same order as declared. All three are
					// decimal, so swapping two of them would still compile while mixing up hours
					// and amount.
					instance.InitialiseDIFSalarie(ref courrierHeuresDIF, ref certificatHeuresDIF, ref certificatMontantDIF);
					return;
				}
				catch (Exception exc)
				{
					remotecall.Exception = exc;
					throw RemotingException(context, exc);
				}
			}
		}

		/// <summary>
		/// Six ref decimals use the same write-back mechanism as the DIF setup. The order must
		/// match InitialiseEditionProvisionCP exactly, because a swap such as Provision with
		/// ChargesSoc would compile but exchange the two results.
		/// </summary>
		public void SalarieInitialiseEditionProvisionCP(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, ref decimal CPrestantsNmoins1, ref decimal CPrestantsN, ref decimal Provision, ref decimal ChargesSoc, ref decimal ChargesFisc, ref decimal CoutTotal)
		{
			using (RemoteCall remotecall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.IsSafe))
			{
				try
				{
					ISalarie instance = (ISalarie)ResolveRemoteKey(salarieInstanceKey);
					instance.InitialiseEditionProvisionCP(ref CPrestantsNmoins1, ref CPrestantsN, ref Provision, ref ChargesSoc, ref ChargesFisc, ref CoutTotal);
					return;
				}
				catch (Exception exc)
				{
					remotecall.Exception = exc;
					throw RemotingException(context, exc);
				}
			}
		}

		/// <summary>
		/// Same shape as the remuneration edition: an IListeSalariesValeurs plus a date range,
		/// forwarded unchanged to InitialiseEditionComptePersonnelFormation.
		/// </summary>
		public void SalarieInitialiseEditionComptePersonnelFormation(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, IListeSalariesValeurs salarie, UbiDate dateDebut, UbiDate dateFin)
		{
			using (RemoteCall remotecall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.IsSafe))
			{
				try
				{
					ISalarie instance = (ISalarie)ResolveRemoteKey(salarieInstanceKey);
					instance.InitialiseEditionComptePersonnelFormation(salarie, dateDebut, dateFin);
					return;
				}
				catch (Exception exc)
				{
					remotecall.Exception = exc;
					throw RemotingException(context, exc);
				}
			}
		}

		/// <summary>
		/// Same flow as the CP and RTT setups, forwarding the list to InitialiseEditionRC.
		/// </summary>
		public void SalarieInitialiseEditionRC(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, IListeSalariesCP salarie)
		{
			using (RemoteCall remotecall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.IsSafe))
			{
				try
				{
					ISalarie instance = (ISalarie)ResolveRemoteKey(salarieInstanceKey);
					instance.InitialiseEditionRC(salarie);
					return;
				}
				catch (Exception exc)
				{
					remotecall.Exception = exc;
					throw RemotingException(context, exc);
				}
			}
		}

		/// <summary>
		/// The alias and the requested Type are passed as given. The object that GetValeurVariable
		/// returns goes back as is, not through GetRemoteKey, unlike the methods that return model
		/// objects.
		/// </summary>
		public object SalarieGetValeurVariable(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, string alias, Type type)
		{
			using (RemoteCall remotecall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.IsSafe))
			{
				try
				{
					ISalarie instance = (ISalarie)ResolveRemoteKey(salarieInstanceKey);
					return instance.GetValeurVariable(alias,type);
				}
				catch (Exception exc)
				{
					remotecall.Exception = exc;
					throw RemotingException(context, exc);
				}
			}
		}

		/// <summary>
		/// Works on an ISalariePoste and resolves two keys, the position first and then the
		/// bulletin. A failure to resolve or cast either one is wrapped by the same catch.
		/// </summary>
		public decimal SalariePosteSommeAnnuelleRubrique(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, ElementEnum element, bool avecSigne, string codeRubrique, bool uniquementValide, int numeroAnnee)
		{
			using (RemoteCall remotecall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.IsSafe))
			{
				try
				{
					ISalariePoste instance = (ISalariePoste)ResolveRemoteKey(salariePosteInstanceKey);
					// The bulletin key is resolved with the same helper and cast to IBulletin. The
					// model method therefore receives a bulletin object, not a key.
					IBulletin bulletin = (IBulletin)ResolveRemoteKey(bulletinKey);
					return instance.SommeAnnuelleRubrique(typeDate, bulletin, element, avecSigne, codeRubrique, uniquementValide, numeroAnnee);
				}
				catch (Exception exc)
				{
					remotecall.Exception = exc;
					throw RemotingException(context, exc);
				}
			}
		}

		/// <summary>
		/// Monthly variant: the annual parameters plus numeroMois placed before numeroAnnee,
		/// matching SommeMensuelleRubrique. Both are int, so swapping them would compile silently.
		/// </summary>
		public decimal SalariePosteSommeMensuelleRubrique(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, ElementEnum element, bool avecSigne, string codeRubrique, bool uniquementValide, int numeroMois, int numeroAnnee)
		{
			using (RemoteCall remotecall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.IsSafe))
			{
				try
				{
					ISalariePoste instance = (ISalariePoste)ResolveRemoteKey(salariePosteInstanceKey);
					IBulletin bulletin = (IBulletin)ResolveRemoteKey(bulletinKey);
					return instance.SommeMensuelleRubrique(typeDate, bulletin, element, avecSigne, codeRubrique, uniquementValide, numeroMois, numeroAnnee);
				}
				catch (Exception exc)
				{
					remotecall.Exception = exc;
					throw RemotingException(context, exc);
				}
			}
		}

		/// <summary>
		/// Quarterly variant: numeroTrimestre is forwarded ahead of numeroAnnee, in the order
		/// SommeTrimestrielleRubrique expects.
		/// </summary>
		public decimal SalariePosteSommeTrimestrielleRubrique(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, ElementEnum element, bool avecSigne, string codeRubrique, bool uniquementValide, int numeroTrimestre, int numeroAnnee)
		{
			using (RemoteCall remotecall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.IsSafe))
			{
				try
				{
					ISalariePoste instance = (ISalariePoste)ResolveRemoteKey(salariePosteInstanceKey);
					IBulletin bulletin = (IBulletin)ResolveRemoteKey(bulletinKey);
					return instance.SommeTrimestrielleRubrique(typeDate, bulletin, element, avecSigne, codeRubrique, uniquementValide, numeroTrimestre, numeroAnnee);
				}
				catch (Exception exc)
				{
					remotecall.Exception = exc;
					throw RemotingException(context, exc);
				}
			}
		}

		/// <summary>
		/// Period sums take a date range and a TypeMoyenneEnum instead of a bulletin key, so only
		/// the position key is resolved here.
		/// </summary>
		public decimal SalariePosteSommePeriodeRubrique(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, ElementEnum element, bool avecSigne, string codeRubrique, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, AlteTra.Model.Salaries.TypeMoyenneEnum moyenne)
		{
			using (RemoteCall remotecall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.IsSafe))
			{
				try
				{
					ISalariePoste instance = (ISalariePoste)ResolveRemoteKey(salariePosteInstanceKey);
					// The dates and the averaging mode are forwarded unchanged. Their order
					// relative to each other is not checked in this method.
					return instance.SommePeriodeRubrique(typeDate, element, avecSigne, codeRubrique, uniquementValide, dateDebut, dateFin, moyenne);
				}
				catch (Exception exc)
				{
					remotecall.Exception = exc;
					throw RemotingException(context, exc);
				}
			}
		}

		/// <summary>
		/// Cumul sums replace the element and avecSigne pair of the rubrique sums with selonSens
		/// and a cumul code. Otherwise they follow the same two-key flow.
		/// </summary>
		public decimal SalariePosteSommeAnnuelleCumul(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, bool selonSens, string codeCumul, bool uniquementValide, int numeroAnnee)
		{
			using (RemoteCall remotecall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.IsSafe))
			{
				try
				{
					ISalariePoste instance = (ISalariePoste)ResolveRemoteKey(salariePosteInstanceKey);
					IBulletin bulletin = (IBulletin)ResolveRemoteKey(bulletinKey);
					return instance.SommeAnnuelleCumul(typeDate, bulletin, selonSens, codeCumul, uniquementValide, numeroAnnee);
				}
				catch (Exception exc)
				{
					remotecall.Exception = exc;
					throw RemotingException(context, exc);
				}
			}
		}

		/// <summary>
		/// Monthly cumul variant, with numeroMois then numeroAnnee, both resolved keys and the
		/// flags forwarded in declaration order.
		/// </summary>
		public decimal SalariePosteSommeMensuelleCumul(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, bool selonSens, string codeCumul, bool uniquementValide, int numeroMois, int numeroAnnee)
		{
			using (RemoteCall remotecall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.IsSafe))
			{
				try
				{
					ISalariePoste instance = (ISalariePoste)ResolveRemoteKey(salariePosteInstanceKey);
					IBulletin bulletin = (IBulletin)ResolveRemoteKey(bulletinKey);
					return instance.SommeMensuelleCumul(typeDate, bulletin, selonSens, codeCumul, uniquementValide, numeroMois, numeroAnnee);
				}
				catch (Exception exc)
				{
					remotecall.Exception = exc;
					throw RemotingException(context, exc);
				}
			}
		}

		/// <summary>
		/// Quarterly cumul variant, forwarding numeroTrimestre then numeroAnnee to
		/// SommeTrimestrielleCumul.
		/// </summary>
		public decimal SalariePosteSommeTrimestrielleCumul(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, bool selonSens, string codeCumul, bool uniquementValide, int numeroTrimestre, int numeroAnnee)
		{
			using (RemoteCall remotecall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.IsSafe))
			{
				try
				{
					ISalariePoste instance = (ISalariePoste)ResolveRemoteKey(salariePosteInstanceKey);
					IBulletin bulletin = (IBulletin)ResolveRemoteKey(bulletinKey);
					return instance.SommeTrimestrielleCumul(typeDate, bulletin, selonSens, codeCumul, uniquementValide, numeroTrimestre, numeroAnnee);
				}
				catch (Exception exc)
				{
					remotecall.Exception = exc;
					throw RemotingException(context, exc);
				}
			}
		}

		/// <summary>
		/// Like the period rubrique sum, it resolves only the position key and takes a date range
		/// and averaging mode instead of a bulletin.
		/// </summary>
		public decimal SalariePosteSommePeriodeCumul(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, bool selonSens, string codeCumul, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, AlteTra.Model.Salaries.TypeMoyenneEnum moyenne)
		{
			using (RemoteCall remotecall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.IsSafe))
			{
				try
				{
					ISalariePoste instance = (ISalariePoste)ResolveRemoteKey(salariePosteInstanceKey);
					return instance.SommePeriodeCumul(typeDate, selonSens, codeCumul, uniquementValide, dateDebut, dateFin, moyenne);
				}
				catch (Exception exc)
				{
					remotecall.Exception = exc;
					throw RemotingException(context, exc);
				}
			}
		}

		/// <summary>
		/// Sums a variable picked by aliasUnique over a year. It resolves both the position and
		/// bulletin keys and returns the decimal as a value.
		/// </summary>
		public decimal SalariePosteSommeAnnuelleVariable(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, string aliasUnique, bool uniquementValide, int numeroAnnee)
		{
			using (RemoteCall remotecall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.IsSafe))
			{
				try
				{
					ISalariePoste instance = (ISalariePoste)ResolveRemoteKey(salariePosteInstanceKey);
					IBulletin bulletin = (IBulletin)ResolveRemoteKey(bulletinKey);
					// The unique alias is passed as given. Any lookup or matching of it happens in
					// SommeAnnuelleVariable, not here.
					return instance.SommeAnnuelleVariable(typeDate, bulletin, aliasUnique, uniquementValide, numeroAnnee);
				}
				catch (Exception exc)
				{
					remotecall.Exception = exc;
					throw RemotingException(context, exc);
				}
			}
		}


	}
}
