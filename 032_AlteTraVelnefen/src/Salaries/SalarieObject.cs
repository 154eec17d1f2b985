using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using AlteTra.Model.Salaries;
using AlteTra.Model.Salaries.Editions;
using AlteTra.Model.Outils;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDUE;
using AlteTra.Model.DeclarationASSEDIC;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Parametres;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.RepriseCiel;
using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;

using AlteTra.Model.Main;
using AlteTra.Model.Script;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Velnefen.Main;
using AlteTra.Velnefen.Outils;


namespace AlteTra.Velnefen.Salaries
{
    /// <summary>
    /// Le velnefen d'un Salarie (SalarieObject) autorise la manipulation d'une definition d'e Salarie en memoire
    /// et a subir les regles de gestion associees
    /// </summary>
    [Serializable]
    public sealed partial class SalarieObject : PersonneObject, ISalarie
    {
        #region Construction
        // Cette classe n'est pas CREABLE

        /// <summary>
        /// Constructeur prive
        /// </summary>
        /// <param name="model">Le Model de reference</param>
        /// <param name="mainManager">Le mainManager a mettre a jour</param>
        private SalarieObject(SalarieModel model,
                              UbiMainManager mainManager)
            : base(model, mainManager)
        {
            // Runs the per-instance setup hook. It is currently empty but keeps the place where
            // constructor-time initialisation belongs.
            ConstructorUserCode();
        }

        #endregion

        #region Accesseurs sur les proprietes

