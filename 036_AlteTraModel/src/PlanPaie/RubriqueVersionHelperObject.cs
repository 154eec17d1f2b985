using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// Helper for a rubric version, giving a label built from its plan update.
	/// </summary>
	public sealed class RubriqueVersionHelperObject : PaieHelperObject
	{
		/// <summary>
		/// Constructeur de l'instance.
		/// </summary>
		public RubriqueVersionHelperObject(IRubriqueVersion rubriqueVersion) : base(rubriqueVersion) 
		{
		}	


        /// <summary>
        /// Libellé dynamique
        /// </summary>
        public string Libelle
        {
            get
            {
                // The label is computed each time from the plan update, so it follows changes to
                // that update.
                return PaieOutils.LibelleVersion(RubriqueVersion.MiseAJourPlanPaie);
            }
        }

		
		/// <summary>
		/// Gives access to the business object;
		/// </summary>
		public IRubriqueVersion RubriqueVersion
		{
			get
			{
				return (IRubriqueVersion) Transactable;
			}
		}
	}
}
