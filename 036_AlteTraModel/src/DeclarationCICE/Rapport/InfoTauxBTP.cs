/*
 * Holds an extra BTP rate for one fiscal year, built from typed values, from the two strings of a
 * stored pair, or empty. It turns its fields back to strings for storage and orders itself by
 * year, then by rate.
 */
using System;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationCICE.Rapport
{
  public class InfoTauxBTP : RapportCICEBase
  {
    public InfoTauxBTP()
    {
      Saisissable = true;
    }

    public InfoTauxBTP(int? exercice, decimal? valeur)
    {
      // Only the typed-value constructor marks an item as not editable.
      Saisissable = false;
      Exercice = exercice;
      Valeur = valeur;
    }

    public InfoTauxBTP(string exercice, string valeur)
    {
      Saisissable = true;

      // Non-numeric text or a year outside the short range makes Convert.ToInt16 throw.
      Exercice = string.IsNullOrEmpty(exercice) ? null : Convert.ToInt16(exercice);
      Valeur = DADSUDecimalHelper.StringToNullableDecimal(valeur);
    }

    public bool Saisissable { get; }

    public int? Exercice { get; set; }

    public decimal? Valeur { get; set; }

    public string ConvertExercice()
    {
      return Exercice?.ToString();
    }

    public string ConvertValeur()
    {
      return Valeur.NullableDecimalToString(4);
    }

    public override int CompareTo(object obj)
    {
      var infoTauxBTP = obj as InfoTauxBTP;
      if (infoTauxBTP == null)
        return -1;

      var retVal = PaieOutils.CompareNullableProperty(Exercice, infoTauxBTP.Exercice);
      if (retVal != 0)
        return retVal;
      retVal = PaieOutils.CompareNullableProperty(Valeur, infoTauxBTP.Valeur);
      if (retVal != 0)
        return retVal;

      return 0;
    }
  }
}
