/*
 * Computes and exposes the value of one cumul line on a payslip (bulletin). DebutDuCalcul resets a
 * private rubric total and opens a calculation, AjouteRubrique adds each rubric's signed
 * contribution to that total, and FinDuCalcul writes the final value and closes the calculation.
 * While a calculation is open, GetValeur first rewrites Valeur from the rubrics added so far plus
 * the sub-cumul lines of the same bulletin. The class also gives monthly, quarterly and annual
 * sums for the cumul's code and a sign-adjusted value.
 */
namespace AlteTra.Model.Bulletins
{
	using System;

	using AlteTra.Model.PlanPaie;
	using AlteTra.Model.Main;

	/// <summary>
	/// HelperObject de la classe BulletinCumul
	/// </summary>
	public sealed class BulletinCumulHelperObject : PaieHelperObject
	{
		#region Champs privés
		/// <summary>
		/// Running sum of rubric contributions since DebutDuCalcul; sub-cumuls are kept out of it
		/// and re-read at each recomputation.
		/// </summary>
		private decimal _cumulRubriques;
		/// <summary>
		/// True only between DebutDuCalcul and FinDuCalcul; while set, GetValeur refreshes Valeur
		/// before reading it.
		/// </summary>
		private bool _enCoursDeCalcul;
		#endregion

		#region Public
		#region Constructeurs
		/// <summary>
		/// [Constructeur] Constructeur par défaut de la classe.
		/// </summary>
		/// <param name="bulletinCumul">le BulletinCumul</param>
		public BulletinCumulHelperObject(IBulletinCumul bulletinCumul)
			: base(bulletinCumul)
		{ }
		#endregion

		#region Propriétés
		/// <summary>
		/// La valeur mensuelle
		/// </summary>
		public decimal ValeurMensuelle
		{
			get { return this.BulletinCumul.Bulletin.SalariePoste.SommeMensuelleCumul(RechercheDate.PeriodeCumul, this.BulletinCumul.Bulletin, false, this.BulletinCumul.CodeCumul, false, 0, 0); }
		}

		/// <summary>
		/// La valeur trimestrielle
		/// </summary>
		public decimal ValeurTrimestrielle
		{
			get { return this.BulletinCumul.Bulletin.SalariePoste.SommeTrimestrielleCumul(RechercheDate.PeriodeCumul, this.BulletinCumul.Bulletin, false, this.BulletinCumul.CodeCumul, false, 0, 0); }
		}

		/// <summary>
		/// La valeur annuelle
		/// </summary>
		public decimal ValeurAnnuelle
		{
			get { return this.BulletinCumul.Bulletin.SalariePoste.SommeAnnuelleCumul(RechercheDate.PeriodeCumul, this.BulletinCumul.Bulletin, false, this.BulletinCumul.CodeCumul, false, 0); }
		}

		/// <summary>
		/// Valeur du cumul en fonction du sens
		/// </summary>
		public decimal Valeur_SelonSens
		{
			// Gain keeps the stored value and any other sense negates it, so 150 becomes -150.
			get { return BulletinCumulHelperObject.ValeurBulletinCumul_SelonSens(this.BulletinCumul.Valeur, this.BulletinCumul.Cumul); }
		}

		/// <summary>
		/// Le code du cumul associé
		/// </summary>
		public string CodeCumul
		{
			get
			{
				// A line without a linked cumul (IdCumul equal to Guid.Empty) yields null instead
				// of dereferencing Cumul.
				if (this.BulletinCumul.IdCumul != Guid.Empty)
					return this.BulletinCumul.Cumul.Code;
				else
					return null;
			}
		}

		/// <summary>
		/// Le BulletinCumul
		/// </summary>
		public IBulletinCumul BulletinCumul
		{
			get { return (IBulletinCumul)this.Transactable; }
		}
		#endregion

		#region Méthodes
		public static decimal ValeurBulletinCumul_SelonSens(decimal valeur, ICumul cumul)
		{
			if (cumul.Sens == SensEnum.Gain)
				return valeur;
			else
				return -1 * valeur;
		}

