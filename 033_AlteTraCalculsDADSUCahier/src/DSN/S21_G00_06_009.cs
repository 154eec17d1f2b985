/*
 * Declares rubrique S21.G00.06.009, which becomes mandatory only for DSN versions below Norme06
 * when the declared month date falls in December.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Outils;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[Serializable()]
	public class S21_G00_06_009 : SxxDonnee
	{
		public S21_G00_06_009(SxxGroupe parent, XmlElement element)
		: base(parent, element)
		{
		}

		#region EstObligatoireConditionnel
		/// <summary>
		/// Every link must be present: a DSN, a version below Norme06, an S20.G00.05 ancestor, and
		/// a date parsed from S20.G00.05.005 whose month is 12. Any missing link, an unparsable
		/// date or any other month makes the rubrique optional.
		/// </summary>
		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			if (rubrique.Dsn != null && rubrique.Dsn.VersionDSN < DSNVersion.Norme06) {
				RubriqueGroupe groupe = rubrique.FindAncetre("S20.G00.05");
				if (groupe != null) {
					DateTime? dateMois = DADSUDateHelper.StringToNullableDateTime(groupe.FindValeurDonneeDescendant_AsString("S20.G00.05.005", message, rubriquesFiltrees, action));
					if (dateMois.HasValue && dateMois.Value.Month == 12)
						return true;
				}
			}
			return false;
		}
		#endregion
	}
}
