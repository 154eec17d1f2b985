namespace AlteTra.Model.PlanPaie
{
	using System;

	using AlteTra.Model.Dossier;
	using AlteTra.Model.Main;
    using AlteTra.Model.PlanPaie.Editions;
	using AlteTra.Model.Bulletins;

	using Valdera.Kernel.Collections;
	using Valdera.Kernel.Core;

	/// <summary>
	/// HelperObject de la classe Cumul
	/// </summary>
	public sealed class CumulHelperObject : CalculHelperObject
	{
		#region Public
		#region Constructeurs
		/// <summary>
		/// [Constructeur] Constructeur par défaut de la classe.
		/// </summary>
		/// <param name="cumul">Le cumul c</param>
		public CumulHelperObject(ICumul cumul)
			: base(cumul)
		{ }
		#endregion

		#region Propriétés
		/// <summary>
		/// Le cumul
		/// </summary>
		public ICumul Cumul
		{
			// The cast assumes the object given to the constructor is an ICumul; any other
			// transactable fails here with an invalid cast.
			get { return ((ICumul)this.Transactable); }
		}
		#endregion

		#region Méthodes
		public IAssociationCumulRub GetAssociationCumulRubByRubrique(Guid idRubrique)
		{
			// Looks the link up by the rubric's id among the links of this accumulator, with no
			// filter on the current version.
			return this.Cumul.GetFromAssociationsCumulRub(idRubrique);
		}

		public IAssociationCumulSousCumul GetAssociationCumulSousCumulBySousCumul(Guid idSousCumul)
		{
			return this.Cumul.GetFromAssociationsCumulSousCumul(idSousCumul);
		}

		public void InitialiseEdition(IListeCumulsRubriques cumulEntete)
		{
			// Initialisation entete cumul
			cumulEntete.Code = this.Cumul.Code;
			cumulEntete.Libelle = this.Cumul.Libelle;
			
			// The plan title comes from the plan update running on this thread, so this must be
			// called while one is in progress.
			IMiseAJourPlanPaie miseAJourPPEnCours = PaieVariablesThread.GetMiseAJourPlanPaieEnCours(this.MainManager);
			cumulEntete.PlanPaie = miseAJourPPEnCours.Libelle;
			
			IListeCumulsRubriques_Rubriques edition_Rubrique;
			// Only links holding a current version appear in the report; each goes to the added or
			// the subtracted list by its direction.
			foreach (IAssociationCumulRub association in this.Cumul.GetAssociationsCumulRub(true))
			{
				// Création edition rubrique
				edition_Rubrique = (IListeCumulsRubriques_Rubriques)PaieModel.Instance.PlanPaieEditionsModel.ListeCumulsRubriques_RubriquesModel.CreateObject(this);
				edition_Rubrique.Code = association.CodeRubrique;
				edition_Rubrique.Element = association.Element;
				edition_Rubrique.Libelle = association.Rubrique.Libelle;

				// Ajout rubrique aditionée ou soustraite
				if (association.Sens == AjoutEnum.Addition)
				{
					cumulEntete.ListeRubriquesAdditionnees.Add(edition_Rubrique);
				}
				else
				{
					// Any direction other than Addition is listed as subtracted.
					cumulEntete.ListeRubriquesSoustraites.Add(edition_Rubrique);
				}
			}
			
			IListeCumuls_SousCumuls edition_SousCumul;
			// Sub-totals follow the same rule as rubrics: current-version links only, split by
			// direction.
			foreach (IAssociationCumulSousCumul association in this.Cumul.GetAssociationsCumulSousCumul(true))
			{
				// Création dition sous cumul
				edition_SousCumul = (IListeCumuls_SousCumuls)PaieModel.Instance.PlanPaieEditionsModel.ListeCumuls_SousCumulsModel.CreateObject(this);
				edition_SousCumul.Code = association.CodeSousCumul;
				edition_SousCumul.Libelle = association.SousCumul.Libelle;

				// Ajout sous cumul additionné ou soustrait
				if (association.Sens == AjoutEnum.Addition)
				{
					cumulEntete.ListeSousCumulsAdditionnes.Add(edition_SousCumul);
				}
				else
				{
					cumulEntete.ListeSousCumulsSoustraits.Add(edition_SousCumul);
				}
			}
		}
		#endregion

		#region Association Rubrique
		/// <summary>
		/// Association cumul rub
		/// </summary>
		public UbiList<IAssociationCumulRub> GetAssociationsCumulRub(bool FiltreVersion)
		{
			// Without the filter the live collection of the accumulator is returned, not a copy;
			// with it a new list is built each call.
			if (!FiltreVersion)
				return this.Cumul.AssociationsCumulRub;
			
			UbiList<IAssociationCumulRub> res = PaieUbiList.PlanPaie.NewAssociationCumulRubCollection();
			
			// Pour chaque association dans l'ensemble des associations du cumul
			foreach (IAssociationCumulRub assoc in this.Cumul.AssociationsCumulRub)
			{
				// A link without a current version is left out, so an accumulator with no current
				// links gives an empty list.
				if (assoc.VersionEnCours != null)
				{
					// Ajout de l'association dans l'ensemble à renvoyer
					res.Add(assoc);
				}
			}
			return res;
		}
		#endregion

		#region Association Cumul SousCumul
		public UbiList<IAssociationCumulSousCumul> GetAssociationsCumulSousCumul(bool FiltreVersion)
		{
			if (!FiltreVersion)
				return this.Cumul.AssociationsCumulSousCumul;
			
			UbiList<IAssociationCumulSousCumul> res = PaieUbiList.PlanPaie.NewAssociationCumulSousCumulCollection();
			
			// Pour chaque association dans l'ensemble des associations du cumul
			foreach (IAssociationCumulSousCumul assoc in this.Cumul.AssociationsCumulSousCumul)
			{
				if (assoc.VersionEnCours != null)
				{
					// Ajout de l'association dans l'ensemble à renvoyer
					res.Add(assoc);
				}
			}
			return res;
		}
		#endregion

		#region Association SousCumul Cumul
		/// <summary>
		/// Walks the reverse links, where this accumulator is itself the sub-total of others.
		/// </summary>
		public UbiList<IAssociationCumulSousCumul> GetAssociationsSousCumulCumul(bool FiltreVersion)
		{
			if (!FiltreVersion)
				return this.Cumul.AssociationsSousCumulCumul;

			UbiList<IAssociationCumulSousCumul> res = PaieUbiList.PlanPaie.NewAssociationCumulSousCumulCollection();
			
			// Pour chaque association dans l'ensemble des associations du cumul
			foreach (IAssociationCumulSousCumul assoc in this.Cumul.AssociationsSousCumulCumul)
			{
				if (assoc.VersionEnCours != null)
					res.Add(assoc);
			}
			return res;
		}
		#endregion

		#region Rubrique
		/// <summary>
		/// Rubriques associées
		/// </summary>
		public UbiList<IRubrique> GetRubriquesAssociees(bool FiltreVersion)
		{
			if (!FiltreVersion)
				return this.Cumul.RubriquesAssociees;
			
			UbiList<IRubrique> res = PaieUbiList.PlanPaie.NewRubriqueCollection();
			
			// Pour chaque association dans l'ensemble des associations du cumul
			foreach (IAssociationCumulRub assoc in this.Cumul.AssociationsCumulRub)
			{
				// Récupération de la liste des rubriques associées au cumul en cours
				if (assoc.VersionEnCours != null)
				{
					// Ajout de la rubrique dans l'ensemble à renvoyer
					res.Add(assoc.Rubrique);
				}
			}
			return res;
		}
		#endregion

		#region SousCumul
		/// <summary>
		/// Sous cumul associés
		/// </summary>
		public UbiList<ICumul> GetSousCumulsAssocies(bool FiltreVersion)
		{
			if (!FiltreVersion)
				return this.Cumul.SousCumulsAssocies;
			
			UbiList<ICumul> res = PaieUbiList.PlanPaie.NewCumulCollection();
			
			// Pour chaque association dans l'ensemble des associations du cumul
			foreach (IAssociationCumulSousCumul assoc in this.Cumul.AssociationsCumulSousCumul)
			{
				if (assoc.VersionEnCours != null)
				{
					// Ajout du sous cumul associé dans l'ensemble à renvoyer
					res.Add(assoc.SousCumul);
				}
			}
			return res;
		}
		#endregion

		#region Cumul
		/// <summary>
		/// Cumuls associés
		/// </summary>
		public UbiList<ICumul> GetCumuls(bool FiltreVersion)
		{
			if (!FiltreVersion)
				return this.Cumul.Cumuls;
			
			UbiList<ICumul> res = PaieUbiList.PlanPaie.NewCumulCollection();
			
			// Pour chaque association dans l'ensemble des associations du cumul
			foreach (IAssociationCumulSousCumul assoc in this.Cumul.AssociationsSousCumulCumul)
			{
				if (assoc.VersionEnCours != null)
				{
					// Ajout du cumul dans l'ensemble à renvoyer
					res.Add(assoc.Cumul);
				}
			}
			return res;
		}
		#endregion

		/// <summary>
		/// Calcul un Cumul en fonction d'un bulletin
		/// </summary>
		/// <param name="bulletin">le bulletin</param>
		/// <param name="cumul">le cumul</param>
		public static decimal CalculeCumul(IBulletin bulletin, ICumul cumul)
		{
			decimal valeurCumul = 0;
			// A non-stored accumulator is rebuilt from the payslip lines and its sub-totals; a
			// stored one is read from the payslip as is.
			if (cumul.NonStocke)
			{
				#region Rubriques
				IBulletinRubrique bulRubrique;
				// Every link counts here, current version or not, unlike the report and the
				// running total.
				foreach (IAssociationCumulRub assoCumulRub in cumul.GetAssociationsCumulRub(false))
				{
					bulRubrique = bulletin.Helper.GetBulletinRubriqueByRubrique(assoCumulRub.IdRubrique);
					// A rubric absent from the payslip adds nothing rather than failing.
					if (bulRubrique != null)
					{
						valeurCumul = valeurCumul + BulletinCumulHelperObject.RecupereRubriquePourAjout(bulRubrique, assoCumulRub);
					}
				}
				#endregion

				#region SousCumuls
				foreach (IAssociationCumulSousCumul assoCumulSousCumul in cumul.GetAssociationsCumulSousCumul(false))
				{
					if (assoCumulSousCumul.Sens == AjoutEnum.Addition)
					{
						// Recursion with no guard: an accumulator that is its own sub-total,
						// directly or through others, never ends.
						valeurCumul = valeurCumul + CalculeCumul(bulletin, assoCumulSousCumul.SousCumul);
					}
					else
					{
						valeurCumul = valeurCumul - CalculeCumul(bulletin, assoCumulSousCumul.SousCumul);
					}
				}
				#endregion
			}
			else
			{
				IBulletinCumul bulCumul;
				bulCumul = bulletin.GetBulletinCumulByCumul(cumul.InstanceId);
				// A stored accumulator missing from the payslip is worth 0.
				if (bulCumul != null)
				{
					valeurCumul = bulCumul.Valeur;
				}
			}
			return valeurCumul;
		}


		#endregion
	}
}
