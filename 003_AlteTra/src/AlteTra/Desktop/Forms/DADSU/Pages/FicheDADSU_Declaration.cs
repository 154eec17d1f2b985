namespace AlteTra.Desktop.Forms.DADSU.Pages
{
	using AlteTra.Desktop.Forms.DADSU.Tools;

	/// <summary>
	/// Page showing the declaration section of a DADS-U, titled "Déclaration", as the issuer page does.
	/// </summary>
	internal class FicheDADSU_Declaration : DADSUFicheControl
	{
		public override string Titre
		{
			get { return "Déclaration"; }
		}

		/// <summary>
		/// The field-choice view of this page is a new instance of the same page.
		/// </summary>
		protected override DADSUFicheControl CreateVueChoixRubriques()
		{
			return new FicheDADSU_Declaration();
		}
	}
}
