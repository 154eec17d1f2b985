/*
 * Declares the fixed set of global variables that scripts may use, each a name paired with the
 * type given to the compiler. ScriptEngine registers every entry on each compiler it creates, and
 * evaluation contexts assert that a requested name appears here before they resolve its value.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Bulletins;
using Valdera.Script.Compiler;

namespace AlteTra.Model.Script
{
    class GlobalVariable
    {
        public readonly string Name;
        public readonly Type ObjectType;

        public GlobalVariable(string name, Type objectType)
        {
            Name = name;
            ObjectType = objectType;
        }
    }

    class GlobalVariableList
    {
        internal static readonly GlobalVariableList Instance = new GlobalVariableList();

        private GlobalVariableList()
        { }

        /// <summary>
        /// Yields five new entries on each enumeration; foreach over the list works through this
        /// method by pattern, since the class implements no enumerable interface.
        /// </summary>
        public IEnumerator<GlobalVariable> GetEnumerator()
        {
            yield return new GlobalVariable("Societe", typeof (Dossier.ISociete));
            yield return new GlobalVariable("Etablissement", typeof (Dossier.IEtablissement));
            yield return new GlobalVariable("Salarie", typeof (Salaries.ISalarie));
            yield return new GlobalVariable("Bulletin", typeof (Bulletins.IBulletin));
            yield return new GlobalVariable("Evalue", typeof (FonctionsPaie));
        }

        /// <summary>
        /// Linear scan by exact, case-sensitive name; a null or unregistered name returns false.
        /// </summary>
        public static bool ExistGlobalVariable(string name)
        {
            using (IEnumerator<GlobalVariable> enumerator = new GlobalVariableList().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    GlobalVariable variable = enumerator.Current;
                    if (variable.Name == name)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
