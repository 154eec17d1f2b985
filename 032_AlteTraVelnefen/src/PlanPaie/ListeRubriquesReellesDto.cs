/*
 * Holds a list of IRubriqueReelleDto that is created with the object and exposed without a setter.
 * The object is built through a single static Factory, whose two CreateObject overloads differ
 * only in whether a main manager is given.
 */
using System;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Velnefen.PlanPaie {

    /// <summary>
    /// List of effective pay item values, made empty with the object.
    /// </summary>
    [System.Serializable]
    public class ListeRubriquesReellesDto : PaieSerializableObject, IListeRubriquesReellesDto
    {
        public ListeRubriquesReellesDto(object parent, UbiMainManager mainManager) :
            base(FACTORY, parent, mainManager)
        {
        }

        /// <summary>
        /// Set by the field initializer, which runs before the base constructor. Because it is
        /// readonly, callers change the contents through Liste but never swap the list.
        /// </summary>
        private readonly UbiList<IRubriqueReelleDto> _liste = PaieUbiList.PlanPaie.NewRubriqueReelleCollection();

        public UbiList<IRubriqueReelleDto> Liste
        {
            get { return _liste; }
        }

        #region Factory
        /// <summary>
        /// One factory is shared by every instance; it is initialised before the first instance is
        /// constructed.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        public sealed class Factory : ListeRubriquesReellesDtoModel
        {
            public Factory() :
                    base("IListeRubriquesReellesDto", typeof(ListeRubriquesReellesDto))
            {
            }

            /// <summary>
            /// Without a main manager, the object gets null for it.
            /// </summary>
            public override UbiSerializableObject CreateObject(object parent)
            {
                return new ListeRubriquesReellesDto(parent, null);
            }

            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new ListeRubriquesReellesDto(parent, mainManager);
            }
        }
        #endregion // Factory
    }
}
