using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	/// <summary>
	/// Borderau de versement
	/// </summary>
    /// <remarks>Rubrique enrichit, Section indétectable, Codification 410, Type G</remarks>
    [Serializable()]
	public class S21_G00_22 : SxxGroupe
	{
		public S21_G00_22(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
		{
			// Registers the slip on the DSN; any other declaration type ignores it.
			DSNBase dsn = dadsu as DSNBase;

			if (dsn != null)
				dsn.Addborderau(groupe);
		}
	}
}
