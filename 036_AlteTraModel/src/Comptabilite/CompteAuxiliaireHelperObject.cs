using AlteTra.Model.Main;
using AlteTra.Model.Comptabilite;

namespace AlteTra.Model.Comptabilite
{
	/// <summary>
	/// Helper giving the code of the collective account an auxiliary account belongs to.
	/// </summary>
	public sealed class CompteAuxiliaireHelperObject : PaieHelperObject
	{
		/// <summary>
		/// Constructeur de l'instance.
		/// </summary>
		public CompteAuxiliaireHelperObject(ICompteAuxiliaire compteAuxiliaire) : base(compteAuxiliaire) 
		{
		}	


		/// <summary>
		/// Informations complémentaires sur le compte collectif d'appartenance.
		/// </summary>
		public string CodeCompteCollectif
		{
			get
			{
				// Null when no collective account is linked.
				return CompteAuxiliaire.IdCompteCollectif == null ? null : CompteAuxiliaire.CompteCollectif.Code;	
			}
		}
		
		/// <summary>
		/// Gives access to the business object;
		/// </summary>
		public ICompteAuxiliaire CompteAuxiliaire
		{
			get
			{
				return (ICompteAuxiliaire) Transactable;
			}
		}
	}
}
