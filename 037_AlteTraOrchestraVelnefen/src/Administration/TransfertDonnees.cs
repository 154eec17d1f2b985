using System;
using System.Threading;
using System.Xml;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Velnefen;
using AlteTra.Velnefen.Main;
using AlteTra.Velnefen.Outils;
using AlteTra.Velnefen.InfosGlobales;
using AlteTra.Velnefen.PlanPaie;
using AlteTra.Velnefen.Comptabilite;
// Orchestra
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Orchestra.Velnefen.Main;

namespace AlteTra.Orchestra.Velnefen.Administration
{
  /// <summary>
  /// Classe utilitaire pour le transfert d'objets d'une base à l'autre
  /// </summary>
  internal static partial class TransfertDonnees
  {

    /// <summary>
    /// Saved from the thread's current processing type before a transfer and written back in the
    /// finally block. It is ThreadStatic, so each thread keeps its own saved value.
    /// </summary>
    [ThreadStatic]
    private static AlteTra.Model.Main.TypeTraitementEnum _oldTypeTraitement
                        = AlteTra.Model.Main.TypeTraitementEnum.Aucun;
    /// <summary>
    /// ThreadStatic, so each thread has its own copy, left at default(DateTime) until assigned on
    /// that thread.
    /// </summary>
    [ThreadStatic]
    private static DateTime _dateDebut;

    #region  Methodes de classe statiques

    /// <summary>
    /// Permet d'ajouter un prefixe au libelle pour ne pas dupliquer les libéllés 
    /// </summary>
    /// <param name="oldValue">string ,la valeure du code d'origine</param>
    /// <param name="sage">true si l'objet à transferé est predefini </param>
    /// <returns>Nouvelle valeure</returns>
    static string _addPrefixeDoublon(string oldValue, bool sage)
    {
      // Waits one second so that two calls in a row never get the same timestamp, which keeps
      // every replacement code unique within a run.
      Thread.Sleep(new TimeSpan(0, 0, 0, 1, 0));
      // Replacement code built from the current time, for example "D5031214305012" followed by the
      // milliseconds. oldValue and sage are ignored, so the original code is lost. With hh the
      // hour is 12-hour, so a morning time and an evening time can give the same text.
      return String.Format("D{0:yMMddhhmmssfff}", DateTime.Now);
    }
    #endregion

    /// <summary>
    /// Renvoi la liste des profils utilisées pour préparer le transfert
    /// </summary>
    /// <param name="mainManager">main manager</param>
    /// <returns></returns>
    static UbiList<AlteTra.Model.PlanPaie.IProfil> _getListeProfils(AlteTra.Model.Main.IPaieMainManager mainManager)
    {
      // Profiles used to prepare a transfer: the common profile first, then each new profile from
      // the models, the collective agreements, the contractual statuses and the regions.
      // AddIfNewFromCollection skips profiles that are already in the list.
      UbiList<AlteTra.Model.PlanPaie.IProfil> result = AlteTra.Model.Main.PaieUbiList.PlanPaie.ProfilCollection();
      //profil communs
      result.Add(mainManager.PlanPaieManager.ProfilCommun);
      //profils modele
      result.AddIfNewFromCollection(mainManager.PlanPaieManager.GetAllProfilsModeles());
      //Profils base reference
      result.AddIfNewFromCollection(mainManager.InfosGlobalesManager.GetAllConventionsCollectivesProfils());
      result.AddIfNewFromCollection(mainManager.InfosGlobalesManager.GetAllStatutConventionnelProfils());
      result.AddIfNewFromCollection(mainManager.InfosGlobalesManager.GetAllRegionsProfils());

      return result;
    }

    /// <summary>
    /// Décale les rubriques de l'ordre donné en paramètres
    /// A l'appel, si delta > 0, decale ce qui existe depuis delta
    /// A la fin, on inverse le signe de delta pour effectuer l'operation inverse
    /// </summary>
    /// <param name="mainManager">main manager</param>
    /// <param name="delta">delta du décalage</param>
    static void _decaleRubriques(ref Int64 delta, AlteTra.Model.Main.IPaieMainManager mainManager)
    {
      // Moves every rubrique's Ordre by delta, then flips the sign of delta. Calling it again with
      // the same variable moves them back, for example +1000 then -1000.
      foreach (AlteTra.Model.PlanPaie.IRubrique rub in mainManager.PlanPaieManager.GetAllRubriques())
      {
        rub.Ordre += delta;
      }

      //on inverse le signe du delta pour repartir en sens inverse apres
      delta = (-1) * delta;
    }