		public static decimal ValeurBulletinCumul_SelonSens(IBulletinCumul bulletinCumul)
		{
			if (bulletinCumul.Cumul.Sens == SensEnum.Gain)
				return bulletinCumul.Valeur;
			else
				return -1 * bulletinCumul.Valeur;
		}

		public decimal GetValeur(DecimalGetterDelegate getterDelegate)
		{
			// Recomputes before reading, so a value read mid-calculation includes every rubric
			// added so far and the current sub-cumul values.
			if (_enCoursDeCalcul)
			{
				_calculeValeurEnCours();
			}
			return getterDelegate();
		}

		public void SetValeur(DecimalSetterDelegate setterDelegate, decimal valueToSet)
		{
			setterDelegate(valueToSet);
		}

		/// <summary>
		/// Cumule les sous cumuls
		/// </summary>
		/// <returns>l'addtion des sous cumuls</returns>
		private decimal _cumuleSousCumuls()
		{
			decimal somme = 0;
			IBulletinCumul bulCumul;
			// Pour chaque sous cumul
			foreach(IAssociationCumulSousCumul assoSousCumul in this.BulletinCumul.Cumul.GetAssociationsCumulSousCumul(true))
			{
				// A sub-cumul with no line on this bulletin adds nothing; subtracted sub-cumuls
				// lower the sum.
				bulCumul = this.BulletinCumul.Bulletin.GetBulletinCumulByCumul(assoSousCumul.IdSousCumul);
				if ( bulCumul != null)
				{
					if (assoSousCumul.Sens == AjoutEnum.Addition)
					{ 
						somme = somme + bulCumul.Valeur;
					}
					else
					{
						somme = somme - bulCumul.Valeur; 
					}
				}
			}
			return somme;
		}

		private void _calculeValeurEnCours()
		{
			// With rubrics totalling 100, an added sub-cumul of 30 and a subtracted one of 10, 120
			// is stored after rounding for the cumul's type.
			this.BulletinCumul.Valeur = PaieOutils.ArrondiDecimales(this.BulletinCumul.MainManager, this.BulletinCumul.Cumul.TypeCumul, _cumulRubriques + _cumuleSousCumuls());
		}

		/// <summary>
		/// Call before any AjouteRubrique; otherwise rubric totals from an earlier calculation stay
		/// in the sum.
		/// </summary>
		public void DebutDuCalcul()
		{
			_cumulRubriques = 0;
			_enCoursDeCalcul = true;
		}

		public void FinDuCalcul()
		{
			// Recomputes once more so Valeur holds all added rubrics even if nothing was read
			// since the last addition.
			_calculeValeurEnCours();
			_enCoursDeCalcul = false;
		}

		/// <summary>
		/// Picks the rubric element named by the association and applies its sense: MontantSalarial
		/// with PartSalariale 42 and Soustraction gives -42; an unlisted element gives 0.
		/// </summary>
		public static decimal RecupereRubriquePourAjout(IBulletinRubrique bulletinRubrique, IAssociationCumulRub association)
		{
			decimal valeur = 0;
			// Récupération de la bonne valeur de la rubrique
			switch (association.Element)
			{
				case ElementEnum.Base :
					valeur = bulletinRubrique.Base;
					break;
				case ElementEnum.TauxSalarial :
					valeur = bulletinRubrique.TauxSalarial;
					break;
				case ElementEnum.MontantSalarial :
					valeur = bulletinRubrique.PartSalariale;
					break;
				case ElementEnum.TauxPatronal :
					valeur = bulletinRubrique.TauxPatronal;
					break;
				case ElementEnum.MontantPatronal :
					valeur = bulletinRubrique.PartPatronale;
					break;
				default :
					valeur = 0; 
					break;
			}
			// prise en compte du sens de la rubrique
			if (association.Sens == AjoutEnum.Soustraction) // Soustration
			{
				valeur = -1 * valeur;
			}
			return valeur;
		}

		public void AjouteRubrique(IBulletinRubrique bulletinRubrique, IAssociationCumulRub association)
		{
			this._cumulRubriques += RecupereRubriquePourAjout(bulletinRubrique, association);
		}
		#endregion
		#endregion
	}
}
