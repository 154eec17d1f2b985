using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using System;
using System.Collections.Generic;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
    /// <summary> [Intégration Cahier DADSU]
    /// Cette classe représente le manager de la DADSU de la paie </summary>
    [System.Serializable]
    public class DADSUPaieManager : IBaseManager
    {
        #region Membres Private
        private readonly IDADSU _dadsuStockee;
        private MessageDADSU _messageStocke;
        #endregion

        /// <summary> [Intégration Cahier DADSU]
        /// DADSU de la paie </summary>
        public DADSUPaie Dadsu { get; }

        #region Constructeurs
        /// <summary> [Intégration Cahier DADSU]
        /// Constructeur </summary>
        public DADSUPaieManager(IPaieMainManager mainManager, Guid idDADSUStockee, InfosLogicielPaie infosLogicielPaie)
        {
            // When no declaration matches the key, the constructor stops early, leaving Dadsu and
            // the stored message unset; every later call then fails on Dadsu.
            _dadsuStockee = mainManager.DeclarationDADSUManager.GetDADSUByPK(idDADSUStockee);
            if (_dadsuStockee == null)
            { return; }
            Dadsu = new DADSUPaie(_dadsuStockee, infosLogicielPaie);
            _messageStocke = _dadsuStockee.Message;
        }

        /// <summary> [Intégration Cahier DADSU]
        /// Constructeur </summary>
        public DADSUPaieManager(IDADSU dadsuStockee, InfosLogicielPaie infosLogicielPaie)
        {
            // A null declaration leaves Dadsu unset, as in the other constructor.
            _dadsuStockee = dadsuStockee;
            if (_dadsuStockee == null)
            { return; }
            Dadsu = new DADSUPaie(_dadsuStockee, infosLogicielPaie);
            _messageStocke = dadsuStockee.Message;
        }
        #endregion

        #region Static
        // ReSharper disable InconsistentNaming
        private static MessageDADSU_Cahier? _messageDADSUNullableToMessageDADSU_CahierNullable(MessageDADSU? message)
        {
            // Keeps null as null; only a present value goes through the conversion.
            return message.HasValue ? (MessageDADSU_Cahier)message.Value : null;
        }
        // ReSharper restore InconsistentNaming

        /// <summary> [Intégration Cahier DADSU]
        /// Tranformation d'une valeur MessageDADSU_Cahier en MessageDADSU</summary>
        public static MessageDADSU MessageDADSU_CahierToMessageDADSU(MessageDADSU_Cahier message)
        {
            // The conversion is implicit, so these helpers only give it a name callers can find.
            return (MessageDADSU)message;
        }

        /// <summary> [Intégration Cahier DADSU]
        /// Tranformation d'une valeur MessageDADSU en MessageDADSU_Cahier</summary>
        public static MessageDADSU_Cahier MessageDADSUToMessageDADSU_Cahier(MessageDADSU message)
        {
            return (MessageDADSU_Cahier)message;
        }

        /// <summary> [Intégration Cahier DADSU]
        /// Tranformation d'une valeur PeriodiciteDADSU en PeriodiciteDADSU_Cahier</summary>
        public static PeriodiciteDADSU_Cahier PeriodiciteDADSUToPeriodiciteDADSU_Cahier(PeriodiciteDADSU periodicite)
        {
            return (PeriodiciteDADSU_Cahier)periodicite;
        }

        /// <summary> [Intégration Cahier DADSU]
        /// Tranformation d'une valeur TypeDeclarationDADSU en TypeDeclarationDADSU_Cahier</summary>
        public static TypeDeclarationDADSU_Cahier TypeDeclarationDADSUToTypeDeclarationDADSU_Cahier(TypeDeclarationDADSU typeDeclaration)
        {
            return (TypeDeclarationDADSU_Cahier)typeDeclaration;
        }

        /// <summary> [Intégration Cahier DADSU]
        /// Tranformation d'une valeur TypeDeclarationDADSU_Cahier en TypeDeclarationDADSU</summary>
        public static TypeDeclarationDADSU TypeDeclarationDADSU_CahierToTypeDeclarationDADSU(TypeDeclarationDADSU_Cahier typeDeclaration)
        {
            return (TypeDeclarationDADSU)typeDeclaration;
        }

        /// <summary> [Intégration Cahier DADSU]
        /// Tranformation d'une valeur VersionDADSU en VersionDADSU_Cahier</summary>
        public static VersionDADSU_Cahier VersionDADSUToVersionDADSU_Cahier(VersionDADSU version)
        {
            return (VersionDADSU_Cahier)version;
        }
        #endregion

        /// <summary> [Intégration Cahier DADSU]
        /// Retourne une liste des rubriques sous forme d'un seul tableau </summary>
        public ListeRubriquesBases GetListeRubriques_PourAffichage_APlat(MessageDADSU? message, bool erreursSeules)
        {
            return DADSUBaseHelper.GetListeRubriquesPourAffichageAPlat(Dadsu, _messageDADSUNullableToMessageDADSU_CahierNullable(message), erreursSeules);
        }

        /// <summary> [Intégration Cahier DADSU]
        /// Retourne une liste des rubriques sous forme d'arbre </summary>
        public ListeRubriquesBases GetListeRubriques_PourAffichage_Arbre(MessageDADSU? message, bool erreursSeules)
        {
            return DADSUBaseHelper.GetListeRubriques_PourAffichage_Arbre(Dadsu, _messageDADSUNullableToMessageDADSU_CahierNullable(message), erreursSeules);
        }

        /// <summary> [Intégration Cahier DADSU]
        /// Chargement </summary>
        public void ChargementClient(string marque, MessageDADSU message, byte asyncProgress)
        {
            // The progress is always reset in finally, even when loading throws, so a failed load
            // leaves no stale progress shown.
            try
            {
                Dadsu.SetProgression(asyncProgress);
                // The editor shows the stored declaration: its generated values are kept (refreshing them from payroll is the editor's Actualiser).
                Dadsu.Mode = DADSUMode.Creation;
                Dadsu.Charger(marque, MessageDADSUToMessageDADSU_Cahier(message));
            }
            finally
            {
                Dadsu.ResetProgression();
            }
        }

        /// <summary> [Intégration Cahier DADSU]
        /// Chargement pour l'Envoi Electronique (GO14663) </summary>
        public void ChargementClient_PourEnvoi(string marque, MessageDADSU? message, byte asyncProgress)
        {
            try
            {
                Dadsu.SetProgression(asyncProgress);
                Dadsu.Mode = DADSUMode.Client;
                // PourEnvoi applies only during this load; finally clears it so later loads run in
                // normal mode.
                Dadsu.PourEnvoi = true;
                // With no message given, the load uses the declaration's initial message.
                if (message == null)
                { Dadsu.Charger(marque, Dadsu.MessageInitial); }
                else
                { Dadsu.Charger(marque, MessageDADSUToMessageDADSU_Cahier(message.Value)); }
            }
            finally
            {
                Dadsu.PourEnvoi = false;
                Dadsu.ResetProgression();
            }
        }

        /// <summary> [Intégration Cahier DADSU]
        /// Chargement pour réparation des problèmes de A9342  </summary>
        public void ChargementClient_ReparationDoublons(string marque, MessageDADSU message, out bool corrections)
        {
            // ReparationDoublons is cleared in finally so the repair mode never outlasts this
            // call; corrections is read before that reset.
            try
            {
                Dadsu.Mode = DADSUMode.Client;
                Dadsu.ReparationDoublons = true;
                Dadsu.Charger(marque, MessageDADSUToMessageDADSU_Cahier(message));
                corrections = Dadsu.Corrections;
            }
            finally
            {
                Dadsu.ReparationDoublons = false;
            }
        }

        /// <summary> [Intégration Cahier DADSU]
        /// Chargement pour une edition </summary>
        public bool ChargementClient_PourEdition<T>(string marque, MessageDADSU? message, DADSUPaie.LectureCallback<T> methodeCallback, byte asyncProgress) where T : DADSUPaie.LectureCallBackArgs
        {
            try
            {
                Dadsu.SetProgression(asyncProgress);
                // The edition prints the stored declaration, as the file holds it.
                Dadsu.Mode = DADSUMode.Creation;
                // A null message falls back to the initial message, as for the send load.
                return (message == null) ? Dadsu.GetEdition(marque, Dadsu.MessageInitial, methodeCallback) : Dadsu.GetEdition(marque, MessageDADSUToMessageDADSU_Cahier(message.Value), methodeCallback);
            }
            finally
            {
                Dadsu.ResetProgression();
            }
        }

        /// <summary> [Intégration Cahier DADSU]
        /// Méthode appelée seulement pour l'affichage arbre avant le chargement pour réevaluer les variables variantes des rubriques en erreur. </summary>
        public void ResetAffichage_Arbre(MessageDADSU message, bool erreursSeules, RubriqueGroupe groupe)
        {
            Dadsu.ResetAffichage_Arbre(MessageDADSUToMessageDADSU_Cahier(message), erreursSeules, groupe);
        }

        /// <summary> [Intégration Cahier DADSU]
        /// Méthode appelée pour l'affichage (arbre) </summary>
        public ListeRubriquesBases AffichageClient_Arbre(MessageDADSU message, bool erreursSeules)
        {
            // In errors-only mode the tree shows the error list, and the message is ignored; the
            // error count is computed but dropped.
            if (erreursSeules)
            {
                int nbErreurs;
                return AffichageErreurs(0, out nbErreurs);
            }
            return Dadsu.Affichage_Arbre(MessageDADSUToMessageDADSU_Cahier(message), erreursSeules);
        }

        /// <summary> [Intégration Cahier DADSU]
        /// Méthode appelée seulement pour l'affichage (APlat) </summary>
        public ListeRubriquesBases AffichageClient_APlat(MessageDADSU message, bool erreursSeules)
        {
            return Dadsu.Affichage_APlat(MessageDADSUToMessageDADSU_Cahier(message), erreursSeules);
        }

        /// <summary> [Intégration Cahier DADSU] 
        /// Enregistrement </summary>
        public void EnregistrementClient(ref UbiErrorContainer errorContainer, byte asyncProgress)
        {
            try
            {
                Dadsu.SetProgression(asyncProgress);
                Dadsu.Mode = DADSUMode.Client;
                Dadsu.Enregistrer(ref errorContainer);
            }
            finally
            {
                Dadsu.ResetProgression();
            }
        }

        /// <summary> [Intégration Cahier DADSU] 
        /// Méthode appelée seulement pour annuler les modifications </summary>
        public void ReinitialisationClient(string marque, ListeRubriquesBases rubriques, ref UbiErrorContainer errorContainer)
        {
            Dadsu.Reinitialiser(marque, rubriques, ref errorContainer);
        }

        /// <summary> [Intégration Cahier DADSU] 
        /// Méthode appelée seulement pour les remplacements </summary>
        public int RemplacementClient(RubriqueGroupe groupeEnCours, string numeroRubrique, string ancienneValeur, string nouvelleValeur, bool aucuneValeur)
        {
            return Dadsu.Remplacer(groupeEnCours, numeroRubrique, ancienneValeur, nouvelleValeur, aucuneValeur);
        }

        /// <summary> [Intégration Cahier DADSU] 
        /// Méthode appelée seulement pour les controles de la DADSU (Donnees)</summary>
        public DADSUBase.StrucResult_Valider Valider(List<ControleGenerique> controlesGeneriques, List<int> gravites, MessageDADSU message)
        {
            // The last argument is always false from this entry point.
            return Dadsu.Valider(controlesGeneriques, gravites, MessageDADSUToMessageDADSU_Cahier(message), false, false);
        }

        /// <summary> [Intégration Cahier DADSU]
        /// Méthode appelée pour l'affichage des erreurs </summary>
        public ListeRubriquesBases AffichageErreurs(byte asyncProgress, out int nbErreurs)
        {
            try
            {
                Dadsu.SetProgression(asyncProgress);
                return Dadsu.AffichageErreurs(out nbErreurs);
            }
            finally
            {
                Dadsu.ResetProgression();
            }
        }

        /// <summary> [Intégration Cahier DADSU]
        /// Méthode appelée pour l'affichage des erreurs (ESP) </summary>
        public ListeRubriquesBases AffichageErreurs_ESP(out int nbErreurs)
        {
            // ESP calls pass a progress of zero.
            return AffichageErreurs(0, out nbErreurs);
        }

        /// <summary> [Intégration Cahier DADSU]
        /// Méthode appelée pour récuperer le fichier à envoyer </summary>
        public string GetFluxEnvoi(MessageDADSU? message, bool reel, byte asyncProgress)
        {
            try
            {
                Dadsu.SetProgression(asyncProgress);
                // The file holds the stored declaration: its generated values are kept, not resolved again from payroll.
                Dadsu.Mode = DADSUMode.Creation;
                // The file is built from the given message, or the initial one when none is given;
                // the second argument is always null here.
                return (message == null) ? Dadsu.GetFluxEnvoi(Dadsu.MessageInitial, null, reel) : Dadsu.GetFluxEnvoi(MessageDADSUToMessageDADSU_Cahier(message.Value), null, reel);
            }
            finally
            {
                Dadsu.ResetProgression();
            }
        }

        /// <summary> [Intégration Cahier DADSU] 
        /// Définit l'état de la DADSU : Réelle ou de Test </summary>
        public void SetEnvoiReel(bool reel)
        {
            Dadsu.SetEnvoiReel(reel);
        }

        #region Static
        /// <summary> [Intégration Cahier DADSU] 
        /// Méthode appelée pour SOV </summary>
        public static string TypeDeclarationPourWelviRix(TypeDeclarationDADSU typeDeclarationDadsu)
        {
            return SxxBase.TypeDeclarationEnumToString(TypeDeclarationDADSUToTypeDeclarationDADSU_Cahier(typeDeclarationDadsu));
        }

        /// <summary> [Intégration Cahier DADSU] 
        /// Méthode appelée pour SOV </summary>
        public static string TypeDeclarationPourWelviRix(IDADSU dadsu)
        {
            return TypeDeclarationPourWelviRix(dadsu.TypeDeclaration);
        }

        /// <summary> [Intégration Cahier DADSU] 
        /// Méthode appelée pour WelviRix </summary>
        public static string VersionPourWelviRix(IDADSU dadsu)
        {
            // Takes three characters starting at index 3 of the enum name; the name must be at
            // least 6 characters long or Substring throws.
            return dadsu.Version.ToString().Substring(3, 3);
        }

        /// <summary> [Intégration Cahier DADSU] 
        /// Méthode appelée pour WelviRix </summary>
        public static string VersionPourWelviRix(VersionDADSU version)
        {
            // Same three-character extract as the overload above.
            return version.ToString().Substring(3, 3);
        }

        /// <summary> [Intégration Cahier DADSU] 
        /// Méthode appelée pour WelviRix </summary>
        public static string ModePourWelviRix(bool envoiReel)
        {
            // "02" marks a real send, "01" a test send.
            return envoiReel ? "02" : "01";
        }
        #endregion
    }
}
