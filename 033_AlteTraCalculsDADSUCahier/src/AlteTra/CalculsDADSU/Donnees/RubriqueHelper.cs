/*
 * Finds the ancestor group numbered "S41.G01.00" of a given rubrique, through FindAncetre, for
 * callers in this namespace.
 */
using System.Xml.Serialization;
using Valdera.Kernel.Core.Helper;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Outils;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Donnees
{
    internal static class RubriqueHelper
    {
        public static RubriqueGroupe PeriodeActivite_S41_Parent(RubriqueBase rubrique) { return rubrique.FindAncetre("S41.G01.00"); }
    }
}
