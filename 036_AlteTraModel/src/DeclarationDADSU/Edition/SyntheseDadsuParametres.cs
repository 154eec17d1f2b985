using System.Collections.Generic;
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDADSU.Edition
{
    /// <summary>
    /// Settings for the summary report: employee code range, establishment NIC range, optional
    /// extra items and the gap threshold. The two ranges are combined; an employee passes only when
    /// both filters let at least one of their activity periods through.
    /// </summary>
    public class SyntheseDadsuParametres
    {
        #region Enums

        /// <summary>
        /// Type d'édition : par salarié ou par entreprise
        /// </summary>
        public enum TypeEditionSyntheseDADSU
        {
            EditionSalarie,
            EditionEntreprise
        }

        #endregion

        #region Champs privés

        /// <summary>
        /// Used by GetAllSalaries, GetAllEtablissements and GetAllRubriquesAvecCalculDadsu when no
        /// DADSUPaieManager is given.
        /// </summary>
        private readonly IPaieMainManager _mainManager;
        private readonly DADSUPaieManager _dadsuPaieManager;
        /// <summary>
        /// Stays null whenever _dadsuPaieManager is set, so the helper must draw on the manager's
        /// cache in that case.
        /// </summary>
        private readonly DADSUCahierTechnique _dadsuCahierTechnique;

        // Sélection des salariés
        private string _codeSalarieDebut = null;
        /// <summary>
        /// A null or empty bound means that end of the range is open; both null selects every code.
        /// </summary>
        private string _codeSalarieFin = null;

        // Sélection des établissements
        private string _nicEtablissementDebut = null;
        /// <summary>
        /// Same rule as the employee bounds: null or empty leaves that side of the range unbounded.
        /// </summary>
        private string _nicEtablissementFin = null;

        #endregion

        #region Propriétés

        /// <summary>
        /// True : le détail des périodes d'activité doit être imprimé
        /// </summary>
        public bool DetailPeriodesActivites { get; set; }

        /// <summary>
        /// True : on doit afficher en plus les numéros des rubriques dans l'impression
        /// </summary>
        public bool AvecNumeroRubrique { get; set; }

        /// <summary>
        /// Unlike its two neighbours, this flag has no default other than false and no summary of
        /// its own.
        /// </summary>
        public bool DetailPeriodesActivitesNA { get; set; }

        /// <summary>
        /// L'édition doit-elle lister par salarié ou par entreprise ?
        /// </summary>
        public TypeEditionSyntheseDADSU TypeEdition { get; set; }

        /// <summary>
        /// True : on doit imprimer les autres rubriques
        /// </summary>
        public bool ImprimeAutresRubriques => AutresRubriques != null && AutresRubriques.Count > 0;
        
        /// <summary>
        /// Liste des autres rubriques éventuelles à afficher 
        /// </summary>
        public List<AlteTra.CalculsDADSU.Cahier.SxxBase> AutresRubriques { get; private set; }

        /// <summary>
        /// True : on sélectionne seulement les écarts
        /// </summary>
        public bool ImprimeSeulementEcarts { get; set; }

        /// <summary>
        ///  Montant de l'écart en string
        /// </summary>
        public string EcartString
        {
            // Always formatted with 2 decimals, so 1 reads back as the helper's two-decimal text
            // for 1.00.
            get
            {
                return AlteTra.CalculsDADSU.Cahier.DADSUDecimalHelper.DecimalToString( EcartValeur, 2 );
            }
            set
            {
                // An empty or null entry means a threshold of 0, not a return to the default of 1.
                if( string.IsNullOrEmpty( value ) )
                {
                    this.EcartValeur = 0;
                }
                else
                {
                    this.EcartValeur = AlteTra.CalculsDADSU.Cahier.DADSUDecimalHelper.StringToDecimal( value );
                }
            }
        }

        /// <summary>
        ///  Montant de l'écart en numérique
        /// </summary>
        public decimal EcartValeur { get; set; } = 1;

        #endregion

        #region Methodes

        /// <summary>
        /// vueN4DS is read only when dadsuPaieManager is null, so it must be non-null in that case.
        /// Otherwise it is ignored.
        /// </summary>
        public SyntheseDadsuParametres( IPaieMainManager mainManager, DADSUPaieManager dadsuPaieManager, DADSUListeHelper.VueN4DS vueN4DS )
        {
            _mainManager = mainManager;
            _dadsuPaieManager = dadsuPaieManager;

            // With a manager the cached declaration is used. Without one, a technical description
            // is built from the view's version and message. Building it reads XML, so this step
            // costs time.
            if( _dadsuPaieManager != null )
            {
                // On utilise la représentation du cache de la manager
                _dadsuCahierTechnique = null;
            }
            else
            {
                // On utilise la représentation crée à partir de la vue DAS2
                _dadsuCahierTechnique = new DADSUCahierTechnique( DADSUPaieManager.VersionDADSUToVersionDADSU_Cahier( vueN4DS.Version ) );
                _dadsuCahierTechnique.LectureXMLs(null, DADSUPaieManager.MessageDADSUToMessageDADSU_Cahier( vueN4DS.Message ) );
            }
        }

        /// <summary>
        /// Retourne la liste des salariés à traiter.
        /// </summary>
        public object GetAllSalaries()
        {
            // The return type is object because the two sources give different collection types.
            // Callers must handle both.
            if( _dadsuPaieManager != null )
            {
                // On utilise la représentation du cache de la manager
                return _dadsuPaieManager.Dadsu.GetAllSalaries();
            }
            else
            {
                // On utilise la représentation créee à partir de la vue DAS2
                return PaieQueriesHelper.GetAllSalaries( _mainManager );
            }
        }

        /// <summary>
        /// Retourne la liste des salariés à traiter, suivant la sélection faite.
        /// </summary>
        public List<AlteTra.CalculsDADSU.Fiches.FSalarie> GetSelectionSalaries()
        {
            List<AlteTra.CalculsDADSU.Fiches.FSalarie> result = new List<AlteTra.CalculsDADSU.Fiches.FSalarie>();
            // Without a manager the result is always empty. The selection is applied only to the
            // manager's cache.
            if( _dadsuPaieManager != null )
            {
                // On utilise la représentation du cache de la manager
                foreach( AlteTra.CalculsDADSU.Fiches.FSalarie fSalarie in _dadsuPaieManager.Dadsu.GetAllSalaries() )
                {
                    if( IsSalarieDemande( fSalarie ) )
                    {
                        result.Add( fSalarie );
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Spécifie la sélection salariés. 
        /// </summary>
        public void SetTrancheCodesSalaries( string codeSalarieDebut, string codeSalarieFin )
        {
            _codeSalarieDebut = codeSalarieDebut;
            _codeSalarieFin = codeSalarieFin;
        }

        /// <summary>
        ///  Est ce que le salarié  passé en paramétre est encore dans la sélection.
        /// </summary>
        public bool IsSalarieDemande( AlteTra.CalculsDADSU.Fiches.FSalarie fSalarie )
        {
            // The code range is checked first so that out-of-range employees skip the loop over
            // their periods.
            if( !IsCodeSalarieDemande( fSalarie.Code ) )
            {
                return false;
            }

            // On check si au moins une pèriode du salarié n'est pas encore filtrée
            bool ret = false;
            // An employee with no activity periods is never selected, even with no NIC range set.
            foreach( AlteTra.CalculsDADSU.Fiches.FSalariePeriodeActivite periode in fSalarie.PeriodesActivite )
            {
                if( IsNicEtablissementDemande( periode.NicEtablissement ) )
                {
                    ret = true;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Est ce que le salarié  passé en paramétre est encore dans la sélection.
        /// </summary>
        private bool IsCodeSalarieDemande( string code )
        {
            // Both bounds are inclusive. For example, with range "100" to "200", "100" and "200"
            // pass, and "099" and "201" are left out. The compare is on the strings, not on
            // numbers.
            if( !string.IsNullOrEmpty( _codeSalarieDebut ) && PaieOutils.CompareNullableProperty( code, _codeSalarieDebut ) < 0 )
            {
                return false;
            }
            if( !string.IsNullOrEmpty( _codeSalarieFin ) && PaieOutils.CompareNullableProperty( code, _codeSalarieFin ) > 0 )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Retourne la liste des établissements à traiter.
        /// </summary>
        public object GetAllEtablissements()
        {
            if( _dadsuPaieManager != null )
            {
                // On utilise la représentation du cache de la manager
                return _dadsuPaieManager.Dadsu.GetAllEtablissements();
            }
            else
            {
                // On utilise la représentation créee à partir de la vue DAS2
                return PaieQueriesHelper.GetAllEtablissements( _mainManager );
            }
        }

        /// <summary>
        /// True si l'établissement faisant référence par le NIC passé en paramètre est sélectionné.
        /// </summary>
        public bool NicEtablissementDemande( string nic )
        {
            // Public alias of IsNicEtablissementDemande with the same result.
            return IsNicEtablissementDemande( nic );
        }

        /// <summary>
        /// Retourne la liste des établissements à traiter, suivant la sélection faite.
        /// </summary>
        public List<AlteTra.CalculsDADSU.Fiches.FEtablissement> GetSelectionEtablissements()
        {
            List<AlteTra.CalculsDADSU.Fiches.FEtablissement> result = new List<AlteTra.CalculsDADSU.Fiches.FEtablissement>();
            if( _dadsuPaieManager != null )
            {
                // On utilise la représentation du cache de la manager
                foreach( AlteTra.CalculsDADSU.Fiches.FEtablissement fEtablissement in _dadsuPaieManager.Dadsu.GetAllEtablissements() )
                {
                    // Like GetSelectionSalaries, this returns an empty list when there is no
                    // manager.
                    if( IsNicEtablissementDemande( fEtablissement.Nic ) )
                    {
                        result.Add( fEtablissement );
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Spécifie la sélection des établissements. 
        /// </summary>
        public void SetTrancheNicEtablissements( string nicEtablissementDebut, string nicEtablissementFin )
        {
            _nicEtablissementDebut = nicEtablissementDebut;
            _nicEtablissementFin = nicEtablissementFin;
        }

        /// <summary>
        ///  Est ce que l'établissement  passé en paramétre est encore dans la sélection.
        /// </summary>
        public bool IsNicEtablissementDemande( string nic )
        {
            // Same inclusive, string-ordered bounds as the employee code check.
            if( !string.IsNullOrEmpty( _nicEtablissementDebut ) && PaieOutils.CompareNullableProperty( nic, _nicEtablissementDebut ) < 0 )
            {
                return false;
            }
            if( !string.IsNullOrEmpty( _nicEtablissementFin ) && PaieOutils.CompareNullableProperty( nic, _nicEtablissementFin ) > 0 )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Retourne la liste des rubriques qui ont une relation vers des cases de type CalculDadsu, autres que d'ecart.
        /// </summary>
        public List<AlteTra.CalculsDADSU.Cahier.SxxBase> GetAllRubriquesAvecCalculDadsu()
        {
            // "S40.G01.00" is the block this report draws items from; the comparison report passes
            // "S30.G01.00".
            return DADSUPaieHelper.GetListeRubriquesAvecCalculDadsu( _mainManager, _dadsuPaieManager, _dadsuCahierTechnique, "S40.G01.00" );
        }

        /// <summary>
        /// Spécifie la liste des rubriques qui ont une relation vers des cases de type CalculDadsu autres que d'ecart.
        /// </summary>
        public void SetRubriquesAvecCalculDadsuAutresRubriques( List<AlteTra.CalculsDADSU.Cahier.SxxBase> autresRubriques )
        {
            // Null and empty are both stored as null, so ImprimeAutresRubriques is false in either
            // case. A non-empty list is kept by reference, not copied.
            if( autresRubriques == null || autresRubriques.Count == 0 )
            {
                AutresRubriques = null;
            }
            else
            {
                AutresRubriques = autresRubriques;
            }
        }

        #endregion
    }
}
