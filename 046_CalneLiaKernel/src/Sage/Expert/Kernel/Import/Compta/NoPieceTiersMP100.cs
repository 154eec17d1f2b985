namespace Sage.Expert.Kernel.Import.Compta
{
	/// <summary>
	/// The piece number the invoicing gave to a piece of a third party.
	/// </summary>
	public class NoPieceTiersMP100
	{
		public string NoPieceOrigineGE { get; set; }
	}
}
