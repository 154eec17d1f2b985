/*
 * Holds one pair of strings read from or written to a stored parameter string.
 */
namespace AlteTra.Model.DeclarationCICE.Rapport
{
  public class ParametreBase
  {
    public ParametreBase(string valeur1, string valeur2)
    {
      Valeur1 = valeur1;
      Valeur2 = valeur2;
    }

    public string Valeur1 { get; set; }

    public string Valeur2 { get; set; }
  }
}
