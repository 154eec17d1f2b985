using AlteTra.Model.Dossier;

namespace AlteTra.Desktop.Forms.DSN.Tools
{
	/// <summary>
	/// Objet composé du type d'organisme et du libellé
	/// </summary>
	public class DSNTypeOrganismeTable
	{
		/// <summary>
		/// Display label shown in the combo; the selection dialog binds both value and display to
		/// it.
		/// </summary>
		public string Type { get; set; }
		/// <summary>
		/// The URSSAF initializer is always overwritten by the constructor.
		/// </summary>
		public TypeOrganismeEnum TypeOrganisme { get; set; } = TypeOrganismeEnum.URSSAF;
		public DSNTypeOrganismeTable(TypeOrganismeEnum typeOrganisme, string libelle)
		{
			TypeOrganisme = typeOrganisme;
			Type = libelle;
		}
	}
}
