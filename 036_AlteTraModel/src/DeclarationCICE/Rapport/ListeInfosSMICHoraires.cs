/*
 * Keeps hourly minimum wage values by date of application, merging a fixed table written in the
 * code with entries stored as a string on the company record. Load fills the list from both
 * sources and sorts it. Save writes back only the entries that Exist does not find in the fixed
 * table. GetValeurDate reloads everything and picks the value in force on a given date. Load and
 * Save reach the company record through the manager given to the public constructor.
 */
using System;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationCICE.Rapport
{
  public class ListeInfosSMICHoraires : RapportCICEListe<InfoSMICHoraire>
  {
    private readonly IPaieMainManager _mainManager;

    /// <summary>
    /// Used by the static helpers; an instance built here or from a string has no manager, so
    /// calling Load or Save on it fails.
    /// </summary>
    private ListeInfosSMICHoraires()
    {
    }

    public ListeInfosSMICHoraires(IPaieMainManager mainManager)
    {
      _mainManager = mainManager;
    }

    public ListeInfosSMICHoraires(string valeurs)
    {
      var parametresBase = new ListeParametresBase(valeurs);
      foreach (var parametreBase in parametresBase)
      {
        Add(new InfoSMICHoraire(parametreBase.Valeur1, parametreBase.Valeur2));
      }
    }

    /// <summary>
    /// Returns the fixed values whose year is not before exerciceMin, newest first, and -1 returns
    /// every entry. 2012 and 2011 each have two dates, which are kept or dropped together:
    /// exerciceMin 2012 keeps 2012-07-01 and 2012-01-01 but drops both 2011 dates.
    /// </summary>
    private static ListeInfosSMICHoraires GetListePredefinie(int exerciceMin)
    {
      var retVal = new ListeInfosSMICHoraires();
      if (exerciceMin <= 2018)
        retVal.Add(new InfoSMICHoraire(new DateTime(2018, 1, 1), 9.88M));
      if (exerciceMin <= 2017)
        retVal.Add(new InfoSMICHoraire(new DateTime(2017, 1, 1), 9.76M));
      if (exerciceMin <= 2016)
        retVal.Add(new InfoSMICHoraire(new DateTime(2016, 1, 1), 9.67M));
      if (exerciceMin <= 2015)
        retVal.Add(new InfoSMICHoraire(new DateTime(2015, 1, 1), 9.61M));
      if (exerciceMin <= 2014)
        retVal.Add(new InfoSMICHoraire(new DateTime(2014, 1, 1), 9.53M));
      if (exerciceMin <= 2013)
        retVal.Add(new InfoSMICHoraire(new DateTime(2013, 1, 1), 9.43M));
      if (exerciceMin <= 2012)
        retVal.Add(new InfoSMICHoraire(new DateTime(2012, 7, 1), 9.40M));
      if (exerciceMin <= 2012)
        retVal.Add(new InfoSMICHoraire(new DateTime(2012, 1, 1), 9.22M));
      if (exerciceMin <= 2011)
        retVal.Add(new InfoSMICHoraire(new DateTime(2011, 12, 1), 9.19M));
      if (exerciceMin <= 2011)
        retVal.Add(new InfoSMICHoraire(new DateTime(2011, 1, 1), 9.0M));
      if (exerciceMin <= 2010)
        retVal.Add(new InfoSMICHoraire(new DateTime(2010, 1, 1), 8.86M));
      return retVal;
    }

    private static ListeInfosSMICHoraires GetListeDossier(IPaieMainManager mainManager, int exerciceMin)
    {
      var retVal = new ListeInfosSMICHoraires();
      var societe = mainManager.DossierManager.Societe;
      if (societe != null)
      {
        var valeur = societe.DADSUSMICHoraires;
        if (!string.IsNullOrEmpty(valeur))
        {
          var infosSMICHoraires = new ListeInfosSMICHoraires(valeur);
          foreach (var infoSMICHoraire in infosSMICHoraires)
          {
            // Entries with no date are dropped, as are those dated before exerciceMin.
            if (infoSMICHoraire.DateApplication != null && infoSMICHoraire.DateApplication.Value.Year >= exerciceMin)
              retVal.Add(infoSMICHoraire);
          }
        }
      }
      return retVal;
    }

    private static void SetListeDossier(ListeInfosSMICHoraires liste, IPaieMainManager mainManager)
    {
      var parametresBase = new ListeParametresBase();
      foreach (var infoSMICHoraire in liste)
        parametresBase.Add(new ParametreBase(infoSMICHoraire.ConvertDateApplication(), infoSMICHoraire.ConvertSMICHoraire()));

      var valeur = parametresBase.Convert();
      var societe = mainManager.DossierManager.Societe;
      if (societe != null)
        societe.DADSUSMICHoraires = valeur;
    }

    public void Load(int exerciceMin)
    {
      Clear();

      //les valeurs prédefinies
      AddRange(ListeInfosSMICHoraires.GetListePredefinie(exerciceMin));

      //fusion avec les valeurs du dossier
      var smicHoraires = ListeInfosSMICHoraires.GetListeDossier(_mainManager, exerciceMin);
      foreach (var smicHoraire in smicHoraires)
      {
        // A stored entry whose date matches a fixed one is skipped, so the fixed value wins on
        // that date.
        if (Find(item => item.DateApplication == smicHoraire.DateApplication) == null)
          Add(smicHoraire);
      }

      // Negating CompareTo reverses the item order.
      Sort((item1, item2) => (-1) * item1.CompareTo(item2));
    }

    public void Save()
    {
      var utilisateur = new ListeInfosSMICHoraires();

      var valeursPredefinies = ListeInfosSMICHoraires.GetListePredefinie(-1);
      foreach (var infoSMICHoraire in this)
      {
        // Exist on the full fixed list decides what counts as user-entered, and only those items
        // are stored.
        if (!valeursPredefinies.Exist(infoSMICHoraire))
          utilisateur.Add(infoSMICHoraire);
      }

      SetListeDossier(utilisateur, _mainManager);
    }

    public static decimal GetValeurDate(DateTime date, IPaieMainManager mainManager)
    {
      var smicHoraires = new ListeInfosSMICHoraires(mainManager);
      // -1 loads every fixed entry and every dated stored entry.
      smicHoraires.Load(-1);

      InfoSMICHoraire retVal = null;

      InfoSMICHoraire min = null;
      foreach (var smicHoraire in smicHoraires)
      {
        if (min == null || min.DateApplication > smicHoraire.DateApplication)
          min = smicHoraire;
        if (smicHoraire.DateApplication > date)
          continue;
        if (retVal != null && !(smicHoraire.DateApplication > retVal.DateApplication))
          continue;

        retVal = smicHoraire;
      }

      // Takes the latest entry dated on or before date. For example, 2012-08-01 gives 9.40 and
      // 2012-03-15 gives 9.22. A date before every entry falls back to the earliest entry, and an
      // empty list gives 0.
      return retVal?.SMICHoraire ?? min?.SMICHoraire ?? 0;
    }
  }
}
