/*
 * Keeps the CICE credit rates by fiscal year, merging a fixed table with rates stored as a string
 * on the company record. Load fills and sorts the list, and a stored rate overrides the fixed rate
 * for the same year. Save writes back only the entries that Exist does not find in the fixed
 * table. GetValeurExercice finds the rate for a year. Load and Save need the manager given to the
 * public constructor.
 */
using System;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationCICE.Rapport
{
  public class ListeInfosTauxCICE : RapportCICEListe<InfoTauxCICE>
  {
    private readonly IPaieMainManager _mainManager;

    private ListeInfosTauxCICE()
    {
    }

    public ListeInfosTauxCICE(IPaieMainManager mainManager)
    {
      _mainManager = mainManager;
    }

    public ListeInfosTauxCICE(string valeurs)
    {
      var parametresBase = new ListeParametresBase(valeurs);
      foreach (var parametreBase in parametresBase)
      {
        Add(new InfoTauxCICE(parametreBase.Valeur1, parametreBase.Valeur2));
      }
    }

    /// <summary>
    /// Years 2015 and 2016 have no fixed rate, so a lookup for them falls back to 2014. An
    /// exerciceMin of 2017 returns the 2018 and 2017 rates.
    /// </summary>
    private static ListeInfosTauxCICE GetListePredefinie(int exerciceMin)
    {
      var retVal = new ListeInfosTauxCICE();
      if (exerciceMin <= 2018)
        retVal.Add(new InfoTauxCICE(2018, 6.00M));

      if (exerciceMin <= 2017)
        retVal.Add(new InfoTauxCICE(2017, 7.00M));

      if (exerciceMin <= 2014)
        retVal.Add(new InfoTauxCICE(2014, 6.00M));

      if (exerciceMin <= 2013)
        retVal.Add(new InfoTauxCICE(2013, 4.00M));

      return retVal;
    }

    private static ListeInfosTauxCICE GetListeDossier(IPaieMainManager mainManager, int exerciceMin)
    {
      var retVal = new ListeInfosTauxCICE();
      var societe = mainManager.DossierManager.Societe;
      if (societe != null)
      {
        var valeur = societe.CICETauxCredit;
        if (!string.IsNullOrEmpty(valeur))
        {
          var infosTauxCICE = new ListeInfosTauxCICE(valeur);
          foreach (var infoTauxCICE in infosTauxCICE)
          {
            // A stored entry with no year fails this lifted comparison and is dropped.
            if (infoTauxCICE.Exercice >= exerciceMin)
              retVal.Add(infoTauxCICE);
          }
        }
      }
      return retVal;
    }

    private static void SetListeDossier(ListeInfosTauxCICE liste, IPaieMainManager mainManager)
    {
      var parametresBase = new ListeParametresBase();
      foreach (var infoTauxCICE in liste)
        parametresBase.Add(new ParametreBase(infoTauxCICE.ConvertExercice(), infoTauxCICE.ConvertValeur()));

      var valeur = parametresBase.Convert();
      var societe = mainManager.DossierManager.Societe;
      if (societe != null)
        societe.CICETauxCredit = valeur;
    }

    public void Load(int exerciceMin)
    {
      Clear();

      //les valeurs prédefinies
      AddRange(ListeInfosTauxCICE.GetListePredefinie(exerciceMin));

      //fusion avec les valeurs du dossier
      var valeursDossier = ListeInfosTauxCICE.GetListeDossier(_mainManager, exerciceMin);
      foreach (var tauxCICE in valeursDossier)
      {
        var itemMemoire = Find(item => item.Exercice == tauxCICE.Exercice);
        // A stored rate for a fixed year replaces that item's value in place rather than adding a
        // duplicate year.
        if (itemMemoire != null)
          itemMemoire.Valeur = tauxCICE.Valeur;
        else
          Add(tauxCICE);
      }

      Sort((item1, item2) => (-1) * item1.CompareTo(item2));
    }

    public void Save()
    {
      var utilisateur = new ListeInfosTauxCICE();

      var valeursPredefinies = ListeInfosTauxCICE.GetListePredefinie(-1);
      foreach (var infoTauxCICE in this)
      {
        // Only items for which Exist on the full fixed list returns false are stored.
        if (!valeursPredefinies.Exist(infoTauxCICE))
          utilisateur.Add(infoTauxCICE);
      }

      SetListeDossier(utilisateur, _mainManager);
    }

    public static decimal GetValeurExercice(int exercice, IPaieMainManager mainManager)
    {
      var tauxCICEs = new ListeInfosTauxCICE(mainManager);
      tauxCICEs.Load(-1);

      InfoTauxCICE retVal = null;

      InfoTauxCICE min = null;
      foreach (var tauxCICE in tauxCICEs)
      {
        if (min == null || min.Exercice > tauxCICE.Exercice)
          min = tauxCICE;
        if (tauxCICE.Exercice > exercice)
          continue;
        if (retVal != null && !(tauxCICE.Exercice > retVal.Exercice))
          continue;

        retVal = tauxCICE;
      }

      // For example, 2016 gives 6.00 from 2014, and 2012 falls back to the earliest entry, 2013,
      // giving 4.00. An empty list gives 0.
      return retVal?.Valeur ?? min?.Valeur ?? 0;
    }
  }
}
