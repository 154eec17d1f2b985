namespace Sage.Expert.Kernel.Import.Compta
{
	/// <summary>
	/// An imported dossier: its accounts.
	/// </summary>
	public class Dossier
	{
		public Dossier(Comptabilite comptabilite)
		{
			Comptabilite = comptabilite;
		}

		public Comptabilite Comptabilite { get; private set; }
	}
}
