/*
 * Per-employee amount lines. A LigneMontants holds one employee's amounts in numbered slots and
 * adds up every value written to the same slot. ListeLignesMontants keeps these lines and finds
 * them by employee code, creating a line when none exists, so repeated calls for one employee add
 * into a single line. LigneSalarie instead carries one nullable amount with a rubric code.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;

namespace AlteTra.Model.DeclarationDSN.Edition
{
    /// <summary>
    /// Pour le moment pas de lin sur les MetaDonnée des variables CalculSDSN
    /// Mise à null car amené à changer
    /// </summary>
    [MetaData(Code = null, DescriptionFR = "Ligne de montants pour un salarié.", LibelleFR = null,
        AideFR = null)]
    [Serializable]
    public class LigneMontants
    {
        public String CodeSalarie { get; set; }
        public String NomSalarie { get; set; }
        public String PrenomSalarie { get; set; }

        /// <summary>
        /// Montant0 to Montant9 each read one slot through GetMontant. A slot that was never set
        /// reads as null rather than zero, so a missing amount stays distinct from a real 0.
        /// </summary>
        public System.Nullable<Decimal> Montant0
        {
            get { return GetMontant(0); }
        }
        public System.Nullable<Decimal> Montant1
        {
            get { return GetMontant(1); }
        }
        public System.Nullable<Decimal> Montant2
        {
            get { return GetMontant(2); }
        }
        public System.Nullable<Decimal> Montant3
        {
            get { return GetMontant(3); }
        }
        public System.Nullable<Decimal> Montant4
        {
            get { return GetMontant(4); }
        }
        public System.Nullable<Decimal> Montant5
        {
            get { return GetMontant(5); }
        }
        public System.Nullable<Decimal> Montant6
        {
            get { return GetMontant(6); }
        }
        public System.Nullable<Decimal> Montant7
        {
            get { return GetMontant(7); }
        }
        public System.Nullable<Decimal> Montant8
        {
            get { return GetMontant(8); }
        }
        public System.Nullable<Decimal> Montant9
        {
            get { return GetMontant(9); }
        }

        /// <summary>
        /// Keyed by slot index. SetMontant accepts any int, but only keys 0 to 9 are reachable
        /// through the Montant properties. Being a public field, it can also be written directly
        /// without the adding done by SetMontant.
        /// </summary>
        public Dictionary<int, Decimal> montants = new Dictionary<int, Decimal>();

        public LigneMontants(string codeSalarie, string nomSalarie, string prenomSalarie)
        {
            this.CodeSalarie = codeSalarie;
            this.NomSalarie = nomSalarie;
            this.PrenomSalarie = prenomSalarie;
        }

        /// <summary>
        /// Uses TryGetValue so a missing index yields null instead of throwing
        /// KeyNotFoundException.
        /// </summary>
        private System.Nullable<Decimal> GetMontant(int indice)
        {
            Decimal montant;
            if (montants.TryGetValue(indice, out montant)) return montant;
            return null;
        }

        /// <summary>
        /// Adds to the slot rather than replacing it: SetMontant(2, 10) then SetMontant(2, 5.5)
        /// leaves slot 2 at 15.5. A null value changes nothing and creates no entry.
        /// </summary>
        public void SetMontant(int indice, System.Nullable<Decimal> value)
        {
            if (value == null) return;
            System.Nullable<Decimal> oldMontant = GetMontant(indice);
            if (oldMontant != null)
            {
                montants[indice] = oldMontant.Value + value.Value;
            }
            else
            {
                // Reached only when the index has no entry yet, so Add cannot hit an existing key
                // here.
                montants.Add(indice, value.Value);
            }
        }
    }

    [MetaData(Code = "LIGSALARIE", DescriptionFR = "Objet ligne salarié.", LibelleFR = "Ligne d'un salarié.",
      AideFR = "Méthode issue des indicateurs RON et incorporée pour la paie"),
      AHerite(typeof(AlteTra.Model.PlanPaie.IVariable))]
    [Serializable]
    public class LigneSalarie
    {
        public String CodeSalarie { get; set; }
        public String NomSalarie { get; set; }
        public String PrenomSalarie { get; set; }
        public System.Nullable<Decimal> montant;
        /// <summary>
        /// Wraps the public field montant, so both names read and write the same value.
        /// </summary>
        public System.Nullable<Decimal> Montant { get { return montant; } set { montant = value; } }
        /// <summary>
        /// Initialised to an empty string, so a new line has a non-null rubric code until one is
        /// set.
        /// </summary>
        public string CodeRubrique { get; set; } = string.Empty;
        public LigneSalarie()
        {
        }
    }

    [MetaData(Code =null, DescriptionFR = "Liste de lignes montants.", LibelleFR = null,
       AideFR = null),
       AHerite(typeof(LigneMontants))]
    [Serializable]
    [XmlInclude(typeof(LigneMontants))]
    public class ListeLignesMontants : List<LigneMontants>
    {
        /// <summary>
        /// Crée une nouvelle ligne de montants.
        /// </summary>
        /// <param name="codeSalarie"></param>
        /// <param name="nom"></param>
        /// <param name="prenom"></param>
        /// <returns></returns>
        internal LigneMontants Create(string codeSalarie, string nom, string prenom)
        {
            // Adds without checking for an existing code, so two lines can share one employee
            // code. Find then returns only the first of them.
            LigneMontants ligneMontant = new LigneMontants(codeSalarie, nom, prenom);
            Add(ligneMontant);
            return ligneMontant;
        }

        /// <summary>
        /// Recherche d'une ligne de montants existante ou crée si non trouvée.
        /// </summary>
        /// <param name="codeSalarie"></param>
        /// <param name="nom"></param>
        /// <param name="prenom"></param>
        /// <returns></returns>
        internal LigneMontants FindOrCreate(string codeSalarie, string nom, string prenom)
        {
            // When a line already exists, nom and prenom are ignored and the stored names are left
            // as they were.
            LigneMontants ligneMontant = Find(codeSalarie);
            if (ligneMontant == null)
            {
                ligneMontant = new LigneMontants(codeSalarie, nom, prenom);
                Add(ligneMontant);
            }
            return ligneMontant;
        }

        internal LigneMontants Find(string codeSalarie)
        {
            // Calls the predicate overload of List<T>.Find, which returns the first match or null.
            // String Equals compares ordinally, so codes that differ only in case are different
            // employees.
            return this.Find(x => x.CodeSalarie.Equals(codeSalarie));
        }
    }
}
