using System.Collections.Generic;

namespace Sage.Expert.Kernel.Import.Compta
{
	/// <summary>
	/// The imported accounts: their exercices and the program they go back to.
	/// </summary>
	public class Comptabilite
	{
		public Comptabilite(LogicielDestinataire logicielDestinataire)
		{
			LogicielDestinataire = logicielDestinataire;
			Exercices = new List<Exercice>();
		}

		public LogicielDestinataire LogicielDestinataire { get; private set; }

		public List<Exercice> Exercices { get; private set; }
	}
}
