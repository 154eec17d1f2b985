/*
 * Describes GestionnaireDesClasses to the ObjectEsClass machinery by overriding its hooks. The
 * overrides return the set of class descriptors tied to this manager, allow its instances to be
 * referenced, supply the header string "Classes", and build a fresh GestionnaireDesClasses when an
 * instance is requested.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Database.Sos;

namespace CalneLia.Kernel.CoalaScript
{
    public sealed class GestionnaireDesClassesClass : ObjectEsClass
    {
        #region Overrides ObjectEsClass

        /// <summary>
        /// Each entry is the static class-descriptor field of a type, and the first is this
        /// manager's own.
        /// </summary>
        public override CoalaCollection _ClassesSos()
        {
            return new CoalaCollection(11)
            {
                GestionnaireDesClasses.gestionnaireDesClassesClass,
                Dimension.dimensionClass,
                GroupeDeClasses.groupeDeClassesClass,
                Classe.classeClass,
                Coala.coalaClass,
                ReferenceEs.referenceEsClass,
                ClusterEs.clusterEsClass,
                CoalaDictionary.coalaDictionaryClass,
                DescripteurDeChamps.descripteurDeChampsClass,
                Historique.historiqueClass,
                FormuleGOO.formuleGOOClass,
                OrderedCollectionSauvee.orderedCollectionSauveeClass,
                CoalaString.coalaStringClass
            };
        }

        public override bool _CouldBeReferenced()
        {
            return true;
        }

        public override string _EnteteSos()
        {
            return "Classes";
        }

        /// <summary>
        /// Creates a fresh instance through the parameterless constructor and returns it typed as
        /// object to match the base override.
        /// </summary>
        public override object NewInstance()
        {
            return new GestionnaireDesClasses();
        }
        #endregion
    }
}
