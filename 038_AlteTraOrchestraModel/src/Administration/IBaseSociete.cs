using System;
using System.ComponentModel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using System.Web;
using Valdera.Kernel.DateTime;
using AlteTra.Orchestra.Model.IsisCiel;
using Valdera.Kernel.Core;
using AlteTra.Model.Dossier;

namespace AlteTra.Orchestra.Model.Administration
{
    /// <summary>
    /// Persistent record of one company payroll database and how to reach it, with or without the
    /// multicache.
    /// </summary>
    [UbiPersistence]
    [UbiTransactable("", TransactionLevel.Allowed, false, true, true, false)]
    public interface IBaseSociete : AlteTra.Orchestra.Model.Main.IPaieOrchestraTransactable
    {
        #region Properties

        #region Code
        /// <summary>
        /// Correspond à l'IdSbfEntity dans les MCL
        /// </summary>
        String Code { get; set; }
        #endregion

        #region TypeSGBD
        //Type de SGBD en l'absence d'utilisation du CACHE
        TypeSGBD TypeSGBDWithoutMulticache { get; set; }
        #endregion

        #region NomServeurWithoutMulticache

        /// <summary>
        /// Nom préfixé du serveur en l'absence d'utilisation du CACHE
        /// </summary>
        String NomServeurWithoutMulticache { get; set; }

        #endregion

        #region NomBaseWithoutMulticache
        /// <summary>
        /// Nom de la base en l'absence d'utilisation du CACHE
        /// </summary>
        String NomBaseWithoutMulticache { get; set; }
        #endregion

        /// <summary>
        /// KUIDCATEG du client paie <> client PAIE dans ibizaCabinet
        /// </summary>
        String CodeClientPaie { get; }

        /// <summary>
        /// Read-only payroll period currently open in the database.
        /// </summary>
        String PeriodeEnCours { get; }

        /// <summary>
        /// Read-only employee count of the company.
        /// </summary>
        int NbSalaries { get; }

        String RaisonSociale { get; set; }

        /// <summary>
        /// Manager for the payroll model inside this company database.
        /// </summary>
        AlteTra.Model.Main.IPaieMainManager PaieMainManager { get; }

        String Contact { get; }

        String NoTelephoneContact { get; }

        String UrlLogoExpert { get; set; }

        String TitreLogoExpert { get; set; }

        String ThemeExpert { get; set; }

        /// <summary>
        /// A utiliser uniquement dans le cosmos (base ibizas)
        /// </summary>
        Guid IdClientPaie { get; set; }

        /// <summary>
        /// Server name actually used to connect, which may differ from NomServeur.
        /// </summary>
        String NomServeurPourConnexion { get; }

        [Browsable(false)]
        Sage.Components.Tenant.Model.Application.ISbfEntity Entity { get; set; }

        [Browsable(false)]
        IInfosSociete InfosSociete { get; set; }

        /// <summary>
        /// True when the database is flagged as offline.
        /// </summary>
        bool IsOffLine { get; set; }

        String Version { get; }

        String CodeClientSI { get; }

        [Browsable(false)]
        IClientPaie ClientPaie { get; set; }

        /// <summary>
        /// Read-only validation flag shown in the assistant columns.
        /// </summary>
        bool Valide { get; }

        bool TousSalariesValides { get; }

        UbiDate DateCreationDossier { get; }

        StatutAssistanceEnum StatutAssistance { get; }

        String CodeConventionCollective { get; }

        /// <summary>
        /// Indique si l'accès est désactivé par un client SAGE.
        /// Pour réactiver : contacter l'assistance de votre cabinet
        /// </summary>
        bool AccesClientDesactive { get; }

        String FichierPourSQLCE { get; }

        /// <summary>
        /// Read-only count of current connections.
        /// </summary>
        int NbConnexions { get; }

        String CheminPourSQLCE { get; }

        /// <summary>
        /// Indique si l'accès est désactivé par le client.
        /// Pour réactiver, c'est le client qui doit le faire.
        /// </summary>
        bool DesactiveParClient { get; }

        /// <summary>
        /// Read-only brand of the database.
        /// </summary>
        TypeMarque Marque { get; }

        bool ForceAutorisation { get; }

        /// <summary>
        /// Indique si le dossier forcer l'EDI :
        /// Pour debrayer la règle du nombre
        /// 6000 bs pour que l'EDI continue à tourner
        /// </summary>
        bool ForceEDI { get; }

        TypeContratEnum TypeContrat { get; }

        TypeMarquePourListeSocietesEnum MarquePourListeSocietes { get; }

        #region DbSchemaNameWithoutMulticache
        /// <summary>
        /// Schéma utilisé pour requêter la base en l'absence d'utilisation du CACHE
        /// </summary>
        String DbSchemaNameWithoutMulticache { get; set; }
        #endregion

        #region SbfEntityId
        /// <summary>
        /// PK de l'entité associée à la BDD
        /// </summary>
        Guid? IdSbfEntity { get; set; }
        #endregion

        #region IdProduitSI

        /// <summary>
        /// Null when no product is linked.
        /// </summary>
        Int64? IdProduitSI { get; }

        #endregion

