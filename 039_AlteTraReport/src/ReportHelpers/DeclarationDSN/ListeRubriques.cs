/*
 * Keeps one Rubrique per label. FindOrCreate returns the existing Rubrique with an equal Libelle
 * or adds a new one, so all callers passing the same label share one instance.
 */
using System;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class ListeRubriques : System.Collections.Generic.List<Rubrique>
    {
        internal Rubrique FindOrCreate(string libelle)
        {
            Rubrique rubrique = this.Find(libelle);
            if (rubrique == null)
            {
                rubrique = new Rubrique(libelle);
                this.Add(rubrique);
            }
            return rubrique;
        }

        internal Rubrique Find(string libelle)
        {
            return this.Find(item => item.Equals(libelle));
        }
    }

    public class Rubrique
    {
        public string Libelle { get; }

        public Rubrique(string libelle)
        {
            this.Libelle = libelle;
        }
        /// <summary>
        /// Compares with the string == operator, which is ordinal, and two null labels count as
        /// equal. This overload takes a string, so object.Equals is not overridden.
        /// </summary>
        public bool Equals(string libelle)
        {
            return this.Libelle == libelle;
        }
    }
}
