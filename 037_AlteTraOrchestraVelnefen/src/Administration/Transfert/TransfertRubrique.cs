/*
 * Transfers pay items (IRubrique), keyed by Code, and keeps user-defined items in step with the
 * renumbering of IsFlagSage items when the source is the reference base. AvantTransfert snapshots
 * the target items, pairing each non-flagged item with the last flagged item before it. As each
 * item is copied, Copie records the new Ordre of those flagged anchors and the largest Ordre on
 * each side. ApresTransfert then shifts each user item by how far its anchor moved and sets
 * NumeroMax. The three hooks share _listeRubriquesUtilisateur and the counters, so they rely on
 * being called in that order on one instance.
 */
using System;
using System.Collections.Generic;

using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	internal sealed class TransfertRubrique : TransfertObjet<IRubrique>
	{
		internal TransfertRubrique(TransfertContext transfertContext)
			: base(transfertContext)
		{
		}

		protected override PaieTransactableModel Model
		{
			get
			{
				return PaieModel.Instance.PlanPaieModel.RubriqueModel;
			}
		}

		protected override string LibelleClasse
		{
			get
			{
				return "Rubrique";
			}
		}

		protected override TypeActionTransfert ActionTransfert
		{
			get
			{
				return TypeActionTransfert.Insert
						|
						TypeActionTransfert.Update;
			}
		}

		protected override TypeActionDoublon ActionDoublon
		{
			get
			{
				return (TypeActionDoublon.Rename);
			}
		}
		protected override void AvantTransfert()
		{
			// The bookkeeping applies only to a reference-base source whose destination is not a
			// payslip model. Otherwise the list stays empty, and ApresTransfert has nothing to
			// shift.
			if (!Context.IsSourceBaseReference || Context.IsDestinationPayslipModel)
				return;

			// This stays null until the first flagged item is met, so user items returned before
			// any flagged item get no IdPrecedenteSage and are never shifted.
			IRubrique rubriquePrecedente = null;

			foreach (IRubrique rubrique in Context.TargetMainManager.PlanPaieManager.GetAllRubriquesByOrdre())
			{
				// E.g. for A (flagged, 10), u1 (20), B (flagged, 30), u2 (40), u1 is paired with A
				// and u2 with B, each remembering its anchor's old Ordre.
				if (rubrique.IsFlagSage)
					rubriquePrecedente = rubrique;
				else
					this._listeRubriquesUtilisateur.Add(new infosOrdre(rubrique, rubriquePrecedente));
			}
		}

		protected override void ApresTransfert()
		{
			// Copie gathers both maxima, so this is the largest Ordre seen on either side among
			// the copied items. Both start at -1, so if nothing was copied, NumeroMax is -1 here.
			this.NumeroMax = Math.Max(this._numeroMaxDestination, this._numeroMaxSource);

			// User items move only when Copie met a destination item whose non-zero Ordre differed
			// from the source's.
			if (!this.RubriquesRenumerotees)
				return;

			//si les rubriques ont ete renumérotée, alors on déplace les rubriques utilisateur supérieures
			foreach (infosOrdre infosOrdre in this._listeRubriquesUtilisateur)
			{
				// NumeroMax is raised both before and after the shift, so it covers each user
				// item's Ordre whether the shift moves it up or down.
				if (infosOrdre.RubriqueUtilisateur.Ordre > this.NumeroMax)
					this.NumeroMax = infosOrdre.RubriqueUtilisateur.Ordre;

				// The old Ordre is kept for the information message, because the shift below
				// overwrites it.
				long precedenteOrdre = infosOrdre.RubriqueUtilisateur.Ordre;

				// Items with no flagged predecessor have no anchor and are left as they are.
				if (infosOrdre.IdPrecedenteSage != null)
				{
					// Copie sets NouveauNumeroPrecedente only when it met the anchor as a
					// destination. If it is still null, the else branch reports the anchor as
					// removed.
					if (infosOrdre.NouveauNumeroPrecedente != null)
					{
						//de combien de cran on bouge le numero d'ordre
						long ecart = infosOrdre.NouveauNumeroPrecedente.Value - infosOrdre.AncienNumeroPrecedente.Value;

						// AncienNumeroPrecedente is non-null here because the constructor sets it
						// together with IdPrecedenteSage. E.g. if the anchor moved from 30 to 35,
						// ecart is 5 and a user item at 40 becomes 45; a zero gap leaves the item
						// alone and logs nothing.
						if (ecart != 0)
						{
							infosOrdre.RubriqueUtilisateur.Ordre = infosOrdre.RubriqueUtilisateur.Ordre + ecart;
							// The error container gets this as information, giving the item's code
							// with its old and new Ordre.
							Context.ErrorContainer.AddInformation(null, string.Empty, string.Format("{0} : La rubrique {1} a été renumérotée, ancien numéro {2}, nouveau numéro {3}.", LibelleClasse, this.LibelleObjet(infosOrdre.RubriqueUtilisateur), precedenteOrdre, infosOrdre.RubriqueUtilisateur.Ordre));
						}
					}
					else
						Context.ErrorContainer.AddInformation(null, string.Empty, string.Format("{0} : La rubrique {1} avait un numéro d'ordre qui suivait la rubrique {2}. La rubrique {2} a été supprimée, vérifiez le numéro d'ordre pour le calcul.", LibelleClasse, this.LibelleObjet(infosOrdre.RubriqueUtilisateur), infosOrdre.CodePrecedente));
				}

				// This second check picks up a value raised by ecart, e.g. 45 above a maximum of
				// 40.
				if (infosOrdre.RubriqueUtilisateur.Ordre > this.NumeroMax)
					this.NumeroMax = infosOrdre.RubriqueUtilisateur.Ordre;
			}
		}
		protected override string LibelleObjet(IRubrique objet)
		{
			return (objet.Code);
		}

		protected override void Copie(IRubrique source, IRubrique destination)
		{
			destination.Base = source.Base;

			// A reference source fills CodeDUCS, and below it LibelleCodeDUCS, only when the
			// destination has none, so a value already set in the destination is kept.
			if (Context.IsSourceBaseReference &&
					!string.IsNullOrEmpty(source.CodeDUCS) &&
					string.IsNullOrEmpty(destination.CodeDUCS))
				destination.CodeDUCS = source.CodeDUCS;

			if (Context.IsSourceBaseReference &&
					!string.IsNullOrEmpty(source.LibelleCodeDUCS) &&
					string.IsNullOrEmpty(destination.LibelleCodeDUCS))
				destination.LibelleCodeDUCS = source.LibelleCodeDUCS;

			destination.ConditionAffectation = source.ConditionAffectation;
			destination.ConditionApplication = source.ConditionApplication;
			destination.DateRegularisation = source.DateRegularisation;
			destination.ExclueGarantieNetAPayer = source.ExclueGarantieNetAPayer;
			destination.FrontSaisieElements = source.FrontSaisieElements;
			destination.IdAssiette = source.IdAssiette;
			destination.IdCodeDUCS = source.IdCodeDUCS;

			// For a non-reference source, the destination keeps whatever IdOrganisme it already
			// had.
			if (Context.IsSourceBaseReference && source.IdOrganisme != null)
			{
				//Si c’est un transfert depuis des reference,
				//et si il y avait quelque chose en idOrganisme, on l’affecte
				//sinon on laisse vide 
				destination.IdOrganisme = source.IdOrganisme;
			}

			destination.IdTranche = source.IdTranche;
			destination.Libelle = source.Libelle;
			destination.LibelleCourt = source.LibelleCourt;
			destination.ModeCalcul = source.ModeCalcul;
			destination.MoisActivation = source.MoisActivation;
			destination.MoisInitialisation = source.MoisInitialisation;
			destination.Periodicite = source.Periodicite;
			destination.Versement = source.Versement;
			destination.ReinitialisationSortieDuSalarie = source.ReinitialisationSortieDuSalarie;
			destination.MoisRegularisation = source.MoisRegularisation;
			destination.MontantPatronal = source.MontantPatronal;
			destination.MontantSalarial = source.MontantSalarial;

			// This block must run before Ordre is overwritten below, because it compares the
			// destination's current Ordre with the source's. User items are matched on
			// destination.InstanceId because their anchors were taken from the target base in
			// AvantTransfert; each match receives the source Ordre as its anchor's new number.
			if (Context.IsSourceBaseReference)
			{
				// An Ordre of 0 on the destination is never counted as a renumbering.
				if (destination.Ordre != 0 && destination.Ordre != source.Ordre)
					//Si l'ordre est different de 0 et de l'ordre source
					this.RubriquesRenumerotees = true;

				// on recherche la rubrique utilisateur dont la precedente a ete renumérotée
				List<infosOrdre> rublist = _listeRubriquesUtilisateur.FindAll(
					item => item.IdPrecedenteSage == destination.InstanceId);

				//pour chaque rubrique utilisateur, on met a jour le numero de la rubrique précédente
				foreach (infosOrdre infosOrdre in rublist)
					infosOrdre.NouveauNumeroPrecedente = source.Ordre;

				// garde le numéro max de la base source
				if (this._numeroMaxSource < source.Ordre)
					this._numeroMaxSource = source.Ordre;

				// garde le numéro max de la base destination
				if (this._numeroMaxDestination < destination.Ordre)
					this._numeroMaxDestination = destination.Ordre;
			}
			// From here the destination takes the source Ordre unconditionally, which is what
			// moves flagged anchors and makes the user-item shift in ApresTransfert needed.
			destination.Ordre = source.Ordre;
			destination.Sens = source.Sens;
			destination.TauxPatronal = source.TauxPatronal;
			destination.TauxSalarial = source.TauxSalarial;
			destination.TypeOrganisme = source.TypeOrganisme;
			destination.TypeRubrique = source.TypeRubrique;
			destination.Aide = source.Aide;
			destination.CodeAssietteDUCS = source.CodeAssietteDUCS;
			destination.CodeConditionSpecialeCotisationDUCS = source.CodeConditionSpecialeCotisationDUCS;
			destination.CodePopulationNormeDUCS = source.CodePopulationNormeDUCS;
			destination.QualifiantAGFFAPEC = source.QualifiantAGFFAPEC;
			destination.QualifiantAssietteDUCS = source.QualifiantAssietteDUCS;
			destination.QualifiantLigneCotisationDUCS = source.QualifiantLigneCotisationDUCS;
			destination.EstFiscal = source.EstFiscal;
			destination.ForceAffichage = source.ForceAffichage;
			destination.VersementTransport = source.VersementTransport;
			destination.LibelleAssistant = source.LibelleAssistant;
			destination.TypeModele = source.TypeModele;
			destination.AideAssistant = source.AideAssistant;
			// IsFromWizard and IdRubriqueModele are copied only when the source is not the
			// reference base; a reference transfer leaves the destination's values.
			if (!this.TransfertContext.IsSourceBaseReference)
			{
				destination.IsFromWizard = source.IsFromWizard;
				destination.IdRubriqueModele = source.IdRubriqueModele;
			}

		}

		protected override void CopieSK(IRubrique source, IRubrique destination)
		{
			destination.Code = source.Code;
		}
		/// <summary>
		/// Each of the four id properties is reported as the Code of the object it points to, read
		/// through its navigation; other properties go to the base implementation.
		/// </summary>
		protected override string ConvertFK(IRubrique source, string propertyName)
		{
			if (PaieModel.Instance.PlanPaieModel.RubriqueModel.IdAssietteProperty.Name == propertyName)
				return source.Assiette.Code;
			else if (PaieModel.Instance.PlanPaieModel.RubriqueModel.IdOrganismeProperty.Name == propertyName)
				return source.Organisme.Code;
			else if (PaieModel.Instance.PlanPaieModel.RubriqueModel.IdTrancheProperty.Name == propertyName)
				return source.Tranche.Code;
			else if (PaieModel.Instance.PlanPaieModel.RubriqueModel.IdCodeDUCSProperty.Name == propertyName)
				return source.CodeDUCSEdi.Code;
			else
				return base.ConvertFK(source, propertyName);
		}
		protected override IRubrique RechercheById(IRubrique source)
		{
			return (Context.TargetMainManager.PlanPaieManager.GetRubriqueByPK(source.InstanceId));
		}

		protected override IRubrique RechercheBySK(IRubrique source)
		{
			return (Context.TargetMainManager.PlanPaieManager.GetRubriqueBySK(source.Code));
		}

		protected override void RenameSK(IRubrique doublon, bool sage)
		{
			// Unlike the other types here, the new Code comes from ChangeValeurDoublon, which is
			// also handed the item itself; the sage flag is not used.
			doublon.Code = TransfertDonnees.ChangeValeurDoublon(doublon, doublon.Code);
		}

		protected override IRubrique Cree(IRubrique source)
		{
			// Copie never sets Active, FrontActivee or FrontFavori, so they are taken from the
			// source only when the item is created here.
			IRubrique nouveau = this.New(source);
			nouveau.Active = source.Active;
			nouveau.FrontActivee = source.FrontActivee;
			nouveau.FrontFavori = source.FrontFavori;

			return (nouveau);
		}

		protected override IEnumerable<IRubrique> GetListeObjets(IPaieMainManager mainManager)
		{
			return (mainManager.PlanPaieManager.GetAllRubriques());
		}
		/// <summary>
		/// This is public and stays -1 until ApresTransfert runs.
		/// </summary>
		public long NumeroMax = -1;
		/// <summary>
		/// Copie sets this when a destination's non-zero Ordre differed from the source's; it gates
		/// the shift in ApresTransfert.
		/// </summary>
		public bool RubriquesRenumerotees = false;
		/// <summary>
		/// AvantTransfert fills this list, Copie updates it through NouveauNumeroPrecedente, and
		/// ApresTransfert reads it.
		/// </summary>
		private readonly List<infosOrdre> _listeRubriquesUtilisateur = new List<infosOrdre>();
		/// <summary>
		/// These track the largest Ordre seen on each side during Copie. They start at -1 so that
		/// any real number replaces them.
		/// </summary>
		private long _numeroMaxDestination = -1;
		private long _numeroMaxSource = -1;

		/// <summary>
		/// Holds one user item with its anchor, the flagged item before it in the target base. The
		/// anchor's id, old Ordre and code are fixed at construction; its new Ordre arrives later
		/// from Copie.
		/// </summary>
		private class infosOrdre
		{
			public readonly string CodePrecedente;


			public readonly IRubrique RubriqueUtilisateur;
			public long ? AncienNumeroPrecedente;
			public Guid? IdPrecedenteSage;
			public long? NouveauNumeroPrecedente;

			public infosOrdre(IRubrique rubriqueUtilisateur, IRubrique precedente)
			{
				this.RubriqueUtilisateur = rubriqueUtilisateur;

				// With no anchor, CodePrecedente, IdPrecedenteSage and AncienNumeroPrecedente stay
				// null, and ApresTransfert skips the item.
				if (precedente != null)
				{
					this.IdPrecedenteSage = precedente.InstanceId;
					this.AncienNumeroPrecedente = precedente.Ordre;
					this.CodePrecedente = precedente.Code;
				}
			}
		}
	}
}
