/*
 * Names the bulletins string resources; its members come from BulletinsBaseStrings.
 */
namespace AlteTra.Model.Bulletins
{
	public sealed class BulletinsStrings : BulletinsBaseStrings
	{
		public BulletinsStrings ()
		{
		}
	}
}
