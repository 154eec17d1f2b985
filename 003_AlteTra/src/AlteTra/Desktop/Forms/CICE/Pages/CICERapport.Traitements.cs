using System;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Main;
using AlteTra.HelperSystem.Model;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model;
using AlteTra.Model.Declarations;
using AlteTra.Orchestra.Model.Administration;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Winforms.Binding;
using Valdera.Kernel.Core;
using AlteTra.Desktop.Forms.CICE.Editions;
using AlteTra.Desktop.Forms.CICE.Tools;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.CICE.Pages
{
   /// <summary>
   /// Formulaire récupérant le rapport CICE à partir du model et vous le met sous forme d'une grille Janus 
   /// </summary>
   internal partial class CICERapport : PaieRibbonPage
   {
      #region Méthodes privées

      /// <summary>
      /// Chargement des données sur l'instance de cice courante.
      /// </summary>
      /// <param name="exercice">Exercice du CICE à charger</param>
      /// <param name="titre">Libellé du CICE à charger, null pour le CICE standard</param>
      private bool _chargementCICE(int exercice, string titre, UbiDate moisProjection)
      {
         const AlteTra.Model.Declarations.TypeTraitementPourBlocageEnum _typeBlocageCalculCICE = AlteTra.Model.Declarations.TypeTraitementPourBlocageEnum.CalculCICE;
         // With no instance yet, the lock is requested without an instance id. The same lock stays
         // held through creation, the first calculation and the load, and is released only in the
         // finally block.
         AlteTra.Model.Declarations.DeclarationsHelper.Blocage blocage = AlteTra.Model.Declarations.DeclarationsHelper.Blocage.NewBlocagePosteClient(_typeBlocageCalculCICE, _cice == null ? null : _cice.InstanceId, CurrentPaieMainManager);
         try
         {
            if (blocage.OK)
            {
               if (_cice == null)
               {
                  Title = string.Format("Exercice {0} - Rapport CICE - Calculs en cours", exercice);
                  // Creation is committed in its own transaction so the instance exists before any
                  // calculation or projection step uses its InstanceId.
                  using (UbiTransactionScope scope = new UbiTransactionScope(CurrentPaieMainManager))
                  {
                     _cice = CurrentPaieMainManager.DeclarationCICEManager.CreateCICE();
                     _cice.Exercice = exercice;
                     _cice.Titre = titre;
                     if (moisProjection != null)
                     {
                        _cice.MoisReferenceProjection = moisProjection;
                     }
                     UbiErrorContainer error = new UbiErrorContainer();
                     scope.Commit(error, true);
                     // When the commit reports errors, the method stops here. The finally block
                     // still releases the lock.
                     if (PaieErreursPage.ShowErrors("Calcul du CICE", error, this))
                        return false;
                  }
               }
               Title = String.Format("Exercice {0} - Rapport CICE {1}", _cice.Exercice, string.IsNullOrEmpty(_cice.Titre) ? "standard" : " - " + _cice.Titre);
               // A report cannot be projected without a reference month, so the projection dialog
               // is forced open. That dialog may run an actualisation, which takes its own
               // ActualisationCICE lock while this CalculCICE lock is still held.
               if (_cice.MoisReferenceProjection == null)
               {
                  _modifierInfosProjection();
               }
               // An instance that has never been calculated gets a first generation. The grid is
               // not reloaded there because _loadRapport follows just below.
               if (!_cice.Initialisee)
               {
                  if (!_regenererCICE(true, false))
                     return false;
               }
               // The held lock is passed on so loading runs under it. A null _rapport afterwards
               // means the load failed and the screen must not open.
               _loadRapport(blocage);
               if (_rapport == null)
                  return false;
               // Sauvegarde de la date et l'heure de consultation du CICE
               using (UbiTransactionScope scope = new UbiTransactionScope(CurrentPaieMainManager))
               {
                  // A single DateTime.Now feeds both the date and the time. Two separate reads
                  // could straddle midnight and give, for example, yesterday's date with a time
                  // just after 00:00.
                  DateTime now = DateTime.Now;
                  _cice.DateDerniereConsultation = new UbiDate(now);
                  _cice.HeureDerniereConsultation = new UbiTime(now);
                  UbiErrorContainer error = new UbiErrorContainer();
                  // Errors from saving the consultation stamp are collected but not shown, and
                  // they do not stop the report from opening.
                  scope.Commit(error, true);
               }
               return true;
            }
            else
               PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
         }
         finally
         {
            // This runs on every exit path, including the early returns, so the lock is never left
            // held.
            if (blocage != null)
            {
               blocage.Dispose();
            }
         }
         return false;
      }

      /// <summary>
      /// Chargement du rapport CICE dans la grille
      /// </summary>
      /// <param name="blocage">Blocage en cours</param>
      private void _rechargerCICE(AlteTra.Model.Declarations.DeclarationsHelper.Blocage blocage)
      {
         _loadRapport(blocage);
         _actualiseGrille();
      }

      /// <summary>
      /// Actualisation des données pré-calculées du CICE dans la grille
      /// </summary>
      private void _actualiserCICE(bool avecChargement, bool avecMessageConfirmation)
      {
         // Nothing is recalculated unless the page agrees it can be left. Pending edits would
         // otherwise be overwritten by the reload.
         if (!AllowClose())
            return;
         using(AlteTra.Model.Declarations.DeclarationsHelper.Blocage blocage = DeclarationsHelper.Blocage.NewBlocagePosteClient(AlteTra.Model.Declarations.TypeTraitementPourBlocageEnum.ActualisationCICE, _cice.InstanceId, CurrentPaieMainManager))
         {
            if (blocage.OK)
            {
               // The grid is reloaded only when the actualisation succeeded and the caller asked
               // for it. The same lock is reused for the reload.
               if (PaieAppelsMainManagerHelper.CICE.ActualisationCICE(this, CurrentPaieMainManager, _cice.InstanceId, avecMessageConfirmation, blocage) && avecChargement)
               {
                  _rechargerCICE(blocage);
               }
            }
            else
            {
               PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
            }
         }
      }

      /// <summary>
      /// Actualisation des données calculées du CICE dans la grille
      /// </summary>
      private bool _regenererCICE(bool premierCalcul, bool avecChargement)
      {
         // A generation rebuilds the calculated figures, so it is refused while the page refuses
         // to close.
         if (!AllowClose())
            return false;

         using (AlteTra.Model.Declarations.DeclarationsHelper.Blocage blocage = DeclarationsHelper.Blocage.NewBlocagePosteClient(AlteTra.Model.Declarations.TypeTraitementPourBlocageEnum.GenerationCICE, _cice.InstanceId, CurrentPaieMainManager))
         {
            if (blocage.OK)
            {
               // The premierCalcul flag is passed through, so the first generation of a new
               // instance can differ from a later regeneration.
               if (PaieAppelsMainManagerHelper.CICE.GenerationCICE(this, CurrentPaieMainManager, _cice.InstanceId, premierCalcul, blocage))
               {
                  if (avecChargement)
                  {
                     _rechargerCICE(blocage);
                  }
                  return true;
               }
               return false;
            }
            else
            {
               PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
            }
         }
         return false;
      }

      /// <summary>
      /// Modifier les informations de projection
      /// </summary>
      private void _modifierInfosProjection()
      {
         if (!AllowClose())
            return;
         // Actualisation runs only when the projection dialog reports a change. Its confirmation
         // message is suppressed because the user has just validated the dialog.
         if (CICEProjection.AfficheModale(_cice, _rapport, this))
         {
            _actualiserCICE(true, false);
         }
      }

      /// <summary>
      /// Ouverture du formulaire de modification des salariés ajoutés
      /// </summary>
      private void _modifierCICESalaries()
      {
         RapportCICEListe<RapportCICESalarie> le = _getSalariesSelectionnes();
         // An empty selection opens no dialog.
         if (le.Count > 0 && CICEFicheSalarie.AfficheModale(le, _rapport, this))
         {
            _actualiseGrille();
         }
      }

      /// <summary>
      /// Suppression des salariés ajoutés
      /// </summary>
      private void _supprimerCICESalaries()
      {
         if (CICESelectionSalaries.AfficheModale(_rapport, "Suppression des salariés ajoutés", "Sélectionnez les salariés à supprimer", "Confirmez-vous la suppression des salariés sélectionnés", RapportCICEHelper.SupprimeSalaries, RapportCICEHelper.SalarieSupprimable, this))
         {
            _actualiseGrille();
         }
      }

      /// <summary>
      /// Ouverture du formulaire de modification des salaires
      /// </summary>
      private void _modifierSalaires()
      {
         if (CICEModificationSalaires.AfficheModale(_rapport, this))
         {
            _actualiseGrille();
         }
      }

      /// <summary>
      /// Ouverture du formulaire d'entrée des salariés
      /// </summary>
      private void _entrerCICESalaries()
      {
         // Passing null instead of a list opens the sheet to enter a new employee.
         if (CICEFicheSalarie.AfficheModale(null, _rapport, this))
         {
            _actualiseGrille();
         }
      }

      /// <summary>
      /// Ouverture du formulaire de sortie des salariés
      /// </summary>
      private void _sortirCICESalaries()
      {
         if (CICESortieSalaries.AfficheModale(_rapport, this))
         {
            _actualiseGrille();
         }
      }

      /// <summary>
      /// Ouverture du formulaire d'ajout des salariés
      /// </summary>
      private void _selectionnerCICESalaries()
      {
         if (CICEAjoutExclusionSalaries.AfficheModale(_rapport, this))
         {
            _actualiseGrille();
         }
      }

      /// <summary>
      /// Enregistre les données du rapport qui sont modifiables à partir du rapport CICE
      /// </summary>
      private bool _enregistrer(bool recharger)
      {
         using (AlteTra.Model.Declarations.DeclarationsHelper.Blocage blocage = DeclarationsHelper.Blocage.NewBlocagePosteClient(AlteTra.Model.Declarations.TypeTraitementPourBlocageEnum.Sauvegarde, _cice.InstanceId, CurrentPaieMainManager))
         {
            if (blocage.OK)
            {
               if (PaieAppelsMainManagerHelper.CICE.SauvegardeCICE(this, CurrentPaieMainManager, _cice.InstanceId, _rapport, blocage))
               {
                  // The modified flag is cleared only after a successful save and before any
                  // reload, so the reloaded report starts unmodified.
                  _rapport.Modifie = false;
                  if (recharger)
                  {
                     _rechargerCICE(blocage);
                  }
                  return true;
               }
            }
            else
            {
               PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
            }
         }
         return false;
      }

      private void _onRapportModification(bool statut)
      {
         // This keeps the binding edit mode in step with the report's modified state. A
         // modification moves Adding to Editing, and clearing the flag cancels an open edit.
         if (statut)
         {
            if (BindingSource.EditMode == UbiDataBindingManager.EditMode.Adding)
               BindingSource.Edit();
         }
         else
         {
            if (BindingSource.EditMode == UbiDataBindingManager.EditMode.Editing)
               BindingSource.Cancel();
         }
      }

      /// <summary>
      /// The page's own commit saves without reloading the grid.
      /// </summary>
      protected override bool SpecificCommitTransaction()
      {
         return _enregistrer(false);
      }

      /// <summary>
      /// Edition du CICE mensuel
      /// </summary>
      private void _imprimerMensuel(bool realiseUniquement)
      {
         EditionCICESelection.AfficheModale(_rapport, _cice, EditionCICE.TypeRapport.Mensuel, realiseUniquement, this);
      }

      /// <summary>
      /// Edition du CICE cumulé
      /// </summary>
      private void _imprimerCumule(bool realiseUniquement)
      {
         EditionCICESelection.AfficheModale(_rapport, _cice, EditionCICE.TypeRapport.Cumule, realiseUniquement, this);
      }

      /// <summary>
      /// Edition des montants du CICE
      /// </summary>
      private void _imprimerMontantsCICE(bool realiseUniquement)
      {
         // The amounts report is printed without the employee selection step.
         EditionCICESelection.AfficheModaleSansSelection(_rapport, _cice, EditionCICE.TypeRapport.MontantsCICE, realiseUniquement, this);
      }

      #endregion

      #region Aides

      /// <summary>
      /// Retourne le nom du document du lien d'aide
      /// </summary>
      private string _getNomPdf(string nom)
      {
        // The brand decides the suffix, so "urssaf" gives "urssaf_ciel.pdf" or "urssaf_sage.pdf".
        return String.Format("{0}_{1}.pdf", nom, PaieSettings.Marque == TypeMarque.CielPaie ? "ciel" : "sage");
      }

      /// <summary>
      /// Permet de se rendre sur un lien d'aide
      /// </summary>
      /// <param name="action">Lien d'aide</param>
      private void _navigue(_linkActions action)
      {
         string url = null;
         if (action == _linkActions.Aide_DeclarationURSSAF)
         {
            url = _getNomPdf("urssaf");
         }
         else if (action == _linkActions.Aide_Dispositif)
         {
            url = _getNomPdf("lecice");
         }
         else if (action == _linkActions.Aide_Prefinancement)
         {
            url = _getNomPdf("prefinancement");
         }
         // Any other action leaves url null, and nothing is opened.
         if (string.IsNullOrEmpty(url))
            return;
         try
         {
            WebBrowserForm.AfficherPdf(url, HelperSystemConfig.IsDsOnline);
         }
         catch (Exception ex)
         {
            // Failures to open the PDF are logged and shown to the user but do not propagate out
            // of the link handler.
            UbiLog.Exception(ex);
            System.Windows.Forms.MessageBox.Show(ex.Message);
         }
      }

      #endregion

      #region API publique (static) - AfficheModale (x1)

      /// <summary>
      /// Création du formulaire de rapport CICE.
      /// </summary>
      /// <param name="exercice">l'id de l'exercice</param>
      /// <param name="cice">Idantifiant du cice à afficher, null pour un nouveau calcul</param>
      /// <param name="titre">Libellé du CICE à charger, null pour le CICE standard</param>
      /// <param name="moisProjection">Mois de reference pour la projection</param>
      /// <param name="owner">Container de la form et gestion du blocage .</param>
      /// <returns>l'id du Cice créé</returns>
      public static Guid? AfficheModale(int exercice, ICICE cice, string titre, UbiDate moisProjection, PaieForm owner)
      {
         using (CICERapport piu = new CICERapport(exercice, cice, titre, moisProjection, owner))
         {
            // The constructor may dispose the form itself, for example when loading fails. In that
            // case no dialog is shown and null is returned.
            if (piu == null || piu.IsDisposed)
               return null;
            piu.ShowDialog();
            // _idCICE is read after the dialog closes but before the using block disposes the
            // form.
            return piu._idCICE;
         }
      }

      #endregion

      #region Dispose

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #endregion
   }
}
