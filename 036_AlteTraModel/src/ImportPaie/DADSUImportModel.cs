/*
 * Defines the metadata for an imported DADSU declaration header, built on the import fields of
 * DonneeImportModel. Its four properties are all Required: DateDebut and DateFin dates, plus
 * TypeDeclaration and Periodicite enums taken from the DeclarationDADSU namespace. The single
 * constructor fixes the external name "DADSUImport", builds the properties, sets the table name
 * and calls the empty hook. NewCollection and its override produce typed UbiList<IDADSUImport>
 * lists.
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
using AlteTra.Model.DeclarationDADSU;

namespace AlteTra.Model.ImportPaie
{
    [Serializable()]
    abstract public class DADSUImportModel : DonneeImportModel
    {
        public readonly UbiProperty DateDebutProperty;
        public readonly UbiProperty DateFinProperty;
        public readonly UbiProperty TypeDeclarationProperty;
        public readonly UbiProperty PeriodiciteProperty;

        private void _constructorUserCode()
        {
        }

		protected DADSUImportModel( UbiBaseWorld world, Type type, string name ) : base(world, type, name, "DADSUImport")
		{
            /* Instantiation properties   */
            DateDebutProperty = new UbiProperty( this, "DateDebut" , UbiDate.DefaultDomain , UbiProperty.Flags.Required);
            DateFinProperty = new UbiProperty( this, "DateFin" , UbiDate.DefaultDomain , UbiProperty.Flags.Required);
            // Both enum domains pass false as the second argument, as every enum domain in these
            // import models does.
            TypeDeclarationProperty = new UbiProperty( this, "TypeDeclaration" , UbiCSharpEnum.Domain.MakeDomain( typeof(TypeDeclarationDADSU), false ) , UbiProperty.Flags.Required);
            PeriodiciteProperty = new UbiProperty( this, "Periodicite" , UbiCSharpEnum.Domain.MakeDomain( typeof(PeriodiciteDADSU), false ) , UbiProperty.Flags.Required);
            // Replaces the table name assigned by DonneeImportModel.
            TableName = "DADSUImport";
            _constructorUserCode();
		}
        public UbiList<IDADSUImport> NewCollection()
        {
            // The cast to UbiDomain avoids recursion into this hiding method. The result is cast
            // to the element type used by the override below.
            return (UbiList<IDADSUImport>) ((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }
        public override UbiCollection NewCollection( object[] contents, UKE.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly )
        {
            return new UbiList<IDADSUImport>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.ImportPaie.IDADSUImport";
        }
        public override ResourceManager GetResourceManager ()
        {
            return ImportPaieBaseStrings.ResourceManager;
        }

    }
}
