/*
 * Abstract base for the income amounts of the DSIJ calculation tree: it reads the form type from
 * its parent's employee work stoppage, always reports the euro currency and contributes no
 * children.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Valdera.Kernel.Core.Helper;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
	/// <summary>
	/// Classe abstraire pour les montant de revenus
	/// </summary>
	[Serializable]
    public abstract class Class_ElementDeRevenu : Class_Base
	{
		private Package_Revenu _revenu;

		public Class_ElementDeRevenu(Class_Base parent): base(parent)
		{
			// If the parent is not a Package_Revenu, the field stays null and GetTypeFormulaire
			// fails when read.
			_revenu = parent as Package_Revenu;
		}


        protected TypeFormulaireDSIJ GetTypeFormulaire
        {
            get { return _revenu.Salarie.ArretDeTravail.UI_TypeFormulaire; }
        }

        public Base_6345 Devise
		{
			get { return Devise_Euro; }
			set { throw new System.Exception("Cannot set read-only property "); }
		}

		protected override List<Class_Base> GetEnfants()
		{
			List<Class_Base> result = new List<Class_Base>();
			return result;
		}
    }
}
