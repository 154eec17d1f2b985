/*
 * Declares, for one part of a partial class, a reference to another helper and the constant string
 * keys it uses.
 */
namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	using System;

	using AlteTra.Model.Main;

  internal partial class ParametrageCalculVariableImportHelperBis : DonneeImportHelperBis {
    /// <summary>
    /// Starts null; nothing in this part assigns it.
    /// </summary>
    private ParametrageCalculImportHelperBis _calculImport;
    /// <summary>
    /// Being const, these key strings are fixed when the code is compiled.
    /// </summary>
    private const string _natureKey = "Nature";
    private const string _natureParent = "NatureParent";
    private const string _uniteKey = "Unite";
    private const string _debutValiditeKey = "DateDebutValidite";
    private const string _finValiditeKey = "DateFinValidite";

	}
}