        #region EtatActivationDSN
        //Indique l'état de l'activation 
        //de la DSN du dossier dans sa base
        EtatActivationDSNEnum EtatActivationDSN { get; set; }
        #endregion

        #region TypeSGBD
        /// <summary>
        /// Type de SGBD utilisé utilisé par la base
        /// Doit être populé à partir du cache pour les dossiers accessibles
        /// en multicache
        /// </summary>
        TypeSGBD TypeSGBD { get; set; }
        #endregion

        #region DbSchemaName
        /// <summary>
        /// Schéma utilisé pour requêter la base
        /// Doit être populé à partir du cache pour les dossiers accessibles
        /// en multicache
        /// </summary>
        String DbSchemaName { get; set; }
        #endregion

        #region NomBase
        /// <summary>
        /// Nom de la base utilisée utilisée par le dossier
        /// Doit être populé à partir du cache pour les dossiers accessibles
        /// en multicache
        /// </summary>
        String NomBase { get; set; }
        #endregion

        #region NomServeur
        /// <summary>
        /// Nom du serveur(en base) utilisée par le dossier
        /// Doit être populé à partir du cache pour les dossiers accessibles
        /// en multicache
        /// </summary>
        String NomServeur { get; set; }
        #endregion

        #region VelneFenVersion
        /// <summary>
        /// Indique la version du modèle de données présent dans la base
        /// </summary>
        int VelneFenVersion { get; set; }
        #endregion

        /// <summary>
        /// Flag tied to the payslip model service.
        /// </summary>
        bool PayslipModelService { get; set; }

        #region IdentifiantLinkup
        /// <summary>
        /// Code du produit pour la cnx a Linkup
        /// </summary>
        String IdentifiantLinkup { get; set; }
        #endregion
        
        /// <summary>
        /// Read-only flag.
        /// </summary>
        bool EstSsp { get; }

        bool SynchroLinkupGeActive { get; set; }

        /// <summary>
        /// True when the data model in the database is up to date.
        /// </summary>
        bool ModeleAJour { get; }

        /// <summary>
        /// Deletion flag; DateIsDeleted should be set along with it.
        /// </summary>
        bool IsDeleted { get; set; }

        UbiDate DateIsDeleted { get; set; }

        /// <summary>
        /// Cloud storage setting of this database.
        /// </summary>
        string CloudStorage { get; set; }

        #endregion

        #region Méthodes

        #region GetInfosFacturationForIsis

        /// <summary>
        /// Obtient les informations de facturation Paie pour un période déterminée :
        /// --> Nombre de bulletins calculés (nombre de documents à facturer)
        /// --> Nombre de bulletins L modifiés (nombre de documents gratuit facturés en cours de période)
        /// --> Nombre de bulletins dans document historique 
        /// --> Nombre de bulletins normaux 
        /// Une période est définie par :
        /// Début : le début de mois passé en paramètre 
        /// Fin est : 
        ///  --> Si le mois en cours alors la date du jour
        ///  --> Si mois < mois en cours, la fin du mois
        /// NB : la reference du mois correspond au codemois de la paie
        /// </summary>
        int[] GetInfosFacturationForIsis(int annee, int mois, ref UbiDate dateReference);
        #endregion

        #region GetNombreDeSalariesDepasseForIsis

        /// <summary>
        /// Contrôle si le nombre de salarie n'a pas depassé dans cette base de données.
        /// </summary>
        bool GetNombreDeSalariesDepasseForIsis();

        #endregion

        #region GetNombreDeBulletinsDepasseForIsis

        /// <summary>
        /// Contrôle si le nombre de bulletins n'a pas depassé dans cette base de données.
        /// </summary>
        bool GetNombreDeBulletinsDepasseForIsis(bool validationMois);
        #endregion

        #region SetDepassementBoiteConfirme

        /// <summary>
        /// Avertit ISIS, la boite est bien confirmée
        /// </summary>
        void SetDepassementBoiteConfirme();
        #endregion

        #region ReinitialisationMotPasse
        /// <summary>
        /// Réinitialisation du mot de passe d'un dossier accès par proxy
        /// </summary>
        void ReinitialisationMotPasse(TypeMarque marque);
        #endregion
        /// <summary>
        /// Returns the principal user of this database, or null if none is recorded.
        /// </summary>
        IUtilisateur GetUtilisateurPrincipal();

        /// <summary>
        /// Tells whether the given year is a financial year taken over from a migration.
        /// </summary>
        bool ExerciceRepriseCiel(int Annee);

        /// <summary>
        /// Invalider le cache de 
        /// </summary>
        void InvalidatePaieCache(String message);

        /// <summary>
        /// Returns the linked ISIS client.
        /// </summary>
        IIsisClientCiel GetClientISIS();
        /// <summary>
        /// Returns the linked ISIS product.
        /// </summary>
        IIsisProduit GetProduitIsis();
        /// <summary>
        /// Returns where this database sits in the cache.
        /// </summary>
        Sage.Components.Tenant.Model.Cache.ISbfDbCacheLocation GetCacheLocation();

        /// <summary>
        /// Helper object with the shared logic for this record.
        /// </summary>
        BaseSocieteHelperObject Helper { get; }

        #endregion
    }
}