    #region TransfertPlanPaie

    /// <summary>
    /// Transfère les planpaie
    /// </summary>
    /// <param name="application">application</param>
    /// <param name="idBaseSource">base source</param>
    /// <param name="idBaseDestination">base destination</param>
    /// <param name="errorContainer">conteneur d'erreurs</param>
    internal static void PlanPaie(TypeApplication application, Guid? idBaseSource, Guid idBaseDestination
                                  , TypeTransfert typeTransfert
                                  , AlteTra.Orchestra.Model.Main.IPaieOrchestraMainManager mainManager
                                  , UbiErrorContainer errorContainer
                                  , string origine, UbiDate dateDepart)
    {
      // A null source is allowed and passes a null source manager to Execute. Otherwise the source
      // must differ from the destination.
      if (idBaseSource != null)
      {
        if (idBaseSource.Value.Equals(idBaseDestination))
        {
          errorContainer.AddError("La base de destination ne doit pas être la base d'origine.");
          return;
        }
      }

      AlteTra.Model.Main.IPaieMainManager sourceMainManager = null;
      if (idBaseSource != null)
        sourceMainManager = mainManager.GetPaieMainManager(idBaseSource.Value);

      AlteTra.Model.Main.IPaieMainManager destinationMainManager = mainManager.GetPaieMainManager(idBaseDestination);
      // Copying into the reference base is refused before any thread state is changed.
      if (destinationMainManager.IsBaseDeReference())
      {
        errorContainer.AddError("La base de destination ne doit pas être la base de référence.");
        return;
      }
      Transfert t;
      try
      {
        // Saves the processing type so the finally block can restore it even if Execute throws.
        _oldTypeTraitement = AlteTra.Model.Main.PaieVariablesThread.TypeTraitement;

        using (AlteTra.Model.Main.PaieLogUtilisation log = new AlteTra.Model.Main.PaieLogUtilisation("TransfertDossier", origine))
        {
          // While the transfer runs, the thread is marked as doing a Mutualisation.
          AlteTra.Model.Main.PaieVariablesThread.TypeTraitement = AlteTra.Model.Main.TypeTraitementEnum.Mutualisation;

          //on evite de recharger le plan de paie car pas lie votre vig en cours
          AlteTra.Model.Main.PaieVariablesThread.SetMiseAJourPlanPaieEnCours(null);
          // Clears the plan update in progress and its effective date, so the transfer does not
          // trigger a reload of the payroll plan.
          AlteTra.Model.Main.PaieVariablesThread.SetDateEffetEnCours(null);

          t = new Transfert();
          using (new AlteTra.Model.Main.PaieLogTemps("TranfertPlanPaie", "Transfert"))
          {
            t.Execute(application, sourceMainManager, destinationMainManager, typeTransfert, errorContainer, dateDepart);
          }

          //si doublon donc on l'execute une nouvelle fois
          while (t.Refaire)
          {
            using (new AlteTra.Model.Main.PaieLogTemps("TranfertPlanPaie", "Transfert doublons"))
            {
              t.Execute(application, sourceMainManager, destinationMainManager, typeTransfert, errorContainer, dateDepart);
            }
          }

          // vérification des formules et des scripts 
          if (typeTransfert == TypeTransfert.PlanTravail && errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) == 0)
          {
            try
            {
              using (new AlteTra.Model.Main.PaieLogTemps("TranfertPlanPaie", "Verification"))
              {
                destinationMainManager.PlanPaieManager.VerificationFormulesEtScripts();
              }
            }
            catch (UbiException ue)
            {
              // Only errors from the check are passed on, framed by start and end markers. A
              // UbiException with no errors is dropped without a trace, and other exception types
              // are not caught here.
              if (ue.ErrorContainer != null && ue.ErrorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
              {
                errorContainer.AddInformation(null, "", "--------------------------------------------");
                errorContainer.AddInformation(null, "", "Début - Vérification des formules et scripts");
                errorContainer.AddInformation(null, "", "--------------------------------------------");

                foreach (UbiError err in ue.ErrorContainer.Errors)
                {
                  if (err.Severity == UbiError.SeverityEnum.Error)
                    errorContainer.Add(err);
                }
                errorContainer.AddInformation(null, "", "------------------------------------------");
                errorContainer.AddInformation(null, "", "Fin - Vérification des formules et scripts");
                errorContainer.AddInformation(null, "", "------------------------------------------");
              }
            }
          }


          errorContainer.AddInformation(null, "", "Transfert terminé.");
        }
      }
      finally
      {
        // Puts the thread's processing type back to the value saved at the start.
        AlteTra.Model.Main.PaieVariablesThread.TypeTraitement = _oldTypeTraitement;
      }
    }

