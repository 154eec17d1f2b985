#region Imports

using System;
using System.Xml;
using System.IO;

using AlteTra.Velnefen.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Meta;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Declarations;
using AlteTra.Orchestra.Model.Administration;

#endregion

namespace AlteTra.Orchestra.Velnefen.Administration
{
	internal static partial class TransfertDonnees
	{
		#region Sous classes

		internal partial class Transfert
		{
			/// <summary>
			/// Off by default.
			/// </summary>
			internal bool Refaire = false;

			internal TypeTransfert TypeTransfertDemande;

			internal TypeApplication ApplicationAppelante;

			/// <summary>
			/// Extraction date of the transfer.
			/// </summary>
			internal Valdera.Kernel.DateTime.UbiDate DateExtraction;

			/// <summary>
			/// Le fichier XML et le stream correspondant
			/// </summary>
			internal MemoryStream fichierExtract;

			/// <summary>
			/// The sw extract.
			/// </summary>
			internal StreamWriter swExtract;

			/// <summary>
			/// The XML extract.
			/// </summary>
			internal XmlDocument xmlExtract;
		}

		#endregion
    }
}
