using System;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Paiements;
using AlteTra.Model.Parametres;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Outils
{
    /// <summary>
    /// Helper object pour les paramètres de type établissement et salariés.
    /// </summary>
    public class ParametresHelperObject : PaieHelperObject
    {
        /// <summary>
        /// Enumération des propriétés supportées par la classe ParametresHelperObject.
        /// </summary>
        public enum ProprieteEnum
        {
            Aucune = 0,
            CalculDecalageDesactive, // Propriété CalculDecalageDesactive
            ModePaiement, // Propriété ModePaiement
            PaiementPeriodicite, // Propriété PaiementPeriodicite
            PaiementJours, // Propriété PaiementJours
            MoisConges, // Propriété MoisConges
            CalculCongesPayes, // Propriété CalculCongesPayes
            TravailLundi, // Propriété TravailLundi
            TravailMardi, // Propriété TravailMardi
            TravailMercredi, // Propriété TravailMercredi
            TravailJeudi, // Propriété TravailJeudi
            TravailVendredi, // Propriété TravailVendredi
            TravailSamedi, // Propriété TravailSamedi
            TravailDimance, // Propriété TravailDimance
            NbHeuresTravailleesJour, // Propriété NbHeuresTravailleesJour
            IdConventionCollectivePrincipale, // Propriété IdConventionCollectivePrincipale
            FormatCongesBulletin, // Propriété FormatCongesBulletin
        }

        // objets
        private UbiCalendar _calendrierJoursOuvres;
        private UbiCalendar _calendrierJoursOuvrables;
        private UbiCalendar _calendrierJoursFeries;

        /// <summary>
        /// Constructeur public.
        /// </summary>
        public ParametresHelperObject(IParametres parametres)
            : base(parametres)
        {
        }

        //----------------------------------------------------------------------
        #region Méthodes diverses
        //----------------------------------------------------------------------
        /// <summary>
        /// Teste si une propriété est à null dans les paramètres stockés (donc vaut la propriété est égale à null)
        /// </summary>
        /// <param name="propriete">Une propriété de type ProprieteEnum</param>
        /// <returns>Retourne vrai la propriété est à null sinon retourne false</returns>
        public Boolean ProprieteStockeeIsNull(ProprieteEnum propriete)
        {
            // Returns true only when this level stores no value of its own. The public getters
            // then fall back to the ancestor chain, and finally to the company defaults. Aucune
            // and any unlisted value return false, so they are never reported as inherited.
            switch (propriete)
            {
                case ProprieteEnum.CalculDecalageDesactive:
                    return !(this.Parametres.CalculDecalageDesactiveStocke.HasValue);
                case ProprieteEnum.ModePaiement:
                    return !(this.Parametres.ModePaiementStocke.HasValue);
                case ProprieteEnum.PaiementPeriodicite:
                    return !(this.Parametres.PaiementPeriodiciteStockee.HasValue);
                case ProprieteEnum.PaiementJours:
                    return !(this.Parametres.PaiementJoursStockes.HasValue);
                case ProprieteEnum.MoisConges:
                    return !(this.Parametres.MoisCongesStocke.HasValue);
                case ProprieteEnum.CalculCongesPayes:
                    return !(this.Parametres.CalculCongesPayesStocke.HasValue);
                case ProprieteEnum.TravailLundi:
                    return !(this.Parametres.TravailLundiStocke.HasValue);
                case ProprieteEnum.TravailMardi:
                    return !(this.Parametres.TravailMardiStocke.HasValue);
                case ProprieteEnum.TravailMercredi:
                    return !(this.Parametres.TravailMercrediStocke.HasValue);
                case ProprieteEnum.TravailJeudi:
                    return !(this.Parametres.TravailJeudiStocke.HasValue);
                case ProprieteEnum.TravailVendredi:
                    return !(this.Parametres.TravailVendrediStocke.HasValue);
                case ProprieteEnum.TravailSamedi:
                    return !(this.Parametres.TravailSamediStocke.HasValue);
                case ProprieteEnum.TravailDimance:
                    return !(this.Parametres.TravailDimancheStocke.HasValue);
                case ProprieteEnum.NbHeuresTravailleesJour:
                    return !(this.Parametres.NbHeuresTravailleesJourStocke.HasValue);
                case ProprieteEnum.IdConventionCollectivePrincipale:
                    return !(this.Parametres.IdConventionCollectivePrincipaleStockee.HasValue);
                case ProprieteEnum.FormatCongesBulletin:
                    return !(this.Parametres.FormatCongesBulletinStocke.HasValue);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Réinitialise une propriété stockées dans les paramètres (donc la propriété est égale à null)
        /// </summary>
        /// <param name="propriete">Une propriété de type ProprieteEnum</param>
        public void ReinitialiseProprieteStockee(ProprieteEnum propriete)
        {
            // Nulls the stored value at this level, so the next read of the public property
            // resolves through the ancestors. Aucune is ignored and nothing is changed.
            switch (propriete)
            {
                case ProprieteEnum.CalculDecalageDesactive:
                    ReinitialiseCalculDecalageDesactive();
                    break;
                case ProprieteEnum.ModePaiement:
                    ReinitialiseModePaiement();
                    break;
                case ProprieteEnum.PaiementPeriodicite:
                    ReinitialisePaiementPeriodicite();
                    break;
                case ProprieteEnum.PaiementJours:
                    ReinitialisePaiementJours();
                    break;
                case ProprieteEnum.MoisConges:
                    ReinitialiseMoisConges();
                    break;
                case ProprieteEnum.CalculCongesPayes:
                    ReinitialiseCalculCongesPayes();
                    break;
                case ProprieteEnum.TravailLundi:
                    ReinitialiseTravailLundi();
                    break;
                case ProprieteEnum.TravailMardi:
                    ReinitialiseTravailMardi();
                    break;
                case ProprieteEnum.TravailMercredi:
                    ReinitialiseTravailMercredi();
                    break;
                case ProprieteEnum.TravailJeudi:
                    ReinitialiseTravailJeudi();
                    break;
                case ProprieteEnum.TravailVendredi:
                    ReinitialiseTravailVendredi();
                    break;
                case ProprieteEnum.TravailSamedi:
                    ReinitialiseTravailSamedi();
                    break;
                case ProprieteEnum.TravailDimance:
                    ReinitialiseTravailDimanche();
                    break;
                case ProprieteEnum.NbHeuresTravailleesJour:
                    ReinitialiseNbHeuresTravailleesJour();
                    break;
                case ProprieteEnum.IdConventionCollectivePrincipale:
                    ReinitialiseConventionCollectivePrincipale();
                    break;
                case ProprieteEnum.FormatCongesBulletin:
                    ReinitialiseFormatCongesBulletin();
                    break;
            }
        }

        /// <summary>
        /// Récupère les paramètres parents d'un objet de paramètres
        /// </summary>
        /// <returns>Retourne l'ancêtre des paramètres si il n'y a pas d'ancêtres retourne null</returns>
        private IParametres _getParametresAncetre()
        {
            // Resolution order is payslip, then employee post, then establishment, then the
            // company. A payslip without a Bulletin or SalariePoste has no ancestor. It returns
            // null here instead of jumping to the company, so its getters go straight to
            // ValeursDefaut.
            if (this.Parametres is IBulletinParametres && ((IBulletinParametres)Parametres).Bulletin != null && ((IBulletinParametres)Parametres).Bulletin.SalariePoste != null)
            {
                // cas du paramètre d'un bulletin
                return ((IBulletinParametres)Parametres).Bulletin.SalariePoste.SalariePosteParametres;
            }

            // An employee post with no establishment also yields null. Its unset properties
            // therefore read the defaults, not the company settings.
            if (this.Parametres is ISalariePosteParametres && ((ISalariePosteParametres)Parametres).SalariePoste != null && ((ISalariePosteParametres)Parametres).SalariePoste.Etablissement != null)
            {
                // cas du poste d'un salarié
                return ((ISalariePosteParametres)Parametres).SalariePoste.Etablissement.EtablissementParametres;
            }

            // Every establishment inherits from the single company parameters of the current
            // folder. Nothing is checked before returning, so this can be null if DossierManager
            // has none.
            if (this.Parametres is IEtablissementParametres)
            {
                // Company parameters fall through every test and return null, which ends the chain
                // at ValeursDefaut.
                return MainManager.DossierManager.SocieteParametres;
            }
            return null;
        }

        /// <summary>
        /// Récupère les paramètres parents d'un objet de paramètres
        /// </summary>
        /// <returns>Retourne l'ancêtre des paramètres si il n'y a pas d'ancêtres retourne null</returns>
        public IParametres GetParametresAncetre()
        {
            // Public wrapper so callers can walk the same chain the getters use.
            return _getParametresAncetre();
        }

        #endregion
        //----------------------------------------------------------------------
        #region Propriétés des paramètres
        //----------------------------------------------------------------------

        /// <summary>
        /// Réinitialise la propriété CalculDecalageDesactive (elle vaut null)
        /// </summary>
        /// <remarks>Cette méthode permet de repasser aux paramètres du parent</remarks>
        public void ReinitialiseCalculDecalageDesactive()
        {
            Parametres.CalculDecalageDesactiveStocke = null;
        }

        /// <summary>
        /// Valeur de la propriété, stockée ou héritée des paramètres parents
        /// </summary>
        public bool CalculDecalageDesactive
        {
            get
            {
                // Each getter below follows the same pattern: the stored value first, then the
                // ancestor's resolved property, then the default. The ancestor's own getter
                // recurses upward, so one read can climb several levels.
                if (Parametres.CalculDecalageDesactiveStocke != null)
                {
                    return Parametres.CalculDecalageDesactiveStocke.Value;
                }
                else
                {
                    IParametres parentParametres = _getParametresAncetre();
                    if (parentParametres != null)
                    {
                        return parentParametres.CalculDecalageDesactive;
                    }
                    else
                    {
                        return ValeursDefaut.Instance.Societe.CalculDecalageDesactive;
                    }
                }
            }
            set
            {
                // Assigning always stores a value at this level, even if it equals the inherited
                // one. That freezes it against later changes in the parent until Reinitialise is
                // called.
                Parametres.CalculDecalageDesactiveStocke = value;
            }
        }

        /// <summary>
        /// Réinitialise la propriété ModePaiement (elle vaut null)
        /// </summary>
        /// <remarks>Cette méthode permet de repasser aux paramètres du parent</remarks>
        public void ReinitialiseModePaiement()
        {
            Parametres.ModePaiementStocke = null;
        }

        /// <summary>
        /// Valeur de la propriété, stockée ou héritée des paramètres parents
        /// </summary>
        public ModePaiementEnum ModePaiement
        {
            get
            {
                if (Parametres.ModePaiementStocke != null)
                {
                    return Parametres.ModePaiementStocke.Value;
                }
                else 
                {
                    IParametres parentParametres = _getParametresAncetre();
                    if (parentParametres != null)
                    {
                        return parentParametres.ModePaiement;
                    }
                    else 
                    {
                        return ValeursDefaut.Instance.Societe.ModePaiement; 
                    }
                }
            }
            set
            {
                Parametres.ModePaiementStocke = value;
            }
        }

        /// <summary>
        /// Réinitialise la propriété PaiementPeriodicite (elle vaut null)
        /// </summary>
        /// <remarks>Cette méthode permet de repasser aux paramètres du parent</remarks>
        public void ReinitialisePaiementPeriodicite()
        {
            Parametres.PaiementPeriodiciteStockee = null;
        }

        /// <summary>
        /// Valeur de la propriété, stockée ou héritée des paramètres parents
        /// </summary>
        public PeriodiciteMensuelleEnum PaiementPeriodicite
        {
            get
            {
                if (Parametres.PaiementPeriodiciteStockee != null)
                {
                    return Parametres.PaiementPeriodiciteStockee.Value;
                }
                else
                {
                    IParametres parentParametres = _getParametresAncetre();
                    if (parentParametres != null)
                    {
                        return parentParametres.PaiementPeriodicite;
                    }
                    else
                    {
                        return ValeursDefaut.Instance.Societe.PaiementPeriodicite;
                    }

                }
            }
            set
            {
                Parametres.PaiementPeriodiciteStockee = value;
            }
        }

        /// <summary>
        /// Réinitialise la propriété PaiementJours (elle vaut null)
        /// </summary>
        /// <remarks>Cette méthode permet de repasser aux paramètres du parent</remarks>
        public void ReinitialisePaiementJours()
        {
            Parametres.PaiementJoursStockes = null;
        }

        /// <summary>
        /// Valeur de la propriété, stockée ou héritée des paramètres parents
        /// </summary>
        public int PaiementJours
        {
            get
            {
                if (Parametres.PaiementJoursStockes != null)
                {
                    return Parametres.PaiementJoursStockes.Value;
                }
                else
                {
                    IParametres parentParametres = _getParametresAncetre();
                    if (parentParametres != null)
                    {
                        return parentParametres.PaiementJours;
                    }
                    else
                    {
                        return ValeursDefaut.Instance.Societe.PaiementJours;
                    }
                }
            }
            set
            {
                Parametres.PaiementJoursStockes = value;
            }
        }

        /// <summary>
        /// Réinitialise la propriété MoisConges (elle vaut null)
        /// </summary>
        /// <remarks>Cette méthode permet de repasser aux paramètres du parent</remarks>
        public void ReinitialiseMoisConges()
        {
            Parametres.MoisCongesStocke = null;
        }

        /// <summary>
        /// Valeur de la propriété, stockée ou héritée des paramètres parents
        /// </summary>
        public MoisEnum MoisConges
        {
            get
            {
                if (Parametres.MoisCongesStocke != null)
                {
                    return Parametres.MoisCongesStocke.Value;
                }
                else
                {
                    IParametres parentParametres = _getParametresAncetre();
                    if (parentParametres != null)
                    {
                        return parentParametres.MoisConges;
                    }
                    else
                    {
                        return ValeursDefaut.Instance.Societe.MoisConges;
                    }
                }
            }
            set
            {
                Parametres.MoisCongesStocke = value;
            }
        }

        /// <summary>
        /// Réinitialise la propriété FormatCongesBulletin (elle vaut null)
        /// </summary>
        /// <remarks>Cette méthode permet de repasser aux paramètres du parent</remarks>
        public void ReinitialiseFormatCongesBulletin()
        {
            Parametres.FormatCongesBulletinStocke = null;
        }

        /// <summary>
        /// Valeur de la propriété, stockée ou héritée des paramètres parents
        /// </summary>
        public FormatCongesBulletinEnum FormatCongesBulletin
        {
            get
            {
                if (Parametres.FormatCongesBulletinStocke != null)
                {
                    return Parametres.FormatCongesBulletinStocke.Value;
                }
                else
                {
                    IParametres parentParametres = _getParametresAncetre();
                    if (parentParametres != null)
                    {
                        return parentParametres.FormatCongesBulletin;
                    }
                    else
                    {
                        // There is no ValeursDefaut entry for this setting. The default is
                        // hardcoded, so CPPrisPeriode applies when no level stores a value.
                        return FormatCongesBulletinEnum.CPPrisPeriode;
                    }
                }
            }
            set
            {
                Parametres.FormatCongesBulletinStocke = value;
            }
        }

        /// <summary>
        /// Réinitialise la propriété CalculCongesPayes (elle vaut null)
        /// </summary>
        /// <remarks>Cette méthode permet de repasser aux paramètres du parent</remarks>
        public void ReinitialiseCalculCongesPayes()
        {
            Parametres.CalculCongesPayesStocke = null;
        }

        /// <summary>
        /// Valeur de la propriété CalculCongesPayes, stockée ou héritée des paramètres parents
        /// </summary>
        public CalculCongesPayesEnum CalculCongesPayes
        {
            get
            {
                if (Parametres.CalculCongesPayesStocke != null)
                {
                    return Parametres.CalculCongesPayesStocke.Value;
                }
                else
                {
                    IParametres parentParametres = _getParametresAncetre();
                    if (parentParametres != null)
                    {
                        return parentParametres.CalculCongesPayes;
                    }
                    else
                    {
                        return ValeursDefaut.Instance.Societe.CalculCongesPayes;
                    }
                }
            }
            set
            {
                Parametres.CalculCongesPayesStocke = value;
            }
        }

        /// <summary>
        /// Réinitialise la propriété TravailLundi (elle vaut null)
        /// </summary>
        /// <remarks>Cette méthode permet de repasser aux paramètres du parent</remarks>
        public void ReinitialiseTravailLundi()
        {
            Parametres.TravailLundiStocke = null;
        }

        /// <summary>
        /// Valeur de la propriété TravailLundi, stockée ou héritée des paramètres parents
        /// </summary>
        public JourOuvertEnum TravailLundi
        {
            get
            {
                if (Parametres.TravailLundiStocke != null)
                {
                    return Parametres.TravailLundiStocke.Value;
                }
                else
                {
                    IParametres parentParametres = _getParametresAncetre();
                    if (parentParametres != null)
                    {
                        return parentParametres.TravailLundi;
                    }
                    else
                    {
                        return ValeursDefaut.Instance.Societe.TravailLundi;
                    }
                }
            }
            set
            {
                Parametres.TravailLundiStocke = value;
            }
        }

        /// <summary>
        /// Réinitialise la propriété TravailMardi (elle vaut null)
        /// </summary>
        /// <remarks>Cette méthode permet de repasser aux paramètres du parent</remarks>
        public void ReinitialiseTravailMardi()
        {
            Parametres.TravailMardiStocke = null;
        }

        /// <summary>
        /// Valeur de la propriété TravailMardi, stockée ou héritée des paramètres parents
        /// </summary>
        public JourOuvertEnum TravailMardi
        {
            get
            {
                if (Parametres.TravailMardiStocke != null)
                {
                    return Parametres.TravailMardiStocke.Value;
                }
                else
                {
                    IParametres parentParametres = _getParametresAncetre();
                    if (parentParametres != null)
                    {
                        return parentParametres.TravailMardi;
                    }
                    else
                    {
                        return ValeursDefaut.Instance.Societe.TravailMardi;
                    }
                }
            }
            set
            {
                Parametres.TravailMardiStocke = value;
            }
        }

        /// <summary>
        /// Réinitialise la propriété TravailMercredi (elle vaut null)
        /// </summary>
        /// <remarks>Cette méthode permet de repasser aux paramètres du parent</remarks>
        public void ReinitialiseTravailMercredi()
        {
            Parametres.TravailMercrediStocke = null;
        }
        
        /// <summary>
        /// Valeur de la propriété TravailMercredi, stockée ou héritée des paramètres parents
        /// </summary>
        public JourOuvertEnum TravailMercredi
        {
            get
            {
                if (Parametres.TravailMercrediStocke != null)
                {
                    return Parametres.TravailMercrediStocke.Value;
                }
                else
                {
                    IParametres parentParametres = _getParametresAncetre();
                    if (parentParametres != null)
                    {
                        return parentParametres.TravailMercredi;
                    }
                    else
                    {
                        return ValeursDefaut.Instance.Societe.TravailMercredi;
                    }
                }
            }
            set
            {
                Parametres.TravailMercrediStocke = value;
            }
        }

        /// <summary>
        /// Réinitialise la propriété TravailJeudi (elle vaut null)
        /// </summary>
        /// <remarks>Cette méthode permet de repasser aux paramètres du parent</remarks>
        public void ReinitialiseTravailJeudi()
        {
            Parametres.TravailJeudiStocke = null;
        }
        
        /// <summary>
        /// Valeur de la propriété TravailJeudi, stockée ou héritée des paramètres parents
        /// </summary>
        public JourOuvertEnum TravailJeudi
        {
            get
            {
                if (Parametres.TravailJeudiStocke != null)
                {
                    return Parametres.TravailJeudiStocke.Value;
                }
                else
                {
                    IParametres parentParametres = _getParametresAncetre();
                    if (parentParametres != null)
                    {
                        return parentParametres.TravailJeudi;
                    }
                    else
                    {
                        return ValeursDefaut.Instance.Societe.TravailJeudi;
                    }
                }
            }
            set
            {
                Parametres.TravailJeudiStocke = value;
            }
        }

        /// <summary>
        /// Réinitialise la propriété TravailVendredi (elle vaut null)
        /// </summary>
        /// <remarks>Cette méthode permet de repasser aux paramètres du parent</remarks>
        public void ReinitialiseTravailVendredi()
        {
            Parametres.TravailVendrediStocke = null;
        }
        
        /// <summary>
        /// Valeur de la propriété TravailVendredi, stockée ou héritée des paramètres parents
        /// </summary>
        public JourOuvertEnum TravailVendredi
        {
            get
            {
                if (Parametres.TravailVendrediStocke != null)
                {
                    return Parametres.TravailVendrediStocke.Value;
                }
                else
                {
                    IParametres parentParametres = _getParametresAncetre();
                    if (parentParametres != null)
                    {
                        return parentParametres.TravailVendredi;
                    }
                    else
                    {
                        return ValeursDefaut.Instance.Societe.TravailVendredi;
                    }
                }
            }
            set
            {
                Parametres.TravailVendrediStocke = value;
            }
        }

        /// <summary>
        /// Réinitialise la propriété TravailSamedi (elle vaut null)
        /// </summary>
        /// <remarks>Cette méthode permet de repasser aux paramètres du parent</remarks>
        public void ReinitialiseTravailSamedi()
        {
            Parametres.TravailSamediStocke = null;
        }
        /// <summary>
        /// Valeur de la propriété TravailSamedi, stockée ou héritée des paramètres parents
        /// </summary>
        public JourOuvertEnum TravailSamedi
        {
            get
            {
                if (Parametres.TravailSamediStocke != null)
                {
                    return Parametres.TravailSamediStocke.Value;
                }
                else
                {
                    IParametres parentParametres = _getParametresAncetre();
                    if (parentParametres != null)
                    {
                        return parentParametres.TravailSamedi;
                    }
                    else
                    {
                        return ValeursDefaut.Instance.Societe.TravailSamedi;
                    }
                }
            }
            set
            {
                Parametres.TravailSamediStocke = value;
            }
        }

        /// <summary>
        /// Réinitialise la propriété TravailDimanche (elle vaut null)
        /// </summary>
        /// <remarks>Cette méthode permet de repasser aux paramètres du parent</remarks>
        public void ReinitialiseTravailDimanche()
        {
            Parametres.TravailDimancheStocke = null;
        }

        /// <summary>
        /// Valeur de la propriété TravailDimanche, stockée ou héritée des paramètres parents
        /// </summary>
        public JourOuvertEnum TravailDimanche
        {
            get
            {
                if (Parametres.TravailDimancheStocke != null)
                {
                    return Parametres.TravailDimancheStocke.Value;
                }
                else
                {
                    IParametres parentParametres = _getParametresAncetre();
                    if (parentParametres != null)
                    {
                        return parentParametres.TravailDimanche;
                    }
                    else
                    {
                        return ValeursDefaut.Instance.Societe.TravailDimanche;
                    }
                }
            }
            set
            {
                Parametres.TravailDimancheStocke = value;
            }
        }

        /// <summary>
        /// Réinitialise la propriété NbHeuresTravailleesJour (elle vaut null)
        /// </summary>
        /// <remarks>Cette méthode permet de repasser aux paramètres du parent</remarks>
        public void ReinitialiseNbHeuresTravailleesJour()
        {
            Parametres.NbHeuresTravailleesJourStocke = null;
        }

        /// <summary>
        /// Valeur de la propriété NbHeuresTravailleesJour, stockée ou héritée des paramètres parents
        /// </summary>
        public decimal NbHeuresTravailleesJour
        {
            get
            {
                if (Parametres.NbHeuresTravailleesJourStocke != null)
                {
                    return Parametres.NbHeuresTravailleesJourStocke.Value;
                }
                else
                {
                    IParametres parentParametres = _getParametresAncetre();
                    if (parentParametres != null)
                    {
                        return parentParametres.NbHeuresTravailleesJour;
                    }
                    else
                    {
                        return ValeursDefaut.Instance.Societe.NbHeuresTravailleesJour;
                    }
                }
            }
            set
            {
                Parametres.NbHeuresTravailleesJourStocke = value;
            }
        }

        /// <summary>
        /// Réinitialise la propriété IdConventionCollectivePrincipale (elle vaut null)
        /// </summary>
        /// <remarks>Cette méthode permet de repasser aux paramètres du parent</remarks>
        public void ReinitialiseConventionCollectivePrincipale()
        {
            Parametres.IdConventionCollectivePrincipaleStockee = null;
        }

        /// <summary>
        /// Valeur de la propriété IdConventionCollectivePrincipale, stockée ou héritée des paramètres parents
        /// </summary>
        public Guid? IdConventionCollectivePrincipale
        {
            get
            {
                if (Parametres.IdConventionCollectivePrincipaleStockee != null)
                {
                    return Parametres.IdConventionCollectivePrincipaleStockee.Value;
                }
                else
                {
                    IParametres parentParametres = _getParametresAncetre();
                    if (parentParametres != null)
                    {
                        return parentParametres.IdConventionCollectivePrincipale;
                    }
                    else
                    {
                        // When no level stores a collective agreement, the result is null, not a
                        // default. Callers must handle a missing agreement.
                        return null;
                    }
                }
            }
            set
            {
                Parametres.IdConventionCollectivePrincipaleStockee = value;
            }
        }
        #endregion
        //----------------------------------------------------------------------
        #region Requetes Calendrier
        //----------------------------------------------------------------------

        public UbiCalendar GetCalendrierJoursOuvres(DateTime? dateDebut, DateTime? dateFin)
        {
            // The open-day calendar is derived from the business-day calendar. Days marked Ferme
            // are removed, on top of the Ferie days and public holidays already removed there. For
            // example, Monday to Friday Ouvert, Saturday Ferme and Sunday Ferie leave five days a
            // week.
            UbiCalendar result = null;
            var calOuvrables = GetCalendrierJoursOuvrables(dateDebut, dateFin);
            // The result is null when there is no company, because the holiday calendar is then
            // null. The null propagates through all three calendars.
            if (result == null && calOuvrables != null)
            {
                // The calendar is copied so that removing weekdays does not alter the business-day
                // calendar that was returned or cached.
                result = calOuvrables.Copy();
                if (TravailLundi == JourOuvertEnum.Ferme)
                    result.RemoveDayOfWeek(DayOfWeek.Monday);
                if (TravailMardi == JourOuvertEnum.Ferme)
                    result.RemoveDayOfWeek(DayOfWeek.Tuesday);
                if (TravailMercredi == JourOuvertEnum.Ferme)
                    result.RemoveDayOfWeek(DayOfWeek.Wednesday);
                if (TravailJeudi == JourOuvertEnum.Ferme)
                    result.RemoveDayOfWeek(DayOfWeek.Thursday);
                if (TravailVendredi == JourOuvertEnum.Ferme)
                    result.RemoveDayOfWeek(DayOfWeek.Friday);
                if (TravailSamedi == JourOuvertEnum.Ferme)
                    result.RemoveDayOfWeek(DayOfWeek.Saturday);
                if (TravailDimanche == JourOuvertEnum.Ferme)
                    result.RemoveDayOfWeek(DayOfWeek.Sunday);
            }
            return result;
        }

        /// <summary>
        /// Calendrier des jours ouvrés tels que définis pour ces paramètres.
        /// </summary>
        public UbiCalendar CalendrierJoursOuvres
        {
            // The cache is only filled while a payslip is being calculated. Outside that, each
            // read rebuilds the calendar, so settings changes made in the interface show up at
            // once. ResetCalendriers must clear it between payslips, or one employee's working
            // days would leak into the next.
            get
            {
                UbiCalendar result = _calendrierJoursOuvres;
                if (result == null)
                {
                    result = GetCalendrierJoursOuvres(null, null);
                }
                // A cached value is written back unchanged. A freshly built one is kept only
                // during payslip calculation.
                if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.EnCalculBulletin)
                    _calendrierJoursOuvres = result;
                return result;
            }
        }

        public UbiCalendar GetCalendrierJoursOuvrables(DateTime? dateDebut, DateTime? dateFin)
        {
            UbiCalendar result = null;
            UbiCalendar calFeries = GetCalendrierJoursFeries(dateDebut, dateFin);
            if (result == null && calFeries != null)
            {
                // The business-day calendar starts from the copy without public holidays, and
                // removes weekdays marked Ferie only. Days marked Ferme stay in it, unlike the
                // open-day calendar.
                result = calFeries.Copy();
                if (TravailLundi == JourOuvertEnum.Ferie)
                    result.RemoveDayOfWeek(DayOfWeek.Monday);
                if (TravailMardi == JourOuvertEnum.Ferie)
                    result.RemoveDayOfWeek(DayOfWeek.Tuesday);
                if (TravailMercredi == JourOuvertEnum.Ferie)
                    result.RemoveDayOfWeek(DayOfWeek.Wednesday);
                if (TravailJeudi == JourOuvertEnum.Ferie)
                    result.RemoveDayOfWeek(DayOfWeek.Thursday);
                if (TravailVendredi == JourOuvertEnum.Ferie)
                    result.RemoveDayOfWeek(DayOfWeek.Friday);
                if (TravailSamedi == JourOuvertEnum.Ferie)
                    result.RemoveDayOfWeek(DayOfWeek.Saturday);
                if (TravailDimanche == JourOuvertEnum.Ferie)
                    result.RemoveDayOfWeek(DayOfWeek.Sunday);
            }
            return result;
        }
        public UbiCalendar CalendrierJoursOuvrables
        {
            // Same caching rule as CalendrierJoursOuvres: it is kept only while a payslip is being
            // calculated.
            get
            {
                UbiCalendar result = _calendrierJoursOuvrables;
                if (result == null)
                {
                    result = GetCalendrierJoursOuvrables(null, null);
                }
                if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.EnCalculBulletin)
                    _calendrierJoursOuvrables = result;
                return result;
            }
        }


        public UbiCalendar GetCalendrierJoursFeries(DateTime? dateDebut, DateTime? dateFin)
        {
            UbiCalendar result = null;
            ISociete societe = MainManager.DossierManager.Societe;
            if (societe != null)
            {
                // Without both bounds, the whole payroll year is used. AnneePaie of 0 falls back
                // to the current system year, so results then depend on the clock. The bounds are
                // set to 1 January and 31 December of that year, so that only holidays in that
                // year are removed.
                if (!dateDebut.HasValue || !dateFin.HasValue)
                {
                    int year = societe.AnneePaie;
                    if (year == 0)
                        year = DateTime.Now.Year;
                    result = PaieCalendrierHelper.Calendrier(year);
                    dateDebut = new DateTime(year, 1, 1);
                    dateFin = new DateTime(year, 12, 31);
                }
                else
                {
                    // The calendar is widened by one day on each side of the requested range.
                    // Holidays are still filtered against the unwidened range, so a holiday on one
                    // of those two extra days stays in the calendar.
                    result = UbiCalendar.NewBetween((dateDebut.Value).AddDays(-1), (dateFin.Value).AddDays(1));
                }

                // All holidays from the global information are removed, and only those inside the
                // range. A holiday outside the calendar's span is therefore never passed to
                // RemoveDay.
                foreach (IJourFerie jourFerie in MainManager.InfosGlobalesManager.GetAllJoursFeries())
                {
                    if ((jourFerie.Jour.ToDateTime() >= dateDebut) && (jourFerie.Jour.ToDateTime() <= dateFin))
                        result.RemoveDay(jourFerie.Jour.ToDateTime());
                }
            }
            return result;
        }
        /// <summary>
        /// Calendrier sans les jours fériés, y compris ceux définis à part dans des infos globales.
        /// </summary>
        public UbiCalendar CalendrierJoursFeries
        {
            // Same caching rule as the other calendars: it is kept only while a payslip is being
            // calculated.
            get
            {
                UbiCalendar result = _calendrierJoursFeries;
                if (result == null)
                {
                    result = GetCalendrierJoursFeries(null, null);
                }
                if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.EnCalculBulletin)
                    _calendrierJoursFeries = result;
                return result;
            }
        }

        /// <summary>
        /// Méthode permettant de remettre les calendriers à nul à la fin d'un bulletin
        /// </summary>
        internal void ResetCalendriers()
        {
            // Clears all three caches, so the next payslip rebuilds its calendars from its own
            // settings.
            _calendrierJoursFeries = null;
            _calendrierJoursOuvrables = null;
            _calendrierJoursOuvres = null;
        }

        #endregion
        //----------------------------------------------------------------------
        #region Propriétés compilées
        //----------------------------------------------------------------------

        /// <summary>
        /// Propriété indiquant que la société ou l'établissement a sélectionné l'option
        /// de décalage de paie.
        /// </summary>
        public bool DecalagePaie
        {
            get
            {
                // Deferred pay needs three things together: payment on a fixed day of the
                // following month, a day number above 0, and the shift calculation not disabled. A
                // zero PaiementJours means no deferral, even with that periodicity.
                return PaiementPeriodicite == PeriodiciteMensuelleEnum.JourFixeMoisSuivant
                    && PaiementJours > 0
                    && !CalculDecalageDesactive;
            }
        }

        /// <summary>
        /// Propriété donnant le nombre de jours ouvrés dans la semaine.
        /// </summary>
        public int NbJoursOuvresSemaine
        {
            get
            {
                // This reads Parametres directly instead of the inherited properties of this
                // helper. Each true comparison counts as 1, so Monday to Friday Ouvert gives 5.
                return Convert.ToInt32(Parametres.TravailLundi == JourOuvertEnum.Ouvert) +
                       Convert.ToInt32(Parametres.TravailMardi == JourOuvertEnum.Ouvert) +
                       Convert.ToInt32(Parametres.TravailMercredi == JourOuvertEnum.Ouvert) +
                       Convert.ToInt32(Parametres.TravailJeudi == JourOuvertEnum.Ouvert) +
                       Convert.ToInt32(Parametres.TravailVendredi == JourOuvertEnum.Ouvert) +
                       Convert.ToInt32(Parametres.TravailSamedi == JourOuvertEnum.Ouvert) +
                       Convert.ToInt32(Parametres.TravailDimanche == JourOuvertEnum.Ouvert);
            }
        }

        /// <summary>
        /// Propriété donnant le nombre de jours ouvrables dans la semaine.
        /// </summary>
        public int NbJoursOuvrablesSemaine
        {
            get
            {
                // This counts every day that is not Ferie, so Ferme days count as business days.
                // Five Ouvert days, Saturday Ferme and Sunday Ferie give 6.
                return Convert.ToInt32(Parametres.TravailLundi != JourOuvertEnum.Ferie) +
                       Convert.ToInt32(Parametres.TravailMardi != JourOuvertEnum.Ferie) +
                       Convert.ToInt32(Parametres.TravailMercredi != JourOuvertEnum.Ferie) +
                       Convert.ToInt32(Parametres.TravailJeudi != JourOuvertEnum.Ferie) +
                       Convert.ToInt32(Parametres.TravailVendredi != JourOuvertEnum.Ferie) +
                       Convert.ToInt32(Parametres.TravailSamedi != JourOuvertEnum.Ferie) +
                       Convert.ToInt32(Parametres.TravailDimanche != JourOuvertEnum.Ferie);
            }
        }


        public virtual void OnBeforeSetIdConventionCollectivePrincipaleStockee(object newValue)
        {
            // Choosing a BTP agreement also replaces the leave month with the BTP default.
            // Clearing the agreement (null) leaves the month unchanged. The lookup result is used
            // without a null check, so the id must exist.
            if (newValue != null)
            {
                IConventionCollective cc = MainManager.InfosGlobalesManager.GetConventionCollectiveByPK((Guid)newValue);
                if (cc.Type == TypeConventionEnum.BTP)
                {
                    Parametres.MoisConges = ValeursDefaut.Instance.Societe.MoisCongesBTP;
                }
            }
        }

        public int NbJoursFeriesOuverts(DateTime dateDebut, DateTime dateFin)
        {
            int nbJF = 0;
            // This counts holidays in the inclusive range that fall on a day marked Ouvert.
            // Holidays on Ferme or Ferie days are not counted.
            foreach (IJourFerie jourFerie in MainManager.InfosGlobalesManager.GetAllJoursFeries())
            {
                if (jourFerie.Jour.ToDateTime() >= dateDebut && jourFerie.Jour.ToDateTime() <= dateFin)
                {
                    // jours numérotés de 1 (dimanche) à 7 (samedi)
                    if ((jourFerie.Jour.Weekday == 2 && TravailLundi == JourOuvertEnum.Ouvert) ||
                        (jourFerie.Jour.Weekday == 3 && TravailMardi == JourOuvertEnum.Ouvert) ||
                        (jourFerie.Jour.Weekday == 4 && TravailMercredi == JourOuvertEnum.Ouvert) ||
                        (jourFerie.Jour.Weekday == 5 && TravailJeudi == JourOuvertEnum.Ouvert) ||
                        (jourFerie.Jour.Weekday == 6 && TravailVendredi == JourOuvertEnum.Ouvert) ||
                        (jourFerie.Jour.Weekday == 7 && TravailSamedi == JourOuvertEnum.Ouvert) ||
                        (jourFerie.Jour.Weekday == 1 && TravailDimanche == JourOuvertEnum.Ouvert))
                    {
                        nbJF = nbJF + 1;
                    }
                }
            }
            return nbJF;
        }
        #endregion
        #region Proprietes

        public IParametres Parametres
        {
            get
            {
                // The settings object is the transactable that was passed to the constructor.
                return (IParametres)Transactable;
            }
        }
        #endregion
    }
}
