namespace AlteTra.Model.Main
{
	/// <summary>
	/// Marque les fabriques des données de référence, que la copie des données de référence d'une
	/// base source reprend.
	/// </summary>
	public interface IMasterDataFactory
	{
	}
}
