using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDADSU
{
	/// <summary>
	/// Cette classe permet d'enrichir le metier de l'entité DADSU.
	/// </summary>
	public sealed class DADSUHelperObject : PaieHelperObject
	{
		/// <summary>
		/// Constructeur.
		/// 
		/// </summary>
		public DADSUHelperObject(IDADSU dADSU) : 
				base(dADSU)
		{}
		
		/// <summary>
		/// Récupération de l'entité par son type non nullable.
		/// </summary>
		public IDADSU DADSU { get { return (IDADSU) Transactable; } }
	}
}