        /// <summary>
        /// Obtient ou définit le nom complet Saisie a l'état civil
        /// </summary>
        public string NomNaissance
        {
            get
            {
                return
                    StringPropertyValue(
                        Model.NomNaissanceProperty);
            }
            set
            {
                SetStringPropertyValue
                    (Model.NomNaissanceProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit Date de naissance du salarie
        /// </summary>
        public UbiDate DateNaissance
        {
            get
            {
                return
                    DatePropertyValue(
                        Model.DateNaissanceProperty);
            }
            set
            {
                SetDatePropertyValue
                    (Model.DateNaissanceProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit NoSS
        /// </summary>
        public string NoSS
        {
            get
            {
                return
                    StringPropertyValue(
                        Model.NoSSProperty);
            }
            set
            {
                SetStringPropertyValue
                    (Model.NoSSProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit le commune de naissance
        /// </summary>
        public string CommuneNaissance
        {
            get
            {
                return
                    StringPropertyValue(
                        Model.CommuneNaissanceProperty);
            }
            set
            {
                SetStringPropertyValue
                    (Model.CommuneNaissanceProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit le code de la Situation Familiale
        /// </summary>
        public string CodeSituationFamiliale
        {
            get
            {
                // Read-only. It yields null when no family situation id is set, so callers must
                // handle a missing code.
                return CodeSituationFamilialeImplementation;
            }
        }

        /// <summary>
        /// Obtient ou définit le nom d'usage
        /// </summary>
        public string NomUsage
        {
            get
            {
                return
                    StringPropertyValue(
                        Model.NomUsageProperty);
            }
            set
            {
                SetStringPropertyValue
                    (Model.NomUsageProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit le Code du pays de la nationalité
        /// </summary>
        public string CodePaysNationalite
        {
            get
            {
                // Read-only. It is null when IdPaysNationalite is unset, otherwise the code of the
                // linked country.
                return CodePaysNationaliteImplementation;
            }
        }

        /// <summary>
        /// Obtient ou définit le prenom d'usage
        /// </summary>
        public string PrenomUsage
        {
            get
            {
                return
                    StringPropertyValue(
                        Model.PrenomUsageProperty);
            }
            set
            {
                SetStringPropertyValue
                    (Model.PrenomUsageProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit un surnom
        /// </summary>
        public string Surnom
        {
            get
            {
                return
                    StringPropertyValue(
                        Model.SurnomProperty);
            }
            set
            {
                SetStringPropertyValue
                    (Model.SurnomProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit le nombre d'enfants
        /// </summary>
        public int NbEnfantsACharge
        {
            get
            {
                return
                    IntPropertyValue(
                        Model.NbEnfantsAChargeProperty);
            }
            set
            {
                SetIntPropertyValue
                    (Model.NbEnfantsAChargeProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit le departement de naissance
        /// </summary>
        public string DepartementNaissance
        {
            get
            {
                return
                    StringPropertyValue(
                        Model.DepartementNaissanceProperty);
            }
            set
            {
                SetStringPropertyValue
                    (Model.DepartementNaissanceProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit le code du pays de naissance
        /// </summary>
        public string CodePaysNaissance
        {
            get
            {
                // Read-only. It is null when IdPaysNaissance is unset, otherwise the code of the
                // linked country.
                return CodePaysNaissanceImplementation;
            }
        }

        /// <summary>
        /// Obtient ou définit la partie numérique du no SS
        /// </summary>
        public string NoSSNumero
        {
            get
            {
                // Derived from NoSS, never stored on its own. Reading returns the first 13
                // characters of NoSS.
                return NoSSNumeroImplementation;
            }
            set
            {
                // Rewrites the whole NoSS, joining the new number with the current key. An empty
                // value is ignored, so this setter cannot clear the number.
                NoSSNumeroImplementation = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la partie CLE du no SS
        /// </summary>
        public string NoSSCle
        {
            get
            {
                // Derived from NoSS. It returns null unless NoSS is exactly 15 characters long.
                return NoSSCleImplementation;
            }
            set
            {
                // Rewrites NoSS as current number plus new key. An empty value is ignored, so the
                // key cannot be cleared here.
                NoSSCleImplementation = value;
            }
        }

        /// <summary>
        /// Obtient ou définit l'Id du pays de naissance
        /// </summary>
        public System.Nullable<Guid> IdPaysNaissance
        {
            get
            {
                return
                    NullableGuidPropertyValue(
                        Model.IdPaysNaissanceProperty);
            }
            set
            {
                SetGuidPropertyValue
                    (Model.IdPaysNaissanceProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit l'Id du pays de la nationalité
        /// </summary>
        public System.Nullable<Guid> IdPaysNationalite
        {
            get
            {
                return
                    NullableGuidPropertyValue(
                        Model.IdPaysNationaliteProperty);
            }
            set
            {
                SetGuidPropertyValue
                    (Model.IdPaysNationaliteProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit l'(Id) entite situation familiale
        /// </summary>
        public System.Nullable<Guid> IdSituationFamiliale
        {
            get
            {
                return
                    NullableGuidPropertyValue(
                        Model.IdSituationFamilialeProperty);
            }
            set
            {
                SetGuidPropertyValue
                    (Model.IdSituationFamilialeProperty, value);
            }
        }
        /// <summary>
        /// Obtient ou définit le InstanceId de la banque principale
        /// </summary>
        public System.Nullable<Guid> IdBanquePrincipale
        {
            get
            {
                return
                    NullableGuidPropertyValue(
                        Model.IdBanquePrincipaleProperty);
            }
            set
            {
                SetGuidPropertyValue
                    (Model.IdBanquePrincipaleProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit un indicateur indiquant si le salarié est archive
        /// </summary>
        public bool Archive
        {
            get
            {
                return
                    BooleanPropertyValue(
                        Model.ArchiveProperty);
            }
            set
            {
                SetBooleanPropertyValue
                    (Model.ArchiveProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit un indicateur indiquant si le salarie est etranger
        /// </summary>
        public bool SalarieEtranger
        {
            get
            {
                return
                    BooleanPropertyValue(
                        Model.SalarieEtrangerProperty);
            }
            set
            {
                SetBooleanPropertyValue
                    (Model.SalarieEtrangerProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit le Numero de la carte de sejour du salarie
        /// </summary>
        public string CarteSejourNumero
        {
            get
            {
                return
                    StringPropertyValue(
                        Model.CarteSejourNumeroProperty);
            }
            set
            {
                SetStringPropertyValue
                    (Model.CarteSejourNumeroProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la date d'expiration de la carte de sejour du salarie
        /// </summary>
        public UbiDate CarteSejourExpireLe
        {
            get
            {
                return
                    DatePropertyValue(
                        Model.CarteSejourExpireLeProperty);
            }
            set
            {
                SetDatePropertyValue
                    (Model.CarteSejourExpireLeProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit l'organisme de delivrance de la carte de sejour du salarie
        /// </summary>
        public string CarteSejourDelivreePar
        {
            get
            {
                return
                    StringPropertyValue(
                        Model.CarteSejourDelivreeParProperty);
            }
            set
            {
                SetStringPropertyValue
                    (Model.CarteSejourDelivreeParProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit un indicateur indiquant si le salarie est handicape
        /// </summary>
        public bool SalarieHandicape
        {
            get
            {
                return
                    BooleanPropertyValue(
                        Model.SalarieHandicapeProperty);
            }
            set
            {
                SetBooleanPropertyValue
                    (Model.SalarieHandicapeProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la date de Début de validité de la carte du CDAPH
        /// </summary>
        public UbiDate CDAPHDateDebut
        {
            get
            {
                return
                    DatePropertyValue(
                        Model.CDAPHDateDebutProperty);
            }
            set
            {
                SetDatePropertyValue
                    (Model.CDAPHDateDebutProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la date de Fin de validité de la carte du CDAPH
        /// </summary>
        public UbiDate CDAPHDateFin
        {
            get
            {
                return
                    DatePropertyValue(
                        Model.CDAPHDateFinProperty);
            }
            set
            {
                SetDatePropertyValue
                    (Model.CDAPHDateFinProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit le taux invalidité du salarie
        /// </summary>
        public System.Nullable<decimal> CDAPHTauxInvalidite
        {
            get
            {
                return
                    NullableDecimalPropertyValue(
                        Model.CDAPHTauxInvaliditeProperty);
            }
            set
            {
                SetDecimalPropertyValue
                    (Model.CDAPHTauxInvaliditeProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la catégorie (Invalidité, Guerre)
        /// </summary>
        public string CDAPHCategorie
        {
            get
            {
                return
                    StringPropertyValue(
                        Model.CDAPHCategorieProperty);
            }
            set
            {
                SetStringPropertyValue
                    (Model.CDAPHCategorieProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la classe du permis 1
        /// </summary>
        public string PermisCategorie1
        {
            get
            {
                return
                    StringPropertyValue(
                        Model.PermisCategorie1Property);
            }
            set
            {
                SetStringPropertyValue
                    (Model.PermisCategorie1Property, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la classe du permis 2
        /// </summary>
        public string PermisCategorie2
        {
            get
            {
                return
                    StringPropertyValue(
                        Model.PermisCategorie2Property);
            }
            set
            {
                SetStringPropertyValue
                    (Model.PermisCategorie2Property, value);
            }
        }

        /// <summary>
        /// Obtient ou définit le numero du permis 1
        /// </summary>
        public string PermisNumero1
        {
            get
            {
                return
                    StringPropertyValue(
                        Model.PermisNumero1Property);
            }
            set
            {
                SetStringPropertyValue
                    (Model.PermisNumero1Property, value);
            }
        }

        /// <summary>
        /// Obtient ou définit le numero du permis 2
        /// </summary>
        public string PermisNumero2
        {
            get
            {
                return
                    StringPropertyValue(
                        Model.PermisNumero2Property);
            }
            set
            {
                SetStringPropertyValue
                    (Model.PermisNumero2Property, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la date d'obtention du permis 1
        /// </summary>
        public UbiDate PermisDateObtention1
        {
            get
            {
                return
                    DatePropertyValue(
                        Model.PermisDateObtention1Property);
            }
            set
            {
                SetDatePropertyValue
                    (Model.PermisDateObtention1Property, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la date d'obtention du permis 2
        /// </summary>
        public UbiDate PermisDateObtention2
        {
            get
            {
                return
                    DatePropertyValue(
                        Model.PermisDateObtention2Property);
            }
            set
            {
                SetDatePropertyValue
                    (Model.PermisDateObtention2Property, value);
            }
        }

        /// <summary>
        /// Obtient ou définit le date d'expiration du permis 1
        /// </summary>
        public UbiDate PermisDateExpiration1
        {
            get
            {
                return
                    DatePropertyValue(
                        Model.PermisDateExpiration1Property);
            }
            set
            {
                SetDatePropertyValue
                    (Model.PermisDateExpiration1Property, value);
            }
        }

        /// <summary>
        /// Obtient ou définit le date d'expiration du permis 2
        /// </summary>
        public UbiDate PermisDateExpiration2
        {
            get
            {
                return
                    DatePropertyValue(
                        Model.PermisDateExpiration2Property);
            }
            set
            {
                SetDatePropertyValue
                    (Model.PermisDateExpiration2Property, value);
            }
        }


        /// <summary>
        /// Obtient ou définit la photo du Salarie 
        ///</summary>
        public byte[] Photo
        {
            get
            {
                return
                    BytesPropertyValue(
                        Model.PhotoProperty);
            }
            set
            {
                SetBytesPropertyValue
                    (Model.PhotoProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la photo du Salarie encodé en base64
        ///</summary>
        public string PhotoBase64
        {
            get
            {
                // Always returns a data URI. When there is no photo it uses a built-in default
                // image, so callers never get an empty value.
                return PhotoBase64Implementation;
            }
        }

        /// <summary>
        /// Obtient ou définit un indicateur indiquant si le salarie possède un Numéro d'inscription (NIA) temporaire
        /// </summary>
        public bool IsNia
        {
            get
            {
                return
                    BooleanPropertyValue(
                        Model.IsNiaProperty);
            }
            set
            {
                SetBooleanPropertyValue
                    (Model.IsNiaProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit le positionnement en Niveau, Indice et Coefficient en fonction des conventions applicables au salarié.
        ///</summary>
        public string PositionnementConventionCollective
        {
            get
            {
                // Computed on each read from payroll variables and the collective agreement.
                // Nothing is stored.
                return PositionnementConventionCollectiveImplementation;
            }
        }


        /// <summary>
        /// Obtient ou définit la date de la demande d'anonymisation
        ///</summary>
        public UbiDate DateDemandeAnonymisation
        {
            get
            {
                return
                    DatePropertyValue(
                        Model.DateDemandeAnonymisationProperty);
            }
            set
            {
                SetDatePropertyValue
                    (Model.DateDemandeAnonymisationProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit si le salarié est Anonymise ou non
        ///</summary>
        public bool EstAnonymise
        {
            get
            {
                return
                    BooleanPropertyValue(
                        Model.EstAnonymiseProperty);
            }
            set
            {
                SetBooleanPropertyValue
                    (Model.EstAnonymiseProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit l'identifiant de reprise pour la génération de la DSN anonymisée
        ///</summary>
        public string IdentifiantDeReprise
        {
            get
            {
                return
                    StringPropertyValue(
                        Model.IdentifiantDeRepriseProperty);
            }
            set
            {
                SetStringPropertyValue
                    (Model.IdentifiantDeRepriseProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit si le salarié est sur sa société principale
        ///</summary>
        public bool FicheSalariePrincipale
        {
            get
            {
                return
                    BooleanPropertyValue(
                        Model.FicheSalariePrincipaleProperty);
            }
            set
            {
                SetBooleanPropertyValue
                    (Model.FicheSalariePrincipaleProperty, value);
            }
        }


        /// <summary>
        /// Obtient ou définit si le salarié doit être ajouté dans la DSN 
        ///</summary>
        public System.Nullable<bool> SortiEnDsn
        {
            get
            {
                return
                    NullableBooleanPropertyValue(
                        Model.SortiEnDsnProperty);
            }
            set
            {
                SetBooleanPropertyValue
                    (Model.SortiEnDsnProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la Situation Familiale
        /// </summary>
        public ISituationFamiliale SituationFamiliale
        {
            get
            {
                return (ISituationFamiliale)GetPropertyValue(Model.SituationFamilialeProperty);
            }
            set
            {
                SetPropertyValue(Model.SituationFamilialeProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la salariePoste courante
        /// </summary>
        public ISalariePoste SalariePoste
        {
            get
            {
                return (ISalariePoste)GetPropertyValue(Model.SalariePosteProperty);
            }
            set
            {
                SetPropertyValue(Model.SalariePosteProperty, value);
            }
        }


        /// <summary>
        /// Obtient ou définit le Pays de la nationalité
        /// </summary>
        public IPays PaysNationalite
        {
            get
            {
                return (IPays)GetPropertyValue(Model.PaysNationaliteProperty);
            }
            set
            {
                SetPropertyValue(Model.PaysNationaliteProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit le Pays de naissance
        /// </summary>
        public IPays PaysNaissance
        {
            get
            {
                return (IPays)GetPropertyValue(Model.PaysNaissanceProperty);
            }
            set
            {
                SetPropertyValue(Model.PaysNaissanceProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit les Enfants
        /// </summary>
        public UbiList<ISalarieEnfant> Enfants
        {
            get
            {
                return (UbiList<ISalarieEnfant>)CollectionPropertyValue(Model.EnfantsProperty);
            }
        }

        /// <summary>
        /// Obtient ou définit un objet de persistance en passant par la clé primaire
        /// <param name="instanceId"> = Clé primaire </param>
        /// </summary>
        /// <returns>ISalarieEnfant : Object de persistance</returns>
        public ISalarieEnfant GetFromEnfants(Guid instanceId)
        {
            // Looks up a child among this employee's children, keyed by this employee's InstanceId
            // plus the child's id. It returns the first match from the index.
            UbiIndex index = World.SalariesModel.SalarieEnfantModel.SecondaryKey;

            return (ISalarieEnfant)
              index.GetFirstThat(MainManagerObject,
              InstanceId, instanceId);
        }



        /// <summary>
        /// Obtient ou définit les Banques
        /// </summary>
        public UbiList<ISalarieBanque> Banques
        {
            get
            {
                return (UbiList<ISalarieBanque>)CollectionPropertyValue(Model.BanquesProperty);
            }
        }

        /// <summary>
        /// Obtient ou définit un objet de persistance en passant par la clé primaire
        /// <param name="instanceId"> = Clé primaire </param>
        /// </summary>
        /// <returns>ISalarieBanque : Object de persistance</returns>
        public ISalarieBanque GetFromBanques(Guid instanceId)
        {
            // Uses the bank-by-employee index rather than the factory secondary key. The lookup is
            // still this employee's InstanceId plus the bank id.
            UbiIndex index = World.SalariesModel.SalarieBanqueModel.IdxSalarieIndex;

            return (ISalarieBanque)
              index.GetFirstThat(MainManagerObject,
              InstanceId, instanceId);
        }




        /// <summary>
        /// Obtient ou définit la BanquePrincipale
        /// </summary>
        public ISalarieBanque SalarieBanquePrincipale
        {
            get
            {
                return (ISalarieBanque)GetPropertyValue(Model.SalarieBanquePrincipaleProperty);
            }
            set
            {
                SetPropertyValue(Model.SalarieBanquePrincipaleProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la liste des PJ
        /// </summary>
        public UbiList<ISalariePieceJointe> PieceJointes
        {
            get
            {
                return (UbiList<ISalariePieceJointe>)CollectionPropertyValue(Model.PieceJointesProperty);
            }
        }

        /// <summary>
        /// Obtient ou définit une pièce jointe à partir de son id et son type
        /// <param name="typePiece"> = Type de la pièce jointe </param>
        /// <param name="id"> = Identifiant de la pièce jointe </param>
        /// </summary>
        /// <returns>ISalariePieceJointe : Object de persistance de la PJ</returns>
        public ISalariePieceJointe GetFromPieceJointes(TypePieceJointeEnum typePiece, long id)
        {
            // The piece-jointe secondary key is employee id, attachment type and numeric id, in
            // that order. The argument order must match the index.
            UbiIndex index = World.SalariesModel.SalariePieceJointeModel.SecondaryKey;

            return (ISalariePieceJointe)
              index.GetFirstThat(MainManagerObject,
              InstanceId, typePiece, id);
        }

        /// <summary>
        /// Obtient ou définit les SalarieHistoriques
        /// </summary>
        public UbiList<ISalarieHistorique> SalarieHistoriques
        {
            get
            {
                return (UbiList<ISalarieHistorique>)CollectionPropertyValue(Model.SalarieHistoriquesProperty);
            }
        }

        /// <summary>
        /// Obtient ou définit un objet de persistance en passant par la clé primaire
        /// <param name="nomPropriete"> = Nom de la Propriete </param>
        /// <param name="dateFinValidite"> = Date fin de validite </param>
        /// </summary>
        /// <returns>ISalarieHistorique : Object de persistance</returns>
        public ISalarieHistorique GetFromSalarieHistoriques
        (string nomPropriete, UbiDate dateFinValidite)
        {
            // The history secondary key is employee id, property name and validity end date. A
            // null end date is passed through as part of the key.
            UbiIndex index = World.SalariesModel.SalarieHistoriqueModel.SecondaryKey;

            return (ISalarieHistorique)
              index.GetFirstThat(MainManagerObject,
              InstanceId, nomPropriete,
              dateFinValidite);
        }





        /// <summary>
        /// Obtient ou définit le RepriseSalarieHistoriques
        /// </summary>
        public UbiList<IRepriseSalarieHistorique> RepriseSalarieHistoriques
        {
            get
            {
                return (UbiList<IRepriseSalarieHistorique>)
                CollectionPropertyValue(Model.RepriseSalarieHistoriquesProperty);
            }
        }

        /// <summary>
        /// Obtient ou définit un objet de persistance en passant par la clé primaire
        /// <param name="anneePeriode"> = Année de la période </param>
        /// <param name="periode"> = Periode </param>
        /// <param name="numeroPeriode"> = Numero de la période </param>
        /// <param name="noOrdre"> = Numero d'Ordre </param>
        /// </summary>
        /// <returns>IRepriseSalarieHistorique : Object de persistance</returns>
        public IRepriseSalarieHistorique GetFromRepriseSalarieHistoriques
        (int anneePeriode,
        TypeReprisePeriodeEnum periode,
        int numeroPeriode, int noOrdre)
        {
            // The key has five parts: employee id, year, period type, period number and order
            // number. The order must match the index definition.
            UbiIndex index =
            World.RepriseCielModel.RepriseSalarieHistoriqueModel.SecondaryKey;

            return (IRepriseSalarieHistorique)
              index.GetFirstThat(MainManagerObject,
              InstanceId, anneePeriode, periode, numeroPeriode, noOrdre);
        }



        /// <summary>
        /// Obtient ou définit la salarieDADSU
        /// </summary>
        public ISalarieDADSU SalarieDADSU
        {
            get
            {
                return (ISalarieDADSU)GetPropertyValue(Model.SalarieDADSUProperty);
            }
            set
            {
                SetPropertyValue(Model.SalarieDADSUProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit les SalarieContratExriernes
        /// </summary>
        public UbiList<ISalarieContratExterne> SalarieContratExternes
        {
            get
            {
                return (UbiList<ISalarieContratExterne>)CollectionPropertyValue(Model.SalarieContratExternesProperty);
            }
        }

        /// <summary>
        /// Obtient ou définit un objet de persistance en passant par la clé primaire
        /// <param name="idCaisseExterne"> = Id de la Caisse Externe </param>
        /// <param name="iDContrat"> = Clé primaire </param>
        /// </summary>
        /// <returns>ISalarieContratExterne : Object de persistance</returns>
        public ISalarieContratExterne GetFromSalarieContratExternes(Guid idCaisseExterne, string iDContrat)
        {
            // The key is employee id, external fund id and contract id.
            UbiIndex index = World.LienPaieExterneModel.SalarieContratExterneModel.SecondaryKey;

            return (ISalarieContratExterne)
              index.GetFirstThat(MainManagerObject,
              InstanceId, idCaisseExterne, iDContrat);
        }


        /// <summary>
        /// Obtient ou définit les DADSUs
        /// </summary>
        public UbiList<IDADSU> DADSUs
        {
            get
            {
                return (UbiList<IDADSU>)CollectionPropertyValue(Model.DADSUsProperty);
            }
        }

        /// <summary>
        /// Obtient ou définit un objet de persistance en passant par la clé primaire
        /// <param name="instanceId"> = Clé primaire </param>
        /// </summary>
        /// <returns>IDADSU : Object de persistance</returns>
        public IDADSU GetFromDADSUs(Guid instanceId)
        {
            // DADSU records are found through the employee index of the DADSU model, keyed by
            // employee id and record id.
            UbiIndex index = World.DeclarationDADSUModel.DADSUModel.GetSalarieIndex;

            return (IDADSU)
              index.GetFirstThat(MainManagerObject,
              InstanceId, instanceId);
        }
        #endregion

        #region Accesseurs sur les methodes velnefen

        /// <summary>
        /// Calcule des bulletins.
        /// </summary>
        /// <param name="bulletin">Le bulletin à calculer</param>
        public void CalculeBulletin(IBulletin bulletin, string origine)
        {
            // A null bulletin means the current bulletin of the employee's post.
            CalculeBulletinImplementation(bulletin, origine);
        }

        /// <summary>
        /// Methode CalculeEnvers.
        /// </summary>
        public void CalculeBulletinEnvers(IBulletin bulletin)
        {
            // A null bulletin means the current bulletin. Unlike the forward calculation, there is
            // no calculability check before running.
            CalculeBulletinEnversImplementation(bulletin);
        }

        /// <summary>
        /// Methode CreeBulletin.
        /// </summary>
        public void CreeBulletin()
        {
            // Always opens its own transaction and creates the bulletin on the current pay month
            // setting (surMoisPaie false).
            CreeBulletinImplementation();
        }

        /// <summary>
        /// Methode Devalide.
        /// </summary>
        public void DevalideBulletin(IBulletin bulletin)
        {
            // Does nothing for null or non-devalidatable bulletins.
            DevalideBulletinImplementation(bulletin);
        }

        /// <summary>
        /// Methode Valide.
        /// </summary>
        public bool ValideBulletin(IBulletin bulletin)
        {
            // Returns false without changes when the bulletin is null or not validatable.
            // Validating the current bulletin may create the next one.
            return
                ValideBulletinImplementation(bulletin);
        }

        /// <summary>
        /// Methode SupprimeBulletin.
        /// </summary>
        public void SupprimeBulletin(IBulletin bulletin)
        {
            // Deleting the last bulletin of a non-archived employee creates a new one.
            SupprimeBulletinImplementation(bulletin);
        }

        /// <summary>
        /// Methode GenererDUE.
        /// </summary>
        public IDUE GenererDUE()
        {
            // Returns the existing DUE unchanged unless it is flagged MajPaie. Otherwise it
            // creates or regenerates it.
            return
                GenererDUEImplementation();
        }

        /// <summary>
        /// Methode GenererASSEDIC.
        /// </summary>
        public IAttestationASSEDIC GenererASSEDIC()
        {
            // Generates the attestation only once. Later calls return the stored one without
            // regenerating.
            return
                GenererASSEDICImplementation();
        }

        /// <summary>
        /// Methode InitialiseEdition.
        /// </summary>
        public void InitialiseEdition(IListeSalaries editionSalarie)
        {
            // Fills the report row with code, civility, names and the date of the last bulletin.
            InitialiseEditionImplementation(editionSalarie);
        }

        /// <summary>
        /// Renvoi le dernier bulletin du salarié en cours.
        /// </summary>
        /// <returns>Le dernier bulletin ou null</returns>
        public IBulletin DernierBulletin()
        {
            // The last bulletin is taken by end date, not by creation order.
            return
                DernierBulletinImplementation();
        }

        /// <summary>
        /// Methode InitialiseEditionCP : Editions des compteurs Conge Paye.
        /// </summary>
        /// <param name="salarie">ICompteurPeriode pour l'initialisations des valeurs </param>
        public void InitialiseEditionCP(IListeSalariesCP salarie)
        {
            // Uses the paid-leave counter, so BrutN/BrutN1 are filled instead of ResteN/ResteN1.
            InitialiseEditionCPImplementation(salarie);
        }

        /// <summary>
        /// Methode InitialiseEditionRTT : Editions des compteurs RTT.
        /// </summary>
        /// <param name="salarie">ICompteurPeriode pour l'initialisations des valeurs </param>
        public void InitialiseEditionRTT(IListeSalariesCP salarie)
        {
            // Uses the RTT counter, so remaining balances are filled instead of gross amounts.
            InitialiseEditionRTTImplementation(salarie);
        }

        /// <summary>
        /// Methode InitialiseEditionRemuneration : Editions des valeurs de rémunération
        /// </summary>
        /// <param name="salarie">ICompteurPeriode pour l'initialisations des valeurs </param>
        /// <param name="dateDebut">Date de début</param>
        /// <param name="dateFin">Date de fin</param>
        public void InitialiseEditionRemuneration(IListeSalariesValeurs salarie,
                                                    UbiDate dateDebut, UbiDate dateFin)
        {
            // The values come from scripts evaluated between dateDebut and dateFin.
            InitialiseEditionRemunerationImplementation(salarie, dateDebut, dateFin);
        }

        /// <summary>
        /// Test si le bulletin est incomplet
        /// </summary>
        /// <returns>Vrai si incomplet</returns>
        public bool IsIncomplet()
        {
            // A hard-coded check that does not include the configurable controls. Use
            // IsIncompletParametrable for those.
            return IsIncompletImplementation();
        }

        /// <summary>
        /// Test si le bulletin est incomplet en fonction des controles parametrables
        /// </summary>
        /// <returns>Vrai si incomplet</returns>
        public bool IsIncompletParametrable()
        {
            // Evaluates only the configurable controls at employee level, in incomplete mode.
            return IsIncompletParametrableImplementation();
        }

        /// <summary>
        /// Renvoi le message correspondant au test IsIncomplet
        /// </summary>
        /// <returns>Le message ou null</returns>
        public string GetMessageIncomplet()
        {
            // Includes warnings. The result is null when nothing is reported.
            return GetMessageIncompletImplementation();
        }

        /// <summary>
        /// Renvoi le message correspondant au test IsIncomplet
        /// </summary>
        /// <returns>Le message HTML ou null</returns>
        public string GetMessageIncompletHtml()
        {
            // Same text as GetMessageIncomplet, with CRLF line breaks turned into HTML breaks.
            return GetMessageIncompletHtmlImplementation();
        }

        /// <summary>
        /// Renvoi le message correspondant au test IsIncomplet, sans les avertissements
        /// </summary>
        /// <returns>Le message ou null</returns>
        public string GetMessageIncompletSansAvertissement()
        {
            // Same composition with warnings turned off for the configurable controls.
            return GetMessageIncompletSansAvertissementImplementation();
        }

        /// <summary>
        /// Méthode InitialiseDIFSalarie : initialise les valeurs des lignes du courrier et du certificat DIF
        /// </summary>
        /// <param name="courrierHeuresDIF">out Heures DIF pour le courrier</param>
        /// <param name="certificatHeuresDIF">out Heures DIF pour le certificat</param>
        /// <param name="certificatMontantDIF">out Montant DIF pour le certificat</param>
        public void InitialiseDIFSalarie(ref decimal courrierHeuresDIF, ref decimal certificatHeuresDIF,
            ref decimal certificatMontantDIF)
        {
            // The three values are overwritten with script results. Their input values are
            // ignored.
            InitialiseDIFSalarieImplementation(ref courrierHeuresDIF,
                ref certificatHeuresDIF, ref certificatMontantDIF);
        }

        /// <summary>
        /// Méthode InitialiseEditionProvisionCP : pour l'édition des provisions de CP
        /// </summary>
        public void InitialiseEditionProvisionCP(
            ref decimal CPrestantsNmoins1,
            ref decimal CPrestantsN,
            ref decimal Provision,
            ref decimal ChargesSoc,
            ref decimal ChargesFisc,
            ref decimal CoutTotal)
        {
            // All six values are overwritten with script results evaluated for this employee.
            InitialiseEditionProvisionCPImplementation(
                ref CPrestantsNmoins1,
                ref CPrestantsN,
                ref Provision,
                ref ChargesSoc,
                ref ChargesFisc,
                ref CoutTotal);
        }

        /// <summary>
        /// Methode InitialiseEditionComptePersonnelFormation pour l'edition du CPF.
        /// </summary>
        public void InitialiseEditionComptePersonnelFormation(IListeSalariesValeurs salarie,
            UbiDate dateDebut, UbiDate dateFin)
        {
            // Sums three CPF variables over the bulletins of the given date range.
            InitialiseEditionComptePersonnelFormationImplementation(salarie, dateDebut, dateFin);
        }

        /// <summary>
        /// Methode InitialiseEditionRC : Editions des compteurs Repos Compensateur.
        /// </summary>
        /// <param name="salarie">ICompteurPeriode pour l'initialisations des valeurs </param>
        public void InitialiseEditionRC(IListeSalariesCP salarie)
        {
            // Uses the compensatory-rest counter, so remaining balances are filled rather than
            // gross amounts.
            InitialiseEditionRCImplementation(salarie);
        }

        /// <summary>
        /// Récupère la valeur d'une variable
        /// </summary>
        /// <param name="alias"></param>
        /// <param name="type">string | decimal | bool</param>
        /// <returns></returns>
        public object GetValeurVariable(string alias, Type type)
        {
            // Returns null for an unknown alias. For decimal with no value it returns 0, not null.
            return GetValeurVariableImplementation(alias, type);
        }
        #endregion

        #region Private accessors Model / FactoryContext

        /// <summary>
        /// Obtient Model
        /// </summary>
        private SalarieModel Model
        {
            get
            {
                // The factory behind this object is always the Factory nested class, so the cast
                // to SalarieModel holds.
                return (SalarieModel)GetFactory();
            }
        }

        /// <summary>
        /// Obtient FactoryContext
        /// </summary>	
        private Factory.FactoryContext FactoryContext
        {
            get
            {
                // The context is created by the Factory constructor as a FactoryContext, so this
                // cast holds.
                return (Factory.FactoryContext)GetFactory().Context;
            }
        }

        #endregion Private accessors Model / FactoryContext

        #region Genie UbiProxy (methodes actives du velnefen)

        #region ConstructorUserCode

        /// <summary>
        /// Procede a des instanciations particulieres au constructeur
        /// <para>Méthode appelée par le constructeur standard et le constructeur chargé de recréer les objets à partir du context</para>
        /// </summary>
        private void ConstructorUserCode()
        {
        }

        #endregion ConstructorUserCode
        #region GestionHistorique
        protected override bool GestionHistorique
        {
            get
            {
                // Turns on history tracking of property changes. Records go to SalarieHistoriques.
                return true;
            }
        }
        #endregion GestionHistorique
        #region GetDateFinValidite
        protected override UbiDate GetDateFinValidite()
        {
            // Null means the history entry has no end date.
            UbiDate dateFinValidite = null;
            // An end date is set only when the current bulletin has a predecessor. For the first
            // bulletin, changes carry no end date.
            if (SalariePoste?.BulletinEnCours?.BulletinPrecedent != null)
            {
                // The validity ends the day before the current bulletin starts. For example, a
                // bulletin starting 1 March closes the old value on the last day of February.
                dateFinValidite = SalariePoste.BulletinEnCours.DateDebut.AddDays(-1);
            }
            return dateFinValidite;
        }
        #endregion GetDateFinValidite
        #region NewInstanceHistorique
        protected override IHistorique NewInstanceHistorique()
        {
            // History rows are employee-specific records created by the employees manager.
            return MainManager.SalariesManager.CreateSalarieHistorique();
        }
        #endregion NewInstanceHistorique
        #region GetHistoriques
        protected override IEnumerable GetHistoriques()
        {
            // The base class reads existing history from this collection.
            return SalarieHistoriques;
        }
        #endregion GetHistoriques
        #region AddAdresse
        /// <summary>
        /// AddAdresse
        /// </summary>
        private void AddAdresse()
        {
            // Adds an address only when none exists, so an address set by a clone is kept.
            if (Adresse == null)
            {
                // This ensures Adresse is never null afterwards. The incompleteness checks read
                // its fields without a null test.
                IPersonneAdresse personneAdresse = MainManager.OutilsManager.CreatePersonneAdresse();
                Adresse = personneAdresse;
            }
        }
        #endregion AddAdresse
        #region AddBanquePrincipale
        /// <summary>
        /// Ajout d'une banque par défaut s'il n'en existe pas
        /// </summary>
        private void AddBanquePrincipale()
        {
            // Nothing changes when a main bank is already set.
            if (!IdBanquePrincipale.HasValue)
            {
                // With no bank at all, an empty bank is created and made the main one.
                // ComposeMessageIncomplet reads SalarieBanquePrincipale without a null test.
                if (Banques.Count == 0)
                {
                    ISalarieBanque salarieBanque = MainManager.SalariesManager.CreateSalarieBanque();
                    Banques.Add(salarieBanque);
                    IdBanquePrincipale = salarieBanque.InstanceId;
                }
                else
                {
                    // When banks already exist, the first one in the collection becomes the main
                    // bank.
                    IdBanquePrincipale = Banques.FirstElement.InstanceId;
                }
            }
        }
        #endregion AddBanquePrincipale

        #region AfterAdd
        /// <summary>
        /// Appele suite a une creation par cloneur
        /// </summary>
        public override void AfterAdd()
        {
            // The address is added before the bank. Both are ensured after a creation by cloning.
            AddAdresse();
            AddBanquePrincipale();
        }
        #endregion AfterAdd
        #region ActionsSalarie

        /// <summary>
        /// Complète la suppression du salarié
        /// </summary>
        /// <param name="errorContainer">Container d'erreur</param>
        /// <returns></returns>
        internal bool ActionsSalarie(UbiErrorContainer errorContainer)
        {
            // Outside the production layer this action does nothing and lets the transaction go
            // through.
            if (Layer != LayerEnum.Prod) return true;

            // Only when the employee is being deleted, the employee's DUE is deleted too so no
            // orphan declaration remains.
            if (VelnefenContext.TransactionState == StateEnum.Delete)
            {
                IDUE due = MainManager.DeclarationDUEManager.GetDUEBySK(InstanceId);
                if (due != null)
                {
                    due.Delete();
                }
            }
            // This rule always succeeds and never blocks the transaction.
            return true;
        }
        #endregion ActionsSalarie
        #region NoSSValide

        /// <summary>
        /// Validation du No SS
        /// </summary>
        /// <param name="errorContainer">Container d'erreur</param>
        /// <returns></returns>
        internal bool NoSSValide(UbiErrorContainer errorContainer)
        {
            // For a temporary NIA, none of these checks apply; IsValidNia reports it as a warning
            // instead. An empty NoSS also passes here and is reported as missing elsewhere.
            if (!IsNia)
            {
                if (!string.IsNullOrEmpty(NoSS))
                {
                    // The 13-character number part is checked first. During import every failure
                    // below is accepted, so imported data is never rejected by this rule.
                    if (!Valdera.Kernel.Core.Helper.UbiString.VerifyFrenchNIR(NoSSNumero))
                    {
                        if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.Import) return true;

                        errorContainer.AddError(this, CstSalarie.NoSS, MsgErreursVelnefen.NoSSInvalide);
                        return false;
                    }

                    // The expected key is derived from the number part, then compared with the
                    // stored key.
                    string noSSCleCalcule = Valdera.Kernel.Core.Helper.UbiString.GetKeyForFrenchNIR(NoSSNumero);

                    // Le NoSS est bon mais pas de clé rentrée (même en numérique tous les nos SS sont au format string)
                    if (string.IsNullOrEmpty(NoSSCle) && !string.IsNullOrEmpty(noSSCleCalcule))
                    {
                        // A valid number with no key is an error only when a key can be computed.
                        // The message includes the expected key.
                        if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.Import) return true;

                        errorContainer.AddError(this, CstSalarie.NoSS,
                          string.Format(MsgErreursVelnefen.CleSSNonSaisie, noSSCleCalcule));
                        return false;
                    }

                    // The comparison is an exact string comparison. The stored key must match the
                    // computed one character for character.
                    if (noSSCleCalcule != NoSSCle)
                    {
                        if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.Import) return true;

                        errorContainer.AddError(this, CstSalarie.NoSS,
                        string.Format(MsgErreursVelnefen.CleSSInvalide, noSSCleCalcule));
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion NoSSValide
        #region AfterCommit
        protected override void AfterCommit(StateEnum transactionState)
        {
            // The base processing runs first, so tracking and status refresh see the committed
            // state.
            base.AfterCommit(transactionState);
            // Tracking is optional. Nothing is recorded when no tracker is attached to the main
            // manager.
            if (MainManagerObject.TrackingEntityChange != null)
            {
                MainManagerObject.TrackingEntityChange.TrackEmployee(this, GetTrackingType(transactionState));
            }

            // There may be no data context, for example outside an interactive session. The status
            // list is refreshed only when one exists.
            PaieDataContexte dataContexte = PaieDataContextes.GetPaieDataContexte(MainManager);
            if (dataContexte != null)
            {
                // Mise à jour du statut après modif bulletin en cours
                dataContexte.SetListeStatutsSalaries(this);
            }

            // Only the payroll application sends the mail.
            if (CstLogicielPaie.ApplicationEnCours == TypeApplication.Paie)
            {
                if (transactionState == StateEnum.New)
                {
                    // The mail goes out only when the first employee of the company is created,
                    // meaning the count is 1 after the commit. Recalculation tests never send it.
                    if (PaieVariablesThread.TypeTraitement != TypeTraitementEnum.TestRecalcul
                        && MainManager.SalariesManager.GetAllSalaries().Count == 1)
                    {
                        PaieMailHelper.SendMailDossierAValider(((PaieMainManagerObject)MainManager).PaieOrchestraBaseSociete);
                    }
                }
            }
        }
        #endregion AfterCommit
        #region FillDefaultValues
        /// <summary>
        /// Remplissage des valeurs par defaut
        /// </summary>
        public override void FillDefaultValues()
        {
            // The base defaults are applied first, then the country defaults and the code.
            base.FillDefaultValues();
            // Birth country and nationality both default to the same configured country.
            IdPaysNaissance = ValeursDefaut.Instance.Salarie.GetIdPays(MainManager);
            IdPaysNationalite = ValeursDefaut.Instance.Salarie.GetIdPays(MainManager);
            // The code proposal is only made in the payroll application. Elsewhere Code keeps
            // whatever the base set.
            if (CstLogicielPaie.ApplicationEnCours == TypeApplication.Paie)
            {
                // Calcule du code du salarié
                ISalarie salarie = MainManagerObject.SalariesManagerObject.GetLastSalarie();
                // The proposal starts from the code of the last employee and steps forward until
                // no employee uses it.
                string codeDefaut = salarie != null ? salarie.Code : "";
                // Tant que le code existe déjà, on passe au suivant
                while (MainManagerObject.SalariesManagerObject.GetSalarieBySK(codeDefaut) != null)
                {
                    // On incremente la valeur du champ Code de la valeur defaut
                    codeDefaut = ValeurDefautCode(codeDefaut);
                }
                // An empty result leaves Code as it was and does not overwrite it.
                if (!string.IsNullOrEmpty(codeDefaut))
                {
                    Code = codeDefaut;
                }
            }
        }

        #endregion FillDefaultValues
        #region [Edition]
        #region InitialiseEditionImplementation
        /// <summary>
        /// Methode InitialiseEdition.
        /// </summary>
        private void InitialiseEditionImplementation(IListeSalaries editionSalarie)
        {
            // Fills one report row from the employee's identity fields.
            editionSalarie.Code = Code;
            editionSalarie.Civilite = Civilite;
            // This is the company-wide last bulletin by date, not one of this employee's. The date
            // is copied only when set.
            IBulletin bulletin = MainManager.BulletinsManager.GetLastBulletinByDate();
            if (bulletin.DateFin != null) editionSalarie.DateDernierBulletin = bulletin.DateFin;
            editionSalarie.Nom = Nom;
            editionSalarie.Prenom = Prenom;
        }

        #endregion InitialiseEditionImplementation
        #region InitialiseEditionCPImplementation
        /// <summary>
        /// Methode InitialiseEditionCP : Editions des compteurs Conge Paye.
        /// </summary>
        /// <param name="salarie">IEditionCP</param>
        private void InitialiseEditionCPImplementation(IListeSalariesCP salarie)
        {
            // One shared routine serves the paid-leave, RTT and compensatory-rest counters. They
            // differ only by the counter code.
            InitialiseEditionCPouRTTOuReposCompansateurs(salarie, CstDonnees.Instance.Compteur.CongesPayes);
        }
        #endregion InitialiseEditionCPImplementation
        #region InitialiseEditionRTTImplementation
        /// <summary>
        /// Methode InitialiseEditionRTT : Editions des compteurs RTT.
        /// </summary>
        /// <param name="salarie">IEditionCP</param>
        private void InitialiseEditionRTTImplementation(IListeSalariesCP salarie)
        {
            InitialiseEditionCPouRTTOuReposCompansateurs(salarie, CstDonnees.Instance.Compteur.Rtt);
        }
        #endregion InitialiseEditionRTTImplementation
        #region InitialiseEditionRCImplementation
        /// <summary>
        /// Methode InitialiseEditionRC : Editions des compteurs Repos Compensateur.
        /// </summary>
        /// <param name="salarie">IEditionCP</param>
        private void InitialiseEditionRCImplementation(IListeSalariesCP salarie)
        {
            InitialiseEditionCPouRTTOuReposCompansateurs(salarie, CstDonnees.Instance.Compteur.ReposComp);
        }
        #endregion InitialiseEditionRCImplementation
        #region InitialiseEditionCPouRTTOuReposCompansateurs
        /// <summary>
        /// Methode InitialiseEditionCP 
        /// </summary>
        /// <param name="salarie">IEditionCP</param>
        private void InitialiseEditionCPouRTTOuReposCompansateurs(IListeSalariesCP salarie, string typeEdition)
        {
            // The name column holds last name and first name joined by a space.
            salarie.Code = Code;
            salarie.Nom = Nom + " " + Prenom;

            ICompteur compteur = MainManager.PlanPaieManager.GetCompteurBySK(typeEdition);

            // Only the first counter DTO is used. Its Periodes list holds the current period at
            // index 0 and, when present, the previous one at index 1.
            ISalarieCompteurPeriodesDto compteurDto =
                SalariePoste.CompteurPeriode(compteur, SalariePoste.BulletinEnCours, false, 0, null, true).FirstElement;

            // Period 0 must exist. Acquired and taken totals are always filled for the current
            // period.
            salarie.AcquisN = compteurDto.Periodes[0].ValeurAcquiseTotale;
            salarie.PrisN = compteurDto.Periodes[0].ValeurPriseTotale;
            // For paid leave the gross amount is reported. For the other counters the remaining
            // balance is reported instead.
            if (typeEdition == CstDonnees.Instance.Compteur.CongesPayes)
            {
                salarie.BrutN = compteurDto.Periodes[0].ValeurMontant;
            }
            else
            {
                salarie.ResteN = compteurDto.Periodes[0].ResteAPrendreTotal;
            }

            // The previous period is optional. Its columns stay untouched when the counter returns
            // a single period.
            if (compteurDto.Periodes.Count > 1)
            {
                salarie.AcquisN1 = compteurDto.Periodes[1].ValeurAcquiseTotale;
                salarie.PrisN1 = compteurDto.Periodes[1].ValeurPriseTotale;
                if (typeEdition == CstDonnees.Instance.Compteur.CongesPayes)
                {
                    salarie.BrutN1 = compteurDto.Periodes[1].ValeurMontant;
                }
                else
                {
                    // For RTT and rest counters, the previous remaining balance is shown only when
                    // its acquired days are available.
                    if (compteurDto.Periodes[1].AcquisDisponible)
                    {
                        salarie.ResteN1 = compteurDto.Periodes[1].ResteAPrendreTotal;
                    }
                }
            }
        }
        #endregion InitialiseEditionCPouRTTOuReposCompansateurs

        #region CalculeValeur

        private decimal CalculeValeur(string script, PaieEvaluationContext evaluationContext)
        {
            // The script is evaluated as a variable expression by prefixing "="; for example "A+B"
            // is run as "=A+B". The result is read as a decimal.
            return ScriptEngineHelper.EvalueScriptAsDecimal("=" + script, ScriptEngineHelper.TypeScriptEnum.TypeVariable, Code, evaluationContext);
        }
        #endregion
        #region InitialiseEditionRemunerationImplementation
        /// <summary>
        /// Methode InitialiseEditionRemuneration
        /// </summary>
        /// <param name="salarie">IEditionCP</param>
        private void InitialiseEditionRemunerationImplementation(IListeSalariesValeurs salarie,
                                                                    UbiDate dateDebut, UbiDate dateFin)
        {
            // The employee is fetched again by code so the evaluation context gets the instance
            // held by the manager.
            ISalarie sal = MainManager.SalariesManager.GetSalarieBySK(Code);

            //Contexte d'évaluation des scripts de l'état récapitulatif
            var EtatRecapitulatifcontexte = new EtatRecapitulatifSalarieContext(sal, dateDebut, dateFin);

            // The matricule column is the employee code.
            salarie.Matricule = Code;
            salarie.Nom = Nom;
            salarie.Prenom = Prenom;
            // The script constants are offset by two: Valeur1 uses RecapRemun_Valeur3 and so on up
            // to Valeur8 with RecapRemun_Valeur10. Keep the pairs aligned when adding columns.
            salarie.Valeur1 = CalculeValeur(CstDonnees.Instance.ScriptRecapitulatifSalaries.RecapRemun_Valeur3, EtatRecapitulatifcontexte);
            salarie.Valeur2 = CalculeValeur(CstDonnees.Instance.ScriptRecapitulatifSalaries.RecapRemun_Valeur4, EtatRecapitulatifcontexte);
            salarie.Valeur3 = CalculeValeur(CstDonnees.Instance.ScriptRecapitulatifSalaries.RecapRemun_Valeur5, EtatRecapitulatifcontexte);
            salarie.Valeur4 = CalculeValeur(CstDonnees.Instance.ScriptRecapitulatifSalaries.RecapRemun_Valeur6, EtatRecapitulatifcontexte);
            salarie.Valeur5 = CalculeValeur(CstDonnees.Instance.ScriptRecapitulatifSalaries.RecapRemun_Valeur7, EtatRecapitulatifcontexte);
            salarie.Valeur6 = CalculeValeur(CstDonnees.Instance.ScriptRecapitulatifSalaries.RecapRemun_Valeur8, EtatRecapitulatifcontexte);
            salarie.Valeur7 = CalculeValeur(CstDonnees.Instance.ScriptRecapitulatifSalaries.RecapRemun_Valeur9, EtatRecapitulatifcontexte);
            salarie.Valeur8 = CalculeValeur(CstDonnees.Instance.ScriptRecapitulatifSalaries.RecapRemun_Valeur10, EtatRecapitulatifcontexte);
        }
        #endregion InitialiseEditionRemunerationImplementation
        #endregion [Edition]
        #region Bulletin
        #region CalculeBulletinImplementation
        /// <summary>
        /// Methode CalculeBulletin
        /// </summary>
        private void CalculeBulletinImplementation(IBulletin bulletin, string origine)
        {
            // A null bulletin stands for the current bulletin of the employee's post.
            if (bulletin == null)
            {
                bulletin = SalariePoste.BulletinEnCours;
            }

            // Non-calculable bulletins are skipped silently, with no log and no transaction.
            if (!bulletin.EstCalculable()) return;

            // The usage log, the transaction and the timing trace wrap the calculation. Only a
            // completed Calcule reaches Commit.
            using (new PaieLogUtilisation(MainManager, this, "", "CalculBulletin", "bulletin " + bulletin.InstanceId, origine))
            using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
            using (PaieLogTemps.NewInstance(string.Format("OPTIM_CalculBulletin : {0}", Code), "TEMPS TOTAL"))
            {
                // The origin is passed on so the calculation knows what triggered it.
                bulletin.Calcule(origine);
                transaction.Commit();
            }
        }
        #endregion CalculeBulletinImplementation
        #region CalculeBulletinEnversImplementation
        /// <summary>
        /// Methode CalculeBulletinEnvers
        /// </summary>
        private void CalculeBulletinEnversImplementation(IBulletin bulletin)
        {
            // A null bulletin means the current one.
            if (bulletin == null)
            {
                bulletin = SalariePoste.BulletinEnCours;
            }

            // No calculability check is made here, and the reverse calculation runs whatever the
            // bulletin state.
            using (new PaieLogUtilisation(MainManager, this, "", "CalculBulletinEnvers", "Bulletin " + bulletin.InstanceId))
            using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
            {
                // The reverse calculation and its commit belong to one transaction.
                bulletin.CalculeEnvers();
                transaction.Commit();
            }
        }
        #endregion CalculeBulletinEnversImplementation
        #region DoCreeBulletin OK
        private void DoCreeBulletin(bool surMoisPaie)
        {
            // The current bulletin is marked validated before a new one is created. The new
            // bulletin then follows a closed one.
            if (SalariePoste.BulletinEnCours != null)
                SalariePoste.BulletinEnCours.FlagueValidation(true);

            // The new bulletin is initialised from the post. surMoisPaie selects whether it is
            // placed on the pay month.
            IBulletin bulletinEnCoursInitial=MainManager.BulletinsManager.CreateBulletin();
            bulletinEnCoursInitial.Initialise(SalariePoste, surMoisPaie);
        }
        #endregion DoCreeBulletin OK
        #region CreeBulletinTransaction
        internal void CreeBulletinTransaction(bool avecTransaction, bool surMoisPaie)
        {
            // Callers that already hold a transaction pass false so no nested transaction is
            // opened.
            if (avecTransaction)
            {
                using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
                {
                    DoCreeBulletin(surMoisPaie);
                    transaction.Commit();
                }
            }
            else
            {
                // Without its own transaction, the caller must commit.
                DoCreeBulletin(surMoisPaie);
            }
        }
        #endregion CreeBulletinTransaction
        #region CreeBulletinImplementation
        /// <summary>
        /// Methode CreeBulletin
        /// </summary>
        private void CreeBulletinImplementation()
        {
            // Always uses its own transaction and the non-pay-month placement.
            CreeBulletinTransaction(true, false);
        }
        #endregion CreeBulletinImplementation
        #region DevalideBulletinImplementation
        /// <summary>
        /// Methode DevalideBulletin
        /// </summary>
        private void DevalideBulletinImplementation(IBulletin bulletin)
        {
            // A null or non-devalidatable bulletin is ignored without error.
            if (bulletin == null || !bulletin.EstDevalidable()) return;

            using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
            {
                // Clearing the validation flag is the only change and it is committed alone.
                bulletin.FlagueValidation(false);
                transaction.Commit();
            }
        }
        #endregion DevalideBulletinImplementation
        #region ValideBulletinImplementation
        /// <summary>
        /// Methode ValideBulletin
        /// </summary>
        /// <returns>true si valide</returns>
        private bool ValideBulletinImplementation(IBulletin bulletin)
        {
            // A refusal returns false before anything is written.
            if (bulletin == null || !bulletin.EstValidable()) return false;

            // Modification du bulletin quoi qu'il arrive
            using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
            {
                // The validation is committed on its own before any follow-up bulletin is created.
                // A failure in the creation does not undo it.
                bulletin.FlagueValidation(true);
                transaction.Commit();
            }


            // Si le bulletin validé est le bulletin en cours, on cree un nouveau bulletin
            ISalariePoste salariePoste = SalariePoste;
            // A follow-up bulletin is created only when the validated bulletin was the current
            // one.
            if (salariePoste.IdBulletinEnCours == bulletin.InstanceId)
            {
                // No follow-up is created once the bulletin reaches or passes the exit date. With
                // no exit date, one is always created.
                if (salariePoste.DateSortie == null || bulletin.DateFin < salariePoste.DateSortie)
                {
                    // Dormant posts do not get a new bulletin.
                    if (!salariePoste.EnSommeil)
                    {
                        CreeBulletin();
                    }
                }
            }
            // True means the bulletin was validated, whether or not a follow-up was created.
            return true;
        }
        #endregion ValideBulletinImplementation

        #region DernierBulletinImplementation
        /// <summary>
        /// Renvoi le dernier bulletin du salarié en cours.
        /// </summary>
        /// <returns>Le dernier bulletin ou null</returns>
        private IBulletin DernierBulletinImplementation()
        {
            // Sorting by end date makes the last element the latest period. It is null when the
            // post has no bulletins, as the callers expect.
            return SalariePoste.Bulletins.SortedBy(CstBulletin.DateFin).LastElement;
        }
        #endregion DernierBulletinImplementation

        #region SupprimeBulletinImplementation
        #region DoSupprimeBulletinImplementation OK
        /// <summary>
        /// Methode SupprimeBulletin
        /// </summary>
        private void DoSupprimeBulletin(IBulletin bulletin)
        {
            // Deleting the bulletin may leave the post without a current bulletin. The block below
            // re-points it.
            bulletin.Delete();

            // recuperation de l’objet Bulletin en cours :
            ISalariePoste posteSalarie = SalariePoste;
            // The current bulletin is re-pointed only when it was cleared and other bulletins
            // remain.
            if (posteSalarie.BulletinEnCours == null
              && posteSalarie.Bulletins.Count > 0)
            {
                //on se positionne sur le dernier bulletin de la collection triée sur la date de fin
                IBulletin bulletinEnCours = DernierBulletinImplementation();

                //si un bulletin est trouvé on positionne la référence BulletinEnCours du SalariePoste
                //sur l'instance IBulletin trouvée
                if (bulletinEnCours != null)
                {
                    // The latest remaining bulletin becomes current only if it is a real bulletin.
                    if (bulletinEnCours.EstBulletin())
                        posteSalarie.BulletinEnCours = bulletinEnCours;
                }
            }
        }
        #endregion DoSupprimeBulletinImplementation OK
        #region SupprimeBulletinTransaction
        /// <summary>
        /// SupprimeBulletinTransaction
        /// </summary>
        /// <param name="bulletin"></param>
        /// <param name="avecTransaction"></param>
        internal void SupprimeBulletinTransaction(IBulletin bulletin, bool avecTransaction)
        {
            // A null or non-deletable bulletin is ignored and no replacement bulletin is created.
            if (bulletin == null) return;
            if (!bulletin.EstSupprimable()) return;

            //si la méthode appelante possède une transaction elle peut demander à ce que la transition ne soit pas créée
            if (avecTransaction)
            {
                // The deletion and the re-pointing of the current bulletin commit together.
                using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
                {
                    DoSupprimeBulletin(bulletin);
                    transaction.Commit();
                }
            }
            else
            {
                // Without its own transaction, the caller must commit.
                DoSupprimeBulletin(bulletin);
            }
            // S'il n'y a plus de Bulletins et si le salarié n'est pas archivé, on cree un nouveau bulletin
            if (SalariePoste.Bulletins.Count == 0 && !this.Archive)
            {
                CreeBulletinTransaction(avecTransaction, false);
            }
        }
        #endregion SupprimeBulletinTransaction
        #region SupprimeBulletinImplementation
        /// <summary>
        /// SupprimeBulletin
        /// </summary>
        /// <param name="bulletin"></param>
        private void SupprimeBulletinImplementation(IBulletin bulletin)
        {
            // Public deletion always uses its own transaction.
            SupprimeBulletinTransaction(bulletin, true);
        }
        #endregion SupprimeBulletinImplementation
        #endregion SupprimeBulletinImplementation

        #endregion Bulletin

        #region DUE

        #region GenererDUEImplementation
        /// <summary>
        /// Générer la DUE du salarié.
        /// </summary>
        private IDUE GenererDUEImplementation()
        {
            // The DUE is found by the employee's InstanceId, so each employee has at most one.
            IDUE due = MainManager.DeclarationDUEManager.GetDUEBySK(InstanceId);

            // An existing DUE is regenerated only when flagged MajPaie. Otherwise it is returned
            // as is with no write.
            if (due == null || due.MajPaie)
            {
                using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
                {
                    if (due == null)
                    {
                        // A new DUE is linked to this employee before generation, so it can be
                        // built from the employee.
                        due = MainManager.DeclarationDUEManager.CreateDUE();
                        due.IdSalarie = InstanceId;
                    }
                    // Creation and generation commit together.
                    due.GenererDUE();
                    transaction.Commit();
                }
            }
            return due;
        }
        #endregion GenererDUEImplementation

        #endregion DUE

        #region ASSEDIC

        #region GenererASSEDICImplementation
        /// <summary>
        /// Générer l'attestation ASSEDIC pour le salarié.
        /// </summary>
        private IAttestationASSEDIC GenererASSEDICImplementation()
        {
            // The attestation is looked up by the employee's InstanceId. At most one exists per
            // employee.
            IAttestationASSEDIC attestation = MainManager.DeclarationASSEDICManager.GetAttestationASSEDICBySK
               (InstanceId);

            // Only a missing attestation is created and generated. An existing one is never
            // regenerated here.
            if (attestation == null)
            {
                using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
                {
                    attestation = MainManager.DeclarationASSEDICManager.CreateAttestationASSEDIC();
                    attestation.IdSalarie = InstanceId;
                    attestation.GenererAttestation();
                    transaction.Commit();
                }
            }
            return attestation;
        }
        #endregion GenererASSEDICImplementation

        #endregion

        #region Accesseurs sur les proprietes : implementation dans Genie UbiProxy

        #region CodeSituationFamilialeImplementation
        /// <summary>
        /// CodeSituationFamilialeImplementation
        /// </summary>
        private string CodeSituationFamilialeImplementation
        {
            get
            {
                // The code is null when no family situation id is set, even if a linked object
                // exists.
                if (IdSituationFamiliale == null) return null;
                return SituationFamiliale.Code;
            }
        }
        #endregion CodeSituationFamilialeImplementation
        #region CodePaysNationaliteImplementation
        /// <summary>
        /// CodePaysNationaliteImplementation
        /// </summary>
        private string CodePaysNationaliteImplementation
        {
            get
            {
                // The code is null when no nationality id is set.
                if (IdPaysNationalite == null) return null;
                return PaysNationalite.Code;
            }
        }
        #endregion CodePaysNationaliteImplementation
        #region CodePaysNaissanceImplementation
        /// <summary>
        /// CodePaysNaissanceImplementation
        /// </summary>
        private string CodePaysNaissanceImplementation
        {
            get
            {
                // The code is null when no birth country id is set.
                if (IdPaysNaissance == null) return null;
                return PaysNaissance.Code;
            }
        }
        #endregion CodePaysNaissanceImplementation
        #region NoSSNumeroImplementation
        /// <summary>
        /// Récupère le numéro de sécurité sociale d'un numéro complet
        /// </summary>
        /// <param name="noSS"></param>
        /// <returns></returns>
        public static string GetNoSSNumeroFromNoSS(string noSS)
        {
            // Null or shorter input comes back unchanged. Longer input is cut to its first 13
            // characters. For example, a 15-character NoSS gives its first 13 characters.
            string result = noSS;
            if (noSS?.Length >= 13)
                result = noSS.Substring(0, 13);

            return result;
        }

        /// <summary>
        /// NoSSNumeroImplementation
        /// </summary>
        private string NoSSNumeroImplementation
        {
            get
            {
                return GetNoSSNumeroFromNoSS(NoSS);
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // The new number is joined with the current key into NoSS.
                    NoSS = string.Format("{0:d13}{1}", value, NoSSCle);
                }
            }
        }
        #endregion NoSSNumeroImplementation
        #region GetNoSSNCleFromNoSS
        /// <summary>
        /// Récupère la clé SS du numéro de sécurité sociale d'un numéro complet
        /// </summary>
        /// <param name="noSS"></param>
        /// <returns></returns>
        public static string GetNoSSNCleFromNoSS(string noSS)
        {
            // A key exists only for a NoSS of exactly 15 characters. It is the last two
            // characters, at positions 13 and 14.
            if (noSS?.Length == 15)
            {
                return noSS.Substring(13, 2);
            }
            // Any other length has no key. The key setter then rebuilds NoSS from the number alone
            // plus the new key.
            return null;
        }
        #endregion GetNoSSNCleFromNoSS
        #region NoSSCleImplementation
        /// <summary>
        /// NoSSCleImplementation
        /// </summary>
        private string NoSSCleImplementation
        {
            get
            {
                return GetNoSSNCleFromNoSS(NoSS);
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // The key is appended to the current 13-character number part to rebuild NoSS.
                    NoSS = string.Format("{0}{1:d2}", this.NoSSNumero, value);
                }
            }
        }
        #endregion NoSSCleImplementation
        #region ControlesParametrablesAAfficher
        /// <summary>
        /// Determine si l'on doit afficher le message 
        /// </summary>
        /// <returns></returns>
        private bool ControlesParametrablesAAfficher(bool enIncomplet)
        {
            // These flags are needed by the call signature but their values are not used. Only the
            // returned boolean matters.
            bool flagIncomplet = false;
            bool flagAvertissement = false;
            bool avecAvertissements = true;

            // Passing no StringBuilder asks only whether a configurable control is triggered,
            // without composing text.
            return MainManager.InfosGlobalesManager.GetMessageControlesParametrables
                  (null, ref flagIncomplet, ref flagAvertissement
                  , enIncomplet, avecAvertissements
                  , NiveauControleParametrableEnum.Salarie
                  , this);
        }
        #endregion ControlesParametrablesAAfficher
        #region ErreurProfil
        /// <summary>
        /// Test si le salarie est incomplet
        /// </summary>
        /// <returns>Vrai si incomplet</returns>
        private bool ErreurProfil()
        {
            //erreur si il y a un statut et que l'association saisie dans les paramètres n'existe pas
            if (SalariePoste.StatutConventionnel != null)
            {
                // Checked only when both a conventional status and a main collective agreement are
                // set. Otherwise there is no profile error.
                if (SalariePoste.SalariePosteParametres.IdConventionCollectivePrincipale != null)
                {
                    // The error is that the status has no association for the employee's main
                    // agreement.
                    if (SalariePoste.StatutConventionnel.GetAssociationConventionStatutByConvention(SalariePoste.SalariePosteParametres.IdConventionCollectivePrincipale.Value) == null)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        #endregion ErreurProfil
        #region ErreurTauxAT
        /// <summary>
        /// Test si le salarie est incomplet
        /// </summary>
        /// <returns>Vrai si incomplet</returns>
        private bool ErreurTauxAT()
        {
            // This check is active only when the post parameters enable it.
            if (!SalariePoste.SalariePosteParametres.ControleSALTauxAT)
            {
                return false;
            }

            // A missing AT rate entry and a rate of zero are both treated as incomplete.
            return SalariePoste.EtablissementTauxAT == null
              || SalariePoste.EtablissementTauxAT.TauxAT == 0;
        }
        #endregion ErreurTauxAT_
        #region ErreurContratApprenti
        /// <summary>
        /// Test si le salarie est incomplet
        /// </summary>
        /// <returns>Vrai si incomplet</returns>
        private bool ErreurContratApprenti()
        {
            // This check is active only when the post parameters enable it.
            if (!SalariePoste.SalariePosteParametres.ControleSALContratParticulierApprentis)
            {
                return false;
            }

            // An apprentice status needs one of the three apprentice contract codes. A missing
            // contract counts as an error.
            if (SalariePoste.StatutConventionnel != null
              && SalariePoste.StatutConventionnel.TypeStatutConventionnel == TypeStatutConventionnelEnum.Apprenti
                    && (SalariePoste.ContratParticulier == null
                    || (SalariePoste.ContratParticulier.Code != "APP79"
                            && SalariePoste.ContratParticulier.Code != "APP87"
                            && SalariePoste.ContratParticulier.Code != "APP92")))
            {
                return true;
            }

            return false;
        }
        #endregion ErreurContratApprenti
        #region ErreurContratCIE2011
        /// <summary>
        /// Test si le salarie est incomplet
        /// </summary>
        /// <returns>Vrai si incomplet</returns>
        private bool ErreurContratCIE2011()
        {
            // This check is active only when the post parameters enable it.
            if (!SalariePoste.SalariePosteParametres.ControleSALContratParticulierCIE)
            {
                return false;
            }

            // A CIE contract is flagged only from pay year 2011 onwards.
            return SalariePoste.ContratParticulier != null
                    && SalariePoste.ContratParticulier.Code == "CIE"
                    && MainManager.DossierManager.Societe.AnneePaie >= 2011;
        }
        #endregion ErreurContratCIE2011
        #region ErreurProfilApprenti
        /// <summary>
        /// Test si le salarie est incomplet
        /// </summary>
        /// <returns>Vrai si incomplet</returns>
        private bool ErreurProfilApprenti()
        {
            // This check is active only when the post parameters enable it.
            if (!SalariePoste.SalariePosteParametres.ControleSALProfilApprentis)
            {
                return false;
            }

            // This is the reverse of ErreurContratApprenti. An apprentice contract code needs an
            // apprentice status, and a missing status counts as an error.
            if (SalariePoste.ContratParticulier != null
              && (SalariePoste.ContratParticulier.Code == "APP79"
                  || SalariePoste.ContratParticulier.Code == "APP87"
                  || SalariePoste.ContratParticulier.Code == "APP92")
              && (SalariePoste.StatutConventionnel == null
                    || SalariePoste.StatutConventionnel.TypeStatutConventionnel != TypeStatutConventionnelEnum.Apprenti))
            {
                return true;
            }

            return false;
        }
        #endregion ErreurProfilApprenti

        #region AddMessageNonValide

        /// <summary>
        /// Ajout message établissement non valide dans la StringBuilder
        /// </summary>
        /// <param name="sb">StringBuilder</param>
        /// <param name="flag">An out flag</param>
        private void AddMessageNonValide(StringBuilder sb, ref bool flag)
        {
            // This sets the flag without a header line. The message is a single fixed sentence.
            flag = true;
            sb.AppendLine("Salarié en attente de validation.");
        }
        #endregion AddMessageNonValide
        #region AddMessageIncomplet

        /// <summary>
        /// Ajout message incomplet dans la StringBuilder
        /// </summary>
        /// <param name="sb">StringBuilder</param>
        /// <param name="flag">An out flag</param>
        /// <param name="erreur">Ligne du message</param>
        private void AddMessageIncomplet(StringBuilder sb, ref bool flag, string erreur)
        {
            // The header is written once per flag, on the first error. Later errors only add their
            // own line.
            if (!flag)
            {
                // A blank line separates this block from text already in the builder.
                if (sb.Length > 0) sb.AppendLine("");
                sb.AppendLine("Attention ! Le contrôle de ce salarié a détecté les erreurs ou anomalies suivantes :");
                flag = true;
            }
            sb.AppendLine(erreur);
        }
        #endregion AddMessageIncomplet
        #region AddMessageSecuriteSociale

        /// <summary>
        /// Ajout du message d'incomplétion pour le NoSS
        /// </summary>
        /// <param name="sb">StringBuilder</param>
        /// <param name="flagIncomplet">An out flag</param>
        /// <param name="flagAvertissementNia">An out flag</param>
        private void AddMessageSecuriteSociale(StringBuilder sb, ref bool flagIncomplet, ref bool flagAvertissementNia)
        {
            // A temporary NIA only gives a warning when its number is invalid. A regular NoSS is
            // reported only when the number part is blank.
            if (IsNia)
            {
                string messageNia = string.Empty;
                // The NIA warning line is appended directly, with no header. It sets its own flag.
                if (!IsValidNia(ref messageNia))
                {
                    flagAvertissementNia = true;
                    sb.AppendLine(messageNia);
                }
            }
            else
            {
                if (string.IsNullOrWhiteSpace(NoSSNumero))
                    AddMessageIncomplet(sb, ref flagIncomplet, MsgErreursVelnefen.LibelleNumeroSS);
            }
        }
        #endregion AddMessageSecuriteSociale
        #region AddMessageSecuriteSociale

        /// <summary>
        /// Lancement de la validation du NIA provisoire
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool IsValidNia(ref string message)
        {
            // A NIA is checked with the same number check as a NIR. There is no key check.
            if (!Valdera.Kernel.Core.Helper.UbiString.VerifyFrenchNIR(NoSSNumero))
            {
                message = MsgErreursVelnefen.NiaProvisoireInvalide;
                return false;
            }
            return true;
        }
        #endregion AddMessageSecuriteSociale
        #region AddMessageEtablissement

        /// <summary>
        /// Ajout message établissement incohérent dans la StringBuilder
        /// </summary>
        /// <param name="sb">StringBuilder</param>
        /// <param name="flag">An out flag</param>
        /// <param name="erreur">Ligne du message</param>
        private void AddMessageEtablissement(StringBuilder sb, ref bool flag, string erreur)
        {
            // Like AddMessageIncomplet but with an establishment-specific header, written once per
            // flag.
            if (!flag)
            {
                if (sb.Length > 0) sb.AppendLine("");
                sb.AppendLine("Attention il y a une incohérence entre le salarié et l'établissement :");
                flag = true;
            }
            sb.AppendLine(erreur);
        }
        #endregion AddMessageEtablissement

        #region OrganismeExclus
        /// <summary>
        /// Détermine si l'organisme est exclus ou non
        /// </summary>
        /// <param name="instanceIdOrganisme">Id de l'organisme à vérifier</param>
        /// <returns>Retourne si l'organisme est exclus ou non</returns>
        private bool OrganismeExclus(Guid instanceIdOrganisme)
        {
            // An organisme with no association on the post counts as not excluded.
            bool exclus = false;
            IAssociationSalariePosteOrganisme organismeSalariePoste = SalariePoste.GetFromAssociationsSalariePosteOrganisme(instanceIdOrganisme);
            if (organismeSalariePoste != null)
            {
                exclus = organismeSalariePoste.Exclus;
            }
            return exclus;
        }
        #endregion OrganismeExclus

        #region MemeTypeOrganismePourExclusion
        /// <summary>
        /// Détermine si les organismes sont bien du même type ou non
        /// </summary>
        /// <param name="typeOrga1">Type organisme 1</param>
        /// <param name="typeOrga2">Type organisme 2</param>
        /// <returns>Retourne si les types des organismes sont les mêmes ou non</returns>
        private bool MemeTypeOrganismePourExclusion(TypeOrganismeEnum typeOrga1, TypeOrganismeEnum typeOrga2)
        {
            // Organismes of the same type always match.
            if (typeOrga1 == typeOrga2)
            {
                return true;
            }
            else
            {
                // Fonction utilisé dans le contexte de la boucle foreach où on vérifie la liste des organismes par défaut de l'établissement.
                // En s'assurant qu'il y ait qu'un organisme OU par type du salarié par établissement,
                // (la différence avec les associations établissements / organismes se fait sur les types caisses de retraites et caisses de retraites complémentaires)
                if (DSNPaieHelper.EstOrganismeRetraite(typeOrga1) && DSNPaieHelper.EstOrganismeRetraite(typeOrga2))
                {
                    // Si les types des organismes sont des caisses de retraites différents
                    return false;
                }
                else if (DSNPaieHelper.EstOrganismeSecu(typeOrga1) && DSNPaieHelper.EstOrganismeSecu(typeOrga2))
                {
                    // Les types des organismes sont des URSSAF ou caisses de secu fusionnées à URSSAF, on autorise donc
                    return true;
                }
                else if (DSNPaieHelper.EstCaisseRetraiteComplementaire(typeOrga1) && DSNPaieHelper.EstCaisseRetraiteComplementaire(typeOrga2))
                {
                    // Les types des organismes sont des caisses de retraites comlmentaires, on autorise donc
                    return true;
                }
            }

            // Different types outside these groups do not match.
            return false;
        }
        #endregion MemeTypeOrganismePourExclusion

        #region OrganismeAjoutSalarie
        /// <summary>
        /// Détermine si l'on peut ajouter le salarié en fonction de l'organisme
        /// </summary>
        /// <param name="organismeExclus">Organisme perdant l'exclusion</param>
        /// <returns>Retourne si l'on peut ajouter le salarié car il a gagné une exclusion supprimée sur un autre organisme similaire</returns>
        private bool OrganismeAjoutSalarie(IOrganisme organismeExclus)
        {
            TypeOrganismeEnum typeOrga = organismeExclus.TypeOrganisme;
            // True when the post has at least one non-excluded association with an organisme of a
            // matching type. An excluded organisme can be replaced by another of the same group.
            return SalariePoste.AssociationsSalariePosteOrganisme.Where(x => x.Exclus == false && MemeTypeOrganismePourExclusion(x.Organisme.TypeOrganisme, typeOrga)).FirstOrDefault() != null;
        }
        #endregion OrganismeAjoutSalarie

        #region AuMoinsUnDefaut
        /// <summary>
        /// Détermine si dans un type d'organisme il existe un paramétré par défaut 
        /// </summary>
        /// <param name="etablissement">Etablissement sélectionné</param>
        /// <param name="organisme">Organisme sélectionné</param>
        /// <returns>Retourne si, pour un type ligne organisme, il existe un organisme principal pour l'établissement et ses associations
        /// en fonction de l'organisme associé au salariéposte</returns>
        private bool AuMoinsUnDefaut(IEtablissement etablissement, IOrganisme organisme)
        {
            TypeOrganismeEnum typeOrgaLigne = organisme.TypeOrganisme;
            // True when the establishment has a default association of a matching type whose
            // organisme is usable for this employee. Usable means not excluded, or replaced by
            // another non-excluded one of the same group.
            return etablissement.AssociationsEtablissementOrganisme.Where(x => x.Defaut &&
                                                        MemeTypeOrganismePourExclusion(x.Organisme.TypeOrganisme, typeOrgaLigne) &&
                                                        (OrganismeExclus(x.Organisme.InstanceId) == false || OrganismeAjoutSalarie(x.Organisme)) ).FirstOrDefault() != null;
        }
        #endregion AuMoinsUnDefaut

        #region AuMoinsUnOrganismeDefautParType
        /// <summary>
        /// Vérifie si le paramétrage des organismes est correct
        /// On ne doit avoir qu'un organisme par défaut parmi les regroupements suivant :
        /// - Caisses de retraites complémentaires (AGIRC, ARRCO et IRCEM)
        /// - Caisses de retraites non complémentaires (CNAV, CARMF, CARPIMKO, CAVP, CARSAT, CRPCEN, MSA / CRPNPAC, CGSS)
        /// - Caisses de sécu (CGSS / URSSAF Caisse nationale, URSSAF, CPAM / URSSAFE, CAF, CGSS, CCSS, CMR, GUSO / CAF, MSA, ASSEDIC Centre national) avec contrôle sur fusion des organismes
        /// </summary>
        /// <returns>Retourne si il n'y a pas d'erreur de paramétrage des organismes par défaut pour cet établissement ou non</returns>
        private bool AuMoinsUnOrganismeDefautParType()
        {
            // On vérifie si l'association des organismes existe bien que leur est établissements associés
            bool incorrect = true;

            IEtablissement etablissement = SalariePoste.Etablissement;
            // Without an establishment there is nothing to check and the setup counts as correct.
            if (etablissement != null)
            {
                foreach (IAssociationEtablissementOrganisme assoOrga in etablissement.AssociationsEtablissementOrganisme)
                {
                    // It stops at the first organisme type with no usable default and reports the
                    // setup as incorrect.
                    if (!AuMoinsUnDefaut(etablissement, assoOrga.Organisme))
                    {
                        incorrect = false;
                        break;
                    }
                }
            }
            return incorrect;
        }
        #endregion

        /// <summary>
        /// Compose le Message
        /// </summary>
        /// <returns></returns>
        private string ComposeMessageIncomplet(bool avecAvertissements)
        {
            // Builds the full incomplete/warning text. Each block has its own flag, so each header
            // appears once.
            StringBuilder sb = new StringBuilder();

            bool flagIncomplet = false;
            bool flagAvertissement = false;
            bool flagAvertissementNia = false;
            bool flagErreurSalObligatoire = false;
            bool flagErreurEtablissement = false;
            bool flagAvertissementBanque = false;

            // The "awaiting validation" line appears only when the company uses validation and
            // this post is not yet validated.
            if (MainManager.DossierManager.SocieteParametres.EntiteValide
            && !SalariePoste.SalariePosteParametres.EntiteValide)
            {
                AddMessageNonValide(sb, ref flagIncomplet);
            }

            // Données saisies complètes
            if (string.IsNullOrEmpty(Nom))
            {
                // The mandatory-field errors share one flag and so one header.
                AddMessageIncomplet(sb, ref flagErreurSalObligatoire, " - Nom");
            }
            if (DateNaissance == null)
            {
                AddMessageIncomplet(sb, ref flagErreurSalObligatoire, " - Date de naissance");
            }

            // The NIA warning uses its own flag. A missing NoSS counts with the mandatory fields.
            AddMessageSecuriteSociale(sb, ref flagErreurSalObligatoire, ref flagAvertissementNia);

            // Adresse is read without a null test. AfterAdd makes sure an address exists.
            if (string.IsNullOrEmpty(Adresse.NumeroVoie))
            {
                AddMessageIncomplet(sb, ref flagErreurSalObligatoire, " - Adresse : numéro et voie");
            }
            if (string.IsNullOrEmpty(Adresse.CodePostal))
            {
                AddMessageIncomplet(sb, ref flagErreurSalObligatoire, " - Adresse : code postal");
            }
            if (string.IsNullOrEmpty(Adresse.Ville))
            {
                AddMessageIncomplet(sb, ref flagErreurSalObligatoire, " - Adresse : ville");
            }

            // Profil du salarié
            if (string.IsNullOrEmpty(SalariePoste.Emploi))
            {
                AddMessageIncomplet(sb, ref flagErreurSalObligatoire, " - Emploi");
            }
            // An annual package with a zero value is incomplete. With no package, the value is not
            // checked.
            if (SalariePoste.TypeForfaitAnnuel != TypeForfaitAnnuelEnum.Aucun
                && SalariePoste.ValeurForfaitAnnuel == 0)
            {
                AddMessageIncomplet(sb, ref flagErreurSalObligatoire, " - Valeur du forfait");
            }



            // Contract suspension gaps are warnings, not errors. They are only checked for dormant
            // posts.
            if (SalariePoste.EnSommeil)
            {
                // A missing reason together with a missing date gives the combined message.
                // Otherwise only the missing part is named.
                if (string.IsNullOrEmpty(SalariePoste.EnSommeilMotif)
                    && (SalariePoste.DSNDateDebutSommeil == null || SalariePoste.DSNDateFinSommeil == null))
                {
                    AddMessageIncomplet(sb, ref flagAvertissement,
                        " - La date de début, la date de fin et le motif de mise en suspension du contrat doivent être renseignés dans Salariés/Contrat si ce salarié doit être déclaré en DSN.");
                }
                else
                {
                    if (string.IsNullOrEmpty(SalariePoste.EnSommeilMotif))
                    {
                        AddMessageIncomplet(sb, ref flagAvertissement,
                        " - Le motif de mise en suspension du contrat doit être renseigné dans Salariés/Contrat si ce salarié doit être déclaré en DSN.");
                    }
                    else if (SalariePoste.DSNDateDebutSommeil == null || SalariePoste.DSNDateFinSommeil == null)
                    {
                        AddMessageIncomplet(sb, ref flagAvertissement,
                            " - La date de début et la date de fin de mise en suspension du contrat doivent être renseignées dans Salariés/Contrat si ce salarié doit être déclaré en DSN.");
                    }
                }
            }

            // An aided-zone contract must match the contract configured on the establishment. It
            // is reported under the establishment header.
            if (SalariePoste.ContratParticulier != null && SalariePoste.ContratParticulier.ZoneAidee)
            {
                if (SalariePoste.IdContratParticulier != SalariePoste.Etablissement.IdContratParticulier)
                {
                    AddMessageEtablissement(sb, ref flagErreurEtablissement, " - L'établissement n'est pas paramétré comme '" + SalariePoste.ContratParticulier.Libelle + "'");
                }
            }

            if (ErreurProfil())
            {
                AddMessageIncomplet(sb, ref flagErreurSalObligatoire,
                  " - Le profil du salarié ne correspond pas à sa convention collective");
            }

            // Attention des coordonnées bancaires érronées
            SalarieBanquePrincipale.GenereMessageIncomplet(ref sb, ref flagAvertissementBanque,
                "Attention : les coordonnées bancaires du salarié sont érronées :", false);

            if (ErreurTauxAT())
            {
                // The risk code is shown when an AT rate entry exists. Otherwise it is left blank.
                AddMessageIncomplet(sb, ref flagErreurSalObligatoire, " - Taux AT du code risque "
                  + (SalariePoste.EtablissementTauxAT == null ? "" : SalariePoste.EtablissementTauxAT.CodeRisque)
                  + " dans les paramètres de votre établissement");
            }

            if (ErreurContratApprenti())
            {
                AddMessageIncomplet(sb, ref flagErreurSalObligatoire, " - Le contrat particulier du salarié doit être Apprenti");
            }

            if (ErreurContratCIE2011())
            {
                AddMessageIncomplet(sb, ref flagErreurSalObligatoire, " - Vous ne pouvez plus appliquer l'éxonération pour les anciens contrats CIE depuis le 1er janvier 2011");
            }

            if (ErreurProfilApprenti())
            {
                AddMessageIncomplet(sb, ref flagErreurSalObligatoire, " - Le profil du salarié doit être Apprenti");
            }

            if (!AuMoinsUnOrganismeDefautParType())
            {
                AddMessageIncomplet(sb, ref flagErreurSalObligatoire, " - Votre paramétrage d'organismes est incorrect.");
            }

            // Contrôles paramétrables
            MainManager.InfosGlobalesManager.GetMessageControlesParametrables
                (sb, ref flagErreurSalObligatoire, ref flagAvertissement
                , true, avecAvertissements
                , NiveauControleParametrableEnum.Salarie
                , this);
            //On ne remplit que si ce n'est pas déjà fait
            if (flagErreurSalObligatoire || flagErreurEtablissement || flagIncomplet)
            {
                sb.AppendLine("");
                sb.AppendLine("L'impression du bulletin sera incorrecte.");
            }

            // Contrôles paramétrables
            MainManager.InfosGlobalesManager.GetMessageControlesParametrables
                (sb, ref flagErreurSalObligatoire, ref flagAvertissement
                , false, avecAvertissements
                , NiveauControleParametrableEnum.Salarie
                , this
                );

            // A missing email is only a warning, and only when payslips are sent by email.
            if (SalariePoste.SalariePosteParametres.EnvoiBulletinParMail &&
                string.IsNullOrEmpty(this.Adresse.Email))
            {
                AddMessageIncomplet(sb, ref flagAvertissement, " - Email manquant (Vous avez coché l'option \"envoi du bulletin par email\" sans renseigner d’email)");
            }

            // The text is returned only if some flag was raised. Null means nothing to report.
            if (flagErreurSalObligatoire || flagErreurEtablissement || flagIncomplet
                || flagAvertissementBanque || flagAvertissement || flagAvertissementNia)
            {
                return sb.ToString();
            }

            return null;
        }

        #region IsIncomplet
        /// <summary>
        /// Test si le salarie est incomplet
        /// </summary>
        /// <returns>Vrai si incomplet</returns>
        private bool IsIncompletImplementation()
        {
            // This check is separate from ComposeMessageIncomplet and differs from it. It requires
            // a non-empty NoSS even for a NIA, checks EntiteValide whatever the company setting,
            // and leaves out the organisme and configurable checks.
            if (string.IsNullOrEmpty(Nom)
              || DateNaissance == null
              || string.IsNullOrEmpty(NoSS)
              || string.IsNullOrEmpty(Adresse.NumeroVoie)
              || string.IsNullOrEmpty(Adresse.CodePostal)
              || string.IsNullOrEmpty(Adresse.Ville)
              || string.IsNullOrEmpty(SalariePoste.Emploi)
              || (SalariePoste.ContratParticulier != null
                  && SalariePoste.ContratParticulier.ZoneAidee
                  && SalariePoste.IdContratParticulier != SalariePoste.Etablissement.IdContratParticulier)
              || (SalariePoste.TypeForfaitAnnuel != TypeForfaitAnnuelEnum.Aucun
                  && SalariePoste.ValeurForfaitAnnuel == 0)
               || !SalariePoste.SalariePosteParametres.EntiteValide
               || ErreurProfil() || ErreurTauxAT()
               || ErreurContratApprenti() || ErreurContratCIE2011()
               || ErreurProfilApprenti())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Test si le salarie est incomplet
        /// </summary>
        /// <returns>Vrai si incomplet</returns>
        private bool IsIncompletParametrableImplementation()
        {
            // Incomplete mode reports only the configurable controls that count as errors.
            return ControlesParametrablesAAfficher(true);
        }
        #endregion IsIncomplet

        #region GetMessageIncomplet
        /// <summary>
        /// Renvoi le message correspondant au test IsIncomplet
        /// </summary>
        /// <returns>Le message ou null</returns>
        private string GetMessageIncompletImplementation()
        {
            // Warnings are included.
            return ComposeMessageIncomplet(true);
        }
        #endregion GetMessageIncomplet

        #region GetMessageIncompletHtml
        /// <summary>
        /// Renvoi le message correspondant au test IsIncomplet
        /// </summary>
        /// <returns>Le message HTML ou null</returns>
        private string GetMessageIncompletHtmlImplementation()
        {
            string message = ComposeMessageIncomplet(true);

            // Null stays null, so callers can test for "nothing to report".
            if (message == null) return message;

            // Only CRLF breaks are converted, which is what AppendLine writes on this platform.
            return message.Replace("\r\n", "<br />");
        }
        #endregion GetMessageIncomplet

        #region GetMessageIncompletSansAvertissement

        /// <summary>
        /// Renvoi le message correspondant au test IsIncomplet
        /// </summary>
        /// <returns>Le message ou null</returns>
        private string GetMessageIncompletSansAvertissementImplementation()
        {
            // The configurable controls are evaluated without warnings. The built-in warning lines
            // are still added.
            return ComposeMessageIncomplet(false);
        }
        #endregion GetMessageIncomplet

        #region InitialiseDIFSalarie
        /// <summary>
        /// InitialiseDIFSalarieImplementation : initialise les valeurs des lignes du courrier et du certificat DIF
        /// </summary>
        /// <param name="courrierHeuresDIF">out Heures DIF pour le courrier</param>
        /// <param name="certificatHeuresDIF">out Heures DIF pour le certificat</param>
        /// <param name="certificatMontantDIF">out Montant DIF pour le certificat</param>
        private void InitialiseDIFSalarieImplementation(ref decimal courrierHeuresDIF, ref decimal certificatHeuresDIF,
            ref decimal certificatMontantDIF)
        {
            // The employee is fetched again by code for the evaluation context.
            ISalarie sal = MainManager.SalariesManager.GetSalarieBySK(Code);

            //Contexte d'évaluation des scripts du courrier DIF
            var contexte = new CourrierDIFSalarieContext(sal);

            // All three outputs come from configured scripts, not from stored fields.
            courrierHeuresDIF = CalculeValeur(CstDonnees.Instance.ScriptCourrierDIF.CourrierDIF_Valeur1, contexte);
            certificatHeuresDIF = CalculeValeur(CstDonnees.Instance.ScriptCourrierDIF.CertificatTrav_Valeur1, contexte);
            certificatMontantDIF = CalculeValeur(CstDonnees.Instance.ScriptCourrierDIF.CertificatTrav_Valeur2, contexte);
        }
        #endregion InitialiseDIFSalarie
        #region InitialiseEditionProvisionCP
        /// <summary>
        /// Méthode InitialiseEditionProvisionCP : pour l'édition des provisions de CP
        /// </summary>
        private void InitialiseEditionProvisionCPImplementation(
                                                                    ref decimal CPrestantsNmoins1,
                                                                    ref decimal CPrestantsN,
                                                                    ref decimal Provision,
                                                                    ref decimal ChargesSoc,
                                                                    ref decimal ChargesFisc,
                                                                    ref decimal CoutTotal)
        {
            // The employee is fetched again by code for the evaluation context.
            ISalarie sal = MainManager.SalariesManager.GetSalarieBySK(Code);

            //Contexte d'évaluation des scripts des provisions de CP
            var contexte = new ProvisionCPEvaluationContext(sal);

            // The script constants are offset: CPrestantsNmoins1 uses Valeur3, and so on up to
            // CoutTotal with Valeur8.
            CPrestantsNmoins1 = CalculeValeur(CstDonnees.Instance.ScriptProvisionsCP.ProvisionsCP_Valeur3, contexte);
            CPrestantsN = CalculeValeur(CstDonnees.Instance.ScriptProvisionsCP.ProvisionsCP_Valeur4, contexte);

            Provision = CalculeValeur(CstDonnees.Instance.ScriptProvisionsCP.ProvisionsCP_Valeur5, contexte);
            ChargesSoc = CalculeValeur(CstDonnees.Instance.ScriptProvisionsCP.ProvisionsCP_Valeur6, contexte);
            ChargesFisc = CalculeValeur(CstDonnees.Instance.ScriptProvisionsCP.ProvisionsCP_Valeur7, contexte);
            CoutTotal = CalculeValeur(CstDonnees.Instance.ScriptProvisionsCP.ProvisionsCP_Valeur8, contexte);
        }
        #endregion InitialiseEditionProvisionCP
        #region InitialiseEditionComptePersonnelFormation

        /// <summary>
        /// Methode InitialiseEditionComptePersonnelFormation 
        /// </summary>
        /// <param name="salarie">IEditionCP</param>
        private void InitialiseEditionComptePersonnelFormationImplementation(IListeSalariesValeurs salarie,
                                                                                UbiDate dateDebut, UbiDate dateFin)
        {
            // The matricule column is the employee code.
            salarie.Matricule = Code;
            salarie.Nom = Nom;
            salarie.Prenom = Prenom;

            // Each value is a plain sum with no averaging, over the bulletins in
            // dateDebut..dateFin. The three columns are the mandatory, additional and
            // complementary CPF top-ups.
            salarie.Valeur1 = SalariePoste.SommePeriodeVariable(RechercheDate.BulletinsConcernesPar,
                  CstDonnees.Instance.Variable.CpfAbondObliga,
                  false,
                  dateDebut,
                  dateFin,
                  TypeMoyenneEnum.Aucune);

            salarie.Valeur2 = SalariePoste.SommePeriodeVariable(RechercheDate.BulletinsConcernesPar,
                  CstDonnees.Instance.Variable.CpfAbondSuppl,
                  false,
                  dateDebut,
                  dateFin,
                  TypeMoyenneEnum.Aucune);

            salarie.Valeur3 = SalariePoste.SommePeriodeVariable(RechercheDate.BulletinsConcernesPar,
                 CstDonnees.Instance.Variable.CpfAbondComp,
                 false,
                 dateDebut,
                 dateFin,
                 TypeMoyenneEnum.Aucune);
        }
        #endregion InitialiseEditionComptePersonnelFormation

        #region PhotoBase64
        /// <summary>
        /// Accesseur de la photo en base 64
        /// </summary>
        private string PhotoBase64Implementation
        {
            get
            {
                // The data URI prefix declares JPEG. The stored bytes are appended as base64 after
                // it.
                string result = "data:image/jpeg;charset=utf-8;base64,";

                // A null or empty photo falls back to the built-in default image.
                if (this.Photo != null && this.Photo.Length > 0)
                    result += System.Convert.ToBase64String(this.Photo);
                else
                    result += "iVBORw0KGgoAAAANSUhEUgAAAGQAAACFCAYAAACt+l1zAAAABmJLR0QA/wDAAMuuPvGLAAAACXBIWXMAAC4jAAAuIwF4pT92AAAAB3RJTUUH4goBDiEjQTImdgAAABl0RVh0Q29tbWVudABDcmVhdGVkIHdpdGggR0lNUFeBDhcAAAgaSURBVHja7ZxrUFT3GcafZVl3gYUFlptcRCAg3u81MVhjK8apI0zbdIyIIe2odBKVphrtdHTSaRKnmqQyhjSZ6ExC0nFiHJuk1bEaI6UWwmXBCAGVBbkql+Wyy3LZXVhOP4DAUdCFCKzw/L6d//+8Z8/ub8+75/LuKxEEQQCxGxz4EVAIoRAKIRRCIYRCKIRQCIUQCiEUQiGEQiiEUAiFEAqhEEIhhEIohFAIhRAKoRBCIRRCKIRQCIUQCqEQQiEUQiaxkIPJRYiIz0JtffuQ88++nIuM3PpH/rq6pk6kZd6hkME0NnfilMaITctckZGnG3KdC+8tx9PLfR/5a395sQZF2jYKGUzutUZEBcuxeqk7PjqvQ1d3D/PURAkRBAGnLzXip8tVmDfLHdoWK4puNj80ZfX0CMjIrcPewwV4JjEHew8X4Or3jaKYVYk5yMoTp7nUM2V458QNAEBKagneOteEY183IyI+C61GCwAgU1OP3W9ew8ptOdh3pACFN5rv25ezl6rxyqFriE3SoFjbMqafkeN4CimvNuJ/lWYc2OEFPx8XbJzngvP/1WHRXK8Hxp36VwXOZrbgjZfD4e/njJIyA3Yll+LQditWLrMtte1MiIB8mhZmi4CdCRG9qTG9Bsmna3H0d+EIm+kGbbkB2w5r8cGeMCyYre6Pfft0LT5/Yx4cpA5wcXacPEdIZl4j1oYrEDLDDQDwXLQPPsowoKnFNGxMi8GM107XY39CMEJmuEI+TYr5sz2x/3l/vJlahe5RprzOzm689slt7N8SiMgn3CFzdMCccA/s+5Uv3j1ZJVr3N+vU8PF2hpenAk6KSSLE0mVF6sUmbHrWFxJJ79jieV4IVDogK183bFxFtREAEDZTJRqfG96b8up0naPan+raNjSbBUSGuYnGI8NUSC83Q99q7h/z81aM25d23FJWcYkelUYrtqdUAimVorlP/92A9WsCIXWQ3BfX0WkFADg7SUXjzn2pw2y2jmp/2ju6AQA//n3hkPMdHd1wd5MDAFycHCefkMvf6vDqBjW2bw4XjTfoOhD1SgFulukxJ9zjvri7Ijo6raL83d7RBQBw6puXAri3aYvZPHw6u5t6cv+2BCq3aVPrLMvYZsGJdD1+tNDzvjkfb2esn+2ESxkNQ8YGByoBAKUVBtF4UYkBISopfL2cAAAB7o4wtneL1iksE194Ogw6AgOnu0AhlUBbLt7ulew6bNiVO2Gn4+MiJP/7JsilEswKVQ05vyFKjRNp+v5T0cF4uivwp+d8cCS1EhXVRlgsVhReb8aRU3dw4IUgSKW9b2Hj0x44840OzS0mmC1WnE+rRl6leHtuSkfc1plhMnVDLpfiz3HTcfiTKmjLDejq7kFFtRF/+Xs1Xo0LhMxxYu4qjUvK+ud/GhEfpYJimDOURXM8YbLWIOc7HdauCrhv/vmYEPioa3HoeCmu13chKtwJR3eFYvG8gdPlmOggdJqt2HygEG4KB2xe64WDW/xRXDZwZb7mSV+kafT4yc58fP76XMSuC4KHSobkT8txtcqCFaFyHHhxBp5a6jthKUtij/2yViXm4K8vhWD5Qu8pd6XuaE87Y7X2QN9qQX17D9Tu8il568SuhJz7pgbvfVWPg7/wwcwg1ykpRMIWf/YFH1BRCKEQCiEUQiGEQiiEUAiFEHvC0V53bFViDt7aEYwnB90KTz1ThsaWLuzZFgkAiE3SYP/WIBSWtOIfGXoo5RJsifZG7LqB5yRAb6nPZxfqoCk3IypCga0xgZgf6ckjZCz44/FKrFjoibPJS3B0TyRSvqpHVv7A08cL6TV4/eMqvLQpGOkfLMOLPw9C4tulKLjeRCFjwa+j1Vg0Vw2ZTIoZAUpsXu2B7Gt6ACMr9aGQR8QMfyfRsspVhnZTbyXKSEp9+BvyqN6AVPydkkiAnr76hJGU+lDIQxhpWc9Q2Gupz2OZsmwp63kY9lrq81gKsaWs52EoXWR2WerzWKYsW8p6bMEeS30eBJ+pM2URCqEQQiEUQiiEQgiFUAihEEIhFPIIiU3S4Ep23Q/eDtsz2Rlsz0RGzITffo9N0mBvXCDyiw34IsuAWX7TkLBxuqjLT2ySBgnrvaE3duFirgFdVgHx67wREz1Qf9XTI+DbvHp8cbkBmlsmLAtVYMsG//6/TqekluDY1wOtlzTvL4HSRfbAmAlBmGBiducKixKyhMsZt4VOU7dwQ9sirP1tjpCRWydaZ/4LWYLmWoNg6bIKVTVGYfWObCEt807/Oie/vCXE7csTblW2CiZzt1BQ3CSs3pEt2s6HJ0uEdz++OaKY8cYuUtbWKBXWrPSHQi7FrCfcsWfTdCR/VoPBx27Sz9RYusAbMkcHBAUoEb/GE1eLe5+Vj6aF01i1fZoUvyFPLRY3nYkIdcN3dV1oahlovRQS6Cxax0Mlg76ttwhiNC2cxqrt06QQ4qqUiZbvtkMymQa+pUMVJFj7pkfTwmms2j5NCiEdneJyn7a+Ard7P6zhGNzCaTD3tnD6oTFTRkiRtlW0fKPUgKhgOTw9bOvkZmsLp8HtmWyNmZJCjp1rQn5BI8wWK4pLWvDO6VrsjguyOd7WFk6D2zO5KqfZFDPe2EVd1h9+6YsreU04eLwckQEKJO8Ow4I56hFtw5YWTve2Z7IlZspeGK5a4cfLdN46oRBi7ymL8AihEEIhFEIohEIIhVAIoRBCIRRCKIRCCIVQCKEQCiEUQiiEQgiFUAihEAohFEIhhEIIhVAIoRAKIRRCIYRCpgr/B4SiyZqKbmg+AAAAAElFTkSuQmCC";

                return result;
            }
        }
        #endregion PhotoBase64

        #region OnAfterSetSalarieEtranger
        /// <summary>
        /// OnAfterSetSalarieEtranger
        /// </summary>
        private void OnAfterSetSalarieEtranger()
        {
            // Turning the foreign-worker flag off clears all residence permit fields, so no stale
            // permit data stays.
            if (SalarieEtranger == false)
            {
                CarteSejourDelivreePar = null;
                CarteSejourNumero = null;
                CarteSejourExpireLe = null;
            }
        }
        #endregion OnAfterSetSalarieEtranger
        #region OnAfterSetSalarieHandicape
        /// <summary>
        /// OnAfterSetSalarieHandicape
        /// </summary>
        private void OnAfterSetSalarieHandicape()
        {
            // Turning the disability flag off clears all CDAPH fields, including the rate.
            if (SalarieHandicape == false)
            {
                CDAPHDateDebut = null;
                CDAPHDateFin = null;
                CDAPHTauxInvalidite = null;
                CDAPHCategorie = null;
            }
        }
        #endregion OnAfterSetSalarieHandicape

        #region PositionnementConventionCollectiveImplementation
        /// <summary>
        /// Formate le positionnement du salariéspour se rapprocher des valeurs du champ HH de la DADSU pour la clé de réconciliation
        /// </summary>
        private string PositionnementConventionCollectiveImplementation
        {
            get
            {
                // BTP agreements take the positioning from the DADSU variable.
                if (PaieHelperObject.EstConventionCollectiveBtp(this))
                {
                    return PaieHelperObject.GetValeurVariableDadsu(MainManager, this.SalarieDADSU);
                }
                else if (PaieHelperObject.EstConventionCollectiveNotaire(this))
                {
                    // Notary agreements use only the level variable.
                    return (string)GetValeurVariable(CstDonnees.Instance.Variable.SalarieNiveau, typeof(string));
                }
                else
                {
                    // Otherwise level, coefficient and index are joined with no separator,
                    // skipping blanks. For example, "2", "150" and blank give "2150".
                    var stringBuilder = string.Empty;

                    string[] variableForCS = new string[]
                        {
                            (string)GetValeurVariable(CstDonnees.Instance.Variable.SalarieNiveau, typeof(string)),
                            (string)GetValeurVariable(CstDonnees.Instance.Variable.SalarieCoefficient, typeof(string)),
                            (string)GetValeurVariable(CstDonnees.Instance.Variable.SalarieIndice, typeof(string))
                        };

                    foreach (string item in variableForCS)
                    {
                        if (!string.IsNullOrWhiteSpace(item))
                            stringBuilder += item;
                    }
                    return stringBuilder;
                }
            }
        }
        #endregion PositionnementConventionCollectiveImplementation

        #region GetValeurVariableImplementation
        private object GetValeurVariableImplementation(string alias, Type type)
        {
            // An unknown alias gives null whatever type is asked for.
            IVariable variable = MainManager.PlanPaieManager.GetVariableByAliasUnique(alias);
            if (variable == null) { return null; }
            ISalariePosteProfil profil = SalariePoste.SalariePosteProfil;
            // Only the first real value is read, at the profile's effective date.
            IVariableReelleDto variableReelle = profil.FrontChercheVariablesReelles(variable.InstanceId, null, null, true, false, profil.RecupereDateEffet(true), false).FirstElement;
            // Decimal requests return 0 when there is no value. String and bool requests return
            // null.
            if (type == typeof(decimal))
                return variableReelle?.Valeur != null ? variableReelle.Valeur.AsNullableDecimal : new decimal?(0);
            else if (type == typeof(string))
                return variableReelle?.Valeur?.AsString;
            else if (type == typeof(bool))
                return variableReelle?.Valeur?.AsBoolean;
            // A type other than decimal, string or bool gives null.
            return null;
        }
        #endregion GetValeurVariableImplementation

        #endregion

        #endregion
    }
}
