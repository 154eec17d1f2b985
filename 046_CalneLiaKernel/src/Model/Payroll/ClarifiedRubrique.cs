/*
 * Represents a payroll rubrique as a Coala language object whose code, Coala flag, label and
 * parent all live in the inherited attribute dictionary under the string keys declared below. The
 * typed properties read and write those entries, so any direct dictionary access must use the same
 * keys. A nested class object supplies the Coala class name and creates new instances, and
 * ThisClass returns one shared static instance of it. The parent is set through the internal
 * SetRefParent, while Clone copies only the code, flag and label.
 */
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Model.Common;
using System.CodeDom.Compiler;

namespace CalneLia.Kernel.Model.Payroll
{
    public sealed class ClarifiedRubrique : ObjetLangageGOO
    {
        /// <summary>
        /// Dictionary keys for the attributes; renaming one stops values stored under the old key
        /// from being found.
        /// </summary>
        public static readonly string RefParentAttributeName = "refParent";
        public static readonly string IsCoalaAttributeName = "isCoala";
        public static readonly string CodeRubriqueAttributeName = "codeRubrique";
        public static readonly string LibelleRubriqueAttributeName = "libelle";
        
        #region public properties
        public string RubriqueCode
        {
            get
            {
                return (string)valeurs[CodeRubriqueAttributeName];
            }
            set
            {
                Valeurs[CodeRubriqueAttributeName] = value;
            }
        }

        public bool IsCoala
        {
            get
            {
                // A missing, null or non-1 entry reads as false, so only a stored integer 1 gives
                // true; 0 and an absent key both give false.
                if (!valeurs.ContainsKey(IsCoalaAttributeName) || valeurs[IsCoalaAttributeName] == null || (int) valeurs[IsCoalaAttributeName] != 1)
                {
                    return false;
                }

                return true;
            }
            set
            {
                // Stored as the integer 1 or 0 rather than a bool, which is what the getter's
                // integer check expects.
                valeurs[IsCoalaAttributeName] = ((value != false) ? 1 : 0);
            }
        }

        public string RubriqueLabel
        {
            get
            {
                if (!valeurs.ContainsKey(LibelleRubriqueAttributeName) || valeurs[LibelleRubriqueAttributeName] == null)
                {
                    // Null when the label was never set or was set to null; otherwise the stored
                    // value's string form.
                    return null;
                }
                return valeurs[LibelleRubriqueAttributeName].ToString();
            }
            set
            {
                valeurs[LibelleRubriqueAttributeName] = value;
            }
        }
        #endregion public properties

        public override bool EstAccedeParPerform()
        {
            return true;
        }

        /// <summary>
        /// Internal, so only this assembly can link the rubrique to its SubRisk.
        /// </summary>
        internal void SetRefParent(SubRisk subRisk)
        {
            Valeurs[RefParentAttributeName] = subRisk;
        }
        
        public override string GetSymbolFor_type_(string uneVar, int unType)
        {
            // A double type yields getValueDoubleFor:date:, a long type getValueLongFor:date:, and
            // any other type falls back to getValueIdFor:date:.
            if (SymbolsPoolUtilities.EstTypeDouble(unType))
            {
                return "getValueDoubleFor:date:";
            }
            if (SymbolsPoolUtilities.EstTypeLong(unType))
            {
                return "getValueLongFor:date:";
            }
            return "getValueIdFor:date:";
        }


        #region associated class
        /// <summary>
        /// Shared class object returned by ThisClass for every instance.
        /// </summary>
        public static readonly ClarifiedRubriqueClass clarifiedRubriqueClass = new ClarifiedRubriqueClass();

        public override CoalaClass ThisClass
        {
            get
            {
                return clarifiedRubriqueClass;
            }
        }

        public sealed class ClarifiedRubriqueClass : ObjetLangageGOOClass
        {
            public override string _NomClasseCoala()
            {
                return "RubriqueClarifie";
            }

            public override object NewInstance()
            {
                return new ClarifiedRubrique();
            }
        }

        #endregion associated class

        public ClarifiedRubrique Clone()
        {
            ClarifiedRubrique clone = new ClarifiedRubrique();
            // A fresh dictionary keeps later writes to the clone from reaching the original, and
            // refParent is left out, so the clone has no parent.
            clone.Valeurs = new CoalaDictionary();
            clone.Valeurs[CodeRubriqueAttributeName] = Valeurs[CodeRubriqueAttributeName];
            clone.Valeurs[IsCoalaAttributeName] = Valeurs[IsCoalaAttributeName];
            clone.Valeurs[LibelleRubriqueAttributeName] = Valeurs[LibelleRubriqueAttributeName];

            return clone;
            }

        public override string ToString()
        {
            // Gives, for example, RUBRIQUE A10:True, with the flag written in .NET bool format.
            return string.Format("RUBRIQUE {0}:{1}", RubriqueCode, IsCoala);
        }
    }

}
