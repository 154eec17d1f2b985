/*
 * Class object for Investissement: it gives scripts the class name, creates instances, and
 * declares the variables that scripts can see.
 */
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Immobilization
{
    public class InvestissementClass : ObjetLangageGOOClass
    {
        override public string _NomClasseCoala() => "Investissement";

        /// <summary>
        /// Builds the Immo drawer once, caches it in static slot 1, and returns that cached drawer
        /// on later calls. Its hidden Invisible subdrawer declares the four variables that
        /// Investissement's symbol switches handle, and the whole drawer is made non-historical.
        /// </summary>
        override public Tiroir _VariablesSpecifiques()
        {
            CoalaCollection c = Litteral__VariablesSpecifiques_1;

            Tiroir result;
            if (c.At_(1) == null)
            {
                c.At_put_(
                    1,
                    result =
                        Tiroir.tiroirClass._Nom_dans_(
                            "Immo",
                            null));

                Tiroir immo_invisible =
                    Tiroir.tiroirClass._Nom_dans_(
                        "Invisible",
                        result);

                VariableChaine.variableChaineClass._Nom_dans_(
                    "Numero",
                    immo_invisible);

                VariableObjet.variableObjetClass._Nom_dans_(
                    "compte",
                    immo_invisible);

                VariableObjet.variableObjetClass._Nom_dans_(
                    "espace",
                    immo_invisible);

                VariableBooleenne.variableBooleenneClass._Nom_dans_(
                    "fixerNumeroParDefaut",
                    immo_invisible);

                immo_invisible.EstCacheParDefaut_(true);

                result.DevientNonHistorique();
            }

            result = (Tiroir)c.At_(1);

            return result;
        }

        static readonly CoalaCollection Litteral__VariablesSpecifiques_1;

        /// <summary>
        /// One null slot means the first At_(1) check sees null and triggers the build.
        /// </summary>
        static InvestissementClass()
        {
            Litteral__VariablesSpecifiques_1 = new CoalaCollection();
            Litteral__VariablesSpecifiques_1.Add(null);
        }

        override public bool _CouldBeReferenced() => true;

        override public object NewInstance() => new Investissement();

    }
}
