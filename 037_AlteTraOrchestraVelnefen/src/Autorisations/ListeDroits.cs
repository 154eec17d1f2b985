/*
 * Seeds the rights in one transaction: three fixed menu rights first, then a table right for each
 * readable, non-abstract interface of the payroll model, and a column right for each readable
 * property of such an interface. Every right gets a six-character code from a counter kept in a
 * local string and stepped by GetNewValue before each Add, so codes follow enumeration order. Add
 * turns each ItemDroit into a right and builds its label from the kind.
 */
using AlteTra.Orchestra.Model.Autorisations;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using System.Collections.Generic;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Velnefen.Main;

namespace AlteTra.Orchestra.Velnefen.Autorisations {
    internal class ListeDroits {

        #region Private methods

        /// <summary>
        /// The label is set only for Menu, Table and Colonne; any other kind keeps the label the
        /// new right starts with. The created right is not returned.
        /// </summary>
        private static void Add(IAutorisationsManager manager, DroitEnum typeDroit, string code, ItemDroit itemDroit) {
            IDroit droit = manager.CreateDroit();

            droit.Code = code;

            if (typeDroit == DroitEnum.Menu) droit.Libelle = "Menu " + itemDroit.Param1;
            if (typeDroit == DroitEnum.Table) droit.Libelle = "Table " + itemDroit.Param1;
            // Example: interface X with property Y gives the label "Table X, Colonne Y".
            if (typeDroit == DroitEnum.Colonne) droit.Libelle = "Table " + itemDroit.Param1 + ", Colonne " + itemDroit.Param2;

            droit.TypeDroit = typeDroit;
            droit.Param1 = itemDroit.Param1;
            droit.Param2 = itemDroit.Param2;
        }

        #endregion

        #region Fonctions appelées lors du peuplement

        internal static void Remplit(IAutorisationsManager manager) {
            using (UbiTransactionScope trans = new UbiTransactionScope(manager.MainManager)) {
                // The counter starts at 000000 and is stepped before each use, so the three menu
                // rights take 000001 to 000003 and the first table right gets 000004.
                string value = "000000";
                string formatage = "000000";

                ListeDroitsMenu droitsMenu = new ListeDroitsMenu();

                foreach (var itemDroit in droitsMenu) {
                    GetNewValue(ref value, formatage);
                    Add(manager, DroitEnum.Menu, value, itemDroit);
                }

                // Codes depend on the order of Domains and Properties: an interface or readable
                // property that appears earlier in that order renumbers every right after it.
                foreach(object domain in PaieModel.Instance.Domains) {
                    if (typeof(UbiInterface).IsAssignableFrom(domain.GetType())) {
                        UbiInterface inter = (UbiInterface)domain;

                        // Abstract interfaces and interfaces without a read permission get no
                        // table right, and none of their properties get column rights.
                        if (inter.ReadPermission != null && !inter.IsAbstract) {
                            GetNewValue(ref value, formatage);
                            Add(manager, DroitEnum.Table, value, new ItemDroit(inter.Name));

                            foreach (UbiProperty property in inter.Properties) {
                                if (property.ReadPermission != null ) {
                                    GetNewValue(ref value, formatage);
                                    Add(manager, DroitEnum.Colonne, value, new ItemDroit(inter.Name, property.Name));
                                }
                            }
                        }
                    }
                }

                // Commit is reached only after every right has been added.
                trans.Commit();
            }
        }

        class ListeDroitsMenu {
            /// <summary>
            /// A pattern-based GetEnumerator is enough for foreach; the class does not implement
            /// IEnumerable.
            /// </summary>
            public IEnumerator<ItemDroit> GetEnumerator() {
                yield return new ItemDroit("Salarié");
                yield return new ItemDroit("Société");
                yield return new ItemDroit("Etablissement");
            }
        }

        class ItemDroit {
            /// <summary>
            /// Param2 stays null for menu and table items.
            /// </summary>
            public ItemDroit(string param1) {
                Param1 = param1;
            }

            public ItemDroit(string param1, string param2) : this(param1) {
                Param2 = param2;
            }

            internal readonly string Param1;
            internal readonly string Param2;
        }

        /// <summary>
        /// Steps the character at indice according to its mask: '0' cycles through digits and 'L'
        /// through capital letters. It returns true when the step ends without wrapping, which
        /// stops GetNewValue. A wrap from 9 to 0 or from Z to A returns false, so the next position
        /// to the left is stepped. Any other mask character leaves the character unchanged and
        /// returns false.
        /// </summary>
        private static bool NextCar(ref string chaine, int indice, char mask) {
            char c;
            bool retenue = false;

            c = chaine[indice];

            switch (mask) {
                case '0':
                    if (c == '9') {
                        c = '0';
                    } else {
                        c++;
                        retenue = true;
                    }
                    break;
                case 'L':
                    if (c == 'Z') {
                        c = 'A';
                    } else {
                        c++;
                        retenue = true;
                    }
                    break;
            }

            chaine = chaine.Remove(indice, 1);
            chaine = chaine.Insert(indice, c.ToString());
            return retenue;
        }

        /// <summary>
        /// Increments value starting from its rightmost character; formatage must be at least as
        /// long as value. Example: for 000009 the last position wraps to 0 and returns false, then
        /// position 4 goes from 0 to 1, giving 000010. 999999 wraps to 000000.
        /// </summary>
        public static void GetNewValue(ref string value, string formatage) {
            value = string.Format("{0:" + formatage + "}", value);
            bool retenue = false;
            for (int i = value.Length - 1; i >= 0 && !retenue; i--) {
                retenue = NextCar(ref value, i, formatage[i]);
            }
        }

        #endregion

    }
}
