namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
	using System;
	using AlteTra.Model.DeclarationDADSU;
	using Valdera.Kernel.Meta;

	/// <summary>
	/// Translator des codes de retenue fiscale à la source des contrats.
	/// </summary>
	/// <history>
	/// Cette class a été ajoutée à la version 100R100 FichierPlat2010.
	/// </history>
	internal class CodeRetenueSourceTauxReduitTranslator : IImportTranslator
	{
		//====================================================================
		#region IImportTranslator Members
		public object Translate(string value, UbiProperty property, ImportModel importModel)
		{
			// Null or empty input, and any code not matched below, maps to no withholding.
			RetenueSource result = RetenueSource.PasDePrelevement;

			if (String.IsNullOrEmpty(value))
			{
				return result;
			}

			// Matching is exact and case-sensitive: "1" and "01" give different results, and
			// padded values such as " 1" fall through to the default.
			if (value == "1" || value == "10" || value == "R")	// CRP, 1 : CONSTANTE QUI CORRESPOND AU SALARIE FISACLEMENT RATTACHE EN FRANCE DANS LA VERSION NORMAL. 10 POUR CONGES
			{
				result = RetenueSource.TauxReduit;
			}

			// These values do not overlap those above, so the order of the two tests does not
			// change the result.
			if (value == "01" || value == "D")	// CDP , 01 ; CONSTANTE QUI CORRESPOND AU NON RESIDENT DANS LA VERSION NORMAL
			{
				result = RetenueSource.TauxLocal;
			}
			return result;
		}
        #endregion IImportTranslator Members
		//====================================================================
    }
}
