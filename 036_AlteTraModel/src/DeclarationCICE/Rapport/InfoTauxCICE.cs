/*
 * Holds the CICE credit rate for one fiscal year, built from typed values, from the two strings of
 * a stored pair, or empty. Its fields convert back to strings for storage, and it orders itself by
 * year, then by rate.
 */
using System;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationCICE.Rapport
{
  public class InfoTauxCICE : RapportCICEBase
  {
    public InfoTauxCICE()
    {
      Saisissable = true;
    }

    public InfoTauxCICE(int? exercice, decimal? valeur)
    {
      Saisissable = false;
      Exercice = exercice;
      Valeur = valeur;
    }

    public InfoTauxCICE(string exercice, string valeur)
    {
      Saisissable = true;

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
      // Two decimal places are asked for here, where the BTP rate asks for four.
      return Valeur.NullableDecimalToString(2);
    }

    public override int CompareTo(object obj)
    {
      var infoTauxCICE = obj as InfoTauxCICE;
      // Null or an object of another type gives -1.
      if (infoTauxCICE == null)
        return -1;

      var retVal = PaieOutils.CompareNullableProperty(Exercice, infoTauxCICE.Exercice);
      if (retVal != 0)
        return retVal;
      retVal = PaieOutils.CompareNullableProperty(Valeur, infoTauxCICE.Valeur);
      if (retVal != 0)
        return retVal;

      return 0;
    }
  }
}
