using System.Collections.Generic;

namespace Sage.Expert.Kernel.Import.Compta
{
	/// <summary>
	/// The journals of an imported exercice.
	/// </summary>
	public class PlanDeJournaux
	{
		public PlanDeJournaux(Exercice exercice)
		{
			Exercice = exercice;
			Journaux = new List<Journal>();
		}

		public Exercice Exercice { get; private set; }

		public List<Journal> Journaux { get; private set; }

		/// <summary>
		/// The journal of that code, made when the plan has none.
		/// </summary>
		public Journal JournalDeCode(string code)
		{
			Journal journal = Journaux.Find(j => j.Code == code);
			if (journal == null)
			{
				journal = new Journal(this) { Code = code, AExporter = true };
				Journaux.Add(journal);
			}
			return journal;
		}
	}
}
