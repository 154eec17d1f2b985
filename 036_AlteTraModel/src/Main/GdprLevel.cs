/*
 * Defines three levels numbered 1 to 3; default(GdprLevel), which is 0, names none of them.
 */
namespace AlteTra.Model.Main
{
	public enum GdprLevel
	{
		Level1 = 1,
		Level2 = 2,
		Level3 = 3
	}
}
