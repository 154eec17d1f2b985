/*
 * Defines the metadata for an imported address, adding optional address strings to the import
 * fields of DonneeImportModel. It has two constructors. The two-argument one chains to the
 * four-argument one with "IAdresseImport"/"AdresseImport" and then marks the model abstract.
 * Subclasses such as LieuTravailAdresseImportModel call the four-argument one directly with their
 * own names, so their models are not marked abstract. The four-argument constructor builds the
 * properties, sets TableName and runs the empty hook. NewCollection and its override produce typed
 * UbiList<IAdresseImport> lists.
 */
using System;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using UCK = Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using UKE = Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using UKD = Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;
using UKDT = Valdera.Kernel.DateTime;
using AlteTra.Model.Main;

namespace AlteTra.Model.ImportPaie
{
    [Serializable()]
    abstract public class AdresseImportModel : DonneeImportModel
    {
        public readonly UbiProperty ComplementProperty;
        public readonly UbiProperty CodePostalProperty;
        public readonly UbiProperty VilleProperty;
        public readonly UbiProperty BureauDistributeurProperty;
        public readonly UbiProperty CodePaysProperty;
        public readonly UbiProperty CodeHexacleProperty;
        public readonly UbiProperty CodeInseeCommuneProperty;
        public readonly UbiProperty NumeroVoieProperty;

        /// <summary>
        /// Called at the end of the four-argument constructor, which runs on both paths, so it
        /// executes once per model build.
        /// </summary>
        private void _constructorUserCode()
        {
        }

        /// <summary>
        /// Sets IsAbstract only after the chained constructor has finished building all properties.
        /// Models created through the four-argument path never get this flag here.
        /// </summary>
        protected AdresseImportModel( UbiBaseWorld world, Type type ) : this(world, type, "IAdresseImport", "AdresseImport")
        {
            this.IsAbstract = true;
        }
        /// <summary>
        /// The base DonneeImportModel constructor runs first and assigns its own TableName and
        /// properties. This body then adds the address properties on top.
        /// </summary>
        protected AdresseImportModel( UbiBaseWorld world, Type type, string name, string externalName  ) : base(world, type, name, externalName)
		{
            /* Instantiation properties   */
            ComplementProperty = new UbiProperty( this, "Complement" , UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, UbiString.Domain.CharConstraintEnum.Ascii, false, true) );
            CodePostalProperty = new UbiProperty( this, "CodePostal" , UbiString.Domain.Make( 10, UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, UbiString.Domain.CharConstraintEnum.Ascii, false, true) );
            VilleProperty = new UbiProperty( this, "Ville" , UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, UbiString.Domain.CharConstraintEnum.Ascii, false, true) );
            BureauDistributeurProperty = new UbiProperty( this, "BureauDistributeur" , UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, UbiString.Domain.CharConstraintEnum.Ascii, false, true) );
            CodePaysProperty = new UbiProperty( this, "CodePays" , UbiString.Domain.Make( 15, UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, UbiString.Domain.CharConstraintEnum.Ascii, false, true) );
            CodeHexacleProperty = new UbiProperty( this, "CodeHexacle" , UbiString.Domain.Make( 10, UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, UbiString.Domain.CharConstraintEnum.Ascii, false, true) );
            CodeInseeCommuneProperty = new UbiProperty( this, "CodeInseeCommune" , UbiString.Domain.Make( 5, UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, UbiString.Domain.CharConstraintEnum.Ascii, false, true) );
            NumeroVoieProperty = new UbiProperty( this, "NumeroVoie" , UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, UbiString.Domain.CharConstraintEnum.Ascii, false, true) );
            // This replaces the "DonneeImport" value set by the base constructor. A subclass
            // constructor then replaces it again, so the last assignment wins:
            // LieuTravailAdresseImportModel ends with "LieuTravailAdresseImport".
            TableName = "AdresseImport";
            _constructorUserCode();
		}
        public UbiList<IAdresseImport> NewCollection()
        {
            // The cast to UbiDomain binds the call to the inherited parameterless NewCollection,
            // which this method hides. A plain call would reach this same method and recurse
            // forever.
            return (UbiList<IAdresseImport>) ((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }
        public override UbiCollection NewCollection( object[] contents, UKE.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly )
        {
            // The typed method above depends on this element type when it casts.
            return new UbiList<IAdresseImport>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.ImportPaie.IAdresseImport";
        }
        public override ResourceManager GetResourceManager ()
        {
            // Uses the ImportPaie strings shared by every import model here.
            return ImportPaieBaseStrings.ResourceManager;
        }

    }
}
