/*
 * Keeps the extra BTP rates by fiscal year, merging a fixed table with rates stored as a string on
 * the company record. Load fills and sorts the list, letting a stored rate replace the fixed rate
 * for the same year. Save writes back only the entries that Exist does not find in the fixed
 * table. GetValeurExercice returns the rate that applies to a year. Load and Save need the manager
 * given to the public constructor.
 */
using System;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationCICE.Rapport
{
  public class ListeInfosTauxBTP : RapportCICEListe<InfoTauxBTP>
  {
    private readonly IPaieMainManager _mainManager;

    private ListeInfosTauxBTP()
    {
    }

    public ListeInfosTauxBTP(IPaieMainManager mainManager)
    {
      _mainManager = mainManager;
    }

    public ListeInfosTauxBTP(string valeurs)
    {
      var parametresBase = new ListeParametresBase(valeurs);
      foreach (var parametreBase in parametresBase)
      {
        Add(new InfoTauxBTP(parametreBase.Valeur1, parametreBase.Valeur2));
      }
    }

    /// <summary>
    /// -1 returns both fixed rates, 2014 or 2015 returns only the 2015 rate, and anything above
    /// 2015 returns none.
    /// </summary>
    private static ListeInfosTauxBTP GetListePredefinie(int exerciceMin)
    {
      var retVal = new ListeInfosTauxBTP();
      if (exerciceMin <= 2013)
        retVal.Add(new InfoTauxBTP(2013, 1.1M));

      if (exerciceMin <= 2015)
        retVal.Add(new InfoTauxBTP(2015, 1.1111M));

      return retVal;
    }

    private static ListeInfosTauxBTP GetListeDossier(IPaieMainManager mainManager, int exerciceMin)
    {
      var retVal = new ListeInfosTauxBTP();
      var societe = mainManager.DossierManager.Societe;
      if (societe != null)
      {
        var valeur = societe.CICETauxSupplementaireBTP;
        if (!string.IsNullOrEmpty(valeur))
        {
          var infosTauxBTP = new ListeInfosTauxBTP(valeur);
          foreach (var infoTauxBTP in infosTauxBTP)
          {
            // A stored entry with no year fails this lifted comparison and is dropped.
            if (infoTauxBTP.Exercice >= exerciceMin)
              retVal.Add(infoTauxBTP);
          }
        }
      }
      return retVal;
    }

    private static void SetListeDossier(ListeInfosTauxBTP liste, IPaieMainManager mainManager)
    {
      var parametresBase = new ListeParametresBase();
      foreach (var infoTauxBTP in liste)
        parametresBase.Add(new ParametreBase(infoTauxBTP.ConvertExercice(), infoTauxBTP.ConvertValeur()));

      var valeur = parametresBase.Convert();
      var societe = mainManager.DossierManager.Societe;
      if (societe != null)
        societe.CICETauxSupplementaireBTP = valeur;
    }

    public void Load(int exerciceMin)
    {
      Clear();

      //les valeurs prédefinies
      AddRange(ListeInfosTauxBTP.GetListePredefinie(exerciceMin));

      //fusion avec les valeurs du dossier
      var valeursDossier = ListeInfosTauxBTP.GetListeDossier(_mainManager, exerciceMin);
      foreach (var tauxBTP in valeursDossier)
      {
        var itemMemoire = Find(item => item.Exercice == tauxBTP.Exercice);
        // Overwriting the fixed item in place lets a stored rate change a predefined year instead
        // of adding a second item for that year.
        if (itemMemoire != null)
          itemMemoire.Valeur = tauxBTP.Valeur;
        else
          Add(tauxBTP);
      }

      Sort((item1, item2) => (-1) * item1.CompareTo(item2));
    }

    public void Save()
    {
      var utilisateur = new ListeInfosTauxBTP();

      var valeursPredefinies = ListeInfosTauxBTP.GetListePredefinie(-1);
      foreach (var infoTauxBTP in this)
      {
        // Only items for which Exist on the full fixed list returns false are written back.
        if (!valeursPredefinies.Exist(infoTauxBTP))
          utilisateur.Add(infoTauxBTP);
      }

      SetListeDossier(utilisateur, _mainManager);
    }

    public static decimal GetValeurExercice(int exercice, IPaieMainManager mainManager)
    {
      var tauxBTPs = new ListeInfosTauxBTP(mainManager);
      tauxBTPs.Load(-1);

      InfoTauxBTP retVal = null;

      InfoTauxBTP min = null;
      foreach (var tauxBTP in tauxBTPs)
      {
        if (min == null || min.Exercice > tauxBTP.Exercice)
          min = tauxBTP;
        if (tauxBTP.Exercice > exercice)
          continue;
        if (retVal != null && !(tauxBTP.Exercice > retVal.Exercice))
          continue;

        retVal = tauxBTP;
      }

      // Takes the entry with the latest year not after exercice; with only the fixed rates, 2014
      // gives 1.1 and 2016 gives 1.1111. A year before every entry uses the earliest entry, and an
      // empty list gives 0.
      return retVal?.Valeur ?? min?.Valeur ?? 0;
    }
  }
}
