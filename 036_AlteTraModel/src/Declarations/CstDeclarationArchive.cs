using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Declarations
{
	/// <summary>
	/// Classe statique pour le métamodèle des attributs de la classe DeclarationArchive
	/// </summary>
	public sealed class CstDeclarationArchive : CstDeclarations
	{
		#region Metamodel declaration

		/// <summary>
		/// Métamodèle de la classe DeclarationArchive
		/// </summary>
		public static DeclarationArchiveModel EntiteModel 
    { 
        get
        {
            // Null when the package model is unavailable; every accessor below then also returns
            // null.
            return PaquetModel?.DeclarationArchiveModel;
        } 
    }

		/// <summary>
		/// Nom de l'instance du métamodèle
		/// </summary>
		public static string InstanceName 
    { 
        get
        {
            // Null whenever the entity model is null, thanks to the propagation.
            return EntiteModel?.Name;
        } 
    }

		/// <summary>
		/// Corresponds to the predefined constant string identifying the table name to which given class is mapped<br/>
		/// </summary>
		public static string TableName 
    { 
        get
        {
            // Null whenever the entity model is null, so callers building SQL from it must handle
            // that case.
            return EntiteModel?.TableName;
        } 
    }

		/// <summary>
		/// Fabrique de la classe DeclarationArchive
		/// </summary>
		public static UbiBaseObject.Factory Factory 
    { 
        get
        {
            // The model itself is the factory, so this is null exactly when the model is.
            return EntiteModel;
        } 
    }
		#endregion
	} // Fin du CstDeclarationArchive
} // Fin du namespace
