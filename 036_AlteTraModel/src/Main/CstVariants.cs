/*
 * Holds nine distinct long codes, 0 through 8, one for each value domain, such as Boolean, Date,
 * Decimal or Montant.
 */
namespace AlteTra.Model.Main
{
	public static class CstVariants
	{
		public const long DomaineBoolean = 0L;
		public const long DomaineDate = 1L;
		public const long DomaineDecimal = 2L;
		public const long DomaineInt32 = 3L;
		public const long DomaineString = 4L;
		public const long DomaineMontant = 5L;
		public const long DomaineBase = 6L;
		public const long DomaineTaux = 7L;
		public const long DomaineInt64 = 8L;   
	} // end of class CstVariants
}
