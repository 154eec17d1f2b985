using System.Xml.Serialization;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Script;

using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Model;

namespace AlteTra.Model.ImportPaie
{	
	/// <summary>
	///  Classe : LieuTravailAdresseImport
	/// </summary>
	public interface ILieuTravailAdresseImport : IAdresseImport
	{ 
		#region Propriétés

		
		/// <summary>
		/// Code du lieu de travail auquel se rattache l'adresse.
		/// </summary>
		string CodeLieuTravail
		{
			// The value is a code, not a reference. The address is linked to its workplace only by
			// matching this string.
			get;
			// Changing the code after the address is stored moves the address to whichever
			// workplace has the new code.
			set;
		} 
		#endregion Propriétés
	}
}
