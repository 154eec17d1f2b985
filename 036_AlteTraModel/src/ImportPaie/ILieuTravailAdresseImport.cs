using System.Xml.Serialization;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.XmlSerializers;
using Valdera.Kernel.Collections;
using Valdera.Script;

using AlteTra.Model.Main;
using AlteTra.Model.Main.PaieOutils;
using Sage.ModelShared.Meta;
using AlteTra.Model;
using AlteTra.Model.CalculsDADSU;
using AlteTra.Model.GenerationCOPLAT;
using AlteTra.Model.Main.Parametrage;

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
