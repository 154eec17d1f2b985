/*
 * Forwards remote requests to payroll model objects: each public method takes a UbiRemotingContext
 * and one or two UbiRemoteKey values, resolves each key with ResolveRemoteKey, casts the result to
 * the expected model interface, and makes a single call on it. Object results leave as keys
 * through GetRemoteKey, a collection leaves as a UbiRemoteCollection, and plain values are
 * returned unchanged. Every call runs inside a RemoteCall opened with RemoteOperationEnum.Other
 * and disposed by its using block. A failure is stored on that RemoteCall and then surfaced as the
 * exception RemotingException builds. No state is held between calls, so every method resolves its
 * keys afresh.
 */
using System;
using System.Text;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Remoting;
using AlteTra.Model.Main;

namespace AlteTra.Velnefen.Main
{
    public sealed partial class PaieRemoteAgent : SbfRemoteAgent, IPaieRemoteService
    {
        /// <summary>
        /// Returns the bool from EditionValidee on the resolved bulletin, unchanged. Every method
        /// below follows this same resolve, cast, call and wrap-errors shape.
        /// </summary>
        public bool BulletinEditionValidee(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey)
        {
            // The RemoteCall is created before the key is resolved, so both the lookup and the
            // model call run inside it. The using block disposes it whether the method returns or
            // throws.
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    // If the resolved object does not implement IBulletin, the cast throws
                    // InvalidCastException, and the catch below handles it like any model failure.
                    // A null resolution passes the cast and then fails with NullReferenceException
                    // on the next line.
                    AlteTra.Model.Bulletins.IBulletin bulletin = (AlteTra.Model.Bulletins.IBulletin)this.ResolveRemoteKey(bulletinInstanceKey);
					return bulletin.EditionValidee();
                }
                catch (Exception ex)
                {
                    // The assignment happens before the throw. When the throw leaves the using
                    // block and remote is disposed, the exception is therefore already recorded on
                    // it.
                    remote.Exception = ex;
                    // ex is handed to RemotingException instead of being rethrown, so what the
                    // caller receives is whatever exception that helper returns for this context.
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// The natures array is forwarded as is, with no filtering or copying here. The model's
        /// result is converted to a UbiRemoteCollection, so the caller never gets the model's own
        /// collection type.
        /// </summary>
        public UbiRemoteCollection BulletinGetAllEvenements(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, string[] natures)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Bulletins.IBulletin bulletin = (AlteTra.Model.Bulletins.IBulletin)this.ResolveRemoteKey(bulletinInstanceKey);
					// ToRemoteCollection runs inside the try, so a failure during conversion is
					// recorded and wrapped just like a failure in GetAllEvenements.
					return bulletin.GetAllEvenements(natures).ToRemoteCollection();
                }
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// Passes codeNature and the TypeCommentaireBulletinEnum value straight through and returns
        /// the model's text without any formatting here.
        /// </summary>
        public string BulletinAfficheEvenements(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, string codeNature, AlteTra.Model.Bulletins.TypeCommentaireBulletinEnum modele)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Bulletins.IBulletin bulletin = (AlteTra.Model.Bulletins.IBulletin)this.ResolveRemoteKey(bulletinInstanceKey);
					return bulletin.AfficheEvenements(codeNature, modele);
                }
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// Resolves two keys, a bulletin and an ICumul. initCalcul is forwarded untouched, and the
        /// object the bulletin returns is turned back into a key for the caller.
        /// </summary>
        public UbiRemoteKey BulletinAjouteBulletinCumul(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, UbiRemoteKey cumulKey, bool initCalcul)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Bulletins.IBulletin bulletin = (AlteTra.Model.Bulletins.IBulletin)this.ResolveRemoteKey(bulletinInstanceKey);
// The cumul is resolved only after the bulletin has resolved and cast. For example, a valid cumul
// key paired with a key to a non-bulletin object fails at the first cast, and cumulKey is never
// looked up.
AlteTra.Model.PlanPaie.ICumul cumul = (AlteTra.Model.PlanPaie.ICumul)this.ResolveRemoteKey(cumulKey);
					// GetRemoteKey runs inside the try, so a failure mapping the new object to a
					// key is reported like a model failure.
					return GetRemoteKey(bulletin.AjouteBulletinCumul(cumul, initCalcul));
                }
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// Same shape as BulletinAjouteBulletinCumul, except the second key must resolve to an
        /// ICumulVariable. A key whose object implements only ICumul fails the cast on the next
        /// line but one.
        /// </summary>
        public UbiRemoteKey BulletinAjouteBulletinCumulVariable(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, UbiRemoteKey cumulVariableKey, bool initCalcul)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Bulletins.IBulletin bulletin = (AlteTra.Model.Bulletins.IBulletin)this.ResolveRemoteKey(bulletinInstanceKey);
