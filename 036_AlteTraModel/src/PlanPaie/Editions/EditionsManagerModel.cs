#pragma warning disable CS1591

namespace AlteTra.Model.PlanPaie.Editions
{
    using System;
    using Valdera.Kernel;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Meta;
    using Valdera.Security.Model;
    using Valdera.Script;
    using AlteTra.Model;
    using AlteTra.Model.Main;

    /// <summary>
    /// Manager model for the report list factories. Subclasses fill in each sub-factory model
    /// property.
    /// </summary>
    [Serializable]
    public abstract class EditionsManagerModel : PaieTransactableModel
    {
        /// <summary>
        /// This is called from the base constructor, so overrides run before the fields of the
        /// derived class are initialized.
        /// </summary>
        protected abstract void InitSubFactories();
        /// <summary>Model of the <typeref name="ListeGroupes"/> factory.</summary>
        public ListeGroupesModel ListeGroupesModel
        {
            get;
            // The setters are protected so that only InitSubFactories in a subclass assigns these
            // models. They stay null until that method sets them.
            protected set;
        }

        /// <summary>Model of the <typeref name="ListeGroupes_Compteurs"/> factory.</summary>
        public ListeGroupes_CompteursModel ListeGroupes_CompteursModel
        {
            get;
            protected set;
        }

        /// <summary>Model of the <typeref name="ListeGroupes_Rubriques"/> factory.</summary>
        public ListeGroupes_RubriquesModel ListeGroupes_RubriquesModel
        {
            get;
            protected set;
        }

        /// <summary>Model of the <typeref name="ListeGroupes_Variables"/> factory.</summary>
        public ListeGroupes_VariablesModel ListeGroupes_VariablesModel
        {
            get;
            protected set;
        }

        /// <summary>Model of the <typeref name="ListeCumulsRubriques"/> factory.</summary>
        public ListeCumulsRubriquesModel ListeCumulsRubriquesModel
        {
            get;
            protected set;
        }

        /// <summary>Model of the <typeref name="ListeCumulsVariables"/> factory.</summary>
        public ListeCumulsVariablesModel ListeCumulsVariablesModel
        {
            get;
            protected set;
        }

        /// <summary>Model of the <typeref name="ListeProfilsModeles_Rubriques"/> factory.</summary>
        public ListeProfilsModeles_RubriquesModel ListeProfilsModeles_RubriquesModel
        {
            get;
            protected set;
        }

        /// <summary>Model of the <typeref name="ListeProfilsModeles"/> factory.</summary>
        public ListeProfilsModelesModel ListeProfilsModelesModel
        {
            get;
            protected set;
        }

        /// <summary>Model of the <typeref name="ListeRubriques"/> factory.</summary>
        public ListeRubriquesModel ListeRubriquesModel
        {
            get;
            protected set;
        }

        /// <summary>Model of the <typeref name="ListeCumulsRubriques_Rubriques"/> factory.</summary>
        public ListeCumulsRubriques_RubriquesModel ListeCumulsRubriques_RubriquesModel
        {
            get;
            protected set;
        }

        /// <summary>Model of the <typeref name="ListeCumuls_SousCumuls"/> factory.</summary>
        public ListeCumuls_SousCumulsModel ListeCumuls_SousCumulsModel
        {
            get;
            protected set;
        }

        /// <summary>Model of the <typeref name="ListeCumulsVariables_Variables"/> factory.</summary>
        public ListeCumulsVariables_VariablesModel ListeCumulsVariables_VariablesModel
        {
            get;
            protected set;
        }

        /// <summary>Model of the <typeref name="ListeVariables"/> factory.</summary>
        public ListeVariablesModel ListeVariablesModel
        {
            get;
            protected set;
        }

        protected EditionsManagerModel(UbiBaseWorld world, System.Type type, String name, String externalName) : 
                base(world, type, name, externalName)
        {
            // The model must be flagged as a manager before the sub-factories are created.
            SetIsManager();
            InitSubFactories();
        }    
    } // EditionsManagerModel
} // AlteTra.Model.PlanPaie.Editions
