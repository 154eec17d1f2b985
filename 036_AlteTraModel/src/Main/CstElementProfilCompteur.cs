using AlteTra.Model.PlanPaie;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Main
{
	/// <summary>
	/// Représente une propriété de la classe constante <see cref="CstElementProfilCompteur"/>.
	/// </summary>
	public sealed class CstElementProfilCompteur : CstPlanPaie
	{
		/// <summary>
		/// Le modèle de l'entité.
		/// </summary>
		private static ElementProfilCompteurModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.ElementProfilCompteurModel; } }

		/// <summary>
		/// Propriété IdCompteur.
		/// </summary>
		internal static string IdCompteur { get { return _entiteModel == null ? null : _entiteModel.IdCompteurProperty.Name; } }


		/// <summary>
		/// Renvoie un script égal sur la propriété <see cref="IdCompteur"/> dont la valeur est <paramref name="id"/>.
		/// </summary>
		/// <param name="id">Id demandé.</param>
		/// <returns>Le script.</returns>
		public static string ScriptEgalIdCompteur(System.Guid id)
		{
			// Gives the filter text for the counter id. When the plan-de-paie model is not
			// available, IdCompteur is null and the filter is built on a null property name.
			return CstClasse.ScriptEgalGuid(IdCompteur, id);
		}
	}

	/// <summary>
	/// Représente une propriété de la classe constante <see cref="CstCumul"/>.
	/// </summary>
	public sealed class CstCumul : CstPlanPaie
	{
		/// <summary>
		/// Le modèle de l'entité.
		/// </summary>
		private static CumulModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.CumulModel; } }
	}
	
	/// <summary>
	/// Représente une propriété de la classe constante <see cref="CstVariable"/>.
	/// </summary>
	public sealed class CstVariable : CstPlanPaie
	{
		/// <summary>
		/// Le modèle de l'entité.
		/// </summary>
		private static VariableModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.VariableModel; } }

		/// <summary>
		/// Propriété Niveau.
		/// </summary>
		public static string Niveau { get { return _entiteModel == null ? null : _entiteModel.NiveauProperty.Name; } }
	}

	/// <summary>
	/// La classe des constantes du DTO des variables réelles lues en base.
	/// </summary>
	public sealed class CstVariableReelleDto : CstPlanPaie
	{
		/// <summary>
		/// Propriété variable CodeThemeOrigineProperty.
		/// </summary>
		internal static string CodeThemeOrigine { get { return PaquetModel == null ? null : PaquetModel.VariableReelleDtoModel.CodeThemeOrigineProperty.Name; } }
		/// <summary>
		/// Propriété variable CodeGroupeOrigineProperty.
		/// </summary>
		internal static string CodeGroupeOrigine { get { return PaquetModel == null ? null : PaquetModel.VariableReelleDtoModel.CodeGroupeOrigineProperty.Name; } }
		/// <summary>
		/// Propriété variable PrioriteGroupeOrigineProperty.
		/// </summary>
		internal static string PrioriteGroupeOrigine { get { return PaquetModel == null ? null : PaquetModel.VariableReelleDtoModel.PrioriteGroupeOrigineProperty.Name; } }
		/// <summary>
		/// Propriété variable OrdreVariableProperty.
		/// </summary>
		internal static string OrdreVariable { get { return PaquetModel == null ? null : PaquetModel.VariableReelleDtoModel.OrdreVariableProperty.Name; } }


		/// <summary>
		/// Propriété IdVariableProperty.
		/// </summary>
		public static string IdVariable { get { return PaquetModel == null ? null : PaquetModel.VariableReelleDtoModel.IdVariableProperty.Name; } }
		/// <summary>
		/// Propriété NiveauProperty.
		/// </summary>
		public static string Niveau { get { return PaquetModel == null ? null : PaquetModel.VariableReelleDtoModel.NiveauProperty.Name; } }
		/// <summary>
		/// Propriété CodeProfilDemandeurProperty.
		/// </summary>
		public static string CodeProfilDemandeur { get { return PaquetModel == null ? null : PaquetModel.VariableReelleDtoModel.CodeProfilDemandeurProperty.Name; } }


		/// <summary>
		/// Renvoie un script de tri sur le thème et le groupe.
		/// </summary>
		/// <returns>Le script.</returns>
		public static string SortedByThemeGroupe()
		{
			// Orders by theme first, then group. string.Format writes a null argument as empty, so
			// with no model loaded this returns a bare ",".
			return string.Format("{0},{1}", CodeThemeOrigine, CodeGroupeOrigine);
		}

		/// <summary>
		/// Renvoie un script de tri sur le groupe et l'ordre.
		/// </summary>
		/// <returns>Le script.</returns>
		public static string SortedByGroupeOrdre()
		{
			// Orders by group, then by the variable's order. Unlike the theme sorts, this one does
			// not include the theme.
			return string.Format("{0},{1}", CodeGroupeOrigine, OrdreVariable);
		}

		/// <summary>
		/// Renvoie un script de tri sur le thème, la priorité du groupe et l'ordre de la variable dans le groupe.
		/// </summary>
		/// <returns>Le script.</returns>
		public static string SortedByThemePrioriteOrdre()
		{
			// The column order sets the sort priority: theme, then group priority, then the
			// variable's position. Reordering the arguments changes the result order.
			return string.Format("{0},{1},{2}", CodeThemeOrigine, PrioriteGroupeOrigine, OrdreVariable);
		}
	}
	
	/// <summary>
	/// Représente une propriété de la classe constante <see cref="CstGrilleTrancheLigne"/>.
	/// </summary>
	public sealed class CstGrilleTrancheLigne : CstPlanPaie
	{
		/// <summary>
		/// Le modèle de l'entité.
		/// </summary>
		private static GrilleTrancheLigneModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.GrilleTrancheLigneModel; } }

		/// <summary>
		/// Propriété Numero de la grille de rubrique.
		/// </summary>
		internal static string Numero { get { return _entiteModel == null ? null : _entiteModel.NumeroProperty.Name; } }

		/// <summary>
		/// Renvoie un script égal sur la propriété <see cref="Numero"/> dont la valeur est <paramref name="numero"/>
		/// </summary>
		/// <param name="numero">Numero demandé.</param>
		/// <returns>Le script.</returns>
		public static string ScriptEgalNumero(int numero)
		{
			// The int is compared exactly, so a grid line number of 0 matches only lines whose
			// number is 0.
			return CstClasse.ScriptEgalInt32(Numero, numero);
		}
	}
	
	/// <summary>
	/// Représente une propriété de la classe constante <see cref="CstGrilleResultat"/>.
	/// </summary>
	public sealed class CstGrilleResultat : CstPlanPaie
	{
		/// <summary>
		/// Le modèle de l'entité.
		/// </summary>
		private static GrilleResultatModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.GrilleResultatModel; } }
	}

	/// <summary>
	/// Représente une propriété de la classe constante <see cref="CstCompteurReelDto"/>.
	/// </summary>
	public sealed class CstCompteurReelDto : CstPlanPaie
	{
		/// <summary>
		/// Propriété variable CodeThemeOrigineProperty.
		/// </summary>
		internal static string CodeThemeOrigine { get { return PaquetModel == null ? null : PaquetModel.CompteurReelDtoModel.CodeThemeOrigineProperty.Name; } }
		/// <summary>
		/// Propriété variable CodeGroupeOrigineProperty.
		/// </summary>
		internal static string CodeGroupeOrigine { get { return PaquetModel == null ? null : PaquetModel.CompteurReelDtoModel.CodeGroupeOrigineProperty.Name; } }
		/// <summary>
		/// Propriété variable PrioriteGroupeOrigineProperty.
		/// </summary>
		internal static string PrioriteGroupeOrigine { get { return PaquetModel == null ? null : PaquetModel.CompteurReelDtoModel.PrioriteGroupeOrigineProperty.Name; } }
		/// <summary>
		/// Propriété variable OrdreGroupeProperty.
		/// </summary>
		internal static string OrdreGroupe { get { return PaquetModel == null ? null : PaquetModel.CompteurReelDtoModel.OrdreGroupeProperty.Name; } }


		/// <summary>
		/// Propriété variable CodeProfilDemandeur.
		/// </summary>
		public static string CodeProfilDemandeur { get { return PaquetModel == null ? null : PaquetModel.CompteurReelDtoModel.CodeProfilDemandeurProperty.Name; } }


		/// <summary>
		/// Renvoie un script de tri sur le groupe et l'ordre du groupe.
		/// </summary>
		/// <returns>Le script.</returns>
		public static string SortedByGroupeOrdre()
		{
			// This DTO sorts on OrdreGroupe, not on a per-variable order as the variable DTO does.
			// The two sorts are not interchangeable.
			return string.Format("{0},{1}", CodeGroupeOrigine, OrdreGroupe);
		}

		/// <summary>
		/// Renvoie un script de tri sur le thème, la priorité du groupe et l'ordre du groupe.
		/// </summary>
		/// <returns>Le script.</returns>
		public static string SortedByThemePrioriteOrdre()
		{
			// Same priority as the variable DTO: theme, then group priority, then group order.
			// With no model loaded, the nulls format as empty and this returns ",,".
			return string.Format("{0},{1},{2}", CodeThemeOrigine, PrioriteGroupeOrigine, OrdreGroupe);
		}
	}
}