AlteTra.Model.PlanPaie.ICumulVariable cumulVariable = (AlteTra.Model.PlanPaie.ICumulVariable)this.ResolveRemoteKey(cumulVariableKey);
					return GetRemoteKey(bulletin.AjouteBulletinCumulVariable(cumulVariable, initCalcul));
                }
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// Returns the decimal from CalculeCumul exactly as computed, with no rounding or scaling
        /// here. Both keys are resolved in the same order as in BulletinAjouteBulletinCumul.
        /// </summary>
        public decimal BulletinCalculeCumul(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, UbiRemoteKey cumulKey)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Bulletins.IBulletin bulletin = (AlteTra.Model.Bulletins.IBulletin)this.ResolveRemoteKey(bulletinInstanceKey);
AlteTra.Model.PlanPaie.ICumul cumul = (AlteTra.Model.PlanPaie.ICumul)this.ResolveRemoteKey(cumulKey);
					return bulletin.CalculeCumul(cumul);
                }
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// Returns IsAvailable from the resolved bulletin. The answer reflects the model at the
        /// moment of this call only.
        /// </summary>
        public bool BulletinIsAvailable(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Bulletins.IBulletin bulletin = (AlteTra.Model.Bulletins.IBulletin)this.ResolveRemoteKey(bulletinInstanceKey);
					return bulletin.IsAvailable();
                }
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// idRubrique is a plain Guid, not a remote key, so it is forwarded without resolution. The
        /// returned bulletin line is mapped back to a key.
        /// </summary>
        public UbiRemoteKey BulletinGetBulletinRubriqueTypeNormalByRubrique(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, Guid idRubrique)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Bulletins.IBulletin bulletin = (AlteTra.Model.Bulletins.IBulletin)this.ResolveRemoteKey(bulletinInstanceKey);
					return GetRemoteKey(bulletin.GetBulletinRubriqueTypeNormalByRubrique(idRubrique));
                }
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// Reads the mail-sent state of the resolved bulletin. Checking with this method and then
        /// flagging with BulletinFlagMailSent takes two separate round trips, each with its own
        /// RemoteCall and its own key resolution.
        /// </summary>
        public bool BulletinIsMailSent(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Bulletins.IBulletin bulletin = (AlteTra.Model.Bulletins.IBulletin)this.ResolveRemoteKey(bulletinInstanceKey);
					return bulletin.IsMailSent();
                }
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// Sets the mail-sent state through FlagMailSent. Success is signalled only by returning
        /// without an exception, since nothing is returned.
        /// </summary>
        public void BulletinFlagMailSent(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Bulletins.IBulletin bulletin = (AlteTra.Model.Bulletins.IBulletin)this.ResolveRemoteKey(bulletinInstanceKey);
					bulletin.FlagMailSent();
				}
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// result and flag are ref parameters passed straight through. Whatever
        /// GenereMessageIncomplet does to them, including replacing the StringBuilder or changing
        /// flag, reaches this method's caller.
        /// </summary>
        public void BanqueGenereMessageIncomplet(UbiRemotingContext context, UbiRemoteKey banqueInstanceKey, ref StringBuilder result, ref bool flag, string entete, bool enTraitement)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Outils.IBanque banque = (AlteTra.Model.Outils.IBanque)this.ResolveRemoteKey(banqueInstanceKey);
					// Because the arguments are ref, writes the model makes before throwing stay
					// visible in the caller's variables even though the exception is then wrapped
					// and rethrown.
					banque.GenereMessageIncomplet(ref result, ref flag, entete, enTraitement);
				}
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// The IBAN string is passed unchanged, with no trimming or case change here, so any
        /// normalisation is the bank object's concern.
        /// </summary>
        public bool BanqueVerifyIBAN(UbiRemotingContext context, UbiRemoteKey banqueInstanceKey, string IBAN)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Outils.IBanque banque = (AlteTra.Model.Outils.IBanque)this.ResolveRemoteKey(banqueInstanceKey);
					return banque.VerifyIBAN(IBAN);
                }
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// VerifyRIB takes no argument, so the result depends only on the state of the resolved
        /// bank object.
        /// </summary>
        public bool BanqueVerifyRIB(UbiRemotingContext context, UbiRemoteKey banqueInstanceKey)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Outils.IBanque banque = (AlteTra.Model.Outils.IBanque)this.ResolveRemoteKey(banqueInstanceKey);
					return banque.VerifyRIB();
                }
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// Starts fifteen methods with one shape: resolve an IParametres key and call a single
        /// parameterless Reinitialise method. There is no return value, so completing without an
        /// exception is the only sign of success.
        /// </summary>
        public void ParametresReinitialiseCalculDecalageDesactive(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    // The settings object is resolved anew on each call. Resetting several
                    // settings means several round trips, and the caller decides their order.
                    AlteTra.Model.Outils.IParametres parametres = (AlteTra.Model.Outils.IParametres)this.ResolveRemoteKey(parametresInstanceKey);
					parametres.ReinitialiseCalculDecalageDesactive();
				}
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        public void ParametresReinitialiseModePaiement(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Outils.IParametres parametres = (AlteTra.Model.Outils.IParametres)this.ResolveRemoteKey(parametresInstanceKey);
					// Resets the payment mode through the resolved settings object. Any exception,
					// including a failed cast, is recorded and wrapped below.
					parametres.ReinitialiseModePaiement();
				}
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        public void ParametresReinitialisePaiementPeriodicite(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Outils.IParametres parametres = (AlteTra.Model.Outils.IParametres)this.ResolveRemoteKey(parametresInstanceKey);
					// Calls ReinitialisePaiementPeriodicite. This call is independent of the other
					// reset methods, which share no state in this agent.
					parametres.ReinitialisePaiementPeriodicite();
				}
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        public void ParametresReinitialisePaiementJours(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Outils.IParametres parametres = (AlteTra.Model.Outils.IParametres)this.ResolveRemoteKey(parametresInstanceKey);
					// Calls ReinitialisePaiementJours on the resolved settings object.
					parametres.ReinitialisePaiementJours();
				}
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// Starts the seven weekday resets, Lundi through Dimanche, which differ only in the model
        /// method they call. Resetting the whole week from a client takes seven calls.
        /// </summary>
        public void ParametresReinitialiseTravailLundi(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Outils.IParametres parametres = (AlteTra.Model.Outils.IParametres)this.ResolveRemoteKey(parametresInstanceKey);
					parametres.ReinitialiseTravailLundi();
				}
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        public void ParametresReinitialiseTravailMardi(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Outils.IParametres parametres = (AlteTra.Model.Outils.IParametres)this.ResolveRemoteKey(parametresInstanceKey);
					parametres.ReinitialiseTravailMardi();
				}
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        public void ParametresReinitialiseTravailMercredi(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Outils.IParametres parametres = (AlteTra.Model.Outils.IParametres)this.ResolveRemoteKey(parametresInstanceKey);
					parametres.ReinitialiseTravailMercredi();
				}
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        public void ParametresReinitialiseTravailJeudi(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Outils.IParametres parametres = (AlteTra.Model.Outils.IParametres)this.ResolveRemoteKey(parametresInstanceKey);
					parametres.ReinitialiseTravailJeudi();
				}
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        public void ParametresReinitialiseTravailVendredi(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Outils.IParametres parametres = (AlteTra.Model.Outils.IParametres)this.ResolveRemoteKey(parametresInstanceKey);
					parametres.ReinitialiseTravailVendredi();
				}
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        public void ParametresReinitialiseTravailSamedi(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Outils.IParametres parametres = (AlteTra.Model.Outils.IParametres)this.ResolveRemoteKey(parametresInstanceKey);
					parametres.ReinitialiseTravailSamedi();
				}
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        public void ParametresReinitialiseTravailDimanche(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Outils.IParametres parametres = (AlteTra.Model.Outils.IParametres)this.ResolveRemoteKey(parametresInstanceKey);
					parametres.ReinitialiseTravailDimanche();
				}
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        public void ParametresReinitialiseNbHeuresTravailleesJour(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Outils.IParametres parametres = (AlteTra.Model.Outils.IParametres)this.ResolveRemoteKey(parametresInstanceKey);
					// Calls ReinitialiseNbHeuresTravailleesJour with no other input, so only the
					// settings object's own state decides the result.
					parametres.ReinitialiseNbHeuresTravailleesJour();
				}
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        public void ParametresReinitialiseMoisConges(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Outils.IParametres parametres = (AlteTra.Model.Outils.IParametres)this.ResolveRemoteKey(parametresInstanceKey);
					// Calls ReinitialiseMoisConges on the resolved settings object.
					parametres.ReinitialiseMoisConges();
				}
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        public void ParametresReinitialiseCalculCongesPayes(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Outils.IParametres parametres = (AlteTra.Model.Outils.IParametres)this.ResolveRemoteKey(parametresInstanceKey);
					// Calls ReinitialiseCalculCongesPayes on the resolved settings object.
					parametres.ReinitialiseCalculCongesPayes();
				}
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        public void ParametresReinitialiseConventionCollectivePrincipale(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Outils.IParametres parametres = (AlteTra.Model.Outils.IParametres)this.ResolveRemoteKey(parametresInstanceKey);
					// Calls ReinitialiseConventionCollectivePrincipale on the resolved settings
					// object.
					parametres.ReinitialiseConventionCollectivePrincipale();
				}
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// Only pieceInstanceKey is resolved through the remoting layer. idPiece is a raw Guid
        /// forwarded to Recopie as is, so this agent does not check that it names an existing
        /// piece.
        /// </summary>
        public void PieceRecopie(UbiRemotingContext context, UbiRemoteKey pieceInstanceKey, Guid idPiece)
        {
            using (RemoteCall remote = new RemoteCall(this, context, RemoteOperationEnum.Other))
            {
                try
                {
                    AlteTra.Model.Comptabilite.IPiece piece = (AlteTra.Model.Comptabilite.IPiece)this.ResolveRemoteKey(pieceInstanceKey);
					// Nothing is returned. A caller that needs the resulting state must read it
					// afterwards with another call.
					piece.Recopie(idPiece);
				}
                catch (Exception ex)
                {
                    remote.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
    }
}
