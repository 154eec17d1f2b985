/*
 * Drives the desktop pages that open, check and send DSN declarations. It fills the version combo
 * boxes, opens a stored declaration (regenerating it first when it is not yet generated), sets
 * which ribbon commands are enabled and runs external controls against the generated flux. Sending
 * goes one of two ways: EnvoieDSN handles one declaration in the foreground through _envoieDSN,
 * while EnvoieDSNs validates a list and hands it to MakeEnvoiDSNs, a background job that outputs
 * either one flux per declaration or a single combined flux. Most operations regenerate the flux
 * just before using it, and many take a Blocage lock on the declaration they touch. Folder
 * settings are stored per user only when not running online.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.Ribbon;
using Sage.Common.Tools.Configuration;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Tools;
using AlteTra.Desktop.Forms.Commun.Tools;
using AlteTra.Desktop.Forms.DSN.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using static AlteTra.Desktop.Main.PaieExpertComptableHelper;
using AlteTra.HelperSystem.Model;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using AlteTra.Desktop.Forms.Tools.Templates;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
  internal static class SaisieDSNHelper
  {
    /// <summary>
    /// Prefix of the first entry in the preference combos; that entry has a null value and shows
    /// the resolved default version in parentheses after this prefix.
    /// </summary>
    private const string _libelleDefautNormeDSN = "Défaut";

    /// <summary>
    /// Returns true once the newest known DSN version is allowed at the current time. Before that,
    /// the newest version is shown only when a local marker file exists next to the executable.
    /// </summary>
    internal static bool AfficherDernierCTDisponible()
    {
      // Une fois que la VersionAutorisee du dernier CT a été atteinte, ou affiche le dernier CT quoi qu'il arrive
      if (DSNPaieHelper.VersionAutorisee(DSNPaieHelper.GetDerniereVersionDSN(), DateTime.Now))
      {
        return true;
      }
      else
      {
        //Pour pouvoir recompiler en PR si la norme CT2026 est connu de cette version.
        //Si le txt CT2026.txt est présent en local sur le poste, il affichera les derniers CT.
        return EstFichierNouveauCTTxtTestPresent();
      }
    }

    internal static bool EstFichierNouveauCTTxtTestPresent()
    {
      // The marker file is looked up in the application base directory; only its presence matters,
      // and its content is never read.
      return File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"\CT2026.txt");
    }

    /// <summary>
    /// Returns the inclusive [lowest, highest] range of DSN versions the user may pick, always two
    /// entries wide. Example with distinct non-Aucune values A&lt;B&lt;C&lt;D: when the newest is
    /// available the result is [C, D], otherwise [B, C], so the newest version stays hidden until
    /// it is allowed.
    /// </summary>
    internal static VersionDSN[] GetVersionsDSNDisponibles()
    {
      VersionDSN[] versionsDSNDisponibles = new VersionDSN[2];
      bool affichageDernierCT = AfficherDernierCTDisponible();
      // Each version once (the aliases repeat their values), without Aucune (-1, listed last by Enum.GetValues).
      Array valeursEnumVersionDSN = Enum.GetValues(typeof(VersionDSN)).Cast<VersionDSN>().Where(v => v != VersionDSN.Aucune).Distinct().ToArray();
      // Enum.GetValues returns the values in ascending order, so the last entries are the newest.
      // This indexing needs at least three distinct values besides Aucune.
      versionsDSNDisponibles[0] = affichageDernierCT ? (VersionDSN)valeursEnumVersionDSN.GetValue(valeursEnumVersionDSN.Length - 2) : (VersionDSN)valeursEnumVersionDSN.GetValue(valeursEnumVersionDSN.Length - 3);
      versionsDSNDisponibles[1] = affichageDernierCT ? (VersionDSN)valeursEnumVersionDSN.GetValue(valeursEnumVersionDSN.Length - 1) : (VersionDSN)valeursEnumVersionDSN.GetValue(valeursEnumVersionDSN.Length - 2);
      return versionsDSNDisponibles;
    }

    /// <summary>
    /// Fills the combo with every PASRAU version, or with the DSN versions that fall inside the
    /// range from GetVersionsDSNDisponibles. Each item stores the enum value as its value.
    /// </summary>
    internal static void AddToComboVersionLastTwoVersions(PaieCBEnum cbVersion, bool dsnPASRAU)
    {
      if (dsnPASRAU)
      {
        UbiEnumDataSource listVersionsPASRAU = new UbiEnumDataSource(typeof(VersionPASRAU));
        foreach (UbiEnumDataSourceItem version in listVersionsPASRAU) cbVersion.Items.Add(new UIComboBoxItem(version.Text, version.Value));
      }
      else
      {
        VersionDSN[] versionsDSNDisponibles = GetVersionsDSNDisponibles();
        UbiEnumDataSource listVersionsDSN = new UbiEnumDataSource(typeof(VersionDSN));
        foreach (UbiEnumDataSourceItem version in listVersionsDSN)
        {
          // Both bounds are inclusive, so for the range [C, D] the items C and D are kept and
          // every older version is dropped.
          if ((VersionDSN)version.Value >= versionsDSNDisponibles[0] && (VersionDSN)version.Value <= versionsDSNDisponibles[1])
          {
            cbVersion.Items.Add(new UIComboBoxItem(version.Text, version.Value));
          }
        }
      }
    }

    internal static void RemplitComboBoxNaturePASRAU(PaieCBEnum cbNaturePASRAU)
    {
    }

    /// <summary>
    /// Entry point used by the pages: the combo is loaded before AddToComboVersionLastTwoVersions
    /// appends the allowed versions.
    /// </summary>
    internal static void RemplitComboBoxVersionDSN(PaieCBEnum cbVersion, bool dsnPASRAU)
    {
      cbVersion.Load();
      AddToComboVersionLastTwoVersions(cbVersion, dsnPASRAU);
    }

    /// <summary>
    /// PASRAU preference combo. It starts with a null-valued default entry whose label shows the
    /// version mapped from the default PASRAU norm, followed by the three last PASRAU versions,
    /// newest first. Here each item's value is the UbiEnumDataSourceItem itself, not the enum
    /// value.
    /// </summary>
    internal static void RemplitComboBoxVersionPASRAUPreferences(PaieCBEnum cbVersion)
    {
      cbVersion.Load();
      string libelleDefavtVersionPASRAUCahier = _libelleDefautNormeDSN + " (" + UbiCSharpEnum.GetLocalizedLabel(DSNPaieHelper.GetVersionPASRAUFromVersionCahier(DSNVersion.NormePASRAUDefaut)) + ")";
      cbVersion.Items.Add(new UIComboBoxItem(libelleDefavtVersionPASRAUCahier, null));
      List<UbiEnumDataSourceItem> versionsPASRAUDisponibles = new List<UbiEnumDataSourceItem>();
      UbiEnumDataSource listeVersionsPASRAU = new UbiEnumDataSource(typeof(VersionPASRAU));
      foreach (UbiEnumDataSourceItem version in listeVersionsPASRAU)
      {
        versionsPASRAUDisponibles.Add(version);
      }
      // With fewer than three PASRAU versions only the default entry is offered. The indexes
      // Count-1, Count-2 and Count-3 put the newest version directly under the default.
      if (versionsPASRAUDisponibles.Count >= 3)
      {
        cbVersion.Items.Add(new UIComboBoxItem(versionsPASRAUDisponibles[versionsPASRAUDisponibles.Count - 1].Text, versionsPASRAUDisponibles[versionsPASRAUDisponibles.Count - 1]));
        cbVersion.Items.Add(new UIComboBoxItem(versionsPASRAUDisponibles[versionsPASRAUDisponibles.Count - 2].Text, versionsPASRAUDisponibles[versionsPASRAUDisponibles.Count - 2]));
        cbVersion.Items.Add(new UIComboBoxItem(versionsPASRAUDisponibles[versionsPASRAUDisponibles.Count - 3].Text, versionsPASRAUDisponibles[versionsPASRAUDisponibles.Count - 3]));
      }
    }

    /// <summary>
    /// DSN preference combo: a null-valued default entry, then the two newest versions in the
    /// allowed range, newest first.
    /// </summary>
    internal static void RemplitComboBoxVersionDSNPreferences(PaieCBEnum cbVersion)
    {
      cbVersion.Load();
      string libelleDefautVersionDSNCahier = null;
      // The default label names the version requested in the settings when there is one, and
      // otherwise the version mapped from the default DSN norm.
      if (PaieSettings.VersionNormeDemandee != null)
      {
        libelleDefautVersionDSNCahier = _libelleDefautNormeDSN + " (" + UbiCSharpEnum.GetLocalizedLabel(PaieSettings.VersionNormeDemandee) + ")";
      }
      else
      {
        libelleDefautVersionDSNCahier = _libelleDefautNormeDSN + " (" + UbiCSharpEnum.GetLocalizedLabel(DSNPaieHelper.GetVersionDSNFromVersionCahier(DSNVersion.NormeDSNDefaut)) + ")";
      }
      cbVersion.Items.Add(new UIComboBoxItem(libelleDefautVersionDSNCahier, null));
      List<UbiEnumDataSourceItem> versionsDSNDisponibles = new List<UbiEnumDataSourceItem>();

      VersionDSN[] versionsDSNAvecValeursDispos = GetVersionsDSNDisponibles();

      UbiEnumDataSource listeVersionsDSN = new UbiEnumDataSource(typeof(VersionDSN));
      foreach (UbiEnumDataSourceItem version in listeVersionsDSN)
      {
        if ((VersionDSN)version.Value >= versionsDSNAvecValeursDispos[0] && (VersionDSN)version.Value <= versionsDSNAvecValeursDispos[1])
        {
          versionsDSNDisponibles.Add(version);
        }
      }
      // Count >= 2 guards the indexing below; with fewer matches only the default entry is
      // offered.
      if (versionsDSNDisponibles.Count >= 2)
      {
        cbVersion.Items.Add(new UIComboBoxItem(versionsDSNDisponibles[versionsDSNDisponibles.Count - 1].Text, versionsDSNDisponibles[versionsDSNDisponibles.Count - 1]));
        cbVersion.Items.Add(new UIComboBoxItem(versionsDSNDisponibles[versionsDSNDisponibles.Count - 2].Text, versionsDSNDisponibles[versionsDSNDisponibles.Count - 2]));
      }
    }

    /// <summary>
    /// Thin wrapper used by OuvreDSN, both for a first fraction and for the declaration being
    /// opened.
    /// </summary>
    internal static DSNPaieManager ChargeDSNClient(PaieForm form, IDSNAncetre dsnStockee, Blocage blocage)
    {
      return PaieAppelsMainManagerHelper.DSN.ChargerDSNClient(form, dsnStockee, false, blocage);
    }

    /// <summary>
    /// Opens the declaration idDsn for editing and returns true when dsnPaieManager is ready. Both
    /// ref parameters are outputs: dsnStockee is replaced by a freshly read instance after any
    /// regeneration, and dsnPaieManager receives the loaded client manager. Returns false on an
    /// unknown id, a refused lock, a failed regeneration or a cancelled employee selection.
    /// </summary>
    internal static bool OuvreDSN(PaieForm form, IPaieMainManager mainManager, ref IDSNAncetre dsnStockee, ref DSNPaieManager dsnPaieManager, Guid idDsn, Blocage blocage, bool alertEvenementInexistant)
    {
      // An empty id returns false without touching the ref parameters; an id that is not found
      // leaves dsnStockee null.
      if (idDsn == Guid.Empty) return false;

      dsnStockee = mainManager.DeclarationDSNManager.GetDSNAncetreByPK(idDsn);
      if (dsnStockee == null) return false;

      bool ok = false;
      // ok is true only when the linked event was deleted and the warning was shown. A
      // not-generated declaration in that state is then not regenerated.
      if (alertEvenementInexistant)
      {
        ok = AfficheAlerteEvenementInexistant(form, dsnStockee, mainManager);
      }

      bool pasDeBlocageSurPosteClient = false;

      UbiErrorContainer errorContainer = new UbiErrorContainer();

      // An already generated declaration goes straight to loading; otherwise it is regenerated
      // first.
      if (!dsnStockee.Initialisee)
      {
        if (ok) return false;
        {
          //on régénère la dsn
          IDSNMensuelle dsnmensuelle = dsnStockee as IDSNMensuelle;
          // For a monthly declaration whose first fraction is not generated yet, that first
          // fraction is regenerated under its own lock, and its employee selection is confirmed,
          // before this fraction is regenerated.
          if (dsnmensuelle != null && dsnmensuelle.DSNPremiereFraction != null
                                   && !dsnmensuelle.DSNPremiereFraction.Initialisee)
          {
            using (Blocage blocagePosteClient = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.SelectionsIDSNAncetre, dsnmensuelle.DSNPremiereFraction.InstanceId, mainManager))
            {
              // On génère et met dans mainmanager la première fraction afin de récupérer les montants d'acompte
              if (blocagePosteClient.OK)
              {
                if (!PaieAppelsMainManagerHelper.DSN.RegenererDSN(form, mainManager, dsnmensuelle.DSNPremiereFraction.InstanceId, true, blocagePosteClient))
                {
                  return false;
                }

                using (FicheDSN_SelectionSalaries ficheSelectionSalaries = new FicheDSN_SelectionSalaries(ChargeDSNClient(form, dsnmensuelle.DSNPremiereFraction, blocagePosteClient).Dsn, form, blocagePosteClient))
                {
                  // Cancelling the selection aborts the whole opening, and the requested fraction
                  // is left unregenerated.
                  if (ficheSelectionSalaries.ShowDialog() != DialogResult.OK)
                  {
                    return false;
                  }

                  // The first fraction is refreshed only when the user changed its selection.
                  if (ficheSelectionSalaries.SelectionModifiee)
                  {
                    PaieAppelsMainManagerHelper.DSN.ActualiserDSN(form, mainManager, dsnmensuelle.DSNPremiereFraction.InstanceId, blocagePosteClient);
                  }
                }
              }
              else
              {
                PaieMessageBoxHelper.PaieMessageBox(form, blocagePosteClient.Message);
                return false;
              }
            }
          }

          // Regenerates the requested declaration with the caller's lock, after any first fraction
          // has been handled.
          if (!PaieAppelsMainManagerHelper.DSN.RegenererDSN(form, mainManager,
              dsnStockee.InstanceId, true, blocage))
          {
            return false;
          }

          // A monthly declaration with no first fraction but with other fractions gets its own
          // employee selection dialog after loading, near the end of this method.
          if (!pasDeBlocageSurPosteClient && dsnmensuelle != null && dsnmensuelle.DSNPremiereFraction == null && dsnmensuelle.DSNAutresFractions != null && dsnmensuelle.DSNAutresFractions.Count > 0)
          {
            pasDeBlocageSurPosteClient = true;
          }

          // On the client layer only, the relay's cached copy of the declaration is dropped so
          // that the reload below reads the regenerated data.
          if (((UbiBaseObject)mainManager).Layer == UbiBaseObject.LayerEnum.Client)
          {
            // Le relai local asp essaye de récupérer le montant des
            //     rubriques de droit BM pour l'indemnite maladie et l'indemnité intérimaire
            // Il récupère alors les instances VueMachine via VueMachineManager,
            // et l'instance en cache sur le mainmanager peut faire mentire des bulletins.
            ((UbiBaseObject)mainManager).ProxyContext.Relay.ClearInstance((UbiBaseObject)dsnStockee);
          }

          // On récupère la bonne instance.
          dsnStockee = mainManager.DeclarationDSNManager.GetDSNAncetreByPK(dsnStockee.InstanceId);
        }
      }
      // Reached both for declarations that were already generated and after a regeneration.
      dsnPaieManager = ChargeDSNClient(form, dsnStockee, blocage);

      if (PaieErreursPage.ShowErrorsModal("Chargement de la déclaration", errorContainer, form) || dsnPaieManager == null)
      {
        return false;
      }

      // After the selection, any change triggers a refresh and a second load, so that
      // dsnPaieManager reflects the new selection.
      if (pasDeBlocageSurPosteClient)
      {
        using (FicheDSN_SelectionSalaries ficheSelectionSalaries = new FicheDSN_SelectionSalaries(dsnPaieManager.Dsn, form, blocage))
        {
          if (ficheSelectionSalaries.ShowDialog() != DialogResult.OK)
          {
            return false;
          }

          if (ficheSelectionSalaries.SelectionModifiee)
          {
            PaieAppelsMainManagerHelper.DSN.ActualiserDSN(form, mainManager, dsnStockee.InstanceId, blocage);
            dsnPaieManager = ChargeDSNClient(form, dsnStockee, blocage);
          }
        }
      }

      return true;
    }

    /// <summary>
    /// Sets the visibility, enabled state and labels of the ribbon commands from the declaration's
    /// nature, type, status and version, and from application settings. A sent declaration disables
    /// the send button and every command of the data and tools groups. A nil declaration, or a
    /// cancel-and-replace of a nil original, disables most data and edit actions.
    /// </summary>
    internal static void FiltreActions(PaieRibbonPage form, IDSNAncetre dsn, PaieButton btSalaries, RibbonGroup gpDonnees,
        ButtonCommand btSelectionSalaries, DropDownCommand btImporter, DropDownCommand btMenuActualiser, ButtonCommand btRegenerer,
        ButtonCommand btEnvoyer, DropDownCommand btImprimer, DropDownCommand btEditionControleMontants, DropDownCommand btActualiserParSalaries,
        DropDownCommand btRecalculMontants, DropDownCommand btEditionFicheInformationSalarieCNIL,
        DropDownCommand btEditionEditionCotisationsURSSAF, DropDownCommand btEditionAnalyseMontantsDSN, DropDownCommand btEditionDetailCotisationsURSSAF, DropDownCommand btEditionSyntheseDsnMensuelle, RibbonGroup gpOutils,
        ButtonCommand btDSNVal, ButtonCommand btDSNFPOC, ButtonCommand btSelectionBulletins)
    {
      IPaieMainManager mainManager = dsn.MainManager;
      bool estDSNNeantOuAnnuleRemplaceDSNOrigineNeant = DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(dsn, mainManager);
      // The data group is off for cancel-and-replace declarations and for nil ones.
      gpDonnees.Enabled = (dsn.TypeDeclaration != TypeDeclarationDSN.AnnuleRemplace && !estDSNNeantOuAnnuleRemplaceDSNOrigineNeant);

      // The amounts-check edition is on for monthly natures that are not nil, and for
      // end-of-contract natures whatever their nil state.
      btEditionControleMontants.Enabled = (   (dsn.Nature == NatureDSN.Mensuelle || dsn.Nature == NatureDSN.DSNMensuelle)
                                           && !estDSNNeantOuAnnuleRemplaceDSNOrigineNeant
                                          ) || (   (dsn.Nature == NatureDSN.FinContrat || dsn.Nature == NatureDSN.FinContratUnique)
                                                );
      btEditionFicheInformationSalarieCNIL.Enabled = !estDSNNeantOuAnnuleRemplaceDSNOrigineNeant && dsn.Nature == NatureDSN.Mensuelle;
      // These editions need a monthly nature, a non-nil declaration and version P02V01 or later.
      btEditionEditionCotisationsURSSAF.Enabled = !estDSNNeantOuAnnuleRemplaceDSNOrigineNeant && dsn.Nature == NatureDSN.Mensuelle && dsn.Version >= VersionDSN.P02V01;
      btEditionAnalyseMontantsDSN.Enabled = !estDSNNeantOuAnnuleRemplaceDSNOrigineNeant && dsn.Nature == NatureDSN.Mensuelle && dsn.Version >= VersionDSN.P02V01;
      btEditionDetailCotisationsURSSAF.Enabled = !estDSNNeantOuAnnuleRemplaceDSNOrigineNeant && dsn.Nature == NatureDSN.Mensuelle && dsn.Version >= VersionDSN.P02V01;
      btEditionAnalyseMontantsDSN.Enabled = !estDSNNeantOuAnnuleRemplaceDSNOrigineNeant && dsn.Nature == NatureDSN.Mensuelle && dsn.Version >= VersionDSN.P02V01;
      btActualiserParSalaries.Enabled = (dsn.TypeDeclaration != TypeDeclarationDSN.AnnuleRemplace && !estDSNNeantOuAnnuleRemplaceDSNOrigineNeant);
      btRecalculMontants.Enabled = (dsn.TypeDeclaration != TypeDeclarationDSN.AnnuleRemplace && !estDSNNeantOuAnnuleRemplaceDSNOrigineNeant);
      btSelectionSalaries.Visible = (dsn.Nature == NatureDSN.Mensuelle || dsn.Nature == NatureDSN.DSNMensuelle);
      btSelectionBulletins.Visible = ((dsn.Nature == NatureDSN.Mensuelle || dsn.Nature == NatureDSN.DSNMensuelle
                                                                        || dsn.Nature == NatureDSN.FinContrat || dsn.Nature == NatureDSN.FinContratUnique
                                      ) && !estDSNNeantOuAnnuleRemplaceDSNOrigineNeant);
      btImporter.Visible = PaieSettings.Autorise_ImportDADSU;

      // The singular label is used for every nature other than the two monthly ones, which cover
      // several employees.
      btSalaries.Text = (dsn.Nature == NatureDSN.Mensuelle || dsn.Nature == NatureDSN.DSNMensuelle) ? "Salariés" : "Salarié";

      btSelectionSalaries.Enabled = !estDSNNeantOuAnnuleRemplaceDSNOrigineNeant;
      btMenuActualiser.Visible = PaieSettings.Autorise_Actualiser;
      btRegenerer.Visible = PaieSettings.Autorise_Regenerer;

      btEnvoyer.Visible = PaieSettings.Autorise_Envoyer;
      btEnvoyer.Enabled = !(dsn.Statut == StatutDSN.Envoyee);

      // These loops run after the individual settings above, so for a sent declaration they
      // override any earlier Enabled value on a command that belongs to these groups.
      foreach (CommandBase rb in gpDonnees.Commands)
      {
        rb.Enabled = !(dsn.Statut == StatutDSN.Envoyee);
      }

      foreach (CommandBase rb in gpOutils.Commands)
      {
        rb.Enabled = !(dsn.Statut == StatutDSN.Envoyee);
      }

      // The two external control buttons are used only when not online. There, each is enabled
      // only for an unsent declaration whose version has that control active, and in white-label
      // mode a disabled button is also hidden.
      if (!HelperSystemConfig.IsDsOnline)
      {
        btDSNVal.Enabled = dsn.Statut != StatutDSN.Envoyee && DSNCTLHelper.CTLActif(dsn.Version);
        if (PaieSettings.Marque == TypeMarque.MarqueBlanche)
        {
          btDSNVal.Visible = btDSNVal.Enabled;
        }
        btDSNFPOC.Enabled = dsn.Statut != StatutDSN.Envoyee && DSNCTLHelper.CTLFPOCActif(dsn.Version);
        if (PaieSettings.Marque == TypeMarque.MarqueBlanche)
        {
          btDSNFPOC.Visible = btDSNFPOC.Enabled;
        }
      }
      else
      {
        btDSNVal.Visible = false;
        btDSNFPOC.Visible = false;
      }

      if (PaieSettings.Marque == TypeMarque.MarqueBlanche)
      {
        btImprimer.Text = "Etats";
      }

      // Called last, so it works on the final state of the ribbon.
      form.NettoieRuban();
    }

    /// <summary>
    /// Delegates creation to the main manager helper and returns the ids it gives back.
    /// </summary>
    internal static List<Guid> CreationDSNs(PaieForm form, IPaieMainManager mainManager, CreationDSNParametres parametres)
    {
      return PaieAppelsMainManagerHelper.DSN.CreationsDSNs(form, mainManager, parametres);
    }

    /// <summary>
    /// Runs the validator on the flux and returns whether sending may go on. A null flux is
    /// generated here first, and an empty flux returns false. When the check fails, the alert
    /// counters are stored on the declaration and the error dialog is shown; only an OK in that
    /// dialog lets the caller continue.
    /// </summary>
    private static bool _controleDSNVal(PaieForm form, string flux, IDSNAncetre dsn, IPaieMainManager mainManager, bool envoiReel, Blocage blocage)
    {
      if (flux == null)
      {
        flux = PaieAppelsMainManagerHelper.DSN.GenererFlux(form, mainManager, dsn.InstanceId, envoiReel, blocage);
      }

      if (!string.IsNullOrEmpty(flux))
      {
        DSNCTLHelper ctlHelper = new DSNCTLHelper(null);

        if (!(ctlHelper.ControlerFlux(flux, dsn.Version)))
        {
          dsn.AjouteAlerteAvertissement(true, new UbiTimestamp(DateTime.Now), new UbiTimestamp(DateTime.Now), ctlHelper.NbTotalErreurs, 0, ctlHelper.NbErreursNonBloquante);

          using (DSNErreursControle formErreurs = new DSNErreursControle(form, ctlHelper, dsn, true, false, blocage))
          {
            if (formErreurs.ShowDialog() != DialogResult.OK)
            {
              return false;
            }
          }          
        }

        return true;
      }

      return false;
    }

    /// <summary>
    /// En cas de bascule de CT, le JAB janvier est envoyé avec l'ancien CT dans un premier temps
    /// Il est ensuite modifié dans PIL puis un message paie de suppression est envoyé à directPaie (il doit générer une annulation)
    /// C'est spécial, et on veut afficher un message en fin de génération
    /// </summary>
    /// <param name="nature">Nature déclaration</param>
    /// <param name="version">Version calculs</param>
    /// <param name="date">Date de la dsn</param>
    /// <param name="estPasrau">Si le JAB est PASRAU</param>
    private static bool EstDSNMensuelleJanvierBasculeEnCTBasculeAvantDateMiseEnProd(NatureDSN nature, UbiDate date, bool? estPasrau, VersionDSN version, bool envoyee)
    {
      // Sent declarations and non-monthly natures are excluded at once.
      if (nature != NatureDSN.Mensuelle || envoyee)
        return false;

      if (!DSNPaieHelper.EstDSNMensuelleJanvierBascule(date, estPasrau))
        return false;

      // Only declarations at version P26V01 qualify.
      if (version != VersionDSN.P26V01)
        return false;

      // The case ends once the current date is past the end date of the current norm; on that end
      // date itself it still applies.
      if (DateTime.Now.Date > DSNVersion.DateFinCTEnCours)
        return false;

      return true;
    }

    /// <summary>
    /// Overload for list rows; a null row gives false.
    /// </summary>
    public static bool EstDSNMensuelleJanvierBasculeEnCTBasculeAvantDateMiseEnProd(DSNListeHelper.VueDSN dsn)
    {
      if (dsn == null)
        return false;

      return EstDSNMensuelleJanvierBasculeEnCTBasculeAvantDateMiseEnProd(dsn.Nature, dsn.Date, dsn.EstPASRAU, dsn.Version, dsn.EstEnvoyee);
    }

    /// <summary>
    /// Overload for stored declarations. EstPASRAU is passed as null when the declaration is not
    /// monthly, and the sent status is derived from Statut.
    /// </summary>
    public static bool EstDSNMensuelleJanvierBasculeEnCTBasculeAvantDateMiseEnProd(IDSNAncetre dsn)
    {
      if (dsn == null)
        return false;

      return EstDSNMensuelleJanvierBasculeEnCTBasculeAvantDateMiseEnProd(dsn.Nature, dsn.Date, (dsn as IDSNMensuelle)?.EstPASRAU, dsn.Version, dsn.Statut == StatutDSN.Envoyee);
    }

    /// <summary>
    /// Sends one declaration and returns true once the flux has gone out and the declaration has
    /// been flagged as sent. depotFichier chooses the route: false sends directly, and true
    /// deposits through the accountant channel when that option is on, or otherwise writes the flux
    /// to nomFichier.
    /// </summary>
    private static bool _envoieDSN(PaieForm form, IPaieMainManager mainManager, IDSNAncetre dsn, bool envoiReel,
        string siretNetEntreprise, string nomNetEntreprise, string prenomNetEntreprise,
        bool controler, bool depotFichier, string nomFichier,
        Blocage blocage, PaieExpertComptableEnvoi infosPaieExpertComptableEnvoi)
    {
      string flux = null;
      // On génère d'abord le flux des bulletins dans la dsn. Afin d'avoir la raison sociale lors du dépôt DSN si les dsn sont envoyées en même temps
      flux = PaieAppelsMainManagerHelper.DSN.GenererFlux(form, mainManager, dsn.InstanceId, envoiReel, blocage);
      if (string.IsNullOrEmpty(flux))
      {
        PaieMessageBoxHelper.PaieMessageBoxErreur(form, "Impossible d'envoyer la déclaration, le flux est vide.");
        return false;
      }

      // The control reuses the flux just generated, so it checks exactly what will be sent.
      if (controler)
      {
        if (!_controleDSNVal(form, flux, dsn, mainManager, envoiReel, blocage))
        {
          return false;
        }
      }

      // The company name comes from the main establishment and stays null when there is none.
      string raisonSocialeEntreprise = null;
      IEtablissement etablissementPrincipal = mainManager.DossierManager.EtablissementPrincipal;
      if (etablissementPrincipal != null)
      {
        raisonSocialeEntreprise = etablissementPrincipal.RaisonSociale;
      }

      if (!depotFichier)
      {
        UbiErrorContainer errorContainer = new UbiErrorContainer();

        if (!PaieDirectHelper.EnvoiDSNDirect(flux, dsn, envoiReel, siretNetEntreprise, nomNetEntreprise, prenomNetEntreprise, raisonSocialeEntreprise, mainManager, errorContainer, infosPaieExpertComptableEnvoi))
        {
          PaieErreursPage.ShowErrorsModal("Envoi de la déclaration", errorContainer, form);
          return false;
        }
      }
      else if (PaieSettings.EstMarqueOptions_ExpertComptable)
      {
        UbiErrorContainer errorContainer = new UbiErrorContainer();

        if (!PaieExpertComptableHelper.Depot(flux, !envoiReel, dsn.Date, dsn.Nature, raisonSocialeEntreprise, errorContainer, infosPaieExpertComptableEnvoi))
        {
          PaieErreursPage.ShowErrorsModal("Dépôt de la déclaration", errorContainer, form);
          return false;
        }
      }
      else
      {
        using (DADSUStreamWriter stream = new DADSUStreamWriter(nomFichier))
        {
          stream.Write(flux);
          stream.Close();
        }
      }

      UbiErrorContainer massiveFlagueEnvoiErreurs = new UbiErrorContainer();

      // Flagging happens only after a successful send, deposit or file write, since every failure
      // path above returns first.
      DSNPaie.FlagueEnvoiDSN(dsn, mainManager, envoiReel, massiveFlagueEnvoiErreurs);

      return true;
    }

    /// <summary>
    /// Interactive send of one declaration. It warns about a deleted linked event, requires a
    /// generated declaration, asks for confirmation when an earlier declaration is required, then
    /// takes the options from the send dialog. When the user asks for the electronic controls
    /// instead of sending, eControleDemander is set to true and nothing is sent.
    /// </summary>
    internal static void EnvoieDSN(PaieForm form, IPaieMainManager mainManager, IDSNAncetre dsn, bool quit, Blocage blocage,PaieExpertComptableEnvoi infosPaieExpertComptableEnvoi, ref bool eControleDemander)
    {
      // The deleted-event warning is only informative here; sending still goes on.
      AfficheAlerteEvenementInexistant(form, dsn, mainManager);

      if (!form.AllowClose()) return;

      if (!dsn.Initialisee)
      {
        PaieMessageBoxHelper.PaieMessageBox(form, "Cette déclaration n'est pas générée, elle ne peut pas être envoyée.");
        return;
      }

      string messageAnteriorite = DSNPaieHelper.MessageAlerteAnterioriteNecessaire(dsn, mainManager);
      if (!string.IsNullOrEmpty(messageAnteriorite))
      {
        messageAnteriorite += "\nConfirmez-vous l'envoi de cette déclaration ?";
        if (PaieMessageBoxHelper.PaieMessageBoxOkCancel(form, messageAnteriorite) != DialogResult.OK)
        {
          return;
        }
      }

      // These defaults are overwritten by the dialog values before use, since cancelling returns
      // earlier.
      bool envoiReel = false;
      bool controler = true;
      bool depotFichier = false;
      string nomFichier = null;
      string siretNetEntreprise = null;
      string nomNetEntreprise = null;
      string prenomNetEntreprise = null;

      using (DSNEnvoi dsnEnvoi = new DSNEnvoi(form, dsn))
      {
        // eControleDemander is only ever set to true here and never reset, so a caller's earlier
        // true value survives.
        if (dsnEnvoi.ShowDialog() != DialogResult.OK || dsnEnvoi.EControleDemande)
        {
          if (dsnEnvoi.EControleDemande)
            eControleDemander = true;
          return;
        }

        envoiReel = dsnEnvoi.EnvoiReel;
        controler = dsnEnvoi.Controler;
        depotFichier = dsnEnvoi.DepotFichier;
        nomFichier = dsnEnvoi.NomFichier;
        nomNetEntreprise = dsnEnvoi.NomNetEntreprise;
        prenomNetEntreprise = dsnEnvoi.PrenomNetEntreprise;
        siretNetEntreprise = dsnEnvoi.SiretNetEntreprise;
      }

      // When quit is set, the form is closed after this call, whichever value it returns.
      _envoieDSN(form, mainManager, dsn, envoiReel, siretNetEntreprise, nomNetEntreprise, prenomNetEntreprise, controler, depotFichier, nomFichier, blocage, infosPaieExpertComptableEnvoi);

      if (quit)
      {
        form.Close();
      }
    }

    /// <summary>
    /// Checks a selection before a grouped send and returns the collected errors; an empty
    /// container means the list may be sent. Each row must be generated and not yet sent, and a
    /// cancel-and-replace row may not travel with the declaration it replaces. All rows must share
    /// the first row's version and, when one flux is built, its regime as well.
    /// </summary>
    private static UbiErrorContainer _controleDSNsPourEnvoie(List<DSNListeHelper.VueDSN> listDSNs, bool envoiReel, bool _envoiUnSeulFlux, IPaieMainManager mainManager)
    {
      UbiErrorContainer errorContainer = new UbiErrorContainer();

      bool typeVersionDSNIdentique = false;
      bool regimeDSNIdentique = false;
      DSNListeHelper.VueDSN vuePremiereDSN = null;

      foreach (DSNListeHelper.VueDSN vueDSN in listDSNs)
      {
        if (!vueDSN.Initialisee)
        {
          errorContainer.AddError(string.Format("{0} : Cette déclaration n'est pas générée, elle ne peut pas être envoyée.", vueDSN.Label));
        }

        if (vueDSN.EstEnvoyee)
        {
          errorContainer.AddError(string.Format("{0} : Cette déclaration a déjà été envoyée.", vueDSN.Label));
        }

        if (vueDSN.TypeDeclaration == TypeDeclarationDSN.AnnuleRemplace || DSNPaieHelper.DSNEstTypeAnnuleRemplace(vueDSN.TypeDeclaration))
        {
          // Compares the replaced declaration's id with every row's tracking id; break keeps this
          // to one message per replacing row.
          foreach (DSNListeHelper.VueDSN vueAutreDSN in listDSNs)
          {
            if (vueDSN.IdDSNPrecedente == vueAutreDSN.IdDeclarationSuivi)
            {
              errorContainer.AddError(string.Format("{0} : Un même envoi ne peut contenir deux déclarations dont l'une annule et/ou remplace l'autre.", vueDSN.Label));
              break;
            }
          }
        }

        // Every row is compared with the first row only. A mismatch sets a flag, and a single
        // message is added after the loop, so three rows with two differing versions still yield
        // one message.
        if (vuePremiereDSN != null)
        {
          if (vueDSN.Version != vuePremiereDSN.Version)
          {
            typeVersionDSNIdentique = true;
          }
          // The regime matters only when the declarations are merged into one flux.
          if (_envoiUnSeulFlux && vueDSN.RegimeDeclaration != vuePremiereDSN.RegimeDeclaration)
          {
            regimeDSNIdentique = true;
          }
        }
        if (vuePremiereDSN == null)
        {
          vuePremiereDSN = vueDSN;
        }
      }
      if (typeVersionDSNIdentique)
      {
        errorContainer.AddError("Les déclarations à envoyer doivent toutes être de même version");
      }
      if (regimeDSNIdentique)
      {
        errorContainer.AddError("Les déclarations à envoyer doivent toutes être de même régime");
      }

      return errorContainer;
    }

    /// <summary>
    /// True when the declaration implements IDSNAmorcageDonneesVariables.
    /// </summary>
    public static bool EstDeclarationAmorcage(IDSNAncetre _dsn)
    {
      return (_dsn is IDSNAmorcageDonneesVariables);
    }

    /// <summary>
    /// Returns true as soon as one row is flagged EstAmorcage or has version P20V01 or later; an
    /// empty list gives false.
    /// </summary>
    private static bool DsnCT2020OuSignalementAmorcage(List<DSNListeHelper.VueDSN> listDSNs)
    {
      bool isDSNCT2020OuSignalementAmorcage = false;
      foreach (DSNListeHelper.VueDSN item in listDSNs)
      {
        if (item.EstAmorcage || item.Version >= VersionDSN.P20V01)
        {
          isDSNCT2020OuSignalementAmorcage = true;
          break;
        }
      }

      return isDSNCT2020OuSignalementAmorcage;
    }

    /// <summary>
    /// Overload for callers that do not need to know whether the electronic controls were
    /// requested.
    /// </summary>
    internal static void EnvoieDSNs(PaieForm form, IPaieMainManager mainManager, List<DSNListeHelper.VueDSN> listDSNs, bool forceUnSeulFlux, TypeFluxDSN typeFluxDSN, List<string> generatedFiles)
    {
      bool eControleDemande = false;
      EnvoieDSNs(form, mainManager, listDSNs, forceUnSeulFlux, typeFluxDSN, ref eControleDemande, generatedFiles);
    }

    /// <summary>
    /// Sends, migrates or exports a list of declarations. In Envoi mode the user picks options in
    /// the send dialog and the list is checked by _controleDSNsPourEnvoie; the other modes use
    /// fixed options. If nothing failed, a single declaration may first be checked by the
    /// validator, then the list goes to MakeEnvoiDSNs as a background job whose errors are shown at
    /// the end.
    /// </summary>
    internal static void EnvoieDSNs(PaieForm form, IPaieMainManager mainManager, List<DSNListeHelper.VueDSN> listDSNs, bool forceUnSeulFlux, TypeFluxDSN typeFluxDSN, ref bool EControleDemande, List<string> generatedFiles)
    {
      UbiErrorContainer errorContainer = null;

      bool envoiReel = false;
      bool depotFichier = false;
      bool controlerFlux = true;
      string nomFichier = string.Empty;

      // One combined flux is used when the caller forces it or when the DSNEnvoiUnSeulFlux
      // configuration value is true, which defaults to false.
      bool envoiUnSeulFlux = forceUnSeulFlux || SctConfiguration.GetBooleanValue("DSNEnvoiUnSeulFlux", false);
      string siretNetEntreprise = null;
      string nomNetEntreprise = null;
      string prenomNetEntreprise = null;

      if (typeFluxDSN == TypeFluxDSN.Envoi)
      {
        if (!form.AllowClose()) return;

        // One declaration gets a plain message box; several get one error page listing each row's
        // message.
        if (listDSNs.Count == 1)
        {
          AfficheAlerteEvenementInexistant(form, listDSNs[0].GetDSN(), mainManager);
        }
        else
        {
          _afficheAlertesEvenementsInexistant(form, listDSNs, mainManager);
        }

        using (DSNEnvoi dsnEnvoi = new DSNEnvoi(form, listDSNs, envoiUnSeulFlux))
        {
          // EControleDemande takes the dialog's value on cancel, so it can be reset to false here.
          if (dsnEnvoi.ShowDialog() != DialogResult.OK || dsnEnvoi.EControleDemande)
          {
            EControleDemande = dsnEnvoi.EControleDemande;
            return;
          }

          envoiReel = dsnEnvoi.EnvoiReel;
          controlerFlux = dsnEnvoi.Controler;
          depotFichier = dsnEnvoi.DepotFichier;
          nomFichier = dsnEnvoi.NomFichier;
          nomNetEntreprise = dsnEnvoi.NomNetEntreprise;
          prenomNetEntreprise = dsnEnvoi.PrenomNetEntreprise;
          siretNetEntreprise = dsnEnvoi.SiretNetEntreprise;
        }

        errorContainer = _controleDSNsPourEnvoie(listDSNs, envoiReel, envoiUnSeulFlux, mainManager);
      }
      else
      {
        // Migration and coherence always produce real fluxes written to files, without control and
        // with one file per declaration.
        envoiReel = true;
        depotFichier = true;
        controlerFlux = false;
        envoiUnSeulFlux = false;

        errorContainer = new UbiErrorContainer();
      }

      if (errorContainer.ErrorCount <= 0)
      {
        bool controleFluxOk = true;

        // The validator runs before sending only for a single declaration outside migration, and
        // only when control was chosen; it uses a fresh client lock and a real-send flux. Lists of
        // several declarations skip this check.
        if (typeFluxDSN != TypeFluxDSN.MigrationCiel && listDSNs.Count == 1 && controlerFlux)
        {
          Guid idDSN = listDSNs[0].IdDeclarationSuivi;
          IDSNAncetre idsn = mainManager.DeclarationDSNManager.GetDSNAncetreByPK(idDSN);
          if (idsn != null)
          {
            using (Blocage blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.ControlerIDSNAncetre, idsn.InstanceId, mainManager))
            {
              controleFluxOk = _controleDSNVal(form, null, idsn, mainManager, true, blocage);
            }
          }
        }

        if (controleFluxOk)
        {
          string nomTraitement = "Envoi des déclarations";
          if (typeFluxDSN == TypeFluxDSN.MigrationCiel)
          {
            nomTraitement = "Migration vers VelnoVel";
          }
          else if (typeFluxDSN == TypeFluxDSN.CoherenceDSN)
          {
            nomTraitement = "Cohérence DSN";
          }

          // The combined-flux flag is passed only when depositing to a file, so a direct send
          // always goes one flux per declaration.
          errorContainer = PaieAppelsAsynchronesHelper.DSN.EnvoiDeclarations_Local(nomTraitement, form, new MakeEnvoiDSNs(mainManager, listDSNs, envoiReel, depotFichier, nomFichier, envoiUnSeulFlux ? depotFichier : false, siretNetEntreprise, nomNetEntreprise, prenomNetEntreprise, PaieExpertComptableHelper.InfosPaieExpertComptableEnvoi, typeFluxDSN, generatedFiles));
        }
      }

      // Holds either the validation errors, when those stopped the send, or the errors returned by
      // the job.
      if (errorContainer != null)
      {
        PaieErreursPage.ShowErrors("Envoi des déclarations", errorContainer, form);
      }
    }

    /// <summary>
    /// Returns a message when the employee event behind a work-stoppage, end-of-contract or
    /// partial-unemployment declaration no longer exists. It returns null for every other nature
    /// and when the event is found.
    /// </summary>
    private static string _messageAlerteEvenementInexistant(IDSNAncetre dsn, IPaieMainManager mainManager)
    {
      string msg = null;

      switch (dsn.Nature)
      {
        case NatureDSN.ArretTravail:
        case NatureDSN.RepriseArretTravail:
          IDSNArretTravail arret = dsn as IDSNArretTravail;
          // The as cast means a declaration of an unexpected type is not reported; only a missing
          // event produces the message.
          if (arret != null && PaieQueriesHelper.GetSalarieArretTravailDSN(arret.IdSalarieEvenementDSN, mainManager, false) == null)
          {
            msg = "L'arrêt de travail lié à ce signalement a été supprimé. Vous devez supprimer cette déclaration.";
          }
          break;
        case NatureDSN.FinContrat:
        case NatureDSN.FinContratUnique:
          IDSNFinContrat fin = dsn as IDSNFinContrat;
          if (fin != null && PaieQueriesHelper.GetSalarieFinContratDSN(fin.IdSalarieEvenementDSN, mainManager, false) == null)
          {
            msg = "L'évènement fin de contrat lié à ce signalement a été supprimé. Vous devez supprimer cette déclaration.";
          }
          break;
        case NatureDSN.Chomage:
          IDSNChomageSansRupture csr = dsn as IDSNChomageSansRupture;
          if (csr != null && PaieQueriesHelper.GetSalarieChomageSansRuptureDSN(csr.IdSalarieEvenementDSN, mainManager, false) == null)
          {
            msg = "L'évènement chômage partiel lié à ce signalement a été supprimé. Vous devez supprimer cette déclaration.";
          }
          break;
      }
      return msg;
    }

    /// <summary>
    /// Shows the message when there is one and returns true exactly when it was shown.
    /// </summary>
    internal static bool AfficheAlerteEvenementInexistant(PaieForm form, IDSNAncetre dsn, IPaieMainManager mainManager)
    {
      string msg = _messageAlerteEvenementInexistant(dsn, mainManager);
      if (!string.IsNullOrEmpty(msg))
      {
        PaieMessageBoxHelper.PaieMessageBox(form, msg);
      }
      return !string.IsNullOrEmpty(msg);
    }

    /// <summary>
    /// Keeps only the rows that are VueDSN; any other rows are dropped before the checks.
    /// </summary>
    internal static bool AfficheAlertesEvenementsInexistant(PaieForm form, List<IDeclarationSuivi> dsns, IPaieMainManager mainManager)
    {
      List<DSNListeHelper.VueDSN> lstvueDSNs = new List<DSNListeHelper.VueDSN>(dsns.Count);
      foreach (IDeclarationSuivi dsn in dsns)
      {
        DSNListeHelper.VueDSN vueDSN = dsn as DSNListeHelper.VueDSN;
        if (vueDSN != null)
        {
          lstvueDSNs.Add(vueDSN);
        }
      }
      return _afficheAlertesEvenementsInexistant(form, lstvueDSNs, mainManager);
    }

    /// <summary>
    /// Collects one line per row, prefixed with the row's label, and shows them all on one error
    /// page. The result is whatever ShowErrorsModal returns.
    /// </summary>
    private static bool _afficheAlertesEvenementsInexistant(PaieForm form, List<DSNListeHelper.VueDSN> dsns, IPaieMainManager mainManager)
    {
      UbiErrorContainer erreurs = new UbiErrorContainer();
      foreach (DSNListeHelper.VueDSN dsn in dsns)
      {
        string msg = _messageAlerteEvenementInexistant(dsn.GetDSN(), mainManager);
        if (!string.IsNullOrEmpty(msg))
        {
          erreurs.AddError(string.Format("{0} : {1}", dsn.Label, msg));
        }
      }
      return PaieErreursPage.ShowErrorsModal("", erreurs, form);
    }

    /// <summary>
    /// Shows the anteriority message for one declaration when DSNPaieHelper produces one.
    /// </summary>
    public static void AfficheAlerteAnterioriteNecessaire(PaieForm form, IDSNAncetre dsn, IPaieMainManager mainManager)
    {
      string msg = DSNPaieHelper.MessageAlerteAnterioriteNecessaire(dsn, mainManager);
      if (!string.IsNullOrEmpty(msg))
      {
        PaieMessageBoxHelper.PaieMessageBox(form, msg);
      }
    }

    /// <summary>
    /// With one row the message goes to a message box. With several, the foreach casts each
    /// element, so every row must be a VueDSN, and the messages are grouped on one error page with
    /// each row's label.
    /// </summary>
    public static void AfficheAlerteAnterioriteNecessaire(PaieForm form, List<IDeclarationSuivi> dsns, IPaieMainManager mainManager)
    {
      if (dsns.Count == 1)
      {
        AfficheAlerteAnterioriteNecessaire(form, (dsns[0] as DSNListeHelper.VueDSN).GetDSN(), mainManager);
      }
      else
      {
        UbiErrorContainer erreurs = new UbiErrorContainer();
        foreach (DSNListeHelper.VueDSN dsn in dsns)
        {
          string msg = DSNPaieHelper.MessageAlerteAnterioriteNecessaire(dsn.GetDSN(), mainManager);
          if (!string.IsNullOrEmpty(msg))
          {
            erreurs.AddError(string.Format("{0} : {1}", dsn.Label, msg));
          }
        }
        PaieErreursPage.ShowErrorsModal("", erreurs, form);
      }
    }

    /// <summary>
    /// Runs the DSN-Val check on a freshly generated real flux and shows its errors. It stops with
    /// a message when the flux is empty or the validator path is not set up.
    /// </summary>
    internal static void ControleDSNVal(PaieForm form, IPaieMainManager mainManager, IDSNAncetre dsn, Blocage blocage)
    {
      if (!form.AllowClose()) return;

      // Les derniers montants modifiés doivent être pris en compte lors du control
      string flux = PaieAppelsMainManagerHelper.DSN.GenererFlux(form, mainManager, dsn.InstanceId, true, blocage);

      if (string.IsNullOrEmpty(flux))
      {
        PaieMessageBoxHelper.PaieMessageBoxErreur(form, "Impossible de contrôler la déclaration, le flux est vide.");
        return;
      }

      if (!string.IsNullOrEmpty(flux))
      {
        if (DSNCTLHelper.ParametrageDSNValidateurOk(dsn.Version))
        {
          DSNCTLHelper ctlHelper = new DSNCTLHelper(null);
          ctlHelper.ControlerFlux(flux, dsn.Version);
          // The check result is not tested here: the counters are stored and the errors window is
          // shown in every case.
          dsn.AjouteAlerteAvertissement(true, new UbiTimestamp(DateTime.Now), new UbiTimestamp(DateTime.Now), ctlHelper.NbTotalErreurs, 0, ctlHelper.NbErreursNonBloquante);
          ctlHelper.AfficheErreurs(form, dsn, null, blocage, false, null, DSNCTLHelper.TypeControle.DSNVal, null, null);
        }
        else
        {
          PaieMessageBoxHelper.PaieMessageBoxErreur(form, "Le paramétrage du chemin vers DSN-Val n'a pas été effectué.");
        }
      }
      else
      {
        PaieMessageBoxHelper.PaieMessageBox(form, "La déclaration est vide et ne peut pas être contrôlée.");
      }
    }

    /// <summary>
    /// Runs the electronic controls with a report. The counters are stored and the errors shown
    /// only when a report was produced.
    /// </summary>
    internal static void ControleeDSNCtrl(PaieForm form, IPaieMainManager mainManager, IDSNAncetre dsn, Blocage blocage, bool pasrau)
    {
      if (!form.AllowClose()) return;

      // Les derniers montants modifiés doivent être pris en compte lors du control
      string flux = PaieAppelsMainManagerHelper.DSN.GenererFlux(form, mainManager, dsn.InstanceId, true, blocage);

      if (string.IsNullOrEmpty(flux))
      {
        PaieMessageBoxHelper.PaieMessageBoxErreur(form, "Impossible de contrôler la déclaration, le flux est vide.");
        return;
      }

      if (!string.IsNullOrEmpty(flux))
      {
        {
          DSNCTLHelper ctlHelper = new DSNCTLHelper(null);

          if (ctlHelper.EControlerFluxAvecRapport(form, mainManager, dsn, blocage, flux, dsn.Version, pasrau))
          {
            dsn.AjouteAlerteAvertissement(true, new UbiTimestamp(DateTime.Now), new UbiTimestamp(DateTime.Now), ctlHelper.NbTotalErreurs, 0, ctlHelper.NbErreursNonBloquante);
            ctlHelper.AfficheErreurs(form, dsn, null, blocage, pasrau, null, DSNCTLHelper.TypeControle.eControles, null, null);
          }
          else
          {
            PaieMessageBoxHelper.PaieMessageBoxAttention(form, "Aucun rapport généré.");
          }
        }
      }
      else
      {       
        PaieMessageBoxHelper.PaieMessageBox(form, "La déclaration est vide et ne peut pas être contrôlée.");
      }
    }

    /// <summary>
    /// Online, the path is not stored locally; offline it is saved as a per-user setting.
    /// </summary>
    public static void SetCheminFicheParametrageOC(string cheminFicheParametrageOC)
    {
      //pas de chemin local en marque -> Les paramètres sont récupérés depuis l'outil DSNController
      if (!HelperSystemConfig.IsDsOnline)
        UbiApplicationData.SetUserStringSetting("CheminFicheParametrageFPOC", cheminFicheParametrageOC);
    }

    /// <summary>
    /// Returns null online, and an empty string offline when nothing was saved; ControleDSNFPOC
    /// treats both as not configured.
    /// </summary>
    public static string GetCheminFicheParametrageOC()
    {
      return !HelperSystemConfig.IsDsOnline
        ? UbiApplicationData.GetUserStringSetting("CheminFicheParametrageFPOC", string.Empty)
        : null;
    }

    public static void SetCheminArchivageDeclaration(string cheminArchivageDeclaration)
    {
      //pas de chemin local en marque -> Les paramètres sont récupérés depuis l'outil DSNController
      if (!HelperSystemConfig.IsDsOnline)
        UbiApplicationData.SetUserStringSetting("CheminArchivageDeclaration", cheminArchivageDeclaration);
    }

    /// <summary>
    /// Same rule as the OC forms path: null online, empty string offline when unset.
    /// </summary>
    public static string GetCheminArchivageDeclaration()
    {
      return !HelperSystemConfig.IsDsOnline
        ? UbiApplicationData.GetUserStringSetting("CheminArchivageDeclaration", string.Empty)
        : null;
    }

    public static void SetCheminOutilCoherenceDSN(string cheminOutilCoherenceDSN)
    {
      //pas de chemin local en marque -> Les paramètres sont récupérés depuis l'outil DSNController
      if (!HelperSystemConfig.IsDsOnline)
        UbiApplicationData.SetUserStringSetting("CheminOutilCoherenceDSN", cheminOutilCoherenceDSN);
    }

    /// <summary>
    /// Same rule as the OC forms path: null online, empty string offline when unset.
    /// </summary>
    public static string GetCheminOutilCoherenceDSN()
    {
      return !HelperSystemConfig.IsDsOnline
        ? UbiApplicationData.GetUserStringSetting("CheminOutilCoherenceDSN", string.Empty)
        : null;
    }

    /// <summary>
    /// Runs the FPOC control. It first warns, with a chance to cancel, when the declaration has
    /// never been checked or still has anomalies. It then requires the tool path and the OC forms
    /// folder, generates a real flux, and maps known return codes to error messages before showing
    /// the findings.
    /// </summary>
    internal static void ControleDSNFPOC(PaieForm form, IPaieMainManager mainManager, IDSNAncetre dsn, Blocage blocage)
    {
      if (!form.AllowClose()) return;

      if (dsn.DateDernierControl == null || dsn.NbAnomalie > 0)
      {
        if (PaieMessageBoxHelper.PaieMessageBoxOkCancel(form, "Attention, l'outil DSN-FPOC doit être lancé quand il ne reste plus\nd'erreurs bloquantes détectées par l'outil eContrôles.") != DialogResult.OK)
        {
          return;
        }
      }
      if (!DSNCTLHelper.ParametrageDSNFPOCOk(dsn.Version))
      {
        PaieMessageBoxHelper.PaieMessageBoxErreur(form, "Le paramétrage du chemin vers DSN-FPOC n'a pas été effectué.");
        return;
      }

      string cheminRepFicheParam = GetCheminFicheParametrageOC();
      if (string.IsNullOrEmpty(cheminRepFicheParam))
      {
        PaieMessageBoxHelper.PaieMessageBoxErreur(form, "Le paramétrage du chemin d'accès aux fiches de paramétrage OC n'a pas été effectué.");
        return;
      }

      // Les derniers montants modifiés doivent être pris en compte lors du control
      string flux = PaieAppelsMainManagerHelper.DSN.GenererFlux(form, mainManager, dsn.InstanceId, true, blocage);

      if (string.IsNullOrEmpty(flux))
      {
        PaieMessageBoxHelper.PaieMessageBoxErreur(form, "Impossible de contrôler la déclaration, le flux est vide.");
        return;
      }
      DSNCTLHelper ctlHelper = new DSNCTLHelper(null);
      // Any return code not listed below leads straight to the findings window.
      int retourControle = ctlHelper.ControlerFluxFPOC(flux, cheminRepFicheParam, dsn.Version);

      string messageErreur = null;
      // 31 = Version FPOC périmée
      // 91 = Version FPOC trop ancienne
      // 99 = Erreur interne
      if (retourControle == 31)
      {
        messageErreur = "Version du logiciel obsolète.\r\nUne nouvelle version de DSN-FPOC est disponible. Vous devez la télécharger sur le site http://www.dsn-fpoc.fr/ et l’installer avant de pouvoir lancer le contrôle.";
      }
      if (retourControle == 41)
      {
        messageErreur = "Répertoire de fiches OC non renseigné ou invalide.";
      }      
      if (retourControle == 42)
      {
        messageErreur = "Aucune fiche valide dans le répertoire de fiche OC.";
      }
      if (retourControle == 43)
      {
        messageErreur = "Répertoire FPOC invalide (Plus de 20000 fichiers).";
      }
      if (retourControle == 91)
      {
        messageErreur = "Version de logiciel trop ancienne.\r\nUne nouvelle version de DSN-FPOC est disponible. Vous devez la télécharger sur le site http://www.dsn-fpoc.fr/ et l’installer avant de pouvoir lancer le contrôle.";
      }
      if (retourControle == 99)
      {
        messageErreur = "Fin anormale du traitement.";
      }

      // Any mapped code stops here without showing findings.
      if (messageErreur != null)
      {
        PaieMessageBoxHelper.PaieMessageBoxErreur(form, messageErreur);
        return;
      }

      ctlHelper.AfficheErreurs(form, dsn, null, blocage, false, null, DSNCTLHelper.TypeControle.DSNFPOC, null, null);
    }

    /// <summary>
    /// Variant of the electronic controls that works on the in-memory flux of an open manager. In
    /// multi-declaration mode, messages go to errorContainer (when given) instead of message boxes,
    /// and the reports accumulate in rapportsParDSN. In that mode the errors window is shown only
    /// for the call with lastDsn set.
    /// </summary>
    internal static void ControleeDSNCtrlExtended(PaieForm form, IPaieMainManager mainManager, DSNPaieManager dsnPaieManager, Blocage blocage, bool pasrau,
        bool multiDeclaration = false, Dictionary<Guid, DSNCTLDatas> rapportsParDSN = null, bool lastDsn = false, UbiErrorContainer errorContainer = null)
    {
      if (!form.AllowClose()) return;

      // Nothing is done when the manager, its data or its stored declaration is missing.
      if (dsnPaieManager == null || dsnPaieManager.Dsn == null || dsnPaieManager.Dsn.DSNStockee == null) return;
      IDSNAncetre dsn = dsnPaieManager.Dsn.DSNStockee;

      string flux = dsnPaieManager.GetFluxEnvoi_DonneesMemoire(true);

      List<RubriqueDonnee> rubriqueAvertissements = new List<RubriqueDonnee>();
      // Warnings already attached to the displayed rubriques are gathered, so the control can
      // report them alongside its own results and store their count.
      GetRubriqueAvertissements(dsnPaieManager.Dsn.AffichageErreurs().ListeRubriques, rubriqueAvertissements);

      if (string.IsNullOrEmpty(flux))
      {
        if (multiDeclaration)
        {
          if (errorContainer != null)
            errorContainer.AddError("Impossible de contrôler la déclaration, le flux est vide.");
        }
        else
        {
          PaieMessageBoxHelper.PaieMessageBoxErreur(form, "Impossible de contrôler la déclaration, le flux est vide.");
        }
        return;
      }

      ListeRubriquesBases listeRubriques = DADSUBaseHelper.GetListeRubriquesPourAffichageAPlat(dsnPaieManager.Dsn,
          dsnPaieManager.Dsn.MessageInitial, false);

      if (!string.IsNullOrEmpty(flux))
      {
        DSNCTLHelper ctlHelper = new DSNCTLHelper(rapportsParDSN);
        if (ctlHelper.EControlerFluxAvecRapport(form, mainManager, dsnPaieManager, blocage, flux, dsn.Version, pasrau, rubriqueAvertissements))
        {
          // The fifth argument is the number of gathered warnings; the other control methods pass
          // zero there.
          dsn.AjouteAlerteAvertissement(false, new UbiTimestamp(DateTime.Now), new UbiTimestamp(DateTime.Now), ctlHelper.NbTotalErreurs, rubriqueAvertissements.Count, ctlHelper.NbErreursNonBloquante);
          if (!multiDeclaration || lastDsn)
          {
            ctlHelper.AfficheErreurs(form, dsn, dsnPaieManager, blocage, pasrau, listeRubriques, DSNCTLHelper.TypeControle.eControles, rubriqueAvertissements, new DSNCtlFluxItemId(flux));
          }
        }
        else
        {
          if (multiDeclaration)
          {
            if (errorContainer != null)
              errorContainer.AddError("Aucun rapport généré.");
          }
          else
          {
            PaieMessageBoxHelper.PaieMessageBoxAttention(form, "Aucun rapport généré.");
            // Only the single-declaration path returns here. In multi mode the message is recorded
            // and the method ends anyway.
            return;
          }
        }
      }
      else
      {
        string errorMessage = "La déclaration est vide et ne peut pas être contrôlée.";
        if (multiDeclaration)
        {
          if (errorContainer != null)
            errorContainer.AddError(errorMessage);
        }
        else
        {
          PaieMessageBoxHelper.PaieMessageBox(form, "La déclaration est vide et ne peut pas être contrôlée.");
        }
      }
    }

    /// <summary>
    /// Depth-first walk that appends every data item with an error code whose type text equals the
    /// name of NatureErreur.Avertissement. It recurses into each item's children and each
    /// rubrique's children, so nested warnings are collected at any depth.
    /// </summary>
    private static void GetRubriqueAvertissements(ListeRubriquesBases listeRubriques, List<RubriqueDonnee> rubriqueAvertissements)
    {
      foreach (RubriqueBase rubrique in listeRubriques)
      {
        foreach (RubriqueDonnee donnee in rubrique.DonneesEnfantsAffichage)
        {
          if (donnee.CodeErreur != null)
          {
            if (donnee.TypeErreur == NatureErreur.Avertissement.ToString())
            {
              rubriqueAvertissements.Add(donnee);
            }
          }
          GetRubriqueAvertissements(donnee.EnfantsAffichage, rubriqueAvertissements);
        }
        GetRubriqueAvertissements(rubrique.EnfantsAffichage, rubriqueAvertissements);
      }
    }

    /// <summary>
    /// Closes the errors window opened by the control helpers.
    /// </summary>
    internal static void FermeFormControleDSNVal()
    {
      DSNCTLHelper.FermeFormErreurs();
    }

    /// <summary>
    /// Selects the purpose of EnvoieDSNs: a user send, a migration export or a coherence export. It
    /// is stored as a short.
    /// </summary>
    public enum TypeFluxDSN : short
    {
      Envoi,
      MigrationCiel,
      CoherenceDSN
    }

    /// <summary>
    /// Background job that generates and outputs the fluxes for a list of declarations, collecting
    /// errors instead of showing them. Its options are fixed at construction.
    /// </summary>
    internal class MakeEnvoiDSNs : MakeTraitementAsync
    {
      private readonly IPaieMainManager _mainManager;
      private readonly List<DSNListeHelper.VueDSN> _vuesDSNs;
      private readonly bool _envoiReel;
      private readonly bool _depotFichier;
      private readonly string _nomFichier;
      private readonly bool _envoiUnSeulFlux;
      private readonly string _siretNetEntreprise;
      private readonly string _nomNetEntreprise;
      private readonly string _prenomNetEntreprise;
      private readonly string _raisonSocialeEntreprise;
      private readonly PaieExpertComptableEnvoi _infosPaieExpertComptableEnvoi;
      private readonly TypeFluxDSN _typeFluxDSN;
      private readonly List<string> _generatedFiles;
      /// <summary>
      /// True when each declaration gets its own flux: either no combined flux was asked for, or
      /// fewer than two rows were given. Example: a combined flux requested for one row still gives
      /// one flux per declaration.
      /// </summary>
      private bool _unFluxParDsn
      {
        get
        {
          return !_envoiUnSeulFlux || _vuesDSNs.Count < 2;
        }
      }
      public MakeEnvoiDSNs(IPaieMainManager mainManager, List<DSNListeHelper.VueDSN> vuesDSNs, bool envoiReel, bool depotFichier, string nomFichier, bool envoiUnSeulFlux,
          string siretNetEntreprise, string nomNetEntreprise, string prenomNetEntreprise,
          PaieExpertComptableEnvoi infosPaieExpertComptableEnvoi, TypeFluxDSN typeFluxDSN, List<string> generatedFiles)
        : base("EnvoiDSNs")
      {
        _mainManager = mainManager;
        _vuesDSNs = vuesDSNs;
        _envoiReel = envoiReel;
        _depotFichier = depotFichier;
        _nomFichier = nomFichier;
        _envoiUnSeulFlux = envoiUnSeulFlux;
        _nomNetEntreprise = nomNetEntreprise;
        _prenomNetEntreprise = prenomNetEntreprise;
        _siretNetEntreprise = siretNetEntreprise;
        _raisonSocialeEntreprise = null;
        _typeFluxDSN = typeFluxDSN;
        _generatedFiles = generatedFiles;
        // The company name is read once at construction and reused for every flux.
        IEtablissement etablissementPrincipal = mainManager.DossierManager.EtablissementPrincipal;
        if (etablissementPrincipal != null)
        {
          _raisonSocialeEntreprise = etablissementPrincipal.RaisonSociale;
        }
        _infosPaieExpertComptableEnvoi = infosPaieExpertComptableEnvoi;
      }

      // On définit les noms des fichiers à générer en fonction de l'option "E-d=>1" et le nombre de déclaration à envoyer.
      private string _getNomFichierPourFlux(int indice, DSNListeHelper.VueDSN vueDSN)
      {
        // Envoi mode keeps the chosen name, except when several separate fluxes go to files; then
        // the index is added before the extension, so folder\dsn.txt with index 2 becomes
        // folder\dsn_2.txt. The index is the row's position in the whole list, skipped rows
        // included, so the numbers can have gaps.
        string nomFichier = string.Empty;

        string dossier = string.Empty;
        string nomFichierTampon = string.Empty;
        string extension = string.Empty;

        if (_typeFluxDSN == TypeFluxDSN.Envoi)
        {
          if (!_depotFichier || _envoiUnSeulFlux || _vuesDSNs.Count < 2)
          {
            return _nomFichier;
          }
          dossier = Path.GetDirectoryName(_nomFichier);
          nomFichierTampon = Path.GetFileNameWithoutExtension(_nomFichier);
          extension = Path.GetExtension(_nomFichier);

          nomFichier = Path.Combine(dossier,
                                      string.Format("{0}_{1}{2}", nomFichierTampon,
                                                                  indice, extension));
        }
        // pour la migration
        else if (_typeFluxDSN == TypeFluxDSN.MigrationCiel || _typeFluxDSN == TypeFluxDSN.CoherenceDSN)
        {
          // Migration and coherence names need a row. The combined flux is the only call with a
          // null row, and it happens only in Envoi mode, because EnvoieDSNs forces one flux per
          // declaration in the other modes.
          string cheminBase = null;
          string raisonSociale = null;
          int port = 0;
          string proxy = null;
          string siret = string.Empty;
          string sirenEtablissementPrincipal = string.Empty;
          string qualificationDADSU = string.Empty;
          string NumeroFractionDSN = string.Empty;
          if (vueDSN != null)
          {
            IEtablissement etablissement = _mainManager.DossierManager.GetEtablissementByPK(vueDSN.IdEtablissement);
            raisonSociale = _mainManager.DossierManager.EtablissementPrincipal.RaisonSociale;
            if (etablissement != null)
            {
              siret = etablissement.Siret;
              if (etablissement.EstEtablissementPrincipal)
              {
                // _P marks the main establishment's file.
                sirenEtablissementPrincipal = "_P";
              }              
            }
            
            //pour identifier un fichier généré pour la DSN de rectification
            if (vueDSN.RegimeDeclaration == RegimeDeclarationDSN.RectificationAnnee)
            {
              qualificationDADSU = "_A";
            }
            else //mise à jour de l'année à venir / année en commun
            {
              qualificationDADSU = "_G";
            }
            //pour identifier un fichier généré pour une DSN de mensualisation
            if(vueDSN.NombreFractions > 1)
            {
              // The fraction number is appended only for declarations split into more than one
              // fraction.
              NumeroFractionDSN = "_" + vueDSN.NumeroFraction.ToString();
            }
          }
          // Names are built as an optional company prefix, then siret_year-MM-DD, followed by the
          // _A or _G, _P and fraction suffixes. Month and day are padded to two digits, so month 3
          // gives 03.
          if (_typeFluxDSN == TypeFluxDSN.MigrationCiel) // pour la migration
          {
            // SITE DE MIGRATION ET SON NUMERO DE PORT ET LE NOM DU REPERTOIRE SITE DE deposit cloud
            if (!PaieSettings.GetInfosMigrationCiel(ref cheminBase, ref raisonSociale, ref port, ref proxy))
            {
              // When the settings give no migration info, the paths come from ExportDSN, and the
              // company name in hand is stored on it.
              ExportDSN.GetInfosMigrationCiel(ref cheminBase, ref proxy);
              ExportDSN.raisonSocialeDossier = raisonSociale;
            }

            // INFORMATIONS LIEES AU FLUX GENERE POUR SON NOM
            nomFichierTampon = string.Format("{0}_{1}_{2}-{3}-{4}{5}{6}{7}",
              raisonSociale,
              siret,
              vueDSN.Date.Year, vueDSN.Date.Month.ToString().PadLeft(2, '0'), //date
              vueDSN.Date.Day.ToString().PadLeft(2, '0'), qualificationDADSU, sirenEtablissementPrincipal, NumeroFractionDSN);
          }
          else // pour la cohérence DSN
          {
            // INFORMATIONS LIEES AU FLUX GENERE POUR SON NOM
            nomFichierTampon = string.Format("{0}_{1}-{2}-{3}{4}{5}{6}", siret, vueDSN.Date.Year, vueDSN.Date.Month.ToString().PadLeft(2, '0'), vueDSN.Date.Day.ToString().PadLeft(2, '0'), qualificationDADSU, sirenEtablissementPrincipal, NumeroFractionDSN);
          }
          extension = ".txt";

          if (_typeFluxDSN == TypeFluxDSN.MigrationCiel)
          {
            // Without a proxy the file goes straight into the base folder; with one, it goes into
            // a MM-YYYY subfolder of it.
            if (proxy == null) // cas d'envoi local, on pose le flux dans le bon repertoire
            {
              dossier = (cheminBase ?? "");
            }
            else // cas d'envoi depuis le serveur (Proxy), on pose le flux dans le bon repertoire
            {
              dossier = string.Format("{0}\\{1}-{2}", @cheminBase, vueDSN.Date.Month.ToString().PadLeft(2, '0'), vueDSN.Date.Year);
            }

            // The name recorded for ExportDSN has no extension.
            if (ExportDSN.listFichiersGeneres != null)
            {
              ExportDSN.listFichiersGeneres.Add(nomFichierTampon);
            }

            nomFichier = Path.Combine(dossier,
                                      nomFichierTampon + extension);
          }
          else
          {
            // Coherence files always go to the global temporary folder.
            nomFichier = Path.Combine(PaieOutils.DSGlobalTempFolderPath,
                                    nomFichierTampon + extension);
          }
        }

        return nomFichier;
      }

      /// <summary>
      /// Keeps the part of the flux from the first S20.G00.05 up to, but not including, the first
      /// S90.G00.90, which drops the header and the totals block. Both markers must be present,
      /// otherwise Substring throws because IndexOf returns -1.
      /// </summary>
      private static string _extraitCorpsDeclaration(string flux)
      {
        string corps = flux.Substring(flux.IndexOf("S20.G00.05"));
        corps = corps.Substring(0, corps.IndexOf("S90.G00.90"));

        return corps;
      }

      /// <summary>
      /// Builds the totals block for the combined flux, and its line count includes the two lines
      /// added here. Example: a flux with 10 newline-ended lines splits into 11 parts, giving 10,
      /// and adding 2 makes 12. The second line holds the number of merged declarations.
      /// </summary>
      private static string _remplitS90(string flux, int nbDSNs)
      {
        int nbLignes = flux.Split('\n').Length - 1;
        nbLignes += 2;

        StringBuilder s90 = new StringBuilder();
        s90.AppendLine(string.Format("{0},'{1}'", "S90.G00.90.001", nbLignes.ToString()));
        s90.AppendLine(string.Format("{0},'{1}'", "S90.G00.90.002", nbDSNs.ToString()));

        return s90.ToString();
      }

      /// <summary>
      /// Only monthly declarations flagged EstPASRAU count; a null or other declaration gives
      /// false.
      /// </summary>
      bool DsnPasrau(IDSNAncetre dsn)
      {
        IDSNMensuelle dsnMens = dsn as IDSNMensuelle;
        return ((dsnMens != null) && dsnMens.EstPASRAU);
      }

      /// <summary>
      /// Outputs one flux by the same three routes as _envoieDSN, except that the accountant
      /// deposit is used only for non-PASRAU declarations in Envoi mode; other deposits go to
      /// nomFichier. Only a failed direct send returns false, after copying its errors.
      /// </summary>
      private bool _envoiFlux(string flux, bool depotDichier, string nomFichier, IDSNAncetre dsn, string raisonSocialeEntreprise, IPaieMainManager mainManager, UbiErrorContainer errorContainer)
      {
        if (!depotDichier)
        {
          UbiErrorContainer massiveErrorContainer = new UbiErrorContainer();
          if (!PaieDirectHelper.EnvoiDSNDirect(flux, dsn, _envoiReel, _siretNetEntreprise, _nomNetEntreprise, _prenomNetEntreprise, raisonSocialeEntreprise, mainManager, massiveErrorContainer, _infosPaieExpertComptableEnvoi))
          {
            if (massiveErrorContainer.ErrorCount > 0)
            {
              errorContainer.CopyFrom(massiveErrorContainer);
            }
            return false;
          }
        }
        else if (PaieSettings.EstMarqueOptions_ExpertComptable && !DsnPasrau(dsn) && _typeFluxDSN == TypeFluxDSN.Envoi)
        {
          PaieExpertComptableHelper.Depot(flux, !_envoiReel, dsn.Date, dsn.Nature, raisonSocialeEntreprise, errorContainer, _infosPaieExpertComptableEnvoi);
        }
        else
        {
          using (DADSUStreamWriter stream = new DADSUStreamWriter(nomFichier))
          {
            stream.Write(flux);
            stream.Close();
          }
        }
        return true;
      }

      /// <summary>
      /// Runs as the background job. For each row it reports progress, skips rows not eligible for
      /// the mode, locks the declaration and generates a flux, then either outputs that flux alone
      /// or appends its body to a combined flux. In Envoi mode each declaration is flagged as sent
      /// when its output succeeded; any combined flux is written after the loop.
      /// </summary>
      protected override object DoJob()
      {
        UbiErrorContainer errorContainer = new UbiErrorContainer();
        //on génère le flux global à partir des flux des DSNs conformes en tenant compte de la sélection de fractions dans le cas de DSN mensualisée
        List<DSNListeHelper.VueDSN> dsnsConformes = new List<DSNListeHelper.VueDSN>(this._vuesDSNs.Count);
        string fluxGlobal = string.Empty;
        string fluxDebut = null;


        int nbElappsed = 0;
        int nbTotal= _vuesDSNs.Count;

        foreach (DSNListeHelper.VueDSN vueDass in _vuesDSNs)
        {
          nbElappsed++;
          string progressMessage = "Envoi, déclaration {0}/{1} ...";
          if (_typeFluxDSN == TypeFluxDSN.MigrationCiel)
          {
            progressMessage = "Migration, déclaration {0}/{1} ...";
          }
          else if (_typeFluxDSN == TypeFluxDSN.CoherenceDSN)
          {
            progressMessage = "Préparation {0}/{1} ...";
          }
          progressMessage = String.Format(progressMessage, nbElappsed, nbTotal);          
          // Integer division truncates, so row 1 of 3 gives 33 and row 3 of 3 gives 100.
          int progression = (int)Math.Truncate((decimal)(nbElappsed * 100 / nbTotal));

          PaieOutils.AffichageProgression.Progression_SetInfosAvancement((byte)PaieOutils.AffichageProgression.AsyncProgressEnum.AvecProgression, progressMessage, progression);            

          // Migration only takes sent declarations, coherence only generated ones, and sending
          // only generated ones whose send is allowed.
          if (_typeFluxDSN == TypeFluxDSN.MigrationCiel && !vueDass.EstEnvoyee)
          {
            continue;
          }
          //dsn non générées non envoyables
          if (_typeFluxDSN == TypeFluxDSN.CoherenceDSN && !vueDass.Initialisee)
          {
            continue;
          }
          if (_typeFluxDSN == TypeFluxDSN.Envoi && !(vueDass.Initialisee && vueDass.EnvoiAutorise))
          {
            continue;
          }

          //on récupère un blocage
          using (Blocage blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.EnvoyerIDSNAncetre, vueDass.IdDeclarationSuivi,this._mainManager))
          {
            //s'il est bloqué, on ajoute une erreur et on passe au suivant
            if (!blocage.OK)
            {
              // A row locked elsewhere is reported and skipped, and the remaining rows are still
              // processed.
              errorContainer.AddError(string.Format("{0} : Cette déclaration est en cours d'utilisation, elle ne peut pas être envoyée.", vueDass.Label));
              continue;
            }

            IDSNAncetre dsn = vueDass.GetDSN();
            if (dsn != null)
            {
              bool envoiReel = this._envoiReel;
              // Generated directly on the main manager with the software info and the send mode;
              // an empty result is treated as not generated.
              string flux = _mainManager.DeclarationDSNManager.GenererFlux(dsn.InstanceId, PaieDirectHelper.GetInfosLogicielPaie(), envoiReel, 0);

              if (string.IsNullOrEmpty(flux))
              {
                errorContainer.AddError(string.Format("{0} : Cette déclaration n'est pas générée, elle ne peut pas être envoyée.", vueDass.Label));
                continue;
              }
              else
              {   //la déclaration est bien générée, envoi (ou annonce d'envoi).
                bool envoiOK = true;
                string nomFichierDSN;
                if (_unFluxParDsn)
                {
                  // The index passed is the row's position, counting skipped rows.
                  nomFichierDSN = _getNomFichierPourFlux(nbElappsed, vueDass);
                  if (_generatedFiles != null)
                  {
                    _generatedFiles.Add(nomFichierDSN);
                  }
                  bool envoiFluxOk = _envoiFlux(flux, this._depotFichier, nomFichierDSN, dsn, this._raisonSocialeEntreprise, this._mainManager, errorContainer);
                  // pour le passage déclaratif proximité impossible d'envoyer le JAB, le flux a été générer mais pas envoyé, le transfert via SQLAzure à échouer
                  if(!envoiFluxOk)
                  {
                    envoiOK = false;
                  }
                }
                else
                {
                  // The header is taken once, from the first merged declaration, as everything
                  // before its first S20.G00.05.
                  if (fluxDebut == null)
                  {
                    fluxDebut = flux.Substring(0, flux.IndexOf("S20.G00.05"));
                    string s90 = flux.Substring(flux.IndexOf("S90.G00.90"));
                  }

                  fluxGlobal += _extraitCorpsDeclaration(flux);
                  dsnsConformes.Add(vueDass);
                }
                // Flague l'envoi des dsn, uniquement si l'envoi de flux est OK.
                if (_typeFluxDSN == TypeFluxDSN.Envoi)
                {
                  // In combined mode envoiOK stays true, so each declaration is flagged when its
                  // body is appended, before the combined flux is written after the loop.
                  UbiErrorContainer massiveFlagueEnvoiErreurs = new UbiErrorContainer();
                  if (envoiOK)
                    DSNPaie.FlagueEnvoiDSN(dsn, _mainManager, envoiReel, massiveFlagueEnvoiErreurs);

                  if (massiveFlagueEnvoiErreurs.ErrorCount > 0)
                    errorContainer.CopyFrom(massiveFlagueEnvoiErreurs);
                }
              }
            }
          }
        }

        // Assembles the header, the bodies and a new totals block, then outputs the result under
        // the name built for index 0 with no row.
        if (dsnsConformes.Count > 0)
        {
          fluxGlobal = fluxDebut + fluxGlobal;
          fluxGlobal += _remplitS90(fluxGlobal, dsnsConformes.Count);
          string nomFichierDSN = _getNomFichierPourFlux(0, null);

          _envoiFlux(fluxGlobal, this._depotFichier, nomFichierDSN, null, this._raisonSocialeEntreprise, this._mainManager, errorContainer);            
        }

        return errorContainer;
      }
    }
  }
}
