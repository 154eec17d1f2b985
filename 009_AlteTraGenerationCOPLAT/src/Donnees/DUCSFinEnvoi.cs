namespace AlteTra.GenerationCOPLAT.Donnees
{
	/// <summary>
	/// Classe allant contenir les informations du FIN d'Envoi pour la déclaration DUCS
	/// </summary>
	public class DUCSFinEnvoi : DUCSComposite
	{
		/// <summary>
		/// Read-only. The count comes straight from the FIN record's field, formatted as it is
		/// written to the line.
		/// </summary>
		public string NombreTotalDeclarations
		{
			get
			{
				return EnregistrementCOPLAT.ListeProprietes[Cahier.EnregDUCSCst.FinEnvoi_NombreTotalDeclaration].Valeur;
			}
		}

		public DUCSFinEnvoi(DUCSComposite parent, Cahier.FINFinEnvoi enreg)
			: base(parent, enreg)
		{ }
	}
}