    /// <summary>
    /// Extrait un plan de paie vers un fichier dans un byte[]
    /// </summary>
    /// <param name="application">application</param>
    /// <param name="idBaseSource"> depuis cette base</param>
    /// <param name="errorContainer">conteneur d'erreurs</param>
    /// <param name="DateDepart">date de départ</param>
    /// <returns>fichier au format byte[]</returns>
    internal static byte[] ExtractPlanPaie(TypeApplication application, Guid idBaseSource, Guid idBaseDestination
                                  , TypeTransfert typeTransfert
                                  , IPaieOrchestraMainManager mainManager
                                  , UbiErrorContainer errorContainer, UbiDate DateDepart)
    {
      // Both managers point to the source base. The destination id and typeTransfert are not used,
      // and the destination manager is not passed on.
      AlteTra.Model.Main.IPaieMainManager sourceMainManager = mainManager.GetPaieMainManager(idBaseSource);
      AlteTra.Model.Main.IPaieMainManager destinationMainManager = mainManager.GetPaieMainManager(idBaseSource);

      //on evite de recharger le plan de paie car pas lie votre vig en cours
      AlteTra.Model.Main.PaieVariablesThread.SetMiseAJourPlanPaieEnCours(null);
      // Unlike PlanPaie, this export neither changes nor restores TypeTraitement.
      AlteTra.Model.Main.PaieVariablesThread.SetDateEffetEnCours(null);

      Transfert t = new Transfert();
      byte[] timeFile;
      using (new AlteTra.Model.Main.PaieLogTemps("TranfertPlanPaie", "Extraction"))
      {
        timeFile = t.Exporte(application, sourceMainManager, errorContainer, DateDepart);
      }
      return timeFile;
    }

    /// <summary>
    /// Extrait un plan de paie vers un XmlDocument
    /// </summary>
    /// <param name="application">application</param>
    /// <param name="idBaseSource"> depuis cette base</param>
    /// <param name="errorContainer">conteneur d'erreurs</param>
    /// <param name="DateDepart">date de départ</param>
    /// <returns>fichier au format XmlDocument</returns>
    internal static XmlDocument ExtractXmlPlanPaie(TypeApplication application, Guid idBaseSource, Guid idBaseDestination
                                  , TypeTransfert typeTransfert
                                  , IPaieOrchestraMainManager mainManager
                                  , UbiErrorContainer errorContainer, UbiDate DateDepart)
    {
      // Same as ExtractPlanPaie, but the result is an XmlDocument instead of bytes. The
      // destination id is also not used here.
      AlteTra.Model.Main.IPaieMainManager sourceMainManager = mainManager.GetPaieMainManager(idBaseSource);
      AlteTra.Model.Main.IPaieMainManager destinationMainManager = mainManager.GetPaieMainManager(idBaseSource);

      //on evite de recharger le plan de paie car pas lie votre vig en cours
      AlteTra.Model.Main.PaieVariablesThread.SetMiseAJourPlanPaieEnCours(null);
      AlteTra.Model.Main.PaieVariablesThread.SetDateEffetEnCours(null);

      Transfert t = new Transfert();
      XmlDocument xdoc;
      using (new AlteTra.Model.Main.PaieLogTemps("TranfertPlanPaie", "Extraction"))
      {
        xdoc = t.ExporteXml(application, sourceMainManager, errorContainer, DateDepart);
      }
      return xdoc;
    }
    #endregion

  }
}
