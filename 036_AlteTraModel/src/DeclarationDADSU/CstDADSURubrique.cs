/*
 * Exposes the table name, factory and column names of the DADSURubriqueModel entity, and joins
 * them into filter scripts by Numero, pay object and declaration hierarchy.
 */
namespace AlteTra.Model.DeclarationDADSU
{
    public sealed class CstDADSURubrique : CstDeclarationDADSU
    {
        /// <summary>
        /// Read again on every access; it is null when the package model cannot be obtained, and
        /// then every name below is null too.
        /// </summary>
        internal static DADSURubriqueModel EntiteModel => PaquetModel?.DADSURubriqueModel;
        public static string InstanceName => EntiteModel?.Name;
        public static string TableName => EntiteModel?.TableName;
        /// <summary>
        /// The entity model itself is returned as the factory, through its conversion to
        /// UbiBaseObject.Factory.
        /// </summary>
        public static Valdera.Kernel.Meta.UbiBaseObject.Factory Factory => EntiteModel;
        internal static string IdDADSU => EntiteModel?.IdDADSUProperty.Name;
        internal static string Numero => EntiteModel?.NumeroProperty.Name;
        internal static string Hierarchie => EntiteModel?.HierarchieProperty.Name;
        internal static string Ordre => EntiteModel?.OrdreProperty.Name;
        internal static string IdObjetPaie => EntiteModel?.IdObjetPaieProperty.Name;
        internal static string IdGroupe => EntiteModel?.IdGroupeProperty.Name;
        internal static string IdParent => EntiteModel?.IdParentProperty.Name;

//Scripts

        public static string ScriptEgalNumero(string numero)
        {
            return ScriptEgalString(Numero, numero);
        }
        private static string ScriptEgalIdObjetPaie(System.Guid? idObjetPaie)
        {
            // Goes through the nullable-Guid helper, so a null idObjetPaie is handed on rather
            // than rejected here.
            return ScriptEgalNullableGuid(IdObjetPaie, idObjetPaie);
        }
        public static string ScriptEgalNumeroEtIdObjetPaie(string numero, System.Guid? idObjetPaie)
        {
            // The Numero test comes first, then Et, then the pay-object test.
            return ScriptConcatene(ScriptEgalNumero(numero), Et, ScriptEgalIdObjetPaie(idObjetPaie));
        }
        public static string ScriptEgalDadsuEtHierarchie(System.Guid idDadsu, string hierarchie)
        {
            return ScriptConcatene(ScriptEgalGuid(IdDADSU, idDadsu), Et, ScriptEgalString(Hierarchie, hierarchie));
        }
    }
}
