/*
 * Holds the exercices of one dossier in a CoalaCollection and answers questions about them by
 * date. AjouterExercice_ is the way in, and it sets each exercice's back-reference;
 * GetNombreExercices and ExerciceAu_ read the collection using the end and start dates of each
 * exercice.
 */
using System.Linq;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// The general accounts of a dossier: its exercices.
    /// </summary>
    public class ComptabiliteGenerale : ObjetLangageGOO
    {
        public static ComptabiliteGeneraleClass comptabiliteGeneraleClass = new ComptabiliteGeneraleClass();

        /// <summary>
        /// Kept in insertion order; nothing sorts it by date.
        /// </summary>
        private readonly CoalaCollection exercices = new CoalaCollection();
        private Dossier.Dossier dossier;

        public override CoalaClass ThisClass
        {
            get { return comptabiliteGeneraleClass; }
        }

        public override Dossier.Dossier _Dossier
        {
            get { return dossier; }
            set { dossier = value; }
        }

        public CoalaCollection Exercices
        {
            get { return exercices; }
        }

        public void AjouterExercice_(ExerciceComptable exercice)
        {
            // The back-reference is set before the exercice is added; the same exercice added
            // twice appears twice.
            exercice.ComptabiliteGenerale = this;
            exercices.Add(exercice);
        }

        /// <summary>
        /// The last exercices, at most nombre of them, the latest first.
        /// </summary>
        public CoalaCollection GetNombreExercices(int nombre)
        {
            CoalaCollection result = new CoalaCollection();
            // Ends of 100, 300 and 200 with nombre 2 give 300 then 200; a nombre of zero or less
            // gives an empty result, and one above the count gives all the exercices.
            foreach (ExerciceComptable e in exercices.Cast<ExerciceComptable>().OrderByDescending(e => e.DateFinExercice).Take(nombre))
                result.Add(e);
            return result;
        }

        /// <summary>
        /// The exercice the date falls in; null when none.
        /// </summary>
        public ExerciceComptable ExerciceAu_(int date)
        {
            foreach (ExerciceComptable e in exercices)
            {
                // Both bounds are inclusive; when exercices overlap, the first one added wins.
                if (e.DateDebutExercice <= date && date <= e.DateFinExercice)
                    return e;
            }
            return null;
        }
    }

    public class ComptabiliteGeneraleClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new ComptabiliteGenerale();
        }
    }
}
