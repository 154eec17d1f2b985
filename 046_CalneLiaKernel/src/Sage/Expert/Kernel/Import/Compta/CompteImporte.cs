namespace Sage.Expert.Kernel.Import.Compta
{
	/// <summary>
	/// An account named by an imported line.
	/// </summary>
	public class CompteImporte
	{
		public string NumeroCompte { get; set; }

		public string Libelle { get; set; }
	}
}
