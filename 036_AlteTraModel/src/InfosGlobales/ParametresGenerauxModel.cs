/*
 * Declares the abstract metadata for ParametresGeneraux records and adds UtilsHelper, a static set
 * of Base64, UTF-8 and Guid conversions with no tie to that model. The model keeps a value in two
 * stored properties, a raw value and its domain descriptor, from which a computed Valeur property
 * is built. Three indexes and a secondary key over IdElement, Key and TypeFactory are declared
 * only after all properties exist. Each helper returns null, or its input unchanged, for null or
 * empty input, and otherwise calls the framework converters.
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

namespace AlteTra.Model.InfosGlobales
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
	[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId="ParametresGenerauxFactory", Justification="Generated code")]
	[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId="ParametresGeneraux", Justification="Generated code")]
	[System.Serializable]
	public abstract class ParametresGenerauxModel : AlteTra.Model.Main.PaieTransactableModel
	{
		// Descriptors assigned once in the constructor; IdElement and Key are required, the rest
		// are optional or computed.
		public readonly UbiProperty IdElementProperty;
		public readonly UbiProperty KeyProperty;
		public readonly UbiProperty ValeurDomaineProperty;
		public readonly UbiProperty ValeurStockeeProperty;
		public readonly UbiProperty ValeurProperty;
		public readonly UbiProperty TypeFactoryProperty;

		// Index descriptors, created after the properties they list.
		public readonly Valdera.Kernel.Meta.UbiIndex IdxByTypeIndex ;
		public readonly Valdera.Kernel.Meta.UbiIndex IdxByKeyIndex ;
		public readonly Valdera.Kernel.Meta.UbiIndex IdxByIdElementIndex ;

		protected
		ParametresGenerauxModel( Valdera.Kernel.Meta.UbiBaseWorld world , System.Type type , string name ) :
		base( world , type , name , "ParametresGeneraux" )
		{
			this.IdElementProperty = new UbiProperty( this ,
				"IdElement" ,
				UbiGuid.DefaultDomain ,
				UbiProperty.Flags.IsRequired
			) ;
			// Key holds up to 250 characters and compares case-sensitively.
			this.KeyProperty = new UbiProperty( this ,
				"Key" ,
				UbiString.Domain.Make( 250 , UbiString.Domain.CmpEnum.Case , UbiString.Domain.CharConstraintEnum.None ) ,
				UbiProperty.Flags.IsRequired
			) ;
			this.ValeurDomaineProperty = new UbiProperty( this ,
				"ValeurDomaine" ,
				UbiVariant.DomainDescriptorDomain
			) ;
			// Stored raw form of the value, bounded through RawValueDomain.Make(8000).
			this.ValeurStockeeProperty = new UbiProperty( this ,
				"ValeurStockee" ,
				UbiVariant.RawValueDomain.Make( 8000 )
			) ;
			// Built from ValeurStockeeProperty and ValeurDomaineProperty, so both must be created
			// first; moving this earlier would hand null to UbiVariant.Domain.Make.
			this.ValeurProperty = new UbiProperty( this ,
				"Valeur" ,
				UbiVariant.Domain.Make( this , this.ValeurStockeeProperty , this.ValeurDomaineProperty ) ,
				UbiProperty.Flags.IsResult
			) ;
			this.ValeurProperty.SetIsResult() ;
			// TypeFactory is optional yet appears in every index and in the secondary key.
			this.TypeFactoryProperty = new UbiProperty( this ,
				"TypeFactory" ,
				UbiString.Domain.Make( 250 , UbiString.Domain.CmpEnum.Case , UbiString.Domain.CharConstraintEnum.None , false , true )
			) ;

			// IdxByType covers TypeFactory alone, IdxByKey covers the full triple, and
			// IdxByIdElement covers IdElement with TypeFactory. IdxByKey is the only one whose
			// fourth argument is true.
			this.IdxByTypeIndex = new Valdera.Kernel.Meta.UbiIndex( this , "IdxByType" , new UbiProperty[] { this.TypeFactoryProperty } , false , true , "" , true ) ;
			this.IdxByKeyIndex = new Valdera.Kernel.Meta.UbiIndex( this , "IdxByKey" , new UbiProperty[] { this.IdElementProperty , this.KeyProperty , this.TypeFactoryProperty } , true , true , "" , true ) ;
			this.IdxByIdElementIndex = new Valdera.Kernel.Meta.UbiIndex( this , "IdxByIdElement" , new UbiProperty[] { this.IdElementProperty , this.TypeFactoryProperty } , false , true , "" , true ) ;

			// Uses the same three properties, in the same order, as IdxByKey; keep the two lists
			// in step when editing either.
			this.MakeSecondaryKey( new UbiProperty[] { this.IdElementProperty , this.KeyProperty , this.TypeFactoryProperty } , true ) ;
			this.TableName = "ParametresGeneraux";
			this.CanHaveFactoryPatcher = false ;
			// ConstructorUserCode is declared at the end of the class and is empty.
			ConstructorUserCode();
		}
		/// <summary>
		/// Create a new instance of an ordered collection intended for
		/// objects of type "ParametresGeneraux".
		/// </summary>
		/// <returns>The new collection.</returns>
		public Valdera.Kernel.Collections.UbiList<IParametresGeneraux> NewCollection()
		{
		    // Throws InvalidCastException unless the base call returns a
		    // UbiList<IParametresGeneraux>, as the override below builds.
		    return (Valdera.Kernel.Collections.UbiList<IParametresGeneraux>)base.NewCollection();
		}

		public override UbiCollection NewCollection(
			object[] contents,
			UbiExpression[] sortExpressions,
			int sortBits,
			object[] restrictingValues,
			bool readOnly)
		{
			// Forwards every argument unchanged and binds the list to this model.
			return new Valdera.Kernel.Collections.UbiList<IParametresGeneraux>(
				this,
				contents,
				sortExpressions,
				sortBits,
				restrictingValues,
				readOnly
			);
		}
		
		// Literal full name of IParametresGeneraux; not updated if that interface moves.
		protected override string GetDefaultRegistrationKey() { return "AlteTra.Model.InfosGlobales.IParametresGeneraux" ; }
		
		public override ResourceManager GetResourceManager()
		{
			// Uses InfosGlobalesBaseStrings rather than the Dossier resources.
			return InfosGlobalesBaseStrings.ResourceManager;
		}
		
		private void ConstructorUserCode()
		{
		}
	}
}
namespace AlteTra.Model.Helper 
{
	using Valdera.Kernel;
	using System;
	using System.Text;

	/// <summary>
	/// Stateless conversions; all of them handle null before calling the framework.
	/// </summary>
	public static class UtilsHelper
	{
		/// <summary>
		/// Null or empty gives null rather than an empty array; any other string goes to
		/// Convert.FromBase64String, which throws FormatException on text that is not valid Base64.
		/// </summary>
		public static byte[] GetBytesFromBase64String(string stringBase64)
		{
			if (string.IsNullOrEmpty(stringBase64))
			{
				return null;
			}

			var stream = Convert.FromBase64String(stringBase64);

			return stream;
		}

		/// <summary>
		/// Performs only UTF-8 decoding of bytes already taken out of Base64, for example by
		/// GetBytesFromBase64String; null passes through as null.
		/// </summary>
		public static String DecodeString64(byte[] bytes)
		{
			if (bytes == null)
			{
				return null;
			}

			return System.Text.Encoding.UTF8.GetString(bytes);
		}

		/// <summary>
		/// Null or empty gives null. The result of Guid.TryParse is not checked, so text that fails
		/// to parse yields the default Guid wrapped in a non-null value rather than null.
		/// </summary>
		public static Guid? StringToGuid(string guid)
		{
			if (string.IsNullOrEmpty(guid))
			{
				return null;
			}

			Guid guidValue;
			Guid.TryParse(guid, out guidValue);

			return guidValue;
		}

		/// <summary>
		/// Null or empty is returned unchanged. Otherwise the text goes from Base64 to bytes and
		/// then to UTF-8, so "SGk=" gives "Hi". Invalid Base64 throws FormatException.
		/// </summary>
		public static String DecodeBase64String(String text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return text;
			}

			var bytes = Convert.FromBase64String(text);

			return Encoding.UTF8.GetString(bytes);
		}

		/// <summary>
		/// Inverse of DecodeBase64String: "Hi" becomes the bytes 0x48 0x69 and then "SGk="; null or
		/// empty is returned unchanged.
		/// </summary>
		public static String EncodeBase64String(String text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return text;
			}

			var bytes = Encoding.UTF8.GetBytes(text);

			return Convert.ToBase64String(bytes);
		}
	}
}
