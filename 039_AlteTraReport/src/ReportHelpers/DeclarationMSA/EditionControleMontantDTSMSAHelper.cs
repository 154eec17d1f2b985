/*
 * Builds an EditionControleMontantDTSMSA from the edition's filters, either returning it for an
 * on-screen viewer or rendering it straight to PDF bytes.
 */
using System.Collections.Generic;

using Microsoft.Reporting.WinForms;

using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Main;
using AlteTra.Report.ReportHelpers.Main;

namespace AlteTra.Report.ReportHelpers.DeclarationMSA
{
	public class EditionControleMontantDTSMSAHelper
	{
		#region Creation du rapport à la demande

		/// <summary>
		/// Returns the edition without rendering it; the caller receives an undisposed instance
		/// whose data sources and parameters are already set.
		/// </summary>
		public static EditionControleMontantDTSMSA SetLocalReport(byte asyncProgress, LocalReport localReport, bool dejaBloque, string titre, List<DeclarationDtsMsa> declarations,
																												PaieOutils.InfosLogicielPaie infosLogicielPaie, bool totalSalaire, bool assiettesEntreprise,
																												string codeSalarieDebut, string codeSalarieFin,
																												string nicEtablissementDebut, string nicEtablissementFin,
																												List<ICalculMSA> listeCalculsMSA,
																												bool imprimeSeulementEcart, decimal ecartValeur,
																												IPaieMainManager mainManager)
		{
			return new EditionControleMontantDTSMSA(asyncProgress, localReport, dejaBloque, titre, declarations, infosLogicielPaie,
																							codeSalarieDebut, codeSalarieFin,
																							nicEtablissementDebut, nicEtablissementFin,
																							listeCalculsMSA,
																							imprimeSeulementEcart, ecartValeur,
																							mainManager);
		}
		#endregion

		#region Fonctions Editions

		/// <summary>
		/// Imprime l'édition de contrôle des montants DTS MSA
		/// </summary>
		public static byte[] GetReport(byte asyncProgress,
																		LocalReport localReport,
																		bool dejaBloque,
																		string titre,
																		List<DeclarationDtsMsa> declarations,
																		IMSA msa,
																		PaieOutils.InfosLogicielPaie infosLogicielPaie,
																		bool remunerations, bool assiettesEntreprise,
																		bool totalSalaire,
																		string codeSalarieDebut, string codeSalarieFin,
																		string nicEtablissementDebut, string nicEtablissementFin,
																		List<ICalculMSA> listeCalculsMSA,
																		bool imprimeSeulementEcart, decimal ecartValeur,
																		IPaieMainManager mainManager)
		{
			// The using block disposes the edition once the PDF bytes are produced or a
			// cancellation is detected.
			using (EditionControleMontantDTSMSA editDTS = new EditionControleMontantDTSMSA(asyncProgress, localReport, dejaBloque, titre, declarations, infosLogicielPaie,
																																											codeSalarieDebut, codeSalarieFin,
																																											nicEtablissementDebut, nicEtablissementFin,
																																											listeCalculsMSA,
			                                                                    																imprimeSeulementEcart, ecartValeur,
																																											mainManager))
			{
				// Returns null if the edition reports Cancelled, or if the progress tracker
				// signals a cancellation after PrintToPdf, so callers must treat null as a
				// cancelled print.
				if (!editDTS.Cancelled)
				{
					byte[] resultat = editDTS.PrintToPdf();

					if (!PaieOutils.AffichageProgression.Progression_GetCancelled(asyncProgress))
					{
						return resultat;
					}
					else
					{
						return null;
					}
				}
				else
				{
					return null;
				}
			}
		}
		#endregion
	}
}
