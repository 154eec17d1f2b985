/*
 * Holds a rubric group's nature code, first taken from the group key and then replaced by the
 * rubric's own value each time that value changes. It never writes back to payroll, since
 * SetToPaie always returns false.
 */
using System;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.Main;
using RubriqueGroupe = AlteTra.CalculsDADSU.Donnees.RubriqueGroupe;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees
{
	///<summary>
	///	Type
	///</summary>
	[Serializable]
	public class RubriqueDonneeRubriqueNature : RubriqueDonneePaie
	{
		public string CodeNature { get; private set; }

		public override string GetCodeNatureRubrique()
		{
			return CodeNature;
		}

		public RubriqueDonneeRubriqueNature(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique,
			DADSURubriqueCached rubriqueCached, string cle)
			: base(parent, rubriqueCahierTechnique, rubriqueCached)
		{
			CodeNature = RubriqueGroupe.GetNatureFromCle(cle);
			// Registering the hook makes every later Valeur assignment overwrite CodeNature, so
			// the key-derived code holds only until the first change.
			AfterValueChanged = _afterValueChanged;
		}

		private void _afterValueChanged()
		{
			CodeNature = Valeur;
		}

		protected override string GetValeurCodeNature()
		{
			return CodeNature;
		}

		protected override bool SetToPaie(IPaieTransactable objetPaie, string value)
		{
			return false;
		}
	}
}
