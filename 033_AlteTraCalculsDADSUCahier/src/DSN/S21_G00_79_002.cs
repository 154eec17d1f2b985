using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	/// <summary>
	/// Date de début de la période couverte
	/// </summary>
	[System.Serializable()]
	public class S21_G00_79_002 : SxxDonnee
	{
		#region Constructeur
		/// <summary>
		/// Carries no rule of its own; behaviour comes from SxxDonnee.
		/// </summary>
		public S21_G00_79_002(SxxGroupe parent, XmlElement element) : base(parent, element) { }
		#endregion
	}
}
