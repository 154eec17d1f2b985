using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Model.Autorisations
{
	/// <summary>
	/// Filter scripts on the rights: a table right names its entity in Param1, a column right
	/// names the entity in Param1 and the property in Param2 (see how the rights are filled).
	/// </summary>
	public class CstDroit : CstClasse
	{
		private static DroitModel EntiteModel
		{
			get { return PaieOrchestraModel.Instance.AutorisationsModel.DroitModel; }
		}

		/// <summary>
		/// The table right of the entity.
		/// </summary>
		public static string ScriptEgalEntite(string nomEntite)
		{
			return ScriptConcatene(ScriptEgalEnum(EntiteModel.TypeDroitProperty.Name, (short)DroitEnum.Table), Et,
				ScriptEgalString(EntiteModel.Param1Property.Name, nomEntite));
		}

		/// <summary>
		/// The column right of the entity's property.
		/// </summary>
		public static string ScriptEgalPropriete(string nomEntite, string nomPropriete)
		{
			return ScriptConcatene(ScriptEgalEnum(EntiteModel.TypeDroitProperty.Name, (short)DroitEnum.Colonne), Et,
				ScriptEgalString(EntiteModel.Param1Property.Name, nomEntite), Et,
				ScriptEgalString(EntiteModel.Param2Property.Name, nomPropriete));
		}
	}
}
