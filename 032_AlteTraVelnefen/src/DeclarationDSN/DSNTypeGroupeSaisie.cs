/*
 * Holds one entered DSN group type in memory: its number, its label, how its groups are displayed,
 * and the list of its groups. The static FACTORY builds instances with or without a main manager.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDSN;

namespace AlteTra.Velnefen.DeclarationDSN {

    /// <summary>
    /// A kind of DSN group as entered, how its groups are shown, and its groups (made empty with the object).
    /// </summary>
    [System.Serializable]
    public class DSNTypeGroupeSaisie : PaieSerializableObject, IDSNTypeGroupeSaisie
    {
        public DSNTypeGroupeSaisie(object parent, UbiMainManager mainManager) :
            base(FACTORY, parent, mainManager)
        {
        }

        /// <summary>
        /// The list is created with the object and is readonly, so Groupes always returns the same
        /// list; it can be filled but not replaced.
        /// </summary>
        private readonly UbiList<IDSNGroupeSaisie> _groupes = new UbiList<IDSNGroupeSaisie>();

        public AlteTra.Model.DeclarationDADSU.TypeAffichageGroupeDADSU TypeAffichageGroupe { get; set; }

        public UbiList<IDSNGroupeSaisie> Groupes
        {
            get { return _groupes; }
        }

        public string Numero { get; set; }

        public string Libelle { get; set; }

        #region Factory
        /// <summary>
        /// A single shared factory, which the manager factory assigns as DSNTypeGroupeSaisieModel
        /// instead of building a new one.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        public sealed class Factory : DSNTypeGroupeSaisieModel
        {
            public Factory() :
                    base("IDSNTypeGroupeSaisie", typeof(DSNTypeGroupeSaisie))
            {
            }

            public override UbiSerializableObject CreateObject(object parent)
            {
                return new DSNTypeGroupeSaisie(parent, null);
            }

            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new DSNTypeGroupeSaisie(parent, mainManager);
            }
        }
        #endregion // Factory
    }
}
