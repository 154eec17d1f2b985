/*
 * Wraps a salarié business object with the payslip lifecycle, declaration generation and
 * completeness checks used before printing. Bulletin operations create, compute, validate,
 * unvalidate or delete bulletins of the salarié's SalariePoste, each inside an UbiTransactionScope
 * unless the caller asks to supply its own. Validating the current bulletin can create the next
 * one, and deleting the last one can create a fresh one. The private _erreur checks feed both the
 * Incomplet flag and the text built by MessageIncomplet, so the two lists must stay in step. The
 * edition initialisers copy identity data and congés payés counter values into report rows.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.DeclarationASSEDIC;
using AlteTra.Model.DeclarationDUE;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Model.Salaries.Editions;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Services;
using Valdera.Script;

namespace AlteTra.Model.Salaries
{
	public sealed class SalarieHelperObject : PersonneHelperObject
	{
		/// <summary>
		/// Constructeur de l'instance.
		/// </summary>
		public SalarieHelperObject(ISalarie salarie) : base(salarie) 
		{
		}	


		/// <summary>
		/// Informations complémentaires sur la situation familiale du salarié.
		/// </summary>
		public string CodeSituationFamiliale
		{
			get
			{
				// Each Code property returns null when the matching foreign id is null; otherwise
				// it reads the Code of the related object.
				return Salarie.IdSituationFamiliale == null ? null : Salarie.SituationFamiliale.Code;	
			}
		}

		/// <summary>
		/// Informations complémentaires sur le pays de nationalité du salarié.
		/// </summary>
		public string CodePaysNationalite
		{
			get
			{
				return Salarie.IdPaysNationalite == null ? null : Salarie.PaysNationalite.Code;	
			}
		}

		/// <summary>
		/// Informations complémentaires sur le pays de naissance du salarié.
		/// </summary>
		public string CodePaysNaissance
		{
			get
			{
				return Salarie.IdPaysNaissance == null ? null : Salarie.PaysNaissance.Code;	
			}
		}

		/// <summary>
		/// A null bulletin means the poste's current bulletin. A bulletin that is not calculable is
		/// skipped silently. Commit is reached only if Calcule returns, so the usage log wraps the
		/// whole transaction.
		/// </summary>
		public void CalculeBulletin(IBulletin bulletin, string origine)
		{
			if(bulletin==null)
				bulletin = Salarie.SalariePoste.BulletinEnCours;
			if(!bulletin.EstCalculable())
				return;
			using(PaieLogUtilisation log=new PaieLogUtilisation("CalculBulletin", origine))
			{
				using(UbiTransactionScope scope=new UbiTransactionScope(Salarie.MainManager))
				{
					bulletin.Calcule(null);
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// The current bulletin is flagged validated before its successor is created, so the new
		/// bulletin is initialised against a closed previous one.
		/// </summary>
		private void _creeBulletin(bool surMoisPaie)
		{
			if(this.Salarie.SalariePoste.BulletinEnCours != null)
				this.Salarie.SalariePoste.BulletinEnCours.FlagueValidation(true);
			IBulletin bulletin = this.Salarie.MainManager.BulletinsManager.CreateBulletin();
			bulletin.Helper.Initialise(this.Salarie.SalariePoste, surMoisPaie);
		}
		/// <summary>
		/// Passing avecTransaction false lets the work run inside a transaction the caller already
		/// holds, as SupprimeBulletinTransaction does.
		/// </summary>
		public void CreeBulletinTransaction(bool avecTransaction, bool surMoisPaie)
		{
			if(avecTransaction)
			{
				using (UbiTransactionScope scope = new UbiTransactionScope(Salarie.MainManager))
				{
					_creeBulletin(surMoisPaie);
					scope.Commit();
				}
			}
			else
				_creeBulletin(surMoisPaie);	
		}

		/// <summary>
		/// Creates the next bulletin in its own transaction, with surMoisPaie false.
		/// </summary>
		public void CreeBulletin()
		{
			CreeBulletinTransaction(true, false);
		}

		/// <summary>
		/// Unlike CalculeBulletin, there is no EstCalculable check here, and the usage log gets no
		/// origin.
		/// </summary>
		public void CalculeBulletinEnvers(IBulletin bulletin)
		{
			if(bulletin==null)
				bulletin = Salarie.SalariePoste.BulletinEnCours;
			using(PaieLogUtilisation log=new PaieLogUtilisation("CalculBulletinEnvers", null))
			{
				using(UbiTransactionScope scope=new UbiTransactionScope(Salarie.MainManager))
				{
					bulletin.CalculeEnvers();
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Null or non-devalidable bulletins are ignored without any error.
		/// </summary>
		public void DevalideBulletin(IBulletin bulletin)
		{
			if(bulletin == null || !bulletin.EstDevalidable())
				return;
			using(UbiTransactionScope scope=new UbiTransactionScope(Salarie.MainManager))
			{
				bulletin.FlagueValidation(false);
				scope.Commit();
			}
		}

		/// <summary>
		/// Returns false without changes when the bulletin is null or not validable. After the
		/// commit, if this was the poste's current bulletin, a next one is created in a separate
		/// transaction, unless the poste is en sommeil or the bulletin ends on or after the exit
		/// date. For example, with an exit on the 15th and DateFin at month end, no new bulletin is
		/// created.
		/// </summary>
		public bool ValideBulletin(IBulletin bulletin)
		{
			if(bulletin == null || !bulletin.EstValidable())
				return false;
			using(UbiTransactionScope scope=new UbiTransactionScope(Salarie.MainManager))
			{
				bulletin.FlagueValidation(true);
				scope.Commit();
			}
			if( this.Salarie.SalariePoste.IdBulletinEnCours == bulletin.InstanceId )
			{
				if( this.Salarie.SalariePoste.DateSortie == null || bulletin.DateFin < this.Salarie.SalariePoste.DateSortie )
				{
                    if (!this.Salarie.SalariePoste.EnSommeil)
                    {                         
                        CreeBulletin();
                    }
				}
			}
			return true;
		}

		/// <summary>
		/// After the delete, if no current bulletin remains but others exist, the one with the
		/// latest DateFin becomes current only when its type is Ouvert. Otherwise the poste stays
		/// without a current bulletin.
		/// </summary>
		private void _supprimeBulletin(IBulletin bulletin)
		{
			bulletin.Delete();
			ISalariePoste sp = this.Salarie.SalariePoste;
			if( sp.BulletinEnCours == null && sp.Bulletins.Count > 0 )
			{
				IBulletin dernierBulletin = DernierBulletin();
				if (dernierBulletin != null && dernierBulletin.Type == TypeBulletinEnum.Ouvert)
				    sp.BulletinEnCours = DernierBulletin();
			}			
		}
		/// <summary>
		/// Null or non-deletable bulletins return silently. When the deletion leaves no bulletin
		/// and the salarié is not archived, a fresh one is created with the same transaction
		/// choice. With avecTransaction true, that creation runs in a second transaction after the
		/// first has committed.
		/// </summary>
		public void SupprimeBulletinTransaction(IBulletin bulletin, bool avecTransaction)
		{
			if(bulletin == null )
				return;
			if(!bulletin.EstSupprimable())
				return;
			if(avecTransaction)
			{
				using (UbiTransactionScope scope = new UbiTransactionScope(Salarie.MainManager))
				{
					_supprimeBulletin(bulletin);
					scope.Commit();
				}
			}
			else
				_supprimeBulletin(bulletin);
					
			// uniquement si le salarié n'est pas archivé.
			if(Salarie.SalariePoste.Bulletins.Count == 0  && !Salarie.Archive )
				CreeBulletinTransaction(avecTransaction, false);
		}
		public void SupprimeBulletin(IBulletin bulletin)
		{
			SupprimeBulletinTransaction(bulletin, true);
		}

		/// <summary>
		/// Sorting ascending by DateFin makes the last element the bulletin with the latest end
		/// date.
		/// </summary>
		public IBulletin DernierBulletin()
		{
			UbiList<IBulletin> col = Salarie.SalariePoste.Bulletins.SortedBy(AlteTra.Model.Bulletins.CstBulletin.DateFin);
			return col.LastElement;
		}

        /// <summary>
        /// The DUE is looked up by the salarié id. It is created when missing and regenerated when
        /// missing or flagged MajPaie. Otherwise the stored one is returned untouched, without
        /// opening a transaction.
        /// </summary>
        public IDUE GenererDUE()
        {
            IDUE due = Salarie.MainManager.DeclarationDUEManager.GetDUEBySK(Salarie.InstanceId);
            if (due == null || due.MajPaie)
            {
                using (UbiTransactionScope scope = new UbiTransactionScope(Salarie.MainManager))
                {
                    if (due == null)
                    {
                        due = Salarie.MainManager.DeclarationDUEManager.CreateDUE();
                        due.IdSalarie = Salarie.InstanceId;
                    }
                    due.GenererDUE();
                    scope.Commit();
                }
            }
            return due;
        }

        /// <summary>
        /// Unlike the DUE, an existing attestation is never regenerated. Only a missing one is
        /// created and generated.
        /// </summary>
        public IAttestationASSEDIC GenererASSEDIC()
        {
            IAttestationASSEDIC asdic = Salarie.MainManager.DeclarationASSEDICManager.GetAttestationASSEDICBySK(Salarie.InstanceId);
            if (asdic == null)
            {
                using (UbiTransactionScope scope = new UbiTransactionScope(Salarie.MainManager))
                {
                    asdic = Salarie.MainManager.DeclarationASSEDICManager.CreateAttestationASSEDIC();
                    asdic.IdSalarie = Salarie.InstanceId;
                    asdic.GenererAttestation();
                    scope.Commit();
                }
            }
            return asdic;
        }

		/// <summary>
		/// Initialise les propriétés d'identification commune d'un salarié dans <paramref name="editionSalarie"/>.
		/// </summary>
		public void InitialiseEdition(IListeSalaries editionSalarie)
		{
			editionSalarie.Code = Salarie.Code;
			editionSalarie.Civilite = Salarie.Civilite;


			// DateDernierBulletin is assigned only when the bulletin has a DateFin; otherwise the
			// edition keeps whatever value it had.
			IBulletin derniereBulletin = Salarie.MainManager.BulletinsManager.GetLastBulletinByDate();
			if(derniereBulletin.DateFin != null)
				editionSalarie.DateDernierBulletin = derniereBulletin.DateFin;
			editionSalarie.Nom = Salarie.Nom;
			editionSalarie.Prenom = Salarie.Prenom;
		}

        /// <summary>
        /// Checked only when both a statut conventionnel and a principal convention are set. It
        /// reports an error when the statut has no association for that convention.
        /// </summary>
        private bool _erreurProfil()
        {
            if (Salarie.SalariePoste.StatutConventionnel != null && Salarie.SalariePoste.SalariePosteParametres.IdConventionCollectivePrincipale != null)
            {
                return Salarie.SalariePoste.StatutConventionnel.GetAssociationConventionStatutByConvention(Salarie.SalariePoste.SalariePosteParametres.IdConventionCollectivePrincipale.Value) == null;
            }
            return false;
        }

        /// <summary>
        /// Active only when the ControleSALTauxAT parameter is on. It reports an error when there
        /// is no establishment taux AT or its rate is zero.
        /// </summary>
        private bool _erreurTauxAT()
        {
            if (!Salarie.SalariePoste.SalariePosteParametres.ControleSALTauxAT)
                return false;
            return (Salarie.SalariePoste.EtablissementTauxAT == null || Salarie.SalariePoste.EtablissementTauxAT.TauxAT == 0);
        }
        /// <summary>
        /// Active only when its control parameter is on. A statut of type Apprentis needs a contrat
        /// particulier coded APP79, APP87 or APP92. A missing contract counts as an error.
        /// </summary>
        private bool _erreurContratApprenti()
        {
            if (!Salarie.SalariePoste.SalariePosteParametres.ControleSALContratParticulierApprentis)
                return false;
            return Salarie.SalariePoste.StatutConventionnel != null 
                && Salarie.SalariePoste.StatutConventionnel.TypeStatutConventionnel == TypeStatutConventionnelEnum.Apprentis
                && (Salarie.SalariePoste.ContratParticulier == null || (Salarie.SalariePoste.ContratParticulier.Code != "APP79"
                                                                   && Salarie.SalariePoste.ContratParticulier.Code != "APP87"
                                                                   && Salarie.SalariePoste.ContratParticulier.Code != "APP92"));
        }
        /// <summary>
        /// Active only when its control parameter is on. A CIE contract is an error from payroll
        /// year 2011 on: AnneePaie 2010 passes, 2011 fails.
        /// </summary>
        private bool _erreurContratCIE2011()
        {
            if (!Salarie.SalariePoste.SalariePosteParametres.ControleSALContratParticulierCIE)
                return false;
            return (Salarie.SalariePoste.ContratParticulier != null && Salarie.SalariePoste.ContratParticulier.Code == "CIE" 
                && !(MainManager.DossierManager.Societe.AnneePaie < 2011));
        }
        /// <summary>
        /// Mirror of _erreurContratApprenti. An apprentice contract code needs a statut of type
        /// Apprentis, and a missing statut counts as an error.
        /// </summary>
        private bool _erreurProfilApprenti()
        {
            if (!Salarie.SalariePoste.SalariePosteParametres.ControleSALProfilApprentis)
                return false;
            return Salarie.SalariePoste.ContratParticulier != null 
                && (Salarie.SalariePoste.ContratParticulier.Code == "APP79"
                 || Salarie.SalariePoste.ContratParticulier.Code == "APP87"
                 || Salarie.SalariePoste.ContratParticulier.Code == "APP92")
                && (Salarie.SalariePoste.StatutConventionnel == null || Salarie.SalariePoste.StatutConventionnel.TypeStatutConventionnel != TypeStatutConventionnelEnum.Apprentis); 
        }
		
		/// <summary>
		/// Indique si le salarié est correctement saisi.
		/// </summary>
		public bool Incomplet
		{
			get
			{
				// Returns false only when every condition holds. The zone aidée clause passes when
				// there is no contract, the contract is not zone aidée, or the poste and its
				// établissement use the same contract. The forfait clause passes when the type is
				// Absence or the value is non-zero.
				if (
				    !string.IsNullOrEmpty(Salarie.Nom)
				    && Salarie.DateNaissance != null
				    && !string.IsNullOrEmpty(Salarie.NoSS)
				    && !string.IsNullOrEmpty(Salarie.Adresse.NumeroVoie)
				    && !string.IsNullOrEmpty(Salarie.Adresse.CodePostal)
				    && !string.IsNullOrEmpty(Salarie.Adresse.Ville)
				    && !string.IsNullOrEmpty(Salarie.SalariePoste.Emploi)
                    && ((Salarie.SalariePoste.ContratParticulier != null && Salarie.SalariePoste.ContratParticulier.ZoneAidee && 
                        Salarie.SalariePoste.IdContratParticulier==Salarie.SalariePoste.Etablissement.IdContratParticulier) || Salarie.SalariePoste.ContratParticulier == null || (!Salarie.SalariePoste.ContratParticulier.ZoneAidee))
				    && (Salarie.SalariePoste.TypeForfaitAnnuel==TypeForfaitAnnuelEnum.Absence || Salarie.SalariePoste.ValeurForfaitAnnuel != 0)
				    && Salarie.SalariePoste.SalariePosteParametres.EntiteValide
                    && !_erreurProfil()
                    && !_erreurTauxAT()
					&& !_erreurContratApprenti()
                    && !_erreurContratCIE2011()
                    && !_erreurProfilApprenti())
						return false;
				return true;
			}
		}

        /// <summary>
        /// Indique si les coordonnées bancaires du salarié sont erronnées
        /// </summary>
        public bool BanqueErronee
        {
            get
            {
                // True when the RIB check fails. The IBAN check runs only when the RIB passes, and
                // it receives the principal bank's own IBAN.
                if (!Salarie.SalarieBanquePrincipale.VerifyRIB() ||
                    !Salarie.SalarieBanquePrincipale.VerifyIBAN(Salarie.SalarieBanquePrincipale.IBAN))
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Called at most once per message, so it appends its line and sets the flag without a
        /// header guard.
        /// </summary>
        private void _addMessageNonValide(StringBuilder sb, ref bool flag)
        {
            flag = true;
            sb.AppendLine("Salarié en attente de validation.");
        }

		/// <summary>
		/// The flag passed by ref makes the header appear once per message, preceded by a blank
		/// line when earlier text exists. Every later call appends only its item line.
		/// </summary>
		private void _addMessageIncomplet(StringBuilder sb, ref bool flag, string erreur)
		{
			if (!flag)
			{
                if (sb.Length > 0)
                    sb.AppendLine("");
				sb.AppendLine("Attention : le salarié est incomplet, il manque les informations suivantes :");
				flag = true;
			}
			sb.AppendLine(erreur);
		}

        /// <summary>
        /// Same header-once pattern as _addMessageIncomplet, with a separate flag for établissement
        /// mismatches.
        /// </summary>
        private void _addMessageEtablissement(StringBuilder sb, ref bool flag, string erreur)
        {
            if (!flag)
            {
                if (sb.Length > 0)
                    sb.AppendLine("");
                sb.AppendLine("Attention il y a une incohérence entre le salarié et l'établissement :");
                flag = true;
            }
            sb.AppendLine(erreur);
        }

        /// <summary>
        /// Génère le message indiquant si les informations du salarié sont complètes ou non pour le calcul
        /// de bulletins.
        /// </summary>
        public string MessageIncomplet
        {
            get
            {
                // Shares the early exit of MessageIncompletHtml, so a complete salarié with valid
                // bank details costs no string building.
                if(!Incomplet && !BanqueErronee)
                    return null;

                StringBuilder sb = new StringBuilder();
                // One flag per block. Each tracks whether that block's header was written and, at
                // the end, which trailer applies.
                bool enTeteNonValide = false;
                bool enTete = false;
                bool enTeteEtb = false;
                bool enTeteBanque = false;

				// The pending-validation line is written only when the société parameters are
				// valid and the poste parameters are not.
				if(MainManager.DossierManager.SocieteParametres.EntiteValide && 
					!Salarie.SalariePoste.SalariePosteParametres.EntiteValide)
					_addMessageNonValide(sb, ref enTeteNonValide);
 
                if (string.IsNullOrEmpty(Salarie.Nom))
                    _addMessageIncomplet(sb, ref enTete, " - Nom");
                if (Salarie.DateNaissance == null)
                    _addMessageIncomplet(sb, ref enTete, " - Date de naissance");
                if (string.IsNullOrEmpty(this.Salarie.NoSS))
                    _addMessageIncomplet(sb, ref enTete, " - N° de sécurité sociale");
                if (string.IsNullOrEmpty(this.Salarie.Adresse.NumeroVoie))
                    _addMessageIncomplet(sb, ref enTete, " - Adresse : numéro et voie");
                if (string.IsNullOrEmpty(this.Salarie.Adresse.CodePostal))
                    _addMessageIncomplet(sb, ref enTete, " - Adresse : code postal");
                if (string.IsNullOrEmpty(this.Salarie.Adresse.Ville))
                    _addMessageIncomplet(sb, ref enTete, " - Adresse : ville");
                if (string.IsNullOrEmpty(this.Salarie.SalariePoste.Emploi))
                    _addMessageIncomplet(sb, ref enTete, " - Emploi");
                if (this.Salarie.SalariePoste.TypeForfaitAnnuel != TypeForfaitAnnuelEnum.Absence && this.Salarie.SalariePoste.ValeurForfaitAnnuel == 0)
                    _addMessageIncomplet(sb, ref enTete, " - Valeur du forfait");
                // A zone aidée contract that differs from the établissement's is reported under
                // the établissement header, not the incomplete list.
                if (this.Salarie.SalariePoste.ContratParticulier != null && this.Salarie.SalariePoste.ContratParticulier.ZoneAidee && this.Salarie.SalariePoste.IdContratParticulier!=this.Salarie.SalariePoste.Etablissement.IdContratParticulier)
                    _addMessageEtablissement(sb, ref enTeteEtb, " - " + "L'établissement n'est pas paramétré comme '"+ this.Salarie.SalariePoste.ContratParticulier.Libelle +"'");
                if (_erreurProfil())
                    _addMessageIncomplet(sb, ref enTete, " - Le profil du salarié ne correspond pas à sa convention collective");

                // The bank block is written by the principal bank object with its own header and
                // flag. It sits between the profile and taux AT checks in the text.
                this.Salarie.SalarieBanquePrincipale.GenereMessageIncomplet(ref sb, ref enTeteBanque, "Attention : les coordonnées bancaires du salarié sont érronées :", false);

                if (_erreurTauxAT())
                    _addMessageIncomplet(sb, ref enTete, " - Veuillez renseigner le Taux AT du code risque " + (Salarie.SalariePoste.EtablissementTauxAT == null ? null : (object)Salarie.SalariePoste.EtablissementTauxAT.CodeRisque) + " dans les paramètres de votre établissement");
                if (this._erreurContratApprenti())
                    _addMessageIncomplet(sb, ref enTete, " - Le contrat particulier du salarié doit être Apprenti");
                if (this._erreurContratCIE2011())
                    _addMessageIncomplet(sb, ref enTete, " - Vous ne pouvez plus appliquer l'éxonération pour les anciens contrats CIE depuis le 1er janvier 2011");
                if (this._erreurProfilApprenti())
                    _addMessageIncomplet(sb, ref enTete, " - Le profil du salarié doit être Apprenti");

                // Incomplete, établissement or validation problems add the printing warning. Bank
                // errors alone return the text without it. Null is also returned when Incomplet
                // was true but no check above wrote a line.
                if (enTete || enTeteEtb || enTeteNonValide)
                {
                    sb.AppendLine("");
                    sb.AppendLine("L'impression du bulletin sera incorrecte.");
                    return sb.ToString();
                }
                else if (enTeteBanque)
                {
                    return sb.ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// version du message d'incomplétude en html.
        /// </summary>
        public string MessageIncompletHtml
        {
            get
            {
                if (!Incomplet && !BanqueErronee)
                    return null;
                string message = MessageIncomplet;
                // Only \r\n sequences are replaced, which matches AppendLine's terminator where
                // Environment.NewLine is \r\n.
                return message == null ? null : message.Replace("\r\n", "<br />");
            }
        }

		/// <summary>
		/// Initialise les propriétés communes d'un salarié dans <paramref name="salarie"/>.
		/// </summary>
		public void InitialiseEditionCP(IListeSalariesCP salarie)
		{
			salarie.Code = Salarie.Code;
			// Nom is built as name, a space, then first name, so an empty first name leaves a
			// trailing space.
			salarie.Nom = Salarie.Nom + " " + Salarie.Prenom;

			// The congés payés counter is fetched by its key from CstDonnees. Its periods are
			// computed against the poste's current bulletin, and only the first returned DTO is
			// used.
			ICompteur compteur= this.MainManager.PlanPaieManager.GetCompteurBySK(AlteTra.Model.Main.CstDonnees.Instance.Compteur.CongesPayes);
			ISalarieCompteurPeriodesDto dto = Salarie.SalariePoste.Helper.CompteurPeriode(
                compteur, 
                Salarie.SalariePoste.BulletinEnCours, 
                false,
				0,
				null,
                true
            ).FirstElement;
            // Period 0 fills the N fields. Period 1, when present, fills the N1 fields; with a
            // single period the N1 fields are left unset.
            salarie.AcquisN = dto.Periodes[0].ValeurAcquiseTotale;
            salarie.PrisN = dto.Periodes[0].ValeurPriseTotale;

            salarie.BrutN = dto.Periodes[0].ValeurMontant;

            if (dto.Periodes.Count > 1)
            {
                salarie.AcquisN1 = dto.Periodes[1].ValeurAcquiseTotale;
                salarie.PrisN1 = dto.Periodes[1].ValeurPriseTotale;
                salarie.BrutN1 = dto.Periodes[1].ValeurMontant;
            }
		}
		
		/// <summary>
		/// Gives access to the business object;
		/// </summary>
		public ISalarie Salarie
		{
			get
			{
				return (ISalarie) Transactable;
			}
		}
	}
}
