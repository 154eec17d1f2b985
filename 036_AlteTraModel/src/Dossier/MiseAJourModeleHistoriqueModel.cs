/*
 * Declares the abstract metadata for MiseAJourModeleHistorique records: a required Version, Done
 * flag and Duration, plus an optional UpgradeInfos memo. The constructor builds the descriptors,
 * keys the table on Version and names it. It then calls the empty ConstructorUserCode hook. The
 * collection, registration-key and resource members follow the same pattern as the other Dossier
 * models, with the typed NewCollection depending on the overriding NewCollection for the list it
 * casts.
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
	[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId="MiseAJourModeleHistoriqueFactory", Justification="Generated code")]
	[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId="MiseAJourModeleHistorique", Justification="Generated code")]
	[System.Serializable]
	public abstract class MiseAJourModeleHistoriqueModel : AlteTra.Model.Main.PaieTransactableModel
	{
		// Property descriptors assigned once in the constructor; Version, Done and Duration are
		// required, UpgradeInfos is not.
		public readonly UbiProperty VersionProperty;
		public readonly UbiProperty DoneProperty;
		public readonly UbiProperty DurationProperty;
		public readonly UbiProperty UpgradeInfosProperty;

		private void ConstructorUserCode()
		{
		}
		// Only subclasses can build the model; "MiseAJourModeleHistorique" is handed to the base
		// as the fixed entity name.
		protected
		MiseAJourModeleHistoriqueModel( Valdera.Kernel.Meta.UbiBaseWorld world , System.Type type , string name ) :
		base( world , type , name , "MiseAJourModeleHistorique" )
		{
			// Version holds at most 40 characters and compares case-sensitively, which matters
			// because it is the sole key column.
			this.VersionProperty = new UbiProperty( this ,
				"Version" ,
				UbiString.Domain.Make( 40 , UbiString.Domain.CmpEnum.Case , UbiString.Domain.CharConstraintEnum.None ) ,
				UbiProperty.Flags.IsRequired
			) ;
			this.DoneProperty = new UbiProperty( this ,
				"Done" ,
				UbiBoolean.DefaultDomain ,
				UbiProperty.Flags.IsRequired
			) ;
			// Duration uses the 32-bit integer domain, so its values lie between Int32.MinValue
			// and Int32.MaxValue.
			this.DurationProperty = new UbiProperty( this ,
				"Duration" ,
				UbiInteger.Int32Domain ,
				UbiProperty.Flags.IsRequired
			) ;
			// UpgradeInfos is the only property without IsRequired.
			this.UpgradeInfosProperty = new UbiProperty( this ,
				"UpgradeInfos" ,
				UbiMemo.Domain.Make( true )
			) ;

			// Built after VersionProperty exists; placing it earlier would put null in the key
			// array.
			this.MakeSecondaryKey( new UbiProperty[] { this.VersionProperty } , true ) ;
			this.TableName = "MiseAJourModeleHistorique";
			this.CanHaveFactoryPatcher = false ;
			// Called after every property, the key and the table name are set.
			ConstructorUserCode();
		}
		/// <summary>
		/// Create a new instance of an ordered collection intended for
		/// objects of type "MiseAJourModeleHistorique".
		/// </summary>
		/// <returns>The new collection.</returns>
		public Valdera.Kernel.Collections.UbiList<IMiseAJourModeleHistorique> NewCollection()
		{
		    // Casting throws InvalidCastException unless the base call yields a
		    // UbiList<IMiseAJourModeleHistorique>, as the override below produces.
		    return (Valdera.Kernel.Collections.UbiList<IMiseAJourModeleHistorique>)base.NewCollection();
		}

		public override UbiCollection NewCollection(
			object[] contents,
			UbiExpression[] sortExpressions,
			int sortBits,
			object[] restrictingValues,
			bool readOnly)
		{
			// Forwards contents, sort expressions, sort bits, restricting values and the read-only
			// flag unchanged.
			return new Valdera.Kernel.Collections.UbiList<IMiseAJourModeleHistorique>(
				this,
				contents,
				sortExpressions,
				sortBits,
				restrictingValues,
				readOnly
			);
		}
		
		// A literal copy of the interface's full name; it must be edited by hand if that interface
		// moves.
		protected override string GetDefaultRegistrationKey() { return "AlteTra.Model.Dossier.IMiseAJourModeleHistorique" ; }
		
		public override ResourceManager GetResourceManager()
		{
			// Same resource manager as MasterDataResourceFolderModel.
			return DossierBaseStrings.ResourceManager;
		}
	}
}
