/*
 * Works out how much of a payroll counter one pay slip uses and spreads that amount over the
 * counter's periods. Calcule evaluates the counter's scripts against the slip. When the counter
 * has an event nature, it consumes each matching event from that event's period. Otherwise it
 * takes a scripted amount. Both paths then feed a pass over the periods in start-date order.
 * Per-period usage is kept in three decimal arrays (days, hours, amount), which the *Periode
 * properties store on the bulletin counter as ';'-separated strings. ValeurPrise and
 * ValeurPrisePeriode pick the field that matches the counter's valorisation unit.
 */
namespace AlteTra.Model.Bulletins
{
    using AlteTra.GenerationCOPLAT;
    using AlteTra.Model.Main;
    using AlteTra.Model.PlanPaie;
    using AlteTra.Model.Plannings;
    using AlteTra.Model.Salaries;
    using AlteTra.Model.Script;
    using System;
    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Meta;
    
    
    /// <summary>
    /// The helper declares no fields of its own: every member reads or writes the wrapped
    /// IBulletinCompteur through the BulletinCompteur property.
    /// </summary>
    public sealed class BulletinCompteurHelperObject : PaieHelperObject
    {
        public BulletinCompteurHelperObject(IBulletinCompteur bulletinCompteur) : 
                base(bulletinCompteur)
        {
        }
        /// <summary>
        /// connection a une propriété virtuelle pour CompteurReel
        /// </summary>
        public void _bidon()
        {
        }
        /// <summary>
        /// Prise du compteur
        /// </summary>
        /// <param name="compteurReel">
        /// le compteur correspondant
        /// </param>
        internal void Calcule(ICompteurReelDto compteurReel)
        {
            // Each script is evaluated with this slip and the counter code as context. The two
            // acquired values are stored at once, while the supplementary taken value is only kept
            // in valeurSup and placed in the period pass further down.
            IBulletin Bulletin = this.BulletinCompteur.Bulletin;
            // calcul indépendant des valorisations du compteur pour l'acquisition
            this.BulletinCompteur.ValeurAcquise = ScriptEngineHelper.EvalueScriptAsDecimal(compteurReel.ValeurAcquise, ScriptEngineHelper.TypeScriptEnum.Bulletin, this.BulletinCompteur.CodeCompteur, Bulletin);
            // calcul indépendant des valorisations du compteur pour l'acquisition des jours sup.
            this.BulletinCompteur.ValeurAcquiseSupplementaire = ScriptEngineHelper.EvalueScriptAsDecimal(compteurReel.ValeurAcquiseSupplementaire, ScriptEngineHelper.TypeScriptEnum.Bulletin, this.BulletinCompteur.CodeCompteur, Bulletin);
            // calcul indépendant des valorisations du compteur pour la prise supplémentaire
            decimal valeurSup = ScriptEngineHelper.EvalueScriptAsDecimal(compteurReel.ValeurPriseSupplementaire, ScriptEngineHelper.TypeScriptEnum.Bulletin, this.BulletinCompteur.CodeCompteur, Bulletin);
            // valeur à comparer avec les restes à pendre pour prise des jours complémentaire massif
            decimal valeurAComparer = 0;
            // prisePossible is built at most once per call and then reused. Balance reductions
            // made for one event are therefore seen by the following events and by the final pass.
            UbiList<ISalarieCompteurPeriodesDto> prisePossible = null;
            // The three arrays have one slot per period, indexed by IndicePeriode. They stay null
            // while nothing is consumed, and in that case the stored per-period strings are left
            // untouched at the end.
            decimal[] periodeJoursMax = null;
            decimal[] periodeHeuresMax = null;
            decimal[] periodeMontantMax = null;
            // With an event nature, usage comes from the events of that nature in the slip's date
            // range. Without one, it comes from the ValeurPrise script plus the supplementary
            // value.
            if ((compteurReel.Compteur.NatureEvenement != null))
            {
                // Prise de compteur en fonction du nombre de jour d'une nature évènement
                // on trie les évènements par date de fin de plus recent à plus vieux
                foreach (IEvenement evenement in Bulletin.SalariePoste.Evenements.SuchThat(CstEvenement.ScriptDansPeriodeDateValidite(compteurReel.Compteur.NatureEvenement.InstanceId, Bulletin.DateDebut, Bulletin.DateFin)).SortedBy("DateFin"))
                {
                    // The periods are computed from the first event, with its DateFin as the last
                    // argument, and later events reuse that same result.
                    if ((prisePossible == null))
                    {
                        // on ca le compteur sur la periode du bulletin (pas de 1 mois)
                        // on ne calcul le compteur que sur la période du bulletin 
                        prisePossible = this.BulletinCompteur.Bulletin.SalariePoste.Helper.CompteurPeriode(compteurReel.Compteur, Bulletin, false, 0, evenement.DateFin);
                    }
                    // Scanning down from the last index, indexPeriode becomes the highest index
                    // whose DateLimitePrise is on or after the event's end. If no period qualifies
                    // it stays -1, and the event adds nothing.
                    int indexPeriode = -1;
                    // recherche la période correspondant au jour de fin de l'évènement
                    for (int i = (prisePossible.FirstElement.Periodes.Count - 1); (i >= 0); i = (i - 1))
                    {
                        if ((evenement.DateFin <= prisePossible.FirstElement.Periodes[i].DateLimitePrise))
                        {
                            indexPeriode = i;
                            break;
                        }
                    }
                    // en fonction de la valorisation on récupère le nombre de jour ou d'heure ou le montant associé à l'évènement
                    switch (this.BulletinCompteur.Compteur.Valorisation)
                    {
                        // valeurAComparer is the event's quantity in the counter's own unit. An
                        // unknown unit gives 0, which also makes the event add nothing.
                        case ValorisationCompteurEnum.Jours:
                            valeurAComparer = evenement.NbJours;
                            break;
                        case ValorisationCompteurEnum.Heures:
                            valeurAComparer = evenement.NbHeures;
                            break;
                        case ValorisationCompteurEnum.Montant:
                            valeurAComparer = evenement.Montant;
                            break;
                        default:
                            valeurAComparer = 0;
                            break;
                    }
                    // on décompte de la période correspondant au jour de fin de l'evenement
                    if (((indexPeriode >= 0) 
                                && (valeurAComparer != 0)))
                    {
                        if ((periodeJoursMax == null))
                        {
                            // Arrays are sized to the full period list, so any event's period
                            // index fits in them.
                            periodeJoursMax = new decimal[prisePossible.FirstElement.Periodes.Count];
                        }
                        if ((periodeHeuresMax == null))
                        {
                            periodeHeuresMax = new decimal[prisePossible.FirstElement.Periodes.Count];
                        }
                        if ((periodeMontantMax == null))
                        {
                            periodeMontantMax = new decimal[prisePossible.FirstElement.Periodes.Count];
                        }
                        // These are the event's quantities still to place in each unit. They
                        // shrink as periods with too small a balance take their share.
                        decimal nbJours = evenement.NbJours;
                        decimal nbHeures = evenement.NbHeures;
                        decimal nbMontant = evenement.Montant;
                        decimal quotient = 0;

                        // The walk runs from the matched period toward index 0, so any part the
                        // matched period cannot hold spills into lower-index periods.
                        for (int i = indexPeriode; (i >= 0); i = (i - 1))
                        {
                            ISalarieCompteurPeriodeDto periode = prisePossible.FirstElement.Periodes[i];
                            // on n'enleve pas de jour à une période pleine, mais de s'il y a une prise supplémentaire alors on ajoute ce nombre de jours a la premiere période correspondant, meme si elle est pleine
                            if (((periode.ResteAPrendreTotal > 0) 
                                        || (periode.IndicePeriode == 0)))
                            {
                                // Fit case: the whole remaining quantity goes into this period in
                                // all three units, and the walk stops. Period 0 always takes the
                                // rest here, even beyond its balance, so its ResteAPrendreTotal
                                // can go negative.
                                if (((periode.ResteAPrendreTotal >= valeurAComparer) 
                                            || (periode.IndicePeriode == 0)))
                                {
                                    // on incremente la valeur
                                    this.BulletinCompteur.ValeurPriseJours = (this.BulletinCompteur.ValeurPriseJours + nbJours);
                                    this.BulletinCompteur.ValeurPriseHeures = (this.BulletinCompteur.ValeurPriseHeures + nbHeures);
                                    this.BulletinCompteur.ValeurPriseMontant = (this.BulletinCompteur.ValeurPriseMontant + nbMontant);

                                    periodeJoursMax[periode.IndicePeriode] = (periodeJoursMax[periode.IndicePeriode] + nbJours);
                                    periodeHeuresMax[periode.IndicePeriode] = (periodeHeuresMax[periode.IndicePeriode] + nbHeures);
                                    periodeMontantMax[periode.IndicePeriode] = (periodeMontantMax[periode.IndicePeriode] + nbMontant);

                                    // on enleve le reste de jour à la periode
                                    switch (this.BulletinCompteur.Compteur.Valorisation)
                                    {
                                        case ValorisationCompteurEnum.Jours:
                                            periode.ResteAPrendreTotal = (periode.ResteAPrendreTotal - nbJours);
                                            break;
                                        case ValorisationCompteurEnum.Heures:
                                            periode.ResteAPrendreTotal = (periode.ResteAPrendreTotal - nbHeures);
                                            break;
                                        case ValorisationCompteurEnum.Montant:
                                            periode.ResteAPrendreTotal = (periode.ResteAPrendreTotal - nbMontant);
                                            break;
                                        default:
                                            break;
                                    }
                                    // on met le reste a prendre a 0
                                    // ou si indiceperiode = 0, dans ce cas on peut avoir un nombre de jour supplémentaire dans la premiere période
                                    // on sort de la boucle
                                    break;
                                }
                                else
                                {
                                    // on incremente la valeur
                                    switch (this.BulletinCompteur.Compteur.Valorisation)
                                    {
                                        // Partial case: the period's whole balance is taken in the
                                        // counter's unit, and the other two units are prorated by
                                        // balance divided by valeurAComparer. Example in days, for
                                        // an event of 5 days and 40 hours against a balance of 2:
                                        // days +2, nbJours 3, hours quotient 40*2/5 = 16, nbHeures
                                        // 24. valeurAComparer then becomes 3, so a next period
                                        // with balance 4 takes the remaining 3 days and 24 hours.
                                        case ValorisationCompteurEnum.Jours:
                                            this.BulletinCompteur.ValeurPriseJours = (this.BulletinCompteur.ValeurPriseJours + periode.ResteAPrendreTotal);
                                            periodeJoursMax[periode.IndicePeriode] = (periodeJoursMax[periode.IndicePeriode] + periode.ResteAPrendreTotal);
                                            nbJours = (nbJours - periode.ResteAPrendreTotal);
                                            quotient = (nbHeures * periode.ResteAPrendreTotal / valeurAComparer);
                                            this.BulletinCompteur.ValeurPriseHeures = (this.BulletinCompteur.ValeurPriseHeures + quotient);
                                            periodeHeuresMax[periode.IndicePeriode] = (periodeHeuresMax[periode.IndicePeriode] + quotient);
                                            nbHeures = (nbHeures - quotient);
                                            quotient = (nbMontant * periode.ResteAPrendreTotal / valeurAComparer);
                                            this.BulletinCompteur.ValeurPriseMontant = (this.BulletinCompteur.ValeurPriseMontant + quotient);
                                            periodeMontantMax[periode.IndicePeriode] = (periodeMontantMax[periode.IndicePeriode] + quotient);
                                            nbMontant = (nbMontant - quotient);
                                            break;
                                        case ValorisationCompteurEnum.Heures:
                                            this.BulletinCompteur.ValeurPriseHeures = (this.BulletinCompteur.ValeurPriseHeures + periode.ResteAPrendreTotal);
                                            periodeHeuresMax[periode.IndicePeriode] = (periodeHeuresMax[periode.IndicePeriode] + periode.ResteAPrendreTotal);
                                            nbHeures = (nbHeures - periode.ResteAPrendreTotal);
                                            quotient = (nbJours * periode.ResteAPrendreTotal / valeurAComparer);
                                            this.BulletinCompteur.ValeurPriseJours = (this.BulletinCompteur.ValeurPriseJours + quotient);
                                            periodeJoursMax[periode.IndicePeriode] = (periodeJoursMax[periode.IndicePeriode] + quotient);
                                            nbJours = (nbJours - quotient);
                                            quotient = (nbMontant * periode.ResteAPrendreTotal / valeurAComparer);
                                            this.BulletinCompteur.ValeurPriseMontant = (this.BulletinCompteur.ValeurPriseMontant + quotient);
                                            periodeMontantMax[periode.IndicePeriode] = (periodeMontantMax[periode.IndicePeriode] + quotient);
                                            nbMontant = (nbMontant - quotient);
                                            break;
                                        case ValorisationCompteurEnum.Montant:
                                            this.BulletinCompteur.ValeurPriseMontant = (this.BulletinCompteur.ValeurPriseMontant + periode.ResteAPrendreTotal);
                                            periodeMontantMax[periode.IndicePeriode] = (periodeMontantMax[periode.IndicePeriode] + periode.ResteAPrendreTotal);
                                            nbMontant = (nbMontant - periode.ResteAPrendreTotal);
                                            quotient = (nbJours * periode.ResteAPrendreTotal / valeurAComparer);
                                            this.BulletinCompteur.ValeurPriseJours = (this.BulletinCompteur.ValeurPriseJours + quotient);
                                            periodeJoursMax[periode.IndicePeriode] = (periodeJoursMax[periode.IndicePeriode] + quotient);
                                            nbJours = (nbJours - quotient);
                                            quotient = (nbHeures * periode.ResteAPrendreTotal / valeurAComparer);
                                            this.BulletinCompteur.ValeurPriseHeures = (this.BulletinCompteur.ValeurPriseHeures + quotient);
                                            periodeHeuresMax[periode.IndicePeriode] = (periodeHeuresMax[periode.IndicePeriode] + quotient);
                                            nbHeures = (nbHeures - quotient);
                                            break;
                                        default:
                                            break;
                                    }
                                    // on recalcul la valeur a comparer avec le nombre de jours complémentaires
                                    valeurAComparer = (valeurAComparer - periode.ResteAPrendreTotal);
                                    // The subtraction just above uses the old balance, so it must
                                    // stay before this reset. Once the balance is zero, later
                                    // events skip this period unless it is period 0.
                                    periode.ResteAPrendreTotal = 0;
                                }
                            }
                        }
                    }
                }
                // on ajoute les jours sup sur le compteur sans toucher a la période
                valeurAComparer = 0;
                // In the event branch the scripted ValeurPrise is not used; only the supplementary
                // value goes through the period pass below. If no event was found, the periods are
                // built here without the date argument.
                if ((valeurSup != 0))
                {
                    valeurAComparer = valeurSup;
                    // pas de valeur pour l'instant
                    if ((prisePossible == null))
                    {
                        // on ca le compteur sur la periode du bulletin (pas de 1 mois)
                        // on ne calcul le compteur que sur la période du bulletin 
                        prisePossible = this.BulletinCompteur.Bulletin.SalariePoste.Helper.CompteurPeriode(compteurReel.Compteur, Bulletin, false, 0);
                    }
                }
            }
            else
            {
                // on ca le compteur sur la periode du bulletin (pas de 1 mois)
                // on ne calcul le compteur que sur la période du bulletin 
                prisePossible = this.BulletinCompteur.Bulletin.SalariePoste.Helper.CompteurPeriode(compteurReel.Compteur, Bulletin, false, 0);
                // valeur de la prise du compteur ainsi que du complément des reliquat S77
                valeurAComparer = ScriptEngineHelper.EvalueScriptAsDecimal(compteurReel.ValeurPrise, ScriptEngineHelper.TypeScriptEnum.Bulletin, this.BulletinCompteur.CodeCompteur, this.BulletinCompteur.Bulletin);
                // The supplementary value is added to the scripted one so that both are spread in
                // the same pass.
                valeurAComparer = (valeurAComparer + valeurSup);
            }
            // prisePossible is set whenever this test passes, in either branch. The amount is
            // added through ValeurPrise, so only the counter's own unit total and its unit array
            // change. Example: 10 days over periods with balance 4 (index 1) then 8 (index 2):
            // ValeurPrise +4, remainder 6, slot 1 +4; then 8 >= 6, so ValeurPrise +6, slot 2 +6,
            // and the loop stops.
            if ((valeurAComparer != 0))
            {
                // Arrays already built in the event walk are reused, so both stages add into the
                // same slots.
                if ((periodeJoursMax == null))
                {
                    periodeJoursMax = new decimal[prisePossible.FirstElement.Periodes.Count];
                }
                if ((periodeHeuresMax == null))
                {
                    periodeHeuresMax = new decimal[prisePossible.FirstElement.Periodes.Count];
                }
                if ((periodeMontantMax == null))
                {
                    periodeMontantMax = new decimal[prisePossible.FirstElement.Periodes.Count];
                }
                // on soustrait la valeur totale a prendre de chaque période possible
                foreach (ISalarieCompteurPeriodeDto periode in prisePossible.FirstElement.Periodes.SortedBy("DateDebut"))
                {
                    // Unlike the event walk, this pass goes forward in DateDebut order and leaves
                    // ResteAPrendreTotal unchanged. A period with no balance is skipped unless it
                    // is period 0, which takes whatever remains.
                    if (((periode.ResteAPrendreTotal > 0) 
                                || (periode.IndicePeriode == 0)))
                    {
                        if (((periode.ResteAPrendreTotal >= valeurAComparer) 
                                    || (periode.IndicePeriode == 0)))
                        {
                            this.BulletinCompteur.ValeurPrise = (this.BulletinCompteur.ValeurPrise + valeurAComparer);
                            // This switch has no default. For an unknown unit, the ValeurPrise
                            // setter ignores the value and no array slot changes.
                            switch (this.BulletinCompteur.Compteur.Valorisation)
                            {
                                case ValorisationCompteurEnum.Jours:
                                    periodeJoursMax[periode.IndicePeriode] = (periodeJoursMax[periode.IndicePeriode] + valeurAComparer);
                                    break;
                                case ValorisationCompteurEnum.Heures:
                                    periodeHeuresMax[periode.IndicePeriode] = (periodeHeuresMax[periode.IndicePeriode] + valeurAComparer);
                                    break;
                                case ValorisationCompteurEnum.Montant:
                                    periodeMontantMax[periode.IndicePeriode] = (periodeMontantMax[periode.IndicePeriode] + valeurAComparer);
                                    break;
                            }
                            break;
                        }
                        // on change l'état du compteur
                        // mais on incrémente la valeur du compteur prit uniquement si le reste a prendre est inferieur a la période totale
                        this.BulletinCompteur.ValeurPrise = (this.BulletinCompteur.ValeurPrise + periode.ResteAPrendreTotal);
                        valeurAComparer = (valeurAComparer - periode.ResteAPrendreTotal);
                        switch (this.BulletinCompteur.Compteur.Valorisation)
                        {
                            case ValorisationCompteurEnum.Jours:
                                periodeJoursMax[periode.IndicePeriode] = (periodeJoursMax[periode.IndicePeriode] + periode.ResteAPrendreTotal);
                                break;
                            case ValorisationCompteurEnum.Heures:
                                periodeHeuresMax[periode.IndicePeriode] = (periodeHeuresMax[periode.IndicePeriode] + periode.ResteAPrendreTotal);
                                break;
                            case ValorisationCompteurEnum.Montant:
                                periodeMontantMax[periode.IndicePeriode] = (periodeMontantMax[periode.IndicePeriode] + periode.ResteAPrendreTotal);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            // on met les jours décomptés des périodes
            if ((periodeJoursMax != null))
            {
                // Each assignment serializes the whole array through saveString into the bulletin
                // counter's stored string.
                this.ValeurPriseJoursPeriode = periodeJoursMax;
            }
            if ((periodeHeuresMax != null))
            {
                this.ValeurPriseHeuresPeriode = periodeHeuresMax;
            }
            if ((periodeMontantMax != null))
            {
                this.ValeurPriseMontantPeriode = periodeMontantMax;
            }
        }
        /// <summary>
        /// Getter for CodeCompteur property.
        /// </summary>
        /// <value>
        /// The code compteur.
        /// </value>
        public string CodeCompteur
        {
            get
            {
                // Returns null when no counter is linked, and only reads the Compteur navigation
                // when IdCompteur is set.
                if ((this.BulletinCompteur.IdCompteur != Guid.Empty))
                {
                    return this.BulletinCompteur.Compteur.Code;
                }
                else
                {
                    return null;
                }
            }
        }
        public decimal ValeurPrise
        {
            get
            {
                // For an unknown unit the getter returns 0 and the setter drops the value.
                // Calcule's second pass relies on this routing to add into the right total.
                switch (this.BulletinCompteur.Compteur.Valorisation)
                {
                    case ValorisationCompteurEnum.Jours:
                        return this.BulletinCompteur.ValeurPriseJours;
                    case ValorisationCompteurEnum.Heures:
                        return this.BulletinCompteur.ValeurPriseHeures;
                    case ValorisationCompteurEnum.Montant:
                        return this.BulletinCompteur.ValeurPriseMontant;
                    default:
                        return 0;
                }
            }
            set
            {
                switch (this.BulletinCompteur.Compteur.Valorisation)
                {
                    case ValorisationCompteurEnum.Jours:
                        this.BulletinCompteur.ValeurPriseJours = value;
                        break;
                    case ValorisationCompteurEnum.Heures:
                        this.BulletinCompteur.ValeurPriseHeures = value;
                        break;
                    case ValorisationCompteurEnum.Montant:
                        this.BulletinCompteur.ValeurPriseMontant = value;
                        break;
                }
            }
        }
        /// <summary>
        /// Turns a stored ';'-separated string into decimals using decimal.Parse with the current
        /// culture, and a null string gives an empty array. Example: "1;2.5" gives {1, 2.5} where
        /// '.' is the decimal separator.
        /// </summary>
        private decimal[] getString(string st)
        {
            if ((st != null))
            {
                string[] chaine = st.Split(new char[] {
                            ';'});
                decimal[] valeur = new decimal[chaine.Length];
                int i = 0;
                foreach (string param in chaine)
                {
                    if ((i < chaine.Length))
                    {
                        valeur[i] = decimal.Parse(param);
                    }
                    i = (i + 1);
                }
                return valeur;
            }
            return new decimal[0];
        }
        /// <summary>
        /// Does the reverse of getString: it joins the values with ';' using current-culture
        /// ToString, then removes the trailing separator. For example {3, 0.5} gives "3;0.5" where
        /// '.' is the decimal separator, and an empty array gives an empty string.
        /// </summary>
        private string saveString(decimal[] value)
        {
            string chaine = "";
            foreach (decimal param in value)
            {
                chaine = (chaine + (param.ToString() + ";"));
            }
            if ((chaine != ""))
            {
                chaine = chaine.Remove((chaine.Length - 1));
            }
            return chaine;
        }
        /// <summary>
        /// The string is parsed on every read, so each get returns a new array. Changing its
        /// elements does not change the stored value until the array is assigned back.
        /// </summary>
        public decimal[] ValeurPriseJoursPeriode
        {
            get
            {
                return this.getString(this.BulletinCompteur.ValeurPriseJoursPeriodeStockee);
            }
            set
            {
                this.BulletinCompteur.ValeurPriseJoursPeriodeStockee = this.saveString(value);
            }
        }
        public decimal[] ValeurPriseHeuresPeriode
        {
            get
            {
                return this.getString(this.BulletinCompteur.ValeurPriseHeuresPeriodeStockee);
            }
            set
            {
                this.BulletinCompteur.ValeurPriseHeuresPeriodeStockee = this.saveString(value);
            }
        }
        public decimal[] ValeurPriseMontantPeriode
        {
            get
            {
                return this.getString(this.BulletinCompteur.ValeurPriseMontantPeriodeStockee);
            }
            set
            {
                this.BulletinCompteur.ValeurPriseMontantPeriodeStockee = this.saveString(value);
            }
        }
        /// <summary>
        /// Reads and writes the unit-specific properties of the bulletin counter itself. An unknown
        /// unit reads as null and ignores writes.
        /// </summary>
        public decimal[] ValeurPrisePeriode
        {
            get
            {
                switch (this.BulletinCompteur.Compteur.Valorisation)
                {
                    case ValorisationCompteurEnum.Jours:
                        return this.BulletinCompteur.ValeurPriseJoursPeriode;
                    case ValorisationCompteurEnum.Heures:
                        return this.BulletinCompteur.ValeurPriseHeuresPeriode;
                    case ValorisationCompteurEnum.Montant:
                        return this.BulletinCompteur.ValeurPriseMontantPeriode;
                    default:
                        return null;
                }
            }
            set
            {
                switch (this.BulletinCompteur.Compteur.Valorisation)
                {
                    case ValorisationCompteurEnum.Jours:
                        this.BulletinCompteur.ValeurPriseJoursPeriode = value;
                        break;
                    case ValorisationCompteurEnum.Heures:
                        this.BulletinCompteur.ValeurPriseHeuresPeriode = value;
                        break;
                    case ValorisationCompteurEnum.Montant:
                        this.BulletinCompteur.ValeurPriseMontantPeriode = value;
                        break;
                }
            }
        }
        /// <summary>
        /// compteur Property known Type Definition endpointFor BulletinCompteurHelperObject
        /// </summary>
        /// <value>
        /// The bulletin compteur.
        /// </value>
        public IBulletinCompteur BulletinCompteur
        {
            // Casts the base class's Transactable, which is the object given to the constructor,
            // back to its interface.
            get
            {
                return ((IBulletinCompteur)(this.Transactable));
            }
        }
    }
}
