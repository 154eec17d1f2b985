/*
 * Holds fixed, read-only facts about one report element within a view, all set once by the
 * constructor and never changed afterwards.
 */
using static AlteTra.Model.DeclarationCICE.Rapport.RapportCICEHelper.InfosElementsCICE;

namespace AlteTra.Model.DeclarationCICE.Rapport
{
    public class InfosElementCICE
    {
        /// <summary>
        /// Encodes which series exist: 1 gives only ExisteRealise, 2 gives only ExisteProjection,
        /// and any other value, such as 0, makes both true.
        /// </summary>
        private readonly int _existeRealiseProjection;

        public InfosElementCICE(ElementCICE element, bool obligatoire, bool totalisable, int existeRealiseProjection,
            bool pourRegularisation, ElementCICE? elementPere, TypeVue vue)
        {
            Element = element;
            Obligatoire = obligatoire;
            Totalisable = totalisable;
            _existeRealiseProjection = existeRealiseProjection;
            PourRegularisation = pourRegularisation;
            ElementPere = elementPere;
            Vue = vue;
        }

        internal ElementCICE Element { get; }
        /// <summary>
        /// Null when the element has no parent element.
        /// </summary>
        internal ElementCICE? ElementPere { get; }
        public bool Obligatoire { get; }
        public bool Totalisable { get; }
        public bool ExisteRealise => _existeRealiseProjection != 2;
        public bool ExisteProjection => _existeRealiseProjection != 1;
        public bool PourRegularisation { get; }
        public TypeVue Vue { get; }
    }
}
