/*
 * Sorts nature labels by the rank that _getOrdreNature gives them, or _getOrdreNaturePASRAU when
 * the comparer is built for PASRAU, and lists the grid kinds that the declaration follow-up page
 * can show.
 */
using System;
using System.Collections;
using AlteTra.Desktop.Forms.Declarations.Pages;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal partial class DSN_SuiviDeclarations : Ancetre_SuiviDeclarations
    {
        /// <summary>
        /// Non-generic comparer, so it fits APIs that take IComparer; `as String` turns any
        /// non-string item into null before it is ranked.
        /// </summary>
        private class _natureGroupComparer : IComparer
        {
            /// <summary>
            /// Fixed at construction; it picks which ranking applies to every comparison made by
            /// this instance.
            /// </summary>
            private Boolean _dsnPASRAU;
            public int Compare(Object x, Object y)
            {
                if (_dsnPASRAU == false)
                {
                    return _getOrdreNature(x as String).CompareTo(_getOrdreNature(y as String));
                }
                else
                {
                    return _getOrdreNaturePASRAU(x as String).CompareTo(_getOrdreNaturePASRAU(y as String));
                }
            }

            public _natureGroupComparer(Boolean DsnPASRAU)
            {
                _dsnPASRAU = DsnPASRAU;
            }
        }

        /// <summary>
        /// Aucun is the default (zero) value, so an unset TypeGrille field means no grid.
        /// </summary>
        public enum TypeGrille
        {
            Aucun,
            DSNMensuelle,
            FinContrat,
            Chomage,
            ArretTravail,
            RepriseArretTravail,
            RepriseHistorique,
            Versement,
            VersementRetraite,
            VersementOC,
            PASRAU,
            AmorcageDonneesVariables,

        }
    }
}
