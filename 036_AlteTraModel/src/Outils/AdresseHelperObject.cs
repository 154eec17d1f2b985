using AlteTra.Model.Main;
using AlteTra.Model.Outils;

namespace AlteTra.Model.Outils
{
	/// <summary>
	/// Helper giving the country code of an address.
	/// </summary>
	public class AdresseHelperObject : PaieHelperObject
	{
		/// <summary>
		/// Constructeur de l'instance.
		/// </summary>
		public AdresseHelperObject(IAdresse adresse) : base(adresse) 
		{
		}	


		/// <summary>
		/// Informations complémentaires sur le code pays.
		/// </summary>
		public string CodePays
		{
			get
			{
				// Null when no country is linked; the country is loaded only when the id is set.
				return Adresse.IdPays == null ? null : Adresse.Pays.Code;	
			}
		}
		
		/// <summary>
		/// Gives access to the business object;
		/// </summary>
		public IAdresse Adresse
		{
			get
			{
				return (IAdresse) Transactable;
			}
		}
	}
}
