using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	/// <summary>
	/// Adhésion à une prévoyance
	/// </summary>
    /// <remarks>Rubrique enrichit, Section indétectable, Codification 032, Type G</remarks>
    [Serializable()]
	public class S21_G00_15 : SxxGroupe
	{
		public S21_G00_15(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		internal override void CreationFiche(Main.DADSUBase dadsu, RubriqueGroupe groupe)
		{
            // Builds the provident-fund membership sheet for this group; when dadsu is not a
            // DSNBase, the sheet receives null.
            new FDSNAdhesionPrevoyance(dadsu as DSNBase, groupe);
		}
	}
}
