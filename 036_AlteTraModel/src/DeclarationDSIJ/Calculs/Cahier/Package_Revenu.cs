/*
 * Holds the revenue section of a declaration: salary lines, salary recalls, AT work interruptions
 * and a minimum salary. It also derives salary and stoppage date ranges from the parent employee
 * context. The ranges read the first JustificatifsDeDroits entry, the attestation kind and the
 * return-to-work record, and most of them give null for InterruptionSup6Mois. The Remplit_ methods
 * rebuild each list from Periode values, reusing items with the same dates and filling new ones
 * through a caller's delegate. The Reels and _ForXml properties pick what is serialized according
 * to the form type.
 */
namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    #region Using directives

    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;

	using Valdera.Kernel.DateTime;
	using AlteTra.Model.Main;
	using Valdera.Kernel.Core;

    #endregion

    [Serializable]
    public class Package_Revenu: Class_Revenu
    {
        #region Properties

        // Properties
        /// <summary>
        /// intervalle prenant en compte les suspensions de droits pour le calcul du maximum de la periode de reconnaissance
        /// </summary>
        [XmlIgnore()]
        public List<Periode> PeriodesTheoriques = new List<Periode>();
        /// <summary>
        /// intervalle prenant en compte les suspensions de droits pour le calcul du maximum de la periode reelle de reference
        /// </summary>
        [XmlIgnore()]
        public List<Periode> PeriodesReellesMax_Maladie = new List<Periode>();
        /// <summary>
        /// intervalle prenant en compte les suspensions de droits pour le calcul du maximum de la periode reelle de reference
        /// </summary>
        [XmlIgnore()]
        public List<Periode> PeriodesReelles_Maladie = new List<Periode>();

        // Variables privees :
        private ListeSalaires _salaires = new ListeSalaires();
        /// <summary>
        /// The constructor fills this list with two items. Remplit_Rappels replaces its contents,
        /// and RappelDeSalairesReels reads it by index for Maladie_Initial.
        /// </summary>
        private List<Class_RappelDeSalaire> _rappelDeSalaires = new List<Class_RappelDeSalaire>();
        private List<Class_InterruptiondActivite> _interruptionsActivite_AT = new List<Class_InterruptiondActivite>();

        #endregion

        #region Constructor
        Package_Revenu()
            :this(null)
        {
        }

        public Package_Revenu(Class_Base parent)
            : base(parent)
        {
            // The as cast yields null when the parent is not a Package_ContexteSalarie_Plus,
            // including the parameterless constructor's null parent. GetTypeFormulaire and every
            // date range read through this field.
            this._salarie = parent as Package_ContexteSalarie_Plus;

            // Two recall slots exist from the start, before any Remplit_Rappels call replaces
            // them.
            for (int i = 0; i < 2; i++)
                this.RappelDeSalaires.Add(new Class_RappelDeSalaire(this));

            this._minimumSalarial = new Package_MinimumSalarial(this);
        }

        #endregion

        #region Accesseurs
        private Package_ContexteSalarie_Plus _salarie;
        internal Package_ContexteSalarie_Plus Salarie
        {
            get { return this._salarie; }
        }
        /// <summary>
        /// The form type lives on the parent's ArretDeTravail. It drives the date ranges, the
        /// recall view and what is serialized.
        /// </summary>
        internal TypeFormulaireDSIJ GetTypeFormulaire
        {
            get { return this._salarie.ArretDeTravail.UI_TypeFormulaire; }
        }

        /// <summary>
        /// Computes the start of the salary range. InterruptionSup6Mois, or a missing end on the
        /// first JustificatifsDeDroits entry, gives null. For an initial attestation, AT starts on
        /// the first day of that end's month. Maladie_Initial starts 11 months earlier, or
        /// nbPeriodes - 1 months earlier when reel is true and the entry has more than one period.
        /// A later attestation uses the return-to-work date, or else the day after DJT.
        /// </summary>
        private DateTime? _getPlageSalaireDebut(bool reel)
        {
            if (this.GetTypeFormulaire == TypeFormulaireDSIJ.InterruptionSup6Mois)
                return null;
            // Initialisation
            UbiDate LastJustificatifDroitFin = UbiDate.FromNullableDateTime(this.Salarie.JustificatifsDeDroits[0].Fin);
            if (LastJustificatifDroitFin == null)
                return null;

            // Cas d'une attestation initiale
            if (this.Salarie.AttestationSalaire.Initiale)
            {
                // Cas d'un Accident du Travail : on debute la periode a partir du premier jour du mois de la suspension de droits
                if (this.GetTypeFormulaire == TypeFormulaireDSIJ.AT)
                    return LastJustificatifDroitFin.BegOfMonth.ToDateTime();
                else if (this.GetTypeFormulaire == TypeFormulaireDSIJ.Maladie_Initial)
                {
                    // Cas d'une reference reelle/theorique
                    int nbPeriodes = this.Salarie.JustificatifsDeDroits[0].Periode.Value;
                    // Example: end 15 March, 3 periods, reel true: the first of March minus 2
                    // months gives 1 January. With reel false or a single period, the fall-through
                    // gives 1 April of the previous year.
                    if (nbPeriodes > 1)
                    {
                        // on va partir de la date de fin de la derniere periode de DJT.
                        if (reel)
                            return LastJustificatifDroitFin.BegOfMonth.AddMonths(-1 * (nbPeriodes - 1)).ToDateTime();
                    }
                    return LastJustificatifDroitFin.BegOfMonth.AddMonths(-11).ToDateTime();
                }
            }
            // Cas d'une attestation rectificative ou finale
            else if (this.Salarie.ArretDeTravail.ReprisedActivite.Date != null)
                return this.Salarie.ArretDeTravail.ReprisedActivite.Date;
            else if (this.Salarie.ArretDeTravail.DJT != null)
                return this.Salarie.ArretDeTravail.DJT.Value.AddDays(1);

            // Reached for an initial attestation whose form type is neither AT nor
            // Maladie_Initial, or for a later attestation with neither a return date nor a DJT.
            return null;
        }

        public DateTime? PlageSalaire_Debut
        {
            get
            {
                return this._getPlageSalaireDebut(true);
            }
        }

        /// <summary>
        /// Differs from PlageSalaire_Debut only for an initial Maladie_Initial attestation with
        /// several periods, where it keeps the start 11 months back.
        /// </summary>
        public DateTime? PlageSalaireMax_Debut_Maladie
        {
            get { return this._getPlageSalaireDebut(false); }
        }

        /// <summary>
        /// The end of the salary range is the end of the first JustificatifsDeDroits entry. It is
        /// null for a part-time return to work, for InterruptionSup6Mois, or when that end is
        /// missing.
        /// </summary>
        public DateTime? PlageSalaire_Fin
        {
            get 
            {
                if (this.GetTypeFormulaire == TypeFormulaireDSIJ.InterruptionSup6Mois)
                    return null;
                // Initialisation
                UbiDate LastJustificatifDroitFin = UbiDate.FromNullableDateTime(this.Salarie.JustificatifsDeDroits[0].Fin);
                if (LastJustificatifDroitFin == null)
                    return null;

                // Hors reprise a temps partiel, la date de fin est :
                // Derniere periode de suspension de droit
                if (!Class_ReprisedActivite.RepriseTempsPartiel(this.Salarie.ArretDeTravail.ReprisedActivite.Type))
                    return LastJustificatifDroitFin.ToDateTime();

                return null; 
            }
        }

        /// <summary>
        /// The stoppage range is defined only for a part-time return to work, which is exactly when
        /// PlageSalaire_Fin is null because of the return type. Its start is the DJT, and
        /// PlageArret_Fin gives the return date.
        /// </summary>
        public DateTime? PlageArret_Debut
        {
            get 
            {
                if (!Class_ReprisedActivite.RepriseTempsPartiel(this.Salarie.ArretDeTravail.ReprisedActivite.Type))
                    return null;
                // Si arret a temps partiel, renvoyer la periode et faire le controle equal
                return this.Salarie.ArretDeTravail.DJT; 
            }
        }

        public DateTime? PlageArret_Fin
        {
            get 
            {
                if (!Class_ReprisedActivite.RepriseTempsPartiel(this.Salarie.ArretDeTravail.ReprisedActivite.Type))
                    return null;
                // Si arret a temps partiel, renvoyer la periode et faire le controle equal
                return this.Salarie.ArretDeTravail.ReprisedActivite.Date; 
            }
        }

        [XmlElement(ElementName = "Salaire")]
        public ListeSalaires Salaires
        {
            get { return this._salaires; }
        }

        /// <summary>
        /// The full working list, including slots outside the flow. It is what GetEnfants reports
        /// and what Remplit_Rappels rebuilds.
        /// </summary>
        [XmlIgnore()]
        public List<Class_RappelDeSalaire> RappelDeSalaires
        {
            get { return this._rappelDeSalaires; }
        }

        /// <summary>
        /// This is the serialized view of the recalls. InterruptionSup6Mois sends none and any
        /// other non-Maladie_Initial type sends the whole list. Maladie_Initial sends only those of
        /// the first N slots that are in the flow, where N is CalculNombrePeriodesRegularisation of
        /// the first justificatif; a new list is built on each read.
        /// </summary>
        [XmlElement(ElementName = "RappelDeSalaire")]
        public List<Class_RappelDeSalaire> RappelDeSalairesReels
        {
            get
            {
                if (this.GetTypeFormulaire == TypeFormulaireDSIJ.Maladie_Initial)
                {
                    List<Class_RappelDeSalaire> returnList = new List<Class_RappelDeSalaire>();
                    for (int i = 0; i < this.Salarie.JustificatifsDeDroits[0].CalculNombrePeriodesRegularisation(); i++)
                        if (_rappelDeSalaires[i].EstDansFlux())
                            returnList.Add(_rappelDeSalaires[i]);
                    return returnList;
                }
                else if (this.GetTypeFormulaire == TypeFormulaireDSIJ.InterruptionSup6Mois)
                    return new List<Class_RappelDeSalaire>();
                else
                    return _rappelDeSalaires;
            }
        }
        #endregion

        #region Methodes Privees
        /// <summary>
        /// Called only for recalls that Remplit_Rappels creates, to fill their data once the dates
        /// are set.
        /// </summary>
        internal delegate void LitDonnees_Rappels_AT(Class_RappelDeSalaire rappel);
        /// <summary>
        /// Rebuilds RappelDeSalaires to match the periods, in the periods' order. An existing
        /// recall whose Debut and Fin equal a period's is kept as is, and the reader is not called
        /// for it. Otherwise a new recall gets the period dates and an Echeance equal to Fin, and
        /// the reader fills it. Recalls that match no period are dropped.
        /// </summary>
        internal void Remplit_Rappels(List<Periode> periodes, LitDonnees_Rappels_AT lecture)
        {
            List<Class_RappelDeSalaire> nouvelleListe = new List<Class_RappelDeSalaire>();
            for (int i = 0; i < periodes.Count; i++)
            {
                Periode periode = periodes[i];
                Class_RappelDeSalaire item = this.RappelDeSalaires.Find(delegate(Class_RappelDeSalaire item_rechercher)
                {
                    // Nullable equality: two null dates match, but a null and a set date do not.
                    // The search looks in the old list, so two identical periods that match one
                    // recall add that same instance twice.
                    return item_rechercher.Debut == periode.Debut && item_rechercher.Fin == periode.Fin;
                });
                if (item == null)
                {
                    item = new Class_RappelDeSalaire(this);
                    item.Debut = periode.Debut;
                    item.Fin = periode.Fin;
                    item.Echeance = periode.Fin;
                    lecture(item);
                }
                nouvelleListe.Add(item);
            }
            // Clear and AddRange keep the same list instance, so references obtained from
            // RappelDeSalaires stay valid.
            this.RappelDeSalaires.Clear();
            this.RappelDeSalaires.AddRange(nouvelleListe);
        }
        internal delegate void LitDonnees_Salaires(Package_Salaire salaire);
        /// <summary>
        /// Same reuse-or-create scheme as Remplit_Rappels, applied to Salaires; existing lines are
        /// looked up with FindByDates.
        /// </summary>
        internal void Remplit_Salaires(List<Periode> periodes, LitDonnees_Salaires lecture)
        {
            ListeSalaires nouvelleListe = new ListeSalaires();
            for (int i = 0; i < periodes.Count; i++)
            {
                Periode periode = periodes[i];
                Package_Salaire item = this.Salaires.FindByDates(periode.Debut, periode.Fin);
                if (item == null)
                {
                    item = new Package_Salaire(this);
                    item.Debut = periode.Debut;
                    item.Fin = periode.Fin;
                    item.Echeance = periode.Fin;
                    lecture(item);
                }
                nouvelleListe.Add(item);
            }
            this.Salaires.Clear();
            this.Salaires.AddRange(nouvelleListe);
        }
        internal delegate void LitDonnees_InterruptionActivite_AT(Class_InterruptiondActivite interruption);
        /// <summary>
        /// Same scheme for InterruptionsActivite_AT, except that new interruptions get no Echeance.
        /// </summary>
        internal void Remplit_InterruptionsActivite_AT(List<Periode> periodes, LitDonnees_InterruptionActivite_AT lecture)
        {
            List<Class_InterruptiondActivite> nouvelleListe = new List<Class_InterruptiondActivite>();
            for (int i = 0; i < periodes.Count; i++)
            {
                Periode periode = periodes[i];
                Class_InterruptiondActivite item = this.InterruptionsActivite_AT.Find(delegate(Class_InterruptiondActivite item_rechercher)
                {
                    return item_rechercher.Debut == periode.Debut && item_rechercher.Fin == periode.Fin;
                });
                if (item == null)
                {
                    item = new Class_InterruptiondActivite(this);
                    item.Debut = periode.Debut;
                    item.Fin = periode.Fin;
                    lecture(item);
                }
                nouvelleListe.Add(item);
            }
            this.InterruptionsActivite_AT.Clear();
            this.InterruptionsActivite_AT.AddRange(nouvelleListe);
        } 
        #endregion

        #region Packages

        [XmlIgnore()]
        public List<Class_InterruptiondActivite> InterruptionsActivite_AT
        {
            get { return this._interruptionsActivite_AT; }
        }
        /// <summary>
        /// Cet attribut ne doit etre empli que dans le cas d'une dsij AT.
        /// Le ou n'est pas serializee dans le cas d'une maladie.
        /// </summary>
        [XmlElement("InterruptiondActivite")]
        public List<Class_InterruptiondActivite> InterruptionsActivite_AT_ForXml
        {
            // Returns null for any form type other than AT, so the XmlSerializer writes no
            // InterruptiondActivite elements. The setter throws.
            get 
            {
                if (this.GetTypeFormulaire != TypeFormulaireDSIJ.AT)
                    return null;
                return this._interruptionsActivite_AT;
            }
            set { throw new Exception("Cannot set read-only property "); }
        }

        [XmlIgnore()]
        public Package_MinimumSalarial MinimumSalarial
        {
            get { return this._minimumSalarial; }
        }
        private Package_MinimumSalarial _minimumSalarial;

        [XmlElement("MinimumSalarial")]
        public Package_MinimumSalarial MinimumSalarial_ForXml
        {
            get 
            {
                // Serialized only for an AT form whose minimum salary has a non-zero Montant.
                // Otherwise null keeps the MinimumSalarial element out of the XML.
                if (this.GetTypeFormulaire != TypeFormulaireDSIJ.AT || !this._minimumSalarial.EstDansFlux())
                    return null;
                return this._minimumSalarial;
            }
            set { throw new Exception("Cannot set read-only property "); }
        }

        #endregion

        #region Méthodes Overridées
        /// <summary>
        /// Retourne la fabrique contenue par la liste des enfants
        /// </summary>
        protected override List<Class_Base> GetEnfants()
        {
            // Children in order: base children, every salary line, every recall slot from the full
            // list, then the minimum salary. The AT interruptions are not included.
            List<Class_Base> list = new List<Class_Base>(base.GetEnfants());
            list.AddRange(this.Salaires.ConvertAll<Class_Base>(delegate(Package_Salaire item) { return item; }));
            list.AddRange(this.RappelDeSalaires.ConvertAll<Class_Base>(delegate(Class_RappelDeSalaire item) { return item; }));
            list.Add(this._minimumSalarial);
            return list;
        }
        /// <summary>
        /// Dans le cas où la suspension des droits a commence en cumul, il n'y a pas de décompte sur la période après que la suspension soit terminée
        /// </summary>
        public override bool EstDansFlux()
        {
            // Out of the flow only when the return-to-work type equals RepriseActivite_Type_RPE or
            // RepriseActivite_Type_TPE.
            return this._salarie.ArretDeTravail.ReprisedActivite.Type != RepriseActivite_Type_RPE
                && this._salarie.ArretDeTravail.ReprisedActivite.Type != RepriseActivite_Type_TPE;
        }

        protected override string Verifie()
        {
            // Every form type except InterruptionSup6Mois needs at least one salary line. This
            // message is returned before the base checks run.
            if (this.GetTypeFormulaire != TypeFormulaireDSIJ.InterruptionSup6Mois)
                if (this.Salaires.Count < 1)
                    return "Vous devez saisir au moins une ligne de salaire.";

            return base.Verifie();
        }

        #endregion

        public class Periode: IEquatable<Periode>, IComparable<Periode>
        {
            private DateTime? _debut;
            public DateTime? Debut
            {
                get { return this._debut; }
                set { this._debut = value; }
            }
            private DateTime? _fin;
            public DateTime? Fin
            {
                get { return this._fin; }
                set { this._fin = value; }
            }
            public Periode() { }
            public Periode(DateTime? debut, DateTime? fin)
            {
                this.Debut = debut;
                this.Fin = fin;
            }
            #region IEquatable<Periode> Members
            /// <summary>
            /// Equal when both Debut and Fin compare as zero through
            /// PaieOutils.CompareNullableProperty; a null other is never equal.
            /// </summary>
            public bool Equals(Periode other)
            {
                if (other == null)
                    return false;
                if (PaieOutils.CompareNullableProperty(this.Debut, other.Debut) != 0)
                    return false;
                if (PaieOutils.CompareNullableProperty(this.Fin, other.Fin) != 0)
                    return false;
                return true;
            }
            #endregion

            #region IComparable<Periode> Members

            /// <summary>
            /// Sorts latest first: by Fin descending, then by Debut descending. A null other
            /// returns 1, so in an ascending sort the null comes first. Example: a period ending 28
            /// February sorts before one ending 31 January.
            /// </summary>
            public int CompareTo(Periode other)
            {
                if (other == null)
                    return 1;
                // Tri descendant de la fin
                int fin = PaieOutils.CompareNullableProperty(this.Fin, other.Fin);
                if (fin != 0)
                    return -1 * fin;
                // Tri descendant du debut
                return -1 * PaieOutils.CompareNullableProperty(this.Debut, other.Debut);
            }
            #endregion
        }
    }
}
