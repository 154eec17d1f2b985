using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	/// <summary>
	/// Date de fin de la période couverte
	/// </summary>
	[System.Serializable()]
	public class S21_G00_79_003 : SxxDonnee
	{
		#region Constructeur
		/// <summary>
		/// Carries no rule of its own; behaviour comes from SxxDonnee.
		/// </summary>
		public S21_G00_79_003(SxxGroupe parent, XmlElement element) : base(parent, element) { }
		#endregion
	}
}
