/*
 * Declares the abstract metadata for MasterDataResourceFolder records: four property descriptors,
 * a secondary key on Filename, the table name, and the way collections, the registration key and
 * localized strings are supplied. The constructor creates the properties first, then builds the
 * key from them and sets the table name. It finishes by calling the empty ConstructorUserCode
 * hook. The parameterless NewCollection casts the result of the base call to the typed list
 * produced by the overriding NewCollection.
 */
using System ;
using System.Diagnostics.CodeAnalysis ;
using System.Resources ;
using System.Runtime.Serialization.Formatters.Binary ;

using Valdera.Kernel ;
using Valdera.Kernel.Expressions ;
using Valdera.Kernel.Collections ;
using Valdera.Kernel.Core ;
using Valdera.Kernel.DateTime ;
using Valdera.Kernel.Meta ;
using Valdera.Security.Model ;

using AlteTra.Model ;

namespace AlteTra.Model.Dossier
{
	#pragma warning disable 109
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors", Justification="Generated code")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1505:AvoidUnmaintainableCode", Justification="Generated code")]
	[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="long", Justification = "Keyword identifier")]
	[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="string", Justification = "Keyword identifier")]
	[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="short", Justification = "Keyword identifier")]
	[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="sbyte", Justification = "Keyword identifier")]
	[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="byte", Justification = "Keyword identifier")]
	[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="bool", Justification = "Keyword identifier")]
	[SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors", Justification="Generated code")]
	[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId="MasterDataResourceFolderFactory", Justification="Generated code")]
	[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId="MasterDataResourceFolder", Justification="Generated code")]
	[System.Serializable]
	public abstract class MasterDataResourceFolderModel : AlteTra.Model.Main.PaieTransactableModel
	{
		// Property descriptors shared by every record of this model; readonly, so the constructor
		// assigns them once.
		public readonly UbiProperty FilenameProperty;
		public readonly UbiProperty RawDataProperty;
		public readonly UbiProperty ResourceTimestampProperty;
		public readonly UbiProperty DsVersionProperty;

		private void ConstructorUserCode()
		{
		}
		// Protected, so only subclasses can build the model; the base receives
		// "MasterDataResourceFolder" as the fixed entity name together with the caller's world,
		// type and name.
		protected
		MasterDataResourceFolderModel( Valdera.Kernel.Meta.UbiBaseWorld world , System.Type type , string name ) :
		base( world , type , name , "MasterDataResourceFolder" )
		{
			// Filename is required, limited to 255 characters and compared case-sensitively
			// through CmpEnum.Case.
			this.FilenameProperty = new UbiProperty( this ,
				"Filename" ,
				UbiString.Domain.Make( 255 , UbiString.Domain.CmpEnum.Case , UbiString.Domain.CharConstraintEnum.None ) ,
				UbiProperty.Flags.IsRequired
			) ;
			// RawData and ResourceTimestamp carry no IsRequired flag, unlike Filename.
			this.RawDataProperty = new UbiProperty( this ,
				"RawData" ,
				UbiMemo.Domain.Make( true )
			) ;
			this.ResourceTimestampProperty = new UbiProperty( this ,
				"ResourceTimestamp" ,
				UbiTimestamp.DefaultDomain
			) ;
			// DsVersion is capped at 10 characters and, like RawData, is not marked required.
			this.DsVersionProperty = new UbiProperty( this ,
				"DsVersion" ,
				UbiString.Domain.Make( 10 , UbiString.Domain.CmpEnum.Case , UbiString.Domain.CharConstraintEnum.None , false , true )
			) ;

			// Must come after the properties are created, or the key array would hold a null;
			// Filename alone forms the key.
			this.MakeSecondaryKey( new UbiProperty[] { this.FilenameProperty } , true ) ;
			this.TableName = "MasterDataResourceFolder";
			this.CanHaveFactoryPatcher = false ;
			// Runs last, so the hook sees every property, the key and the table name already set.
			ConstructorUserCode();
		}
		/// <summary>
		/// Create a new instance of an ordered collection intended for
		/// objects of type "MasterDataResourceFolder".
		/// </summary>
		/// <returns>The new collection.</returns>
		public Valdera.Kernel.Collections.UbiList<IMasterDataResourceFolder> NewCollection()
		{
		    // The cast succeeds only when the base call returns a
		    // UbiList<IMasterDataResourceFolder>, such as the one the override below builds; any
		    // other result throws InvalidCastException.
		    return (Valdera.Kernel.Collections.UbiList<IMasterDataResourceFolder>)base.NewCollection();
		}

		public override UbiCollection NewCollection(
			object[] contents,
			UbiExpression[] sortExpressions,
			int sortBits,
			object[] restrictingValues,
			bool readOnly)
		{
			// Passes every argument straight through and binds the list to this model.
			return new Valdera.Kernel.Collections.UbiList<IMasterDataResourceFolder>(
				this,
				contents,
				sortExpressions,
				sortBits,
				restrictingValues,
				readOnly
			);
		}
		
		// The key is the interface's full name as a string literal, so renaming or moving
		// IMasterDataResourceFolder does not update it.
		protected override string GetDefaultRegistrationKey() { return "AlteTra.Model.Dossier.IMasterDataResourceFolder" ; }
		
		public override ResourceManager GetResourceManager()
		{
			// Shares DossierBaseStrings with the other Dossier models, such as
			// MiseAJourModeleHistoriqueModel.
			return DossierBaseStrings.ResourceManager;
		}
	}
}
