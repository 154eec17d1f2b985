using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Remoting;

namespace AlteTra.Velnefen.Main
{
	/// <summary>
	/// Agent distant concernant la classe Paie.
	/// </summary>
	public sealed partial class PaieRemoteAgent : Valdera.Kernel.Remoting.SbfRemoteAgent, AlteTra.Model.Main.IPaieRemoteService
	{
		#region IPaieRemoteService Members

		#region EcritureGetAssociationEcritureCumulByCumul
		/// <summary>
		/// Obtenir l'association ecriture cumul. (Méthode du proxy serveur)
		/// </summary>
		/// <param name="context">Instance de l'instance de récupération des infos du client</param>
		/// <param name="ecritureInstanceKey">Cle d'instance de Ecriture</param>
		/// <param name="idCumul">Code cumul</param>
		/// <returns>UbiRemoteKey : Cle d'instance de AssociationEcritureCumul</returns>
		public UbiRemoteKey EcritureGetAssociationEcritureCumulByCumul(UbiRemotingContext context, UbiRemoteKey ecritureInstanceKey, System.Guid idCumul)
		{
			// Every entry point follows the same shape. It opens a RemoteCall scope, resolves each
			// key into its model object, delegates the work, and records any failure on the scope
			// before converting it for the client.
			using (SbfRemoteAgent.RemoteCall Rc = new SbfRemoteAgent.RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.RemoteMethod))
			{
				try
				{
					// ResolveRemoteKey returns an untyped object, so the cast is the only check
					// that the client sent a key for an Ecriture. A key for any other type throws
					// InvalidCastException here. Because that happens inside the try, it is
					// reported like any other failure of the call.
					AlteTra.Model.Comptabilite.IEcriture ecriture = (AlteTra.Model.Comptabilite.IEcriture) ResolveRemoteKey(ecritureInstanceKey);

					// The association returned by the entry is cast to UbiTransactable, because
					// GetRemoteKey only issues keys for transactable objects. If the entry's
					// association type stops deriving from UbiTransactable, this cast throws
					// InvalidCastException inside the try, and the client receives it as a
					// remoting failure.
					return GetRemoteKey(ecriture.GetAssociationEcritureCumulByCumul(idCumul));
				}
				catch (Exception E)
				{
					// The exception must be stored on Rc before rethrowing, because the using
					// block disposes Rc on the way out. Storing it first lets the call scope see
					// that the call failed rather than treating it as completed. Moving this
					// assignment after the throw, or dropping it, would make every failure look
					// like a success to RemoteCall.
					Rc.Exception = E;
					// The original exception is not rethrown as is. It is passed through
					// RemotingException with the caller's context, and whatever that returns is
					// what crosses the remoting boundary to the client.
					throw RemotingException(context, E);
				}
			}
		}
		#endregion
		#region EcritureGetAssociationEcritureRubByRubrique
		/// <summary>
		/// Obtenir l'association ecriture rub. (Méthode du proxy serveur)
		/// </summary>
		/// <param name="context">Instance de l'instance de récupération des infos du client</param>
		/// <param name="ecritureInstanceKey">Cle d'instance de Ecriture</param>
		/// <param name="idRubrique">Code de la Rubrique</param>
		/// <returns>UbiRemoteKey : Cle d'instance de AssociationEcritureRub</returns>
		public UbiRemoteKey EcritureGetAssociationEcritureRubByRubrique(UbiRemotingContext context, UbiRemoteKey ecritureInstanceKey, System.Guid idRubrique)
		{
			using (SbfRemoteAgent.RemoteCall Rc = new SbfRemoteAgent.RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.RemoteMethod))
			{
				try
				{
					AlteTra.Model.Comptabilite.IEcriture ecriture = (AlteTra.Model.Comptabilite.IEcriture) ResolveRemoteKey(ecritureInstanceKey);

					// This mirrors the cumul lookup above: resolve the entry, fetch the
					// association for the given rubrique, and return it as a key.
					return GetRemoteKey(ecriture.GetAssociationEcritureRubByRubrique(idRubrique));
				}
				catch (Exception E)
				{
					Rc.Exception = E;
					throw RemotingException(context, E);
				}
			}
		}
		#endregion
		#region SchemaEcrituresGenerationPassation
		/// <summary>
		/// Méthode du proxy
		/// </summary>
		/// <param name="context">Instance de l'instance de récupération des infos du client</param>
		/// <param name="schemaEcrituresInstanceKey">Cle d'instance de SchemaEcritures</param>
		/// <param name="generationEcritureKey">UbiRemoteKey : Cle d'instance de GenerationEcritures</param>
		public void SchemaEcrituresGenerationPassation(UbiRemotingContext context, UbiRemoteKey schemaEcrituresInstanceKey, UbiRemoteKey generationEcritureKey)
		{
			using (SbfRemoteAgent.RemoteCall Rc = new SbfRemoteAgent.RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.RemoteMethod))
			{
				try
				{
					AlteTra.Model.Comptabilite.ISchemaEcritures schemaEcritures =
						(AlteTra.Model.Comptabilite.ISchemaEcritures)ResolveRemoteKey(schemaEcrituresInstanceKey);

					AlteTra.Model.Comptabilite.IGenerationEcriture generationEcriture =
						(AlteTra.Model.Comptabilite.IGenerationEcriture)ResolveRemoteKey(generationEcritureKey);

					// Both keys are resolved before GenerationPassation is invoked. If either key
					// is invalid, the call fails before the schema is touched, and nothing is
					// passed to the generation.
					schemaEcritures.GenerationPassation(generationEcriture);
				}
				catch (Exception E)
				{
					Rc.Exception = E;
					throw RemotingException(context, E);
				}
			}
		}
		#endregion
		#region PassationEcritureInitialiseEdition
		/// <summary>
		/// Initialise l'edition des passations d'ecritures.
		/// </summary>
		/// <param name="context">Instance de l'instance de récupération des infos du client</param>
		/// <param name="passationEcritureInstanceKey">Cle d'instance de PassationEcriture</param>
		/// <param name="EditionLigneJournal">Ligne contenant les infos d'edition du fichier</param>
		public void PassationEcritureInitialiseEdition(UbiRemotingContext context, UbiRemoteKey passationEcritureInstanceKey, AlteTra.Model.Comptabilite.Editions.IListeJournalControle_Ecritures EditionLigneJournal)
		{
			using (SbfRemoteAgent.RemoteCall Rc = new SbfRemoteAgent.RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.RemoteMethod))
			{
				try
				{
					AlteTra.Model.Comptabilite.IPassationEcriture passationEcriture = (AlteTra.Model.Comptabilite.IPassationEcriture)ResolveRemoteKey(passationEcritureInstanceKey);
					// The edition line is passed to the model as received from the client. Nothing
					// is validated here.
					passationEcriture.InitialiseEdition(EditionLigneJournal);
				}
				catch (Exception E)
				{
					Rc.Exception = E;
					throw RemotingException(context, E);
				}
			}
		}
		#endregion
		#region GenerationEcritureGetFichierEcriture
		/// <summary>
		/// Obtenir le fichier d'écriture.
		/// </summary>
		/// <param name="context">Instance de l'instance de récupération des infos du client</param>
		/// <param name="generationEcritureInstanceKey">UbiRemoteKey : Cle d'instance de GenerationEcritures</param>
		/// <returns>Le contenu du fichier d'écriture</returns>
		public Byte[] GenerationEcritureGetFichierEcriture(UbiRemotingContext context, UbiRemoteKey generationEcritureInstanceKey)
		{
			using (SbfRemoteAgent.RemoteCall Rc = new SbfRemoteAgent.RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.RemoteMethod))
			{
				try
				{
					AlteTra.Model.Comptabilite.IGenerationEcriture generationEcriture = (AlteTra.Model.Comptabilite.IGenerationEcriture)ResolveRemoteKey(generationEcritureInstanceKey);

					// The file content is returned as a byte array, so it is serialized back to
					// the client in full in a single response. There is no streaming for large
					// exports.
					return generationEcriture.GetFichierEcriture();
				}
				catch (Exception E)
				{
					Rc.Exception = E;
					throw RemotingException(context, E);
				}
			}
		}
		#endregion
		#region GenerationEcritureInitialiseEdition
		/// <summary>
		/// Initialise l'edition des generations d'ecritures.
		/// </summary>
		/// <param name="context">Instance de l'instance de récupération des infos du client</param>
		/// <param name="generationEcritureInstanceKey">Cle d'instance de GenerationEcriture</param>
		/// <param name="editionEnteteJournal">instance de IListeJournalControle contenant les infos du fichier à générer</param>
		public void GenerationEcritureInitialiseEdition(UbiRemotingContext context, UbiRemoteKey generationEcritureInstanceKey, AlteTra.Model.Comptabilite.Editions.IListeJournalControle editionEnteteJournal)
		{
			using (SbfRemoteAgent.RemoteCall Rc = new SbfRemoteAgent.RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.RemoteMethod))
			{
				try
				{
					AlteTra.Model.Comptabilite.IGenerationEcriture generationEcriture = (AlteTra.Model.Comptabilite.IGenerationEcriture)ResolveRemoteKey(generationEcritureInstanceKey);
					// The journal header is passed to the model as received from the client.
					// Nothing is validated here.
					generationEcriture.InitialiseEdition(editionEnteteJournal);
				}
				catch (Exception E)
				{
					Rc.Exception = E;
					throw RemotingException(context, E);
				}
			}
		}
		#endregion
		#region DUEGenererDUE
		/// <summary>
		/// Génère toutes les lignes de DUE correspondantes à la période.
		/// </summary>
		/// <param name="context">Instance de l'instance de récupération des infos du client</param>
		/// <param name="dUEInstanceKey">Cle d'instance de DUE</param>
		public void DUEGenererDUE(UbiRemotingContext context, UbiRemoteKey dUEInstanceKey)
		{
			using (SbfRemoteAgent.RemoteCall Rc = new SbfRemoteAgent.RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.RemoteMethod))
			{
				try
				{
					AlteTra.Model.DeclarationDUE.IDUE ADUE = (AlteTra.Model.DeclarationDUE.IDUE)ResolveRemoteKey(dUEInstanceKey);
					// This only builds the declaration lines for the period. Producing the XML
					// file is a separate remote call, DUEGenererFichier, which the client makes
					// afterwards.
					ADUE.GenererDUE();
				}
				catch (Exception E)
				{
					Rc.Exception = E;
					throw RemotingException(context, E);
				}
			}
		}
		#endregion
		#region DUEGenererFichier
		/// <summary>
		/// Génère le fichier XML correspondant à la DUE.
		/// </summary>
		/// <param name="context">Instance de l'instance de récupération des infos du client</param>
		/// <param name="dUEInstanceKey">Cle d'instance de DUE</param>
		public void DUEGenererFichier(UbiRemotingContext context, UbiRemoteKey dUEInstanceKey)
		{
			using (SbfRemoteAgent.RemoteCall Rc = new SbfRemoteAgent.RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.RemoteMethod))
			{
				try
				{
					AlteTra.Model.DeclarationDUE.IDUE ADUE = (AlteTra.Model.DeclarationDUE.IDUE)ResolveRemoteKey(dUEInstanceKey);
					// This writes the file from the declaration's current state. Lines are
					// generated by the separate DUEGenererDUE call.
					ADUE.GenererFichier();
				}
				catch (Exception E)
				{
					Rc.Exception = E;
					throw RemotingException(context, E);
				}
			}
		}
		#endregion
		#region DUEEnvoiEDI
		/// <summary>
		/// Envoie la déclaration par EDI
		/// </summary>
		/// <param name="context">Instance de l'instance de récupération des infos du client</param>
		/// <param name="dUEInstanceKey">Cle d'instance de DUE</param>
		/// <param name="errorContainer">erreurs survenues lors du déroulement de la méthode</param>
		public void DUEEnvoiEDI(UbiRemotingContext context, UbiRemoteKey dUEInstanceKey, ref Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			using (SbfRemoteAgent.RemoteCall Rc = new SbfRemoteAgent.RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.RemoteMethod))
			{
				try
				{
					AlteTra.Model.DeclarationDUE.IDUE ADUE = (AlteTra.Model.DeclarationDUE.IDUE)ResolveRemoteKey(dUEInstanceKey);
					// errorContainer is passed by ref, so errors the model adds while sending
					// reach the client through the same parameter. The caller gets a changed
					// container back only when the call returns normally, not when it throws.
					ADUE.EnvoiEDI(ref errorContainer);
				}
				catch (Exception E)
				{
					Rc.Exception = E;
					throw RemotingException(context, E);
				}
			}
		}
		#endregion

		#region DADSUEnvoiEDI
		/// <param name="context">Instance de l'instance de récupération des infos du client</param>
		/// <param name="dADSUInstanceKey">Cle d'instance de DADSU</param>
		/// <param name="flux">flux à envoyé</param>
		/// <param name="errorContainer">errorContainer</param>
		/// <param name="reel">Mode réel d'envoi</param>
		public void DADSUEnvoiEDI(UbiRemotingContext context, UbiRemoteKey dADSUInstanceKey, string flux, ref Valdera.Kernel.Core.UbiErrorContainer errorContainer, bool reel)
		{
			using (SbfRemoteAgent.RemoteCall Rc = new SbfRemoteAgent.RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.RemoteMethod))
			{
				try
				{
					AlteTra.Model.DeclarationDADSU.IDADSU ADADSU = (AlteTra.Model.DeclarationDADSU.IDADSU)ResolveRemoteKey(dADSUInstanceKey);
					// flux and reel are forwarded to the model without any check here. Which
					// stream is sent, and whether the send is real, is decided entirely by the
					// model's EnvoiEDI.
					ADADSU.EnvoiEDI(flux, ref errorContainer, reel);
				}
				catch (Exception E)
				{
					Rc.Exception = E;
					throw RemotingException(context, E);
				}
			}
		}
		#endregion
		#region DADSUFlagueStatut
		/// <param name="context">Instance de l'instance de récupération des infos du client</param>
		/// <param name="dADSUInstanceKey">Cle d'instance de DADSU</param>
		/// <param name="nouveauStatut">nouveau statut de la déclaration</param>
		/// <param name="avecEnvoiFlux">envoi du flux (true) ou juste flaguage du statut</param>
		public void DADSUFlagueStatut(UbiRemotingContext context, UbiRemoteKey dADSUInstanceKey, AlteTra.Model.DeclarationDADSU.StatutDADSU nouveauStatut, bool avecEnvoiFlux)
		{
			using (SbfRemoteAgent.RemoteCall Rc = new SbfRemoteAgent.RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.RemoteMethod))
			{
				try
				{
					AlteTra.Model.DeclarationDADSU.IDADSU ADADSU = (AlteTra.Model.DeclarationDADSU.IDADSU)ResolveRemoteKey(dADSUInstanceKey);
					// avecEnvoiFlux is passed straight to the model. Whether the stream is sent,
					// or only the status flag is set, is decided by FlagueStatut, not by this
					// agent.
					ADADSU.FlagueStatut(nouveauStatut, avecEnvoiFlux);
				}
				catch (Exception E)
				{
					Rc.Exception = E;
					throw RemotingException(context, E);
				}
			}
		}
		#endregion
		#region DADSUAjoutIdEnvoi
		/// <param name="context">Instance de l'instance de récupération des infos du client</param>
		/// <param name="dADSUInstanceKey">Cle d'instance de DADSU</param>
		/// <param name="idEnvoi">id envoi de la déclaration</param>
		public void DADSUAjoutIdEnvoi(UbiRemotingContext context, UbiRemoteKey dADSUInstanceKey, string idEnvoi)
		{
			using (SbfRemoteAgent.RemoteCall Rc = new SbfRemoteAgent.RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.RemoteMethod))
			{
				try
				{
					AlteTra.Model.DeclarationDADSU.IDADSU ADADSU = (AlteTra.Model.DeclarationDADSU.IDADSU)ResolveRemoteKey(dADSUInstanceKey);
					// The send identifier is forwarded to the model as received, with no format
					// check in the agent.
					ADADSU.AjoutIdEnvoi(idEnvoi);
				}
				catch (Exception E)
				{
					Rc.Exception = E;
					throw RemotingException(context, E);
				}
			}
		}
		#endregion

		#region SalarieDADSUGenereDonneesPourDS
		/// <param name="context">Instance de l'instance de récupération des infos du client</param>
		/// <param name="salarieDADSUInstanceKey">Cle d'instance de SalarieDADSU</param>
		/// <param name="dateDebut">Date de début de l'exercice déclaratif</param>
		/// <param name="dateFin">Date de fin de l'exercice déclaratif</param>
		/// <param name="enDSN">Permet de savoir si ona  affaire à une DSN</param>
		public void SalarieDADSUGenereDonneesPourDS(UbiRemotingContext context, UbiRemoteKey salarieDADSUInstanceKey, Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, bool enDSN)
		{
			using (SbfRemoteAgent.RemoteCall Rc = new SbfRemoteAgent.RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.RemoteMethod))
			{
				try
				{
					AlteTra.Model.DeclarationDADSU.ISalarieDADSU salarieDADSU = (AlteTra.Model.DeclarationDADSU.ISalarieDADSU)ResolveRemoteKey(salarieDADSUInstanceKey);
					// enDSN is forwarded as is. The same entry point serves both the declaration
					// and the DSN variants, and the distinction is left to the model.
					salarieDADSU.GenereDonneesPourDS(dateDebut, dateFin, enDSN);
				}
				catch (Exception E)
				{
					Rc.Exception = E;
					throw RemotingException(context, E);
				}
			}
		}
		#endregion
		#region SalarieDADSUGenereContratsTravailPourDSN
		/// <summary>
		/// Génère les données pour la DSN sur le contrat de travail.
		/// </summary>
		/// <param name="context">Instance de l'instance de récupération des infos du client</param>
		/// <param name="salarieDADSUInstanceKey">Cle d'instance de SalarieDADSU</param>
		/// <param name="dateDebut">date de début de la période déclarative</param>
		/// <param name="dateFin">date de fin de la période déclarative</param>
		/// <param name="dernierJourTravaille">Date du dernier jour travaillé</param>
		public void SalarieDADSUGenereContratsTravailPourDSN(UbiRemotingContext context, UbiRemoteKey salarieDADSUInstanceKey, Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, Valdera.Kernel.DateTime.UbiDate dernierJourTravaille)
		{
			using (SbfRemoteAgent.RemoteCall Rc = new SbfRemoteAgent.RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.RemoteMethod))
			{
				try
				{
					AlteTra.Model.DeclarationDADSU.ISalarieDADSU salarieDADSU = (AlteTra.Model.DeclarationDADSU.ISalarieDADSU)ResolveRemoteKey(salarieDADSUInstanceKey);
					// dernierJourTravaille is forwarded alongside the period bounds. No check that
					// it falls between dateDebut and dateFin is made here.
					salarieDADSU.GenereContratsTravailPourDSN(dateDebut, dateFin, dernierJourTravaille);
				}
				catch (Exception E)
				{
					Rc.Exception = E;
					throw RemotingException(context, E);
				}
			}
		}
		#endregion
		#region SalarieDADSUGenerePenibilitePourDS
		/// <summary>
		/// Génère la pénibilité du salarie pour la DS pour la période entre les 2 dates.
		/// </summary>
		/// <param name="context">Instance de l'instance de récupération des infos du client</param>
		/// <param name="salarieDADSUInstanceKey">Cle d'instance de SalarieDADSU</param>
		/// <param name="dateDebut">date de début de l'exercice déclaratif</param>
		/// <param name="dateFin">date de fin de l'exercice déclaratif</param>
		/// <param name="salarieDADSUKey">cle du salarie DADSU sur n-1</param>
		public void SalarieDADSUGenerePenibilitePourDS(UbiRemotingContext context, UbiRemoteKey salarieDADSUInstanceKey, Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, UbiRemoteKey salarieDADSUKey)
		{
			using (SbfRemoteAgent.RemoteCall Rc = new SbfRemoteAgent.RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.RemoteMethod))
			{
				try
				{
					AlteTra.Model.DeclarationDADSU.ISalarieDADSU salarieDADSU = (AlteTra.Model.DeclarationDADSU.ISalarieDADSU)ResolveRemoteKey(salarieDADSUInstanceKey);
					// Two keys are resolved here: the current declaration's employee and the
					// employee of the previous year's declaration. Both must resolve before
					// GenerePenibilitePourDS runs, so a bad second key fails the call without any
					// generation taking place.
					AlteTra.Model.DeclarationDADSU.ISalarieDADSU salarieDADSUAnneePrecedente = (AlteTra.Model.DeclarationDADSU.ISalarieDADSU)ResolveRemoteKey(salarieDADSUKey);
					// The previous year's employee is handed over as an already resolved object,
					// not as a key. The model method therefore works on both instances within the
					// same server-side call.
					salarieDADSU.GenerePenibilitePourDS(dateDebut, dateFin, salarieDADSUAnneePrecedente);

				}
				catch (Exception E)
				{
					Rc.Exception = E;
					throw RemotingException(context, E);
				}
			}
		}
		#endregion
		#region SalarieDADSUGenereChangementStatutConventionnel
		/// <summary>
		/// Génère les changements liés au statut conventionnel.
		/// </summary>
		/// <param name="context">Instance de l'instance de récupération des infos du client</param>
		/// <param name="salarieDADSUInstanceKey">Cle d'instance de SalarieDADSU</param>
		/// <param name="dateValidite">date de validité de l'element</param>
		public void SalarieDADSUGenereChangementStatutConventionnel(UbiRemotingContext context, UbiRemoteKey salarieDADSUInstanceKey, Valdera.Kernel.DateTime.UbiDate dateValidite)
		{
			using (SbfRemoteAgent.RemoteCall Rc = new SbfRemoteAgent.RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.RemoteMethod))
			{
				try
				{
					AlteTra.Model.DeclarationDADSU.ISalarieDADSU salarieDADSU = (AlteTra.Model.DeclarationDADSU.ISalarieDADSU)ResolveRemoteKey(salarieDADSUInstanceKey);
					// The validity date is forwarded unchanged. Which changes count as effective
					// at that date is decided by the model.
					salarieDADSU.GenereChangementStatutConventionnel(dateValidite);
				}
				catch (Exception E)
				{
					Rc.Exception = E;
					throw RemotingException(context, E);
				}
			}
		}
		#endregion

		#region Attestation ASSEDIC

		#region AttestationASSEDICGenererAttestation
		/// <summary>
		/// Génère les données pour la déclaration.
		/// </summary>
		/// <param name="context">Instance de l'instance de récupération des infos du client</param>
		/// <param name="attestationASSEDICInstanceKey">Cle d'instance de AttestationASSEDIC</param>
		public void AttestationASSEDICGenererAttestation(UbiRemotingContext context, UbiRemoteKey attestationASSEDICInstanceKey)
		{
			using (SbfRemoteAgent.RemoteCall Rc = new SbfRemoteAgent.RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.RemoteMethod))
			{
				try
				{
					AlteTra.Model.DeclarationASSEDIC.IAttestationASSEDIC attestationASSEDIC = (AlteTra.Model.DeclarationASSEDIC.IAttestationASSEDIC)ResolveRemoteKey(attestationASSEDICInstanceKey);
					// The agent does nothing beyond resolving the key, so all of the generation
					// rules live in the model's GenererAttestation.
					attestationASSEDIC.GenererAttestation();
				}
				catch (Exception E)
				{
					Rc.Exception = E;
					throw RemotingException(context, E);
				}
			}
		}
		#endregion

		#endregion

		#region PaiementSalarieInitialiseEdition
		/// <summary>
		/// Initialise l'edition du paiement.
		/// </summary>
		/// <param name="context">Instance de l'instance de récupération des infos du client</param>
		/// <param name="paiementSalarieInstanceKey">Cle d'instance de Paiement</param>
		/// <param name="editionLignePaiement">instance de EditionLignePaiement contenant les infos de l'edition du fichier</param>
		public void PaiementSalarieInitialiseEdition(UbiRemotingContext context, UbiRemoteKey paiementSalarieInstanceKey, AlteTra.Model.Paiements.IEditionLignePaiement editionLignePaiement)
		{
			using (SbfRemoteAgent.RemoteCall Rc = new SbfRemoteAgent.RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.RemoteMethod))
			{
				try
				{
					AlteTra.Model.Paiements.IPaiementSalarie paiementSalarie = (AlteTra.Model.Paiements.IPaiementSalarie)ResolveRemoteKey(paiementSalarieInstanceKey);
					// The employee payment edition is initialised from the line the client
					// supplies, with no ref error container. Failures therefore surface only as
					// exceptions.
					paiementSalarie.InitialiseEdition(editionLignePaiement);
				}
				catch (Exception E)
				{
					Rc.Exception = E;
					throw RemotingException(context, E);
				}
			}
		}
		#endregion
		#region PaiementEmetteurInitialiseEdition
		/// <summary>
		/// Initialise l'edition du paiement.
		/// </summary>
		/// <param name="context">Instance de l'instance de récupération des infos du client</param>
		/// <param name="paiementEmetteurInstanceKey">Cle d'instance de PaiementEmetteur</param>
		/// <param name="editionEntetePaiement">instance de EditionEntetePaiement contenant les infos de l'edition du fichier</param>
		/// <param name="errors">Errors</param>
		public void PaiementEmetteurInitialiseEdition(UbiRemotingContext context, UbiRemoteKey paiementEmetteurInstanceKey, AlteTra.Model.Paiements.IEditionEntetePaiement editionEntetePaiement, ref Valdera.Kernel.Core.UbiErrorContainer errors)
		{
			using (SbfRemoteAgent.RemoteCall Rc = new SbfRemoteAgent.RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.RemoteMethod))
			{
				try
				{
					AlteTra.Model.Paiements.IPaiementEmetteur paiementEmetteur = (AlteTra.Model.Paiements.IPaiementEmetteur)ResolveRemoteKey(paiementEmetteurInstanceKey);
					// errors is passed by ref, so errors collected while the payment edition is
					// being prepared flow back to the client through this parameter.
					paiementEmetteur.InitialiseEdition(editionEntetePaiement, ref errors);
				}
				catch (Exception E)
				{
					Rc.Exception = E;
					throw RemotingException(context, E);
				}
			}
		}
		#endregion
		#region PaiementEmetteurGetFichierCFONB
		/// <summary>
		/// Obtenir le fichier CFONB.
		/// </summary>
		/// <param name="context">Instance de l'instance de récupération des infos du client</param>
		/// <param name="paiementEmetteurInstanceKey">UbiRemoteKey : Cle d'instance de PaiementEmetteur</param>
		/// <param name="errors">Errors</param>
		/// <returns>Le contenu du fichier CFONB</returns>
		public Byte[] PaiementEmetteurGetFichierCFONB(UbiRemotingContext context, UbiRemoteKey paiementEmetteurInstanceKey, ref Valdera.Kernel.Core.UbiErrorContainer errors)
		{
			// Unlike the other entries here, this scope is opened as RemoteOperationEnum.Call
			// rather than RemoteMethod. The same holds for the SEPA export below, so the two bank
			// file downloads are recorded by RemoteCall as a different kind of operation. Keep the
			// two methods consistent with each other if either one changes.
			using (SbfRemoteAgent.RemoteCall Rc = new SbfRemoteAgent.RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Call))
			{
				try
				{
					AlteTra.Model.Paiements.IPaiementEmetteur paiementEmetteur = (AlteTra.Model.Paiements.IPaiementEmetteur)ResolveRemoteKey(paiementEmetteurInstanceKey);

					// The CFONB file and any errors travel back together. The byte array is the
					// return value, and the errors come back through the ref container.
					return paiementEmetteur.GetFichierCFONB(ref errors);
				}
				catch (Exception E)
				{
					Rc.Exception = E;
					throw RemotingException(context, E);
				}
			}
		}
		#endregion
		#region PaiementEmetteurGetFichierSEPA
		/// <summary>
		/// Obtenir le fichier SEPA.
		/// </summary>
		/// <param name="context">Instance de l'instance de récupération des infos du client</param>
		/// <param name="paiementEmetteurInstanceKey">UbiRemoteKey : Cle d'instance de PaiementEmetteur</param>
		/// <param name="errors">Errors</param>
		/// <returns>Le contenu du fichier SEPA</returns>
		public Byte[] PaiementEmetteurGetFichierSEPA(UbiRemotingContext context, UbiRemoteKey paiementEmetteurInstanceKey, ref Valdera.Kernel.Core.UbiErrorContainer errors)
		{
			using (SbfRemoteAgent.RemoteCall Rc = new SbfRemoteAgent.RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Call))
			{
				try
				{
					AlteTra.Model.Paiements.IPaiementEmetteur paiementEmetteur = (AlteTra.Model.Paiements.IPaiementEmetteur)ResolveRemoteKey(paiementEmetteurInstanceKey);

					// This is the same pattern as the CFONB export: the SEPA file content is
					// returned, and errors come back through the ref container.
					return paiementEmetteur.GetFichierSEPA(ref errors);
				}
				catch (Exception E)
				{
					Rc.Exception = E;
					throw RemotingException(context, E);
				}
			}
		}
		#endregion
		#region EtatChargesInitialiseEdition
		/// <param name="context">Instance de l'instance de récupération des infos du client</param>
		/// <param name="etatChargesInstanceKey">UbiRemoteKey : Cle d'instance de EtatCharges</param>
		/// <param name="listChargeEntete">liste de charges à imprimer</param>
		/// <param name="filtreUtilisateurActif">filtre à utiliser lors de l'edition</param>
		public void EtatChargesInitialiseEdition(UbiRemotingContext context, UbiRemoteKey etatChargesInstanceKey, Hashtable listChargeEntete, bool filtreUtilisateurActif)
		{
			using (SbfRemoteAgent.RemoteCall Rc = new SbfRemoteAgent.RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.RemoteMethod))
			{
				try
				{
					AlteTra.Model.EtatsDePaie.IEtatCharges etatCharges = (AlteTra.Model.EtatsDePaie.IEtatCharges)ResolveRemoteKey(etatChargesInstanceKey);
					// The Hashtable is forwarded untyped, so the expected shape of its keys and
					// values is set by IEtatCharges.InitialiseEdition. Nothing checks it here.
					etatCharges.InitialiseEdition(listChargeEntete, filtreUtilisateurActif);
				}
				catch (Exception E)
				{
					Rc.Exception = E;
					throw RemotingException(context, E);
				}
			}
		}
		#endregion
		#region EtatChargesInitialiseEditionDUCS
		/// <param name="context">Instance de l'instance de récupération des infos du client</param>
		/// <param name="etatChargesInstanceKey">UbiRemoteKey : Cle d'instance de EtatCharges</param>
		/// <param name="listChargeEntete">liste de charges à imprimer</param>
		/// <param name="listeOrganismesEtEtablissements">liste des établissements à imprimer</param>
		public void EtatChargesInitialiseEditionDUCS(UbiRemotingContext context, UbiRemoteKey etatChargesInstanceKey, Hashtable listChargeEntete, AlteTra.Model.DeclarationDUCS.DUCSHelper.ListeOrganismesEtEtablissements listeOrganismesEtEtablissements)
		{
			using (SbfRemoteAgent.RemoteCall Rc = new SbfRemoteAgent.RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.RemoteMethod))
			{
				try
				{
					AlteTra.Model.EtatsDePaie.IEtatCharges etatCharges = (AlteTra.Model.EtatsDePaie.IEtatCharges)ResolveRemoteKey(etatChargesInstanceKey);
					// The charges list and the list of organisations and establishments are handed
					// over together. The DUCS edition is prepared from both in one model call.
					etatCharges.InitialiseEditionDUCS(listChargeEntete, listeOrganismesEtEtablissements);
				}
				catch (Exception E)
				{
					Rc.Exception = E;
					throw RemotingException(context, E);
				}
			}
		}
		#endregion
		#region LivreDePaieInitialiseEdition
		/// <param name="context">Instance de l'instance de récupération des infos du client</param>
		/// <param name="livreDePaieInstanceKey">UbiRemoteKey : Cle d'instance de LivreDePaie</param>
		/// <param name="listEtatLivreDePaieEntete">liste d'entete du livre de paie à imprimer</param>
		public void LivreDePaieInitialiseEdition(UbiRemotingContext context, UbiRemoteKey livreDePaieInstanceKey, List<AlteTra.Model.EtatsDePaie.IEtatLivreDePaieEntete> listEtatLivreDePaieEntete)
		{
			using (SbfRemoteAgent.RemoteCall Rc = new SbfRemoteAgent.RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.RemoteMethod))
			{
				try
				{
					AlteTra.Model.EtatsDePaie.ILivreDePaie livreDePaie = (AlteTra.Model.EtatsDePaie.ILivreDePaie)ResolveRemoteKey(livreDePaieInstanceKey);
					// The list of headers is passed as received. Whether an empty or null list is
					// acceptable is decided by the model.
					livreDePaie.InitialiseEdition(listEtatLivreDePaieEntete);
				}
				catch (Exception E)
				{
					Rc.Exception = E;
					throw RemotingException(context, E);
				}
			}
		}
		#endregion
		#region EtatPrepaDADSUInitialiseEdition
		/// <summary>
		/// Initialise l'edition de l'état préparatoire à la DADS-U.
		/// </summary>
		/// <param name="context">Instance de l'instance de récupération des infos du client</param>
		/// <param name="etatPrepaDADSUInstanceKey">UbiRemoteKey : Cle d'instance de EtatPrepaDADSU</param>
		/// <param name="listEtatPrepaDadsuEntete">liste d'entete de l'état préparatoire à la DADS-U à imprimer</param>
		public void EtatPrepaDADSUInitialiseEdition(UbiRemotingContext context, UbiRemoteKey etatPrepaDADSUInstanceKey, List<AlteTra.Model.EtatsDePaie.IEtatPrepaDADSUEntete> listEtatPrepaDadsuEntete)
		{
			using (SbfRemoteAgent.RemoteCall Rc = new SbfRemoteAgent.RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.RemoteMethod))
			{
				try
				{
					AlteTra.Model.EtatsDePaie.IEtatPrepaDADSU etatPrepaDADSU = (AlteTra.Model.EtatsDePaie.IEtatPrepaDADSU)ResolveRemoteKey(etatPrepaDADSUInstanceKey);
					// The headers for the preparatory report are forwarded unchanged to the model,
					// which builds the edition from them.
					etatPrepaDADSU.InitialiseEdition(listEtatPrepaDadsuEntete);
				}
				catch (Exception E)
				{
					Rc.Exception = E;
					throw RemotingException(context, E);
				}
			}
		}
		#endregion
		#region EtatFillonTepaInitialiseEdition
		/// <summary>
		/// Initialise l'edition de l'état Fillon TEPA.
		/// </summary>
		/// <param name="context">Instance de l'instance de récupération des infos du client</param>
		/// <param name="etatFillonTepaInstanceKey">UbiRemoteKey : Cle d'instance de EtatFillonTepa</param>
		/// <param name="listEtatFillonTepaEntete">liste d'entete de l'état fillon tepa à imprimer</param>
		public void EtatFillonTepaInitialiseEdition(UbiRemotingContext context, UbiRemoteKey etatFillonTepaInstanceKey, List<AlteTra.Model.EtatsDePaie.IEtatFillonTepaEntete> listEtatFillonTepaEntete)
		{
			using (SbfRemoteAgent.RemoteCall Rc = new SbfRemoteAgent.RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.RemoteMethod))
			{
				try
				{
					AlteTra.Model.EtatsDePaie.IEtatFillonTepa etatFillonTepa = (AlteTra.Model.EtatsDePaie.IEtatFillonTepa)ResolveRemoteKey(etatFillonTepaInstanceKey);
					// The headers for this report are forwarded unchanged to the model, which
					// builds the edition from them.
					etatFillonTepa.InitialiseEdition(listEtatFillonTepaEntete);
				}
				catch (Exception E)
				{
					Rc.Exception = E;
					throw RemotingException(context, E);
				}
			}
		}
		#endregion
		#endregion
	}
}
