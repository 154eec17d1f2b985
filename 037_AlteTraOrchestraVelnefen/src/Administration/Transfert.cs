#region Imports

using System;
using System.Xml;
using System.IO;

using AlteTra.Velnefen.Administration;
using AlteTra.Velnefen.Common;
using AlteTra.Velnefen.DroitDetailTache;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Administration.Assistants;
using AlteTra.Model.Assistants;
using AlteTra.Model.Common;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DifferentielPaieRef;
using AlteTra.Model.Dimensions;
using AlteTra.Model.DroitDetailTache;
using AlteTra.Model.GestionDemandes;
using AlteTra.Model.Main;
using AlteTra.Model.MetaFormules;
using AlteTra.Model.Paie;
using AlteTra.Model.Paie.ModeCalcul;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Synthese.Cumul;
using AlteTra.Model.Synthese.SousProfilGenerique;
using Sage.Ubiquis.Kernel.Meta;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Declarations;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Velnefen.Correspondance;
using AlteTra.Model.Compta.ConstantesCompta;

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
