/*
 * Kinds of numeric value; None (0) is the default for an unset field.
 */
namespace AlteTra.CalculsDADSU.Main
{
    public enum TypeNumeriqueEnum
    {
        None = 0,
        Montant = 1,
        Nombre = 2,
        Quantite = 3,
        Taux = 4
    }
}
