using System;
using Valdera.Kernel.Meta;
using System.Collections;
using AlteTra.Model.PlanPaie;
using System.Collections.Generic;

namespace AlteTra.Model.Main
{
	/// <summary>
	/// Comparer des instances de IAssociationGroupeVariable par ordre.
	/// </summary>
	public class AssocGroupeVariableOrdreComparer : IComparer
	{
		/// <summary>
		/// Méthode de comparaison de deux instances de IAssociationGroupeVariable
		/// </summary>
		/// <param name="x">Instance de IAssociationGroupeVariable</param>
		/// <param name="y">Instance de IAssociationGroupeVariable</param>
		/// <returns>Valeur pour trier les éléments IAssociationGroupeVariable</returns>
		public int Compare(object x, object y)
		{
			// Arguments that are not IAssociationGroupeVariable become null here.
			IAssociationGroupeVariable assOrg1 = x as IAssociationGroupeVariable;
			IAssociationGroupeVariable assOrg2 = y as IAssociationGroupeVariable;

			if (assOrg1 == null || assOrg2 == null)
			{
				// If either side is null or of another type, the result is -1 whatever the order
				// of the arguments. Sorting mixed lists therefore does not give a consistent
				// order.
				return -1;
			}

			// Associations with equal Ordre compare as 0, so their relative order after sorting is
			// not fixed.
			return assOrg1.Ordre.CompareTo(assOrg2.Ordre);
		}
	}

	/// <summary>
	/// Comparer des instances de IAssociationProfilSousProfil par Priorité.
	/// </summary>
	public class AssociationProfilSousProfilPrioriteComparer : IComparer
	 {
		/// <summary>
		/// Méthode de comparaison de deux instances de IAssociationProfilSousProfil
		/// </summary>
		/// <param name="x">instance de IAssociationProfilSousProfil</param>
		/// <param name="y">instance de IAssociationProfilSousProfil</param>
		/// <returns>Valeur pour trier les éléments IAssociationProfilSousProfil</returns>
		public int Compare(object x, object y)
		 {
				IAssociationProfilSousProfil assProfilSousProfil1 = x as IAssociationProfilSousProfil;
			 IAssociationProfilSousProfil assProfilSousProfil2 = y as IAssociationProfilSousProfil;

			 if (assProfilSousProfil1 == null || assProfilSousProfil2 == null)
			 {
				 // As above, a null or foreign object makes this return -1 in both directions.
				 return -1;
			 }

			 // Sorting is ascending on Priorite, so the lowest value comes first.
			 return assProfilSousProfil1.Priorite.CompareTo(assProfilSousProfil2.Priorite);
		 }
	}

	#region Class ComposantRubrique
	/// <summary>
	/// Class utilisateur permettant de retenir l'origine de la rubrique.
	/// </summary>
	public class ComposanteRubriqueReelle
	{
		#region Private Variable

		/// <summary>
		/// Weak references keep this record from holding the plan objects alive. Each getter can
		/// return null once its target has been collected.
		/// </summary>
		private readonly WeakReference associationThemeGroupe;
		private readonly WeakReference associationGroupeRubrique;
		private readonly WeakReference rubrique;

		#endregion

		/// <summary>
		/// Constructeur.
		/// </summary>
		public ComposanteRubriqueReelle(IAssociationThemeGroupe assoThemeGroupe, IAssociationGroupeRubrique assoGroupeRubrique, IRubrique rub)
		{
			associationThemeGroupe = new WeakReference(assoThemeGroupe);
			associationGroupeRubrique = new WeakReference(assoGroupeRubrique);
			rubrique = new WeakReference(rub);
		}

		/// <summary>
		/// Retourne la rubrique
		/// </summary>
		public IRubrique Rubrique
		{
			get
			{
				// Returns null if the rubric was collected or was never an IRubrique.
				return rubrique.Target as IRubrique;
			}
		}

		/// <summary>
		/// Retourne le groupe dans lequel la rubrique est présente
		/// </summary>
		public IAssociationGroupeRubrique AssoGroupeRubrique
		{
			get
			{
				return associationGroupeRubrique.Target as IAssociationGroupeRubrique;
			}
		}

		/// <summary>
		/// Retourne le theme qui est le contexte de la donnée.
		/// </summary>
		public IAssociationThemeGroupe AssoaciationThemeGroupe
		{
			get
			{
				return associationThemeGroupe.Target as IAssociationThemeGroupe;
			}
		}
	}

	#endregion
	
	#region Class ComposanteVariableReelle
	/// <summary>
	/// Class utilisateur permettant de retenir l'origine de la variable.
	/// </summary>
	public class ComposanteVariableReelle
	{
		#region Private Variable

		/// <summary>
		/// Weak references, as for rubrics. Callers must be ready for null from every getter below.
		/// </summary>
		private readonly WeakReference assoaciationThemeGroupe;
		private readonly WeakReference associationGroupeVariable;
		private readonly WeakReference variable;

		#endregion

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="assoThemeGroupe">AssociationThemeGroupe</param>
		/// <param name="assoGroupeVariable">AssociationGroupeVariable</param>
		/// <param name="assVar">Variable</param>
		public ComposanteVariableReelle(IAssociationThemeGroupe assoThemeGroupe, IAssociationGroupeVariable assoGroupeVariable, IVariable assVar)
		{
			assoaciationThemeGroupe = new WeakReference(assoThemeGroupe);
			associationGroupeVariable = new WeakReference(assoGroupeVariable);
			variable = new WeakReference(assVar);
		}

		/// <summary>
		/// Retourne la variable.
		/// </summary>
		public IVariable Variable
		{
			get
			{
				// Returns null once the variable has been garbage collected.
				return variable.Target as IVariable;
			}
		}

		/// <summary>
		/// Retourne le theme qui est le contexte de la donnée.
		/// </summary>
		public IAssociationThemeGroupe AssoaciationThemeGroupe
		{
			get
			{
				return assoaciationThemeGroupe.Target as IAssociationThemeGroupe;
			}
		}

		/// <summary>
		/// Retourne le groupe dans lequel la variable est présente
		/// </summary>
		public IAssociationGroupeVariable AssociationGroupeVariable
		{
			get
			{
				return associationGroupeVariable.Target as IAssociationGroupeVariable;
			}
		}
		#endregion
	}
}
