/*
 * Builds the FZ1 grouping-entity participant record: an Intervenant1 with its own record code and
 * grouping qualifier preset.
 */
using AlteTra.GenerationCOPLAT.Main;
using AlteTra.GenerationCOPLAT.Donnees;

namespace AlteTra.GenerationCOPLAT.Cahier
{
	public class FZ1EntiteRegrpt : Intervenant1
	{
		public FZ1EntiteRegrpt(DUCSContexte contexte) : base(contexte, DUCSCst.CodeEnrEntiteRegroupement1)
		{
			ListeProprietes[EnregDUCSCst.Intervenant1_QualifiantIntervenant].Valeur = DUCSCst.FZ1_QualifiantIntervenantRegroupement;
		}
	}
}
