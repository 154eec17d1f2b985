/*
 * Declaration data item that carries a unit code. The code is first read from the constructor's
 * key and is then replaced by the item's value after each change. Both unit getters return that
 * code.
 */
using System;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees
{
	[Serializable]
	public class RubriqueDonneeRubriqueUnite : RubriqueDonneePaie
	{
		#region Propriétés
		public String CodeUnite { get; private set; }
		#endregion

		public override String GetCodeUniteRubrique()
		{
			return this.CodeUnite;
		}

		#region Constructeur(s)
		public RubriqueDonneeRubriqueUnite(CalculsDADSU.Donnees.RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DADSURubriqueCached rubriqueCached, String cle)
			: base(parent, rubriqueCahierTechnique, rubriqueCached)
		{
			this.CodeUnite = AlteTra.CalculsDADSU.Donnees.RubriqueGroupe.GetUniteFromCle(cle);
			this.AfterValueChanged = this.OnAfterValueChanged;
		}
		#endregion

		private void OnAfterValueChanged()
		{
			// After a change, the new value itself becomes the unit code, so the code taken from
			// the key no longer applies.
			this.CodeUnite = this.Valeur;
		}

		protected override String GetValeurCodeUnite()
		{
			return this.CodeUnite;
		}

		protected override Boolean SetToPaie(AlteTra.Model.Main.IPaieTransactable objetPaie, String value)
		{
			// The value is not written to the payroll object, and false is reported.
			return false;
		}
	}
}
