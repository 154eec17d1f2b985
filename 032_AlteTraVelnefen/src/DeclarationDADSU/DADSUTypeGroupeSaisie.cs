/*
 * Holds one type of DADS-U entry group as a serializable payroll object: its number, its label,
 * how its groups are displayed and the groups themselves. Instances come from the static FACTORY,
 * whose two CreateObject overloads both call the public constructor; the shorter overload gives no
 * main manager.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDADSU;

namespace AlteTra.Velnefen.DeclarationDADSU {

    /// <summary>
    /// A kind of DADS-U group as entered, how its groups are shown, and its groups (made empty with the object).
    /// </summary>
    [System.Serializable]
    public class DADSUTypeGroupeSaisie : PaieSerializableObject, IDADSUTypeGroupeSaisie
    {
        public DADSUTypeGroupeSaisie(object parent, UbiMainManager mainManager) :
            base(FACTORY, parent, mainManager)
        {
        }

        /// <summary>
        /// The list is created with the object and the field is read-only, so callers change the
        /// groups by editing this list, never by replacing it.
        /// </summary>
        private readonly UbiList<IDADSUGroupeSaisie> _groupes = new UbiList<IDADSUGroupeSaisie>();

        public TypeAffichageGroupeDADSU TypeAffichageGroupe { get; set; }

        public UbiList<IDADSUGroupeSaisie> Groupes
        {
            get { return _groupes; }
        }

        public string Numero { get; set; }

        public string Libelle { get; set; }

        #region Factory
        public static readonly Factory FACTORY = new Factory();

        public sealed class Factory : DADSUTypeGroupeSaisieModel
        {
            public Factory() :
                    base("IDADSUTypeGroupeSaisie", typeof(DADSUTypeGroupeSaisie))
            {
            }

            public override UbiSerializableObject CreateObject(object parent)
            {
                // Builds the object with a null main manager, as the two-argument overload would
                // when given null.
                return new DADSUTypeGroupeSaisie(parent, null);
            }

            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new DADSUTypeGroupeSaisie(parent, mainManager);
            }
        }
        #endregion // Factory
    }
}
