using System;
using System.Xml;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	/// <summary>
	/// Versement santé individuel collectif
	/// </summary>
    /// <remarks>Rubrique enrichit, Section indétectable, Codification 032, Type G</remarks>
    [Serializable()]
	public class S21_G00_20 : SxxGroupe
	{
		public S21_G00_20(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		internal override void CreationFiche(Main.DADSUBase dadsu, RubriqueGroupe groupe)
		{
			// Registers the group as a payment on the DSN; any other declaration type ignores it.
			DSNBase dsn = dadsu as DSNBase;

			if (dsn != null)
                dsn.AddVersement(groupe);
		}
	}
}
