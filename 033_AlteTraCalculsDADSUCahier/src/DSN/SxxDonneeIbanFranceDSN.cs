/*
 * Base for a French IBAN field, with three nested CSL controls of gravity 1 that reuse generic
 * IBAN checks: the key check at index 1, the country check at index 2 and the French BBAN check at
 * index 3. The nested classes only set type, gravity and index, and the validation itself comes
 * from the control classes they extend. The constructor just forwards the parent group and the XML
 * element.
 */
using System;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN {
	/// <summary>
	/// Cette classe permet de controler la donnée iban en france de format DSN du cahier technique DSN.
	/// </summary>
	[Serializable]
	public abstract class SxxDonneeIbanFranceDSN : SxxDonnee {
		//---------------------------------------------------------------------------
		public SxxDonneeIbanFranceDSN(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) { }

		//---------------------------------------------------------------------------
		[Serializable]
		class CSL11 : SxxControleIbanCle {
			//---------------------------------------------------------------------------
			internal CSL11(SxxDonnee rubrique) : base(rubrique) { }

			//---------------------------------------------------------------------------
			internal override ControleGenerique TypeControle { get { return ControleGenerique.CSL; } }
			//---------------------------------------------------------------------------
			internal override int Gravite { get { return 1; } }
			//---------------------------------------------------------------------------
			protected override int Indice { get { return 1; } }
		}

		//---------------------------------------------------------------------------
		[Serializable]
		class CSL12 : SxxControleIbanPays {
			/// <summary>
			/// The country check is built with "FR" as the country code passed to
			/// SxxControleIbanPays.
			/// </summary>
			internal CSL12(SxxDonnee rubrique) : base(rubrique, "FR") { }
			//---------------------------------------------------------------------------
			internal override ControleGenerique TypeControle { get { return ControleGenerique.CSL; } }
			//---------------------------------------------------------------------------
			internal override int Gravite { get { return 1; } }
			//---------------------------------------------------------------------------
			protected override int Indice { get { return 2; } }
		}

		//---------------------------------------------------------------------------
		[Serializable]
		class CSL13 : SxxControleIbanBbanFrench {
			//---------------------------------------------------------------------------
			internal CSL13(SxxDonnee rubrique) : base(rubrique) { }

			//---------------------------------------------------------------------------
			internal override ControleGenerique TypeControle { get { return ControleGenerique.CSL; } }
			//---------------------------------------------------------------------------
			internal override int Gravite { get { return 1; } }
			//---------------------------------------------------------------------------
			protected override int Indice { get { return 3; } }
		}
	}
}
