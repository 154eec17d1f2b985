///
/// Created by the 4Dev tool 6.20.0.27750
///
using System;
using AlteTra.Velnefen.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Plannings;
using AlteTra.Model.Script;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Bulletins
{
	/// <summary>
	/// IBulletinCompteur implementation
	/// </summary>
	[Serializable]
	public sealed class BulletinCompteurObject : PaieObject, Model.Bulletins.IBulletinCompteur
	{
		/// <summary>
		/// The helper is kept out of serialization; the Helper getter below creates it on first
		/// access, so a deserialized object gets a new helper bound to itself.
		/// </summary>
		[NonSerialized]
		private AlteTra.Model.Bulletins.BulletinCompteurHelperObject _helper;
		public AlteTra.Model.Bulletins.BulletinCompteurHelperObject Helper
		{
			get { return _helper ?? (_helper = new AlteTra.Model.Bulletins.BulletinCompteurHelperObject(this)); }
		}

		#region constructor & factory
		
		/// <summary>
		/// The constructor is private, so instances are only created through Factory.NewInstance,
		/// which passes the factory itself as the model.
		/// </summary>
		private BulletinCompteurObject(Model.Bulletins.BulletinCompteurModel model, UbiMainManager mainManager)
				: base(model, mainManager)
		{
			ConstructorUserCode();
		}
		
		/// <summary>
		/// BulletinCompteur Factory
		/// </summary>
		[Serializable]
		public sealed class Factory : Model.Bulletins.BulletinCompteurModel
		{
			/// <summary>
			/// Factory is both the model describing BulletinCompteurObject and the creator of its
			/// instances, registered under the "IBulletinCompteur" name.
			/// </summary>
			internal Factory(Model.Main.PaieModel model)
					: base(model, typeof(BulletinCompteurObject), "IBulletinCompteur")
			{
				// The context is built around this factory, so FactoryContext.Model returns this
				// same instance cast to BulletinCompteurModel.
				Context = new FactoryContext(this);
			}
			
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				return new BulletinCompteurObject(this, mainManager);
			}
			
			/// <summary>
			/// BulletinCompteur FactoryContext
			/// </summary>
			public sealed class FactoryContext : PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(Model.Bulletins.BulletinCompteurModel model)
						: base(model)
				{
					FactoryContextConstructorUserCode();
				}
				
				/// <summary>
				/// Model binding
				/// </summary>
				public new Model.Bulletins.BulletinCompteurModel Model
				{
					get
					{
						return (Model.Bulletins.BulletinCompteurModel)base.Model;
					}
				}
				
				private void FactoryContextConstructorUserCode()
				{
				}
			}
		}
		#endregion
		
		
		#region diagnostic
		#region simple properties
		/// <summary>
		/// Read-only and null when no Compteur is linked; Calcule passes it to every script
		/// evaluation.
		/// </summary>
		public string CodeCompteur
		{
			get
			{
				return CodeCompteurImplementation;
			}
		}
		
		public decimal ValeurAcquiseSupplementaire
		{
			get
			{
				return DecimalPropertyValue(Model.ValeurAcquiseSupplementaireProperty);
			}
			set
			{
				SetDecimalPropertyValue(Model.ValeurAcquiseSupplementaireProperty, value);
			}
		}
		
		public decimal ValeurAcquise
		{
			get
			{
				return DecimalPropertyValue(Model.ValeurAcquiseProperty);
			}
			set
			{
				SetDecimalPropertyValue(Model.ValeurAcquiseProperty, value);
			}
		}
		
		/// <summary>
		/// ValeurPrise is not stored on its own: it reads whichever of ValeurPriseJours,
		/// ValeurPriseHeures or ValeurPriseMontant matches Compteur.Valorisation, passes it through
		/// the property's domain conversion, and the setter writes back to that same field.
		/// </summary>
		public decimal ValeurPrise
		{
			get
			{
				return (decimal)Model.ValeurPriseProperty.Domain.ConvertValue(this, ValeurPriseImplementation);
			}
			set
			{
				ValeurPriseImplementation = value;
			}
		}
		
		public Guid IdBulletin
		{
			get
			{
				return GuidPropertyValue(Model.IdBulletinProperty);
			}
			set
			{
				SetGuidPropertyValue(Model.IdBulletinProperty, value);
			}
		}
		
		public Guid IdCompteur
		{
			get
			{
				return GuidPropertyValue(Model.IdCompteurProperty);
			}
			set
			{
				SetGuidPropertyValue(Model.IdCompteurProperty, value);
			}
		}
		
		/// <summary>
		/// Holds the per-period day values as semicolon-separated text; ValeurPriseJoursPeriode
		/// parses and rebuilds it.
		/// </summary>
		public string ValeurPriseJoursPeriodeStockee
		{
			get
			{
				return StringPropertyValue(Model.ValeurPriseJoursPeriodeStockeeProperty);
			}
			set
			{
				SetStringPropertyValue(Model.ValeurPriseJoursPeriodeStockeeProperty, value);
			}
		}
		
		/// <summary>
		/// Each get parses a new array from the stored string, so changing an element of the
		/// returned array does not change the stored value; assign the whole array back instead.
		/// </summary>
		public decimal[] ValeurPriseJoursPeriode
		{
			get
			{
				return ValeurPriseJoursPeriodeImplementation;
			}
			set
			{
				ValeurPriseJoursPeriodeImplementation = value;
			}
		}
		
		public decimal ValeurPriseJours
		{
			get
			{
				return DecimalPropertyValue(Model.ValeurPriseJoursProperty);
			}
			set
			{
				SetDecimalPropertyValue(Model.ValeurPriseJoursProperty, value);
			}
		}
		
		public decimal ValeurPriseHeures
		{
			get
			{
				return DecimalPropertyValue(Model.ValeurPriseHeuresProperty);
			}
			set
			{
				SetDecimalPropertyValue(Model.ValeurPriseHeuresProperty, value);
			}
		}
		
		public decimal ValeurPriseMontant
		{
			get
			{
				return DecimalPropertyValue(Model.ValeurPriseMontantProperty);
			}
			set
			{
				SetDecimalPropertyValue(Model.ValeurPriseMontantProperty, value);
			}
		}

		public string ValeurPriseHeuresPeriodeStockee
		{
			get
			{
				return StringPropertyValue(Model.ValeurPriseHeuresPeriodeStockeeProperty);
			}
			set
			{
				SetStringPropertyValue(Model.ValeurPriseHeuresPeriodeStockeeProperty, value);
			}
		}

		public string ValeurPriseMontantPeriodeStockee
		{
			get
			{
				return StringPropertyValue(Model.ValeurPriseMontantPeriodeStockeeProperty);
			}
			set
			{
				SetStringPropertyValue(Model.ValeurPriseMontantPeriodeStockeeProperty, value);
			}
		}

		public decimal[] ValeurPriseHeuresPeriode
		{
			get
			{
				return ValeurPriseHeuresPeriodeImplementation;
			}
			set
			{
				ValeurPriseHeuresPeriodeImplementation = value;
			}
		}
		
		public decimal[] ValeurPriseMontantPeriode
		{
			get
			{
				return ValeurPriseMontantPeriodeImplementation;
			}
			set
			{
				ValeurPriseMontantPeriodeImplementation = value;
			}
		}
		
		/// <summary>
		/// Picks one of the three per-period arrays by Compteur.Valorisation; any other
		/// valorisation reads null and ignores writes.
		/// </summary>
		public decimal[] ValeurPrisePeriode
		{
			get
			{
				return ValeurPrisePeriodeImplementation;
			}
			set
			{
				ValeurPrisePeriodeImplementation = value;
			}
		}
		#endregion

		#region relations
		public ICompteur Compteur
		{
			get
			{
				return (ICompteur)GetPropertyValue(Model.CompteurProperty);
			}
			set
			{
				SetPropertyValue(Model.CompteurProperty, value);
			}
		}
		
		public Model.Bulletins.IBulletin Bulletin
		{
			get
			{
				return (Model.Bulletins.IBulletin)GetPropertyValue(Model.BulletinProperty);
			}
			set
			{
				SetPropertyValue(Model.BulletinProperty, value);
			}
		}
		#endregion

		#region transferts
		#endregion

		#region accessors
		/// <summary>
		/// GetFactory returns the factory the object was built with, which is the
		/// BulletinCompteurModel holding the property descriptors used above.
		/// </summary>
		private Model.Bulletins.BulletinCompteurModel Model
		{
			get
			{
				return (Model.Bulletins.BulletinCompteurModel)GetFactory();
			}
		}

		private BulletinCompteurObject.Factory.FactoryContext FactoryContext
		{
			get
			{
				return (BulletinCompteurObject.Factory.FactoryContext)GetFactory().Context;
			}
		}
		#endregion

		#region methods

		private void ConstructorUserCode()
		{
		}

		/// <summary>
		/// Calcule evaluates the acquired and supplementary scripts of compteurReel against the
		/// bulletin, then places the taken quantity into the counter's periods from
		/// SalariePoste.CompteurPeriode, adding to the ValeurPrise totals and to per-period arrays
		/// in days, hours and amount. The totals are added to, not reset, so a second call on the
		/// same object adds on top of the first.
		/// </summary>
		public void Calcule(Model.PlanPaie.ICompteurReelDto compteurReel)
		{
			var bulletin = Bulletin;
			ValeurAcquise = ScriptEngineHelper.EvalueScriptAsDecimal(compteurReel.ValeurAcquise, ScriptEngineHelper.TypeScriptEnum.Regle, CodeCompteur, bulletin);
			ValeurAcquiseSupplementaire = ScriptEngineHelper.EvalueScriptAsDecimal(compteurReel.ValeurAcquiseSupplementaire, ScriptEngineHelper.TypeScriptEnum.Regle, CodeCompteur, bulletin);
			var valeurPriseSupplementaire = ScriptEngineHelper.EvalueScriptAsDecimal(compteurReel.ValeurPriseSupplementaire, ScriptEngineHelper.TypeScriptEnum.Regle, CodeCompteur, bulletin);

			// Quantity still to place, in the counter's own unit (days, hours or amount).
			decimal valeurRestante = 0;

			Valdera.Kernel.Collections.UbiList<Model.Salaries.ISalarieCompteurPeriodesDto> lstprofil = null;
			decimal[] jourPeriode = null;
			decimal[] hPeriode = null;
			decimal[] montPeriode = null;

			//S'il y a une nature d'evenement rattachée au compteur
			if (compteurReel.Compteur.NatureEvenement != null)
			{
				//Selection des evenements de la nature dans la periode avec un ordre sur la date de fin croissante
				foreach (var evenem in bulletin.SalariePoste.Evenements.SuchThat(CstEvenement.ScriptDansPeriodeDateValidite(compteurReel.Compteur.NatureEvenement.InstanceId, bulletin.DateDebut, bulletin.DateFin)).SortedBy("DateFin"))
				{
					// The period list is fetched once, using the DateFin of the first event;
					// because events are sorted by ascending DateFin this is the earliest one.
					// Later events reuse the same list and see the ResteAPrendreTotal values
					// already reduced by earlier events.
					if (lstprofil == null)
					{
						//Recuperation des periodes d'acquisition et de reprise du compteur
						lstprofil = Bulletin.SalariePoste.CompteurPeriode(compteurReel.Compteur, bulletin, false, 0, evenem.DateFin, false);
					}
					//Valeur du jour
					int maxPeriode = -1;
					// Scans from the last index down and keeps the highest index whose
					// DateLimitePrise is on or after the event end. If periods 0 and 1 qualify but
					// 2 does not, maxPeriode is 1; if none qualifies it stays -1 and the event is
					// skipped.
					for (int i = lstprofil.FirstElement.Periodes.Count - 1; i >= 0; i--)
					{
						if (evenem.DateFin <= lstprofil.FirstElement.Periodes[i].DateLimitePrise)
						{
							maxPeriode = i;
							break;
						}
					}
					// The event's quantity in the counter's unit becomes the amount to place and
					// also the denominator when prorating the other two units.
					switch (Compteur.Valorisation)
					{
						case ValorisationCompteurEnum.Jours:
							valeurRestante = evenem.NbJours;
							break;
						case ValorisationCompteurEnum.Heures:
							valeurRestante = evenem.NbHeures;
							break;
						case ValorisationCompteurEnum.Montant:
							valeurRestante = evenem.Montant;
							break;
						default:
							valeurRestante = 0;
							break;
					}
					//Si le max est != -1 ,donc periode dans laquelle on se trouve ou antérieures , et que la valeur de la prise est != 0
					if (maxPeriode >= 0 && valeurRestante != 0)
					{
						// The arrays are allocated only when an event actually contributes; if
						// none does and no other value is taken, they stay null and the stored
						// strings are left unchanged at the end.
						if (jourPeriode == null)
						{
							// The arrays get one slot per period, indexed by IndicePeriode.
							jourPeriode = new decimal[lstprofil.FirstElement.Periodes.Count];
						}
						if (hPeriode == null)
						{
							hPeriode = new decimal[lstprofil.FirstElement.Periodes.Count];
						}
						if (montPeriode == null)
						{
							montPeriode = new decimal[lstprofil.FirstElement.Periodes.Count];
						}
						// Working copies of the event's three quantities, reduced as portions are
						// assigned to periods.
						decimal modifValeurJours = evenem.NbJours;
						decimal modifValeurHeures = evenem.NbHeures;
						decimal modifValeurMontant = evenem.Montant;
						decimal raffect = 0;
						//Pour chaque periode , on part de la plus basse a la plus haute
						for (int j = maxPeriode; j >= 0; j--)
						{
							// Periods are visited from maxPeriode down to index 0.
							Model.Salaries.ISalarieCompteurPeriodeDto periode = lstprofil.FirstElement.Periodes[j];
							//Si une valeur reste a deduire à la periode , ou on est sur la premiere periode on sait pas
							if (periode.ResteAPrendreTotal > 0 || periode.IndicePeriode == 0)
							{
								//Sinon si le reste de l'evenement ou on est dans la periode est inférieur a reste a prendre a la periode
								if (periode.ResteAPrendreTotal >= valeurRestante || periode.IndicePeriode == 0)
								{
									// The whole rest of the event goes into this period. Period 0
									// takes it even when its balance is smaller, so its
									// ResteAPrendreTotal can go below zero.
									ValeurPriseJours += modifValeurJours;
									ValeurPriseHeures += modifValeurHeures;
									ValeurPriseMontant += modifValeurMontant;
									jourPeriode[periode.IndicePeriode] += modifValeurJours;
									hPeriode[periode.IndicePeriode] += modifValeurHeures;
									// Only the balance in the counter's own unit is reduced; the
									// other two units are tracked only in the totals and arrays.
									montPeriode[periode.IndicePeriode] += modifValeurMontant;
									//on se retrouve avec un reste à la fin qui est jusqu'a epuisement
									switch (Compteur.Valorisation)
									{
										case ValorisationCompteurEnum.Jours:
											periode.ResteAPrendreTotal -= modifValeurJours;
											break;
										case ValorisationCompteurEnum.Heures:
											periode.ResteAPrendreTotal -= modifValeurHeures;
											break;
										case ValorisationCompteurEnum.Montant:
											periode.ResteAPrendreTotal -= modifValeurMontant;
											break;
									}
									//L'evenement est entièrement pris, on passe à l'evenement suivant
									break;
								}
								else
								{
									//Sinon si on epuise la periode , là par contre on applique la proration
									switch (Compteur.Valorisation)
									{
										// Proration example in days: an event of 5 days, 35 hours
										// and 500 with a period balance of 2 puts 2 days, 35*2/5 =
										// 14 hours and 500*2/5 = 200 here, leaving 3, 21 and 300
										// for the next lower index, with valeurRestante set to 3
										// and the balance to 0.
										case ValorisationCompteurEnum.Jours:
											ValeurPriseJours += periode.ResteAPrendreTotal;
											jourPeriode[periode.IndicePeriode] += periode.ResteAPrendreTotal;
											modifValeurJours -= periode.ResteAPrendreTotal;
											// The ratio uses valeurRestante and ResteAPrendreTotal
											// before they are reduced after the switch; reducing
											// them first would distort the share given to the
											// other units.
											raffect = modifValeurHeures * periode.ResteAPrendreTotal / valeurRestante;
											ValeurPriseHeures += raffect;
											hPeriode[periode.IndicePeriode] += raffect;
											modifValeurHeures -= raffect;
											raffect = modifValeurMontant * periode.ResteAPrendreTotal / valeurRestante;
											ValeurPriseMontant += raffect;
											montPeriode[periode.IndicePeriode] += raffect;
											modifValeurMontant -= raffect;
											break;
										case ValorisationCompteurEnum.Heures:
											ValeurPriseHeures += periode.ResteAPrendreTotal;
											hPeriode[periode.IndicePeriode] += periode.ResteAPrendreTotal;
											modifValeurHeures -= periode.ResteAPrendreTotal;
											raffect = modifValeurJours * periode.ResteAPrendreTotal / valeurRestante;
											ValeurPriseJours += raffect;
											jourPeriode[periode.IndicePeriode] += raffect;
											modifValeurJours -= raffect;
											raffect = modifValeurMontant * periode.ResteAPrendreTotal / valeurRestante;
											ValeurPriseMontant += raffect;
											montPeriode[periode.IndicePeriode] += raffect;
											modifValeurMontant -= raffect;
											break;
										case ValorisationCompteurEnum.Montant:
											ValeurPriseMontant += periode.ResteAPrendreTotal;
											montPeriode[periode.IndicePeriode] += periode.ResteAPrendreTotal;
											modifValeurMontant -= periode.ResteAPrendreTotal;
											raffect = modifValeurJours * periode.ResteAPrendreTotal / valeurRestante;
											ValeurPriseJours += raffect;
											jourPeriode[periode.IndicePeriode] += raffect;
											modifValeurJours -= raffect;
											raffect = modifValeurHeures * periode.ResteAPrendreTotal / valeurRestante;
											ValeurPriseHeures += raffect;
											hPeriode[periode.IndicePeriode] += raffect;
											modifValeurHeures -= raffect;
											break;
									}
									//Valeur dans le calcul du compteur décrémentée de ce qui vient d'etre epuisé
									valeurRestante -= periode.ResteAPrendreTotal;
									//Valeur du reste à prendre du profil positionné à 0
									periode.ResteAPrendreTotal = 0;
								}
							}
						}
					}
				}
				// Event quantities are placed entirely in the loop above, so the amount is reset
				// here and only the supplementary taken value goes through the general pass below.
				valeurRestante = 0;
				//Si la valeur de la prise supp du compteur != 0, alors la valeur rentre dans le calcul du compteur
				if(valeurPriseSupplementaire != 0)
				{
					valeurRestante = valeurPriseSupplementaire;
					// No event fetched the periods, so they are fetched here without an event
					// date.
					if (lstprofil == null)
					{
						//Recuperation des periodes d'acquisition et de reprise du compteur
						lstprofil = Bulletin.SalariePoste.CompteurPeriode(compteurReel.Compteur, bulletin, false, 0);
					}
				}
			}
			else
			{
				//Recuperation des periodes d'acquisition et de reprise du compteur
				lstprofil = Bulletin.SalariePoste.CompteurPeriode(compteurReel.Compteur, bulletin, false, 0);
				// Without an event nature, the taken amount is the ValeurPrise script plus the
				// supplementary value.
				valeurRestante = ScriptEngineHelper.EvalueScriptAsDecimal(compteurReel.ValeurPrise, ScriptEngineHelper.TypeScriptEnum.Regle, CodeCompteur, Bulletin);
				valeurRestante += valeurPriseSupplementaire;
            }
			//Si la valeur pour valider la prise du compteur != 0, on continue le traitement
			if (valeurRestante != 0)
			{
                // Arrays already filled by the event pass are reused, so both contributions add up
                // in the same slots.
                if (jourPeriode == null)
                {
					jourPeriode = new decimal[lstprofil.FirstElement.Periodes.Count];
				}
				if (hPeriode == null)
				{
					hPeriode = new decimal[lstprofil.FirstElement.Periodes.Count];
				}
				if (montPeriode == null)
				{
					montPeriode = new decimal[lstprofil.FirstElement.Periodes.Count];
				}
                //Pour chaque periode , on part de la plus basse a la plus haute
                foreach (var periode in lstprofil.FirstElement.Periodes.SortedBy("DateDebut"))
				{
					//Si une valeur reste a deduire à la periode , ou on est sur la premiere periode
					if (periode.ResteAPrendreTotal > 0 || periode.IndicePeriode == 0)
					{
						//Sinon si le reste de l'evenement ou on est dans la periode est inférieur a reste a prendre à la periode
						if (periode.ResteAPrendreTotal >= valeurRestante || periode.IndicePeriode == 0)
						{
							// The ValeurPrise setter adds to the total of the counter's unit, and
							// only that unit's array gets the value here. A negative amount is
							// placed whole in the first eligible period, since any positive
							// balance is at least that large. Periods go in DateDebut order: with
							// 10 to place and balances 4 then 8, the first gets 4 and the second
							// 6.
							ValeurPrise += valeurRestante;
							switch (Compteur.Valorisation)
							{
								
								case ValorisationCompteurEnum.Jours:
									jourPeriode[periode.IndicePeriode] += valeurRestante;
									break;
								case ValorisationCompteurEnum.Heures:
									hPeriode[periode.IndicePeriode] += valeurRestante;
									break;
								case ValorisationCompteurEnum.Montant:
									montPeriode[periode.IndicePeriode] += valeurRestante;
									break;
							}
							//La valeur restante est entièrement prise, fin du traitement des periodes
							break;
						}
						else
						{
							//Sinon si on epuise la periode , là par contre on applique la proration
							ValeurPrise += periode.ResteAPrendreTotal;
							// Here the period balance itself is left as it is; only the amount
							// still to place goes down.
							valeurRestante -= periode.ResteAPrendreTotal;
							switch (Compteur.Valorisation)
							{
								case ValorisationCompteurEnum.Jours:
									jourPeriode[periode.IndicePeriode] += periode.ResteAPrendreTotal;
									break;
								case ValorisationCompteurEnum.Heures:
									hPeriode[periode.IndicePeriode] += periode.ResteAPrendreTotal;
									break;
								case ValorisationCompteurEnum.Montant:
									montPeriode[periode.IndicePeriode] += periode.ResteAPrendreTotal;
									break;
							}
						}
					}
				}
			}
			//Calcul de la valeur est fini
			if (jourPeriode != null)
			{
				//Valeur prise des changements de statuts
				ValeurPriseJoursPeriode = jourPeriode;
			}
			// Each allocated array is turned back into its stored string through saveString.
			if(hPeriode != null)
            {
				ValeurPriseHeuresPeriode = hPeriode;
			}
			if (montPeriode != null)
			{
				ValeurPriseMontantPeriode = montPeriode;
			}
		}
		#endregion

		#region field accessors
        /// <summary>
        /// Returns null rather than throwing when no Compteur is linked.
        /// </summary>
        private string CodeCompteurImplementation
        {
			get
            {
				if (Compteur == null)
                {
					return null;
				}
				return this.Compteur.Code;
			}
		}
		/// <summary>
		/// Compteur must be set, since both accessors read its Valorisation; any other valorisation
		/// reads 0 and ignores writes.
		/// </summary>
		private decimal ValeurPriseImplementation
		{
			get
			{
				switch (Compteur.Valorisation)
				{
					case ValorisationCompteurEnum.Jours:
						return ValeurPriseJours;
					case ValorisationCompteurEnum.Heures:
						return ValeurPriseHeures;
					case ValorisationCompteurEnum.Montant:
						return ValeurPriseMontant;
				}
				return 0;
			}
			set
            {
				switch (Compteur.Valorisation)
				{
					case ValorisationCompteurEnum.Jours:
						ValeurPriseJours = value;
						break;
					case ValorisationCompteurEnum.Heures:
						ValeurPriseHeures = value;
						break;
					case ValorisationCompteurEnum.Montant:
						ValeurPriseMontant = value;
						break;
				}
			}
		}
		
		/// <summary>
		/// Null gives an empty array; otherwise each semicolon-separated part goes through
		/// decimal.Parse with the current culture, so "1.5;0;2" gives {1.5, 0, 2}.
		/// </summary>
		private static decimal[] getString(string st)
		{
			if (st != null)
			{
				var list = st.Split(';');
				decimal[] tabJrs = new decimal[list.Length];
				int i = 0;
				foreach (string s in list)
				{
					if (i < list.Length)
					{
						tabJrs[i] = decimal.Parse(s);
					}
					i++;
				}
				return tabJrs;
			}
			else
			{
				return new decimal[0];
			}
		}
		/// <summary>
		/// Writes each value followed by ';' and removes the last separator, so {1.5, 0, 2} gives
		/// "1.5;0;2" and an empty array gives an empty string; values are formatted with the
		/// current culture, matching getString.
		/// </summary>
		private static string saveString(decimal[] value)
		{
			string str = "";
			foreach (decimal i in value)
			{
				str += $"{i};";
			}
			if (str.Length > 0)
			{
				str = str.Remove(str.Length - 1);
			}
			return str;
		}
		private decimal[] ValeurPriseJoursPeriodeImplementation
		{
			get
			{
				return getString(ValeurPriseJoursPeriodeStockee);
			}
			set
			{
				ValeurPriseJoursPeriodeStockee = saveString(value);
			}
		}

		private decimal[] ValeurPriseHeuresPeriodeImplementation
		{
			get
			{
				return getString(ValeurPriseHeuresPeriodeStockee);
			}
			set
			{
				ValeurPriseHeuresPeriodeStockee = saveString(value);
			}
		}

		private decimal[] ValeurPriseMontantPeriodeImplementation
		{
			get
			{
				return getString(ValeurPriseMontantPeriodeStockee);
			}
			set
			{
				ValeurPriseMontantPeriodeStockee = saveString(value);
			}
		}

		/// <summary>
		/// Routes to the per-period array of the counter's unit, like ValeurPriseImplementation
		/// does for the totals.
		/// </summary>
		private decimal[] ValeurPrisePeriodeImplementation
		{
			get
			{
				switch (Compteur.Valorisation)
				{
					case ValorisationCompteurEnum.Jours:
						return ValeurPriseJoursPeriode;
					case ValorisationCompteurEnum.Heures:
						return ValeurPriseHeuresPeriode;
					case ValorisationCompteurEnum.Montant:
						return ValeurPriseMontantPeriode;
				}
				return null;
			}
            set
            {
                switch (Compteur.Valorisation)
                {
					case ValorisationCompteurEnum.Jours:
						ValeurPriseJoursPeriode = value;
						break;
					case ValorisationCompteurEnum.Heures:
						ValeurPriseHeuresPeriode = value;
						break;
					case ValorisationCompteurEnum.Montant:
						ValeurPriseMontantPeriode = value;
						break;
				}
            }
		}
		#endregion
		#endregion
	}
}
