using System.Collections.Generic;
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDADSU.Edition
{
    /// <summary>
    /// Settings for the payroll-versus-declaration comparison. The selection rules match
    /// SyntheseDadsuParametres. Here, most print options and ImprimeSeulementEcarts default to
    /// true.
    /// </summary>
    public class ComparateurDadsuParametres
    {
        #region Champs privés

        private readonly IPaieMainManager _mainManager;

        private readonly DADSUPaieManager _dadsuPaieManager;
        /// <summary>
        /// Set only when there is no manager. Otherwise it stays null and the helper works from the
        /// manager's cache.
        /// </summary>
        private readonly DADSUCahierTechnique _dadsuCahierTechnique;

        /// <summary>
        /// Taken from the stored declaration when there is a manager, otherwise from the view. It
        /// is therefore never left unset.
        /// </summary>
        private readonly VersionDADSU _versionDADSU; // Version de la DADS-U

        // Sélection des salariés
        private string _codeSalarieDebut = null;
        private string _codeSalarieFin = null;

        // Sélection des établissements
        private string _nicEtablissementDebut = null;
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
        /// True : on doit changer de page à chaque changement de valeur dans un total (tri par valeur)
        /// </summary>
        public bool ChangePageParValeur { get; set; }

        /// <summary>
        /// True : on doit imprimer les bases brutes de sécurité sociale
        /// </summary>
        public bool ImprimeBasesSecu { get; set; } = true;

        /// <summary>
        /// True : on doit imprimer les bases brutes soumises à l'impôt
        /// </summary>
        public bool ImprimeBasesImpots { get; set; } = true;

        /// <summary>
        /// True : on doit imprimer  la reduction Fillon
        /// </summary>
        public bool ImprimeReductionFillon { get; set; } = true;

        /// <summary>
        /// True : on doit imprimer la Réduction CICE
        /// </summary>
        public bool ImprimeReductionCICE { get; set; } = true;

        /// <summary>
        /// True: on doit imprimer l'exonération TEPA
        /// </summary>
        public bool ImprimeExonerationTepa { get; set; } = true;

        /// <summary>
        /// True : on doit imprimer les heures quel que soit leur type: normales, supplémentaires, complémentaires
        /// </summary>
        public bool ImprimeHeures { get; set; } = true;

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
        public bool ImprimeSeulementEcarts { get; set; } = true;

        /// <summary>
        ///  Montant de l'écart en string
        /// </summary>
        public string EcartString
        {
            // Two-decimal text of EcartValeur; the default threshold 1 reads back as the helper's
            // two-decimal text for 1.00.
            get
            {
                return AlteTra.CalculsDADSU.Cahier.DADSUDecimalHelper.DecimalToString( EcartValeur, 2 );
            }
            set
            {
                // Clearing the text sets the threshold to 0, not back to the default of 1.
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

        #region Méthodes

        /// <summary>
        /// vueN4DS must be non-null when dadsuPaieManager is null, because its version and message
        /// are read then.
        /// </summary>
        public ComparateurDadsuParametres( IPaieMainManager mainManager, DADSUPaieManager dadsuPaieManager, DADSUListeHelper.VueN4DS vueN4DS )
        {
            _mainManager = mainManager;
            _dadsuPaieManager = dadsuPaieManager;

            // Only the version is taken from the manager. No technical description is built in
            // that case.
            if( _dadsuPaieManager != null )
            {
                // On utilise la représentation du cache de la manager
                _versionDADSU = _dadsuPaieManager.Dadsu.DADSUStockee.Version;
            }
            else
            {
                // On utilise la représentation de la vue DAS2
                _versionDADSU = vueN4DS.Version;
                _dadsuCahierTechnique = new DADSUCahierTechnique( DADSUPaieManager.VersionDADSUToVersionDADSU_Cahier( vueN4DS.Version ) );
                _dadsuCahierTechnique.LectureXMLs(null, DADSUPaieManager.MessageDADSUToMessageDADSU_Cahier( vueN4DS.Message ) );
            }
        }

        /// <summary>
        /// Retourne la version de la DADS-U.
        /// </summary>
        public VersionDADSU GetVersionDadsu()
        {
            return _versionDADSU;
        }

        /// <summary>
        /// Retourne la liste des salariés à traiter.
        /// </summary>
        public object GetAllSalaries()
        {
            // The return type is object because the manager cache and the query helper return
            // different collection types.
            if( _dadsuPaieManager != null )
            {
                // On utilise la représentation du cache de la manager
                return _dadsuPaieManager.Dadsu.GetAllSalaries();
            }
            else
            {
                // On utilise la représentation créée à partir de la vue DAS2
                return PaieQueriesHelper.GetAllSalaries( _mainManager );
            }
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
            // An employee passes only if the code is in range and at least one activity period has
            // a selected NIC. With no periods the answer is false.
            if( !IsCodeSalarieDemande( fSalarie.Code ) )
            {
                return false;
            }

            // On check si au moins une pèriode du salarié n'est pas encore filtrée
            bool ret = false;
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
            // Both bounds are inclusive and compared as strings. A null or empty bound leaves that
            // side open.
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
                // On utilise la représentation créée à partir de la vue DAS2
                return PaieQueriesHelper.GetAllEtablissements( _mainManager );
            }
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
        /// Est ce que l'établissement passé en paramètre est encore dans la sélection.
        /// </summary>
        public bool IsNicEtablissementDemande( string nic )
        {
            // Inclusive, string-ordered bounds. Null or empty means no limit on that side.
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
            // Uses block "S30.G01.00", where the summary report uses "S40.G01.00".
            return DADSUPaieHelper.GetListeRubriquesAvecCalculDadsu( _mainManager, _dadsuPaieManager, _dadsuCahierTechnique, "S30.G01.00" );
        }

        /// <summary>
        /// Spécifie la liste des rubriques qui ont une relation vers des cases de type CalculDadsu autres que d'ecart.
        /// </summary>
        public void SetRubriquesAvecCalculDadsuAutresRubriques( List<AlteTra.CalculsDADSU.Cahier.SxxBase> autresRubriques )
        {
            // Null and empty both become null, which turns ImprimeAutresRubriques off. A given
            // list is stored by reference.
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
