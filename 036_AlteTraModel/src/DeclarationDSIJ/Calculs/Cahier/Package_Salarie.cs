/*
 * Employee package that creates its physical-person part in the constructor, adds it to the child
 * list and checks the name. A missing person, a missing name or an empty family name gives the
 * family-name message. Otherwise an empty first name gives the first-name message. The base checks
 * run only after both names are present.
 */
using System;
using System.Collections.Generic;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
	/// <summary>
	/// Le salarié.
	/// </summary>
	[Serializable()]
    public abstract class Package_Salarie : Class_Salarie
	{
		/// <summary>
        /// Constructeur.
		/// </summary>
        /// <param name="parent"></param>
        public Package_Salarie(Class_Base parent) : base(parent)
		{
            _pphysique = new Class_Pphysique(this);
		}

		//------------------------------------

		private Class_Pphysique _pphysique;

		public Class_Pphysique Pphysique
		{
			get
			{
				return _pphysique;
			}
			set
			{
				throw new Exception("Cannot set read-only property ");
			}
		}

		//------------------------------------ Class_Base

		protected override List<Class_Base> GetEnfants()
		{
			return new List<Class_Base>(base.GetEnfants()) { _pphysique };
		}
		public override string MessageChampObligatoire(string propertyName)
		{
			if (propertyName == "Famille")
			{
				return " - Salarié : le nom est obligatoire.";
			}
			if (propertyName == "Prenom")
			{
				return " - Salarié : le prénom est obligatoire.";
			}
			return base.MessageChampObligatoire(propertyName);
		}

        protected override string Verifie()
		{
			// A null person or a null name is reported with the same message as an empty family
			// name.
			if ((Pphysique == null) || (Pphysique.Nom == null))
			{
				return MessageChampObligatoire("Famille");
			}
			else
			if (string.IsNullOrEmpty(Pphysique.Nom.Famille))
			{
				return MessageChampObligatoire("Famille");
			}
			else
			if (string.IsNullOrEmpty(Pphysique.Nom.Prenom))
			{
				return MessageChampObligatoire("Prenom");
			}
			// Reached only when both the family name and the first name are filled in.
			return base.Verifie();
		}
	}
}
