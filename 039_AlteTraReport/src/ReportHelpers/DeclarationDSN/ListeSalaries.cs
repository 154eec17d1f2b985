/*
 * Stores employees and finds them by exact code. There is no FindOrCreate here, so items enter
 * through the inherited List.Add.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main;
using Valdera.Kernel.Core;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class ListeSalaries : System.Collections.Generic.List<Salarie>
    {
        internal Salarie Find(string code)
        {
            return this.Find(item => item.Equals(code));
        }
    }

    public class Salarie
    {
        public string Code { get; }
        public string Nom { get; }
        public string Prenom { get; }

        public Salarie(string code, string nom, string prenom)
        {
            this.Code = code;
            this.Nom = nom;
            this.Prenom = prenom;
        }
        /// <summary>
        /// Compares Code with ==, which is ordinal and accepts null. The overload takes a string,
        /// so object.Equals and GetHashCode keep their default behaviour.
        /// </summary>
        public bool Equals(string code)
        {
            return this.Code == code;
        }
    }
}
