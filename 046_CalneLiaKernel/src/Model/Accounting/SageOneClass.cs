using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// Class descriptor for the "SageOne" language object; it only supplies its name and creates
    /// new SageOne instances.
    /// </summary>
    public sealed class SageOneClass : ObjetLangageGOOClass
    {
        /// <summary>
        /// Renvoie le nom de la classe dans Coala.
        /// </summary>
        public override string _NomClasseCoala()
        {
            return "SageOne";
        }

        /// <summary>
        /// Permet d'initialiser une nouvelle instance d'une classe.
        /// </summary>
        /// <returns>Nouvelle instance d'une classe.</returns>
        public override object NewInstance()
        {
            // Each call returns a fresh SageOne, so callers never share an instance.
            return (new SageOne());
        }

        #region Constructor

        /// <summary>
        /// Constructeur.
        /// </summary>
        public SageOneClass()
        {
        }

        #endregion //Constructor
    }
}
