/*
 * Carries the options of a payments report: period, establishments, payment types, periodicities,
 * sort order, PASRAU flag, employee range and detail level. The establishment list starts empty
 * and can only be filled, not replaced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.Edition
{
    [Serializable]
    public class ParametresVersements
    {
        public UbiDate DateDebut { get; set; }

        public UbiDate DateFin { get; set; }

        public List<Guid> SelectionEtablissements { get; } = new List<Guid>();

        /// <summary>
        /// Single-value view of TypesVersement: setting it replaces the list with one element, and
        /// reading it gives the first element, or null when the list is null or empty.
        /// </summary>
        public string TypeVersement
        {
            get => TypesVersement?.FirstOrDefault();
            set => TypesVersement = new List<string> { value };
        }

        public List<string> TypesVersement { get; set; }

        public List<int> Periodicites { get; set; }

        public TrieEtatVersement TrieEtatVersement { get; set; }

        public bool DsnPASRAU { get; set; }

        public string CodeSalarieInf { get; set; }

        public string CodeSalarieSup { get; set; }

        public bool DetailSalarie { get; set; }
    }
}
