/*
 * Links the group to other elements through association objects, not direct references. Each kind
 * has an indirect list of linked elements, an Add method that builds an association, lookups by
 * element id and by Ordre, and an Ordre-sorted copy of the associations. Element lookups use the
 * association model's secondary key, except themes, which scan the list. InitialiseEdition reads
 * the sorted copies to fill a report header with detail rows.
 */
using System;
using System.Linq;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.PlanPaie.Editions;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.PlanPaie
{
	// The group's links to its variables, pay items, counters, cumuls and themes: the linked
	// elements through the association lists, lookups by element and by order, new links.
	public partial class GroupeVariableObject
	{
		/// <summary>
		/// The linked variables are reached through AssociationsGroupeVariableProperty, not stored
		/// on the group. In every list of this file, the false and the three nulls go to
		/// GetIndirectCollection as they are.
		/// </summary>
		public UbiList<IVariable> Variables
		{
			get { return (UbiList<IVariable>)GetIndirectCollection(Model.AssociationsGroupeVariableProperty, false, null, null, null); }
		}

		/// <summary>
		/// Sets only the two ids on the new association. Ordre is left as created, and nothing
		/// checks for an existing link, so calling twice with the same variable gives two
		/// associations.
		/// </summary>
		public IAssociationGroupeVariable AddVariables(IVariable variable)
		{
			IAssociationGroupeVariable association = MainManager.PlanPaieManager.CreateAssociationGroupeVariable();
			association.IdGroupeVariable = InstanceId;
			association.IdVariable = variable.InstanceId;
			return association;
		}

		/// <summary>
		/// The secondary key is this main manager, this group's InstanceId and the variable id; the
		/// first match is returned.
		/// </summary>
		public IAssociationGroupeVariable GetFromAssociationsGroupeVariable(Guid idVariable)
		{
			UbiIndex index = World.PlanPaieModel.AssociationGroupeVariableModel.SecondaryKey;
			return (IAssociationGroupeVariable)index.GetFirstThat(MainManagerObject, InstanceId, idVariable);
		}

		/// <summary>
		/// Same lookup under another name; it only forwards to the method above.
		/// </summary>
		public IAssociationGroupeVariable GetAssociationGroupeVariableByVariable(Guid idVariable)
		{
			return GetFromAssociationsGroupeVariable(idVariable);
		}

		/// <summary>
		/// Scans the associations in list order and returns the first whose Ordre matches, or null
		/// when none does. With two associations at Ordre 2, the earlier one in the list wins.
		/// </summary>
		public IAssociationGroupeVariable GetAssociationGroupeVariableByOrdre(int ordre)
		{
			return AssociationsGroupeVariable.FirstOrDefault(association => association.Ordre == ordre);
		}

		/// <summary>
		/// Builds a new list sorted ascending by Ordre and leaves the stored list as is. OrderBy
		/// keeps list order for ties, so Ordre values 3, 1, 1 give the two 1s in their original
		/// order, then 3.
		/// </summary>
		public UbiList<IAssociationGroupeVariable> GetAssociationsGroupeVariableByOrdre()
		{
			return new UbiList<IAssociationGroupeVariable>(AssociationsGroupeVariable.OrderBy(association => association.Ordre));
		}

		public UbiList<IRubrique> Rubriques
		{
			get { return (UbiList<IRubrique>)GetIndirectCollection(Model.AssociationsGroupeRubriqueProperty, false, null, null, null); }
		}

		/// <summary>
		/// Same pattern as for variables: the association carries this group's id and the pay
		/// item's id.
		/// </summary>
		public IAssociationGroupeRubrique AddRubriques(IRubrique rubrique)
		{
			IAssociationGroupeRubrique association = MainManager.PlanPaieManager.CreateAssociationGroupeRubrique();
			association.IdGroupeVariable = InstanceId;
			association.IdRubrique = rubrique.InstanceId;
			return association;
		}

		public IAssociationGroupeRubrique GetFromAssociationsGroupeRubrique(Guid idRubrique)
		{
			UbiIndex index = World.PlanPaieModel.AssociationGroupeRubriqueModel.SecondaryKey;
			return (IAssociationGroupeRubrique)index.GetFirstThat(MainManagerObject, InstanceId, idRubrique);
		}

		public IAssociationGroupeRubrique GetAssociationGroupeRubriqueByRubrique(Guid idRubrique)
		{
			return GetFromAssociationsGroupeRubrique(idRubrique);
		}

		public IAssociationGroupeRubrique GetAssociationGroupeRubriqueByOrdre(int ordre)
		{
			return AssociationsGroupeRubrique.FirstOrDefault(association => association.Ordre == ordre);
		}

		public UbiList<IAssociationGroupeRubrique> GetAssociationsGroupeRubriqueByOrdre()
		{
			return new UbiList<IAssociationGroupeRubrique>(AssociationsGroupeRubrique.OrderBy(association => association.Ordre));
		}

		public UbiList<ICompteur> Compteurs
		{
			get { return (UbiList<ICompteur>)GetIndirectCollection(Model.AssociationsGroupeCompteurProperty, false, null, null, null); }
		}

		/// <summary>
		/// Same pattern for counters; Ordre is again left for the caller to set.
		/// </summary>
		public IAssociationGroupeCompteur AddCompteurs(ICompteur compteur)
		{
			IAssociationGroupeCompteur association = MainManager.PlanPaieManager.CreateAssociationGroupeCompteur();
			association.IdGroupeVariable = InstanceId;
			association.IdCompteur = compteur.InstanceId;
			return association;
		}

		public IAssociationGroupeCompteur GetFromAssociationsGroupeCompteur(Guid idCompteur)
		{
			UbiIndex index = World.PlanPaieModel.AssociationGroupeCompteurModel.SecondaryKey;
			return (IAssociationGroupeCompteur)index.GetFirstThat(MainManagerObject, InstanceId, idCompteur);
		}

		public IAssociationGroupeCompteur GetAssociationGroupeCompteurByCompteur(Guid idCompteur)
		{
			return GetFromAssociationsGroupeCompteur(idCompteur);
		}

		public IAssociationGroupeCompteur GetAssociationGroupeCompteurByOrdre(int ordre)
		{
			return AssociationsGroupeCompteur.FirstOrDefault(association => association.Ordre == ordre);
		}

		public UbiList<IAssociationGroupeCompteur> GetAssociationsGroupeCompteurByOrdre()
		{
			return new UbiList<IAssociationGroupeCompteur>(AssociationsGroupeCompteur.OrderBy(association => association.Ordre));
		}

		public UbiList<ICumul> Cumuls
		{
			get { return (UbiList<ICumul>)GetIndirectCollection(Model.AssociationsGroupeCumulProperty, false, null, null, null); }
		}

		public IAssociationGroupeCumul AddCumuls(ICumul cumul)
		{
			IAssociationGroupeCumul association = MainManager.PlanPaieManager.CreateAssociationGroupeCumul();
			association.IdGroupeVariable = InstanceId;
			association.IdCumul = cumul.InstanceId;
			return association;
		}

		public IAssociationGroupeCumul GetFromAssociationsGroupeCumul(Guid idCumul)
		{
			UbiIndex index = World.PlanPaieModel.AssociationGroupeCumulModel.SecondaryKey;
			return (IAssociationGroupeCumul)index.GetFirstThat(MainManagerObject, InstanceId, idCumul);
		}

		public IAssociationGroupeCumul GetAssociationGroupeCumulByCumul(Guid idCumul)
		{
			return GetFromAssociationsGroupeCumul(idCumul);
		}

		public IAssociationGroupeCumul GetAssociationGroupeCumulByOrdre(int ordre)
		{
			return AssociationsGroupeCumul.FirstOrDefault(association => association.Ordre == ordre);
		}

		public UbiList<IAssociationGroupeCumul> GetAssociationsGroupeCumulByOrdre()
		{
			return new UbiList<IAssociationGroupeCumul>(AssociationsGroupeCumul.OrderBy(association => association.Ordre));
		}

		public UbiList<IThemeVariable> Themes
		{
			get { return (UbiList<IThemeVariable>)GetIndirectCollection(Model.AssociationsThemeGroupeProperty, false, null, null, null); }
		}

		public IAssociationThemeGroupe AddThemes(IThemeVariable themeVariable)
		{
			IAssociationThemeGroupe association = MainManager.PlanPaieManager.CreateAssociationThemeGroupe();
			association.IdGroupeVariable = InstanceId;
			association.IdThemeVariable = themeVariable.InstanceId;
			return association;
		}

		/// <summary>
		/// Unlike the other kinds, this lookup scans AssociationsThemeGroupe for the first
		/// IdThemeVariable match instead of using an index. It returns null when nothing matches.
		/// </summary>
		public IAssociationThemeGroupe GetFromAssociationsThemeGroupe(Guid idThemeVariable)
		{
			return AssociationsThemeGroupe.FirstOrDefault(association => association.IdThemeVariable == idThemeVariable);
		}

		public IAssociationThemeGroupe GetAssociationThemeGroupeByTheme(Guid idTheme)
		{
			return GetFromAssociationsThemeGroupe(idTheme);
		}

		/// <summary>
		/// Fills the groups report header: code, label and the linked pay items, variables and
		/// counters in their order.
		/// </summary>
		public void InitialiseEdition(IListeGroupes etatGroupeEntete)
		{
			// Appends to the header's lists without clearing them, so a second call adds every
			// detail row again.
			etatGroupeEntete.Code = Code;
			etatGroupeEntete.Libelle = Libelle;
			// Each detail row is created by the editions model with this group as parent and
			// copies the association's Ordre. association.Rubrique must resolve, since its Code
			// and Libelle are read directly.
			foreach (IAssociationGroupeRubrique association in GetAssociationsGroupeRubriqueByOrdre())
			{
				IListeGroupes_Rubriques detail = (IListeGroupes_Rubriques)AlteTra.Model.Main.PaieModel.Instance.PlanPaieEditionsModel.ListeGroupes_RubriquesModel.CreateObject(this);
				detail.Ordre = association.Ordre;
				detail.Code = association.Rubrique.Code;
				detail.Libelle = association.Rubrique.Libelle;
				etatGroupeEntete.ListeRubriquesAssociees.Add(detail);
			}
			foreach (IAssociationGroupeVariable association in GetAssociationsGroupeVariableByOrdre())
			{
				IListeGroupes_Variables detail = (IListeGroupes_Variables)AlteTra.Model.Main.PaieModel.Instance.PlanPaieEditionsModel.ListeGroupes_VariablesModel.CreateObject(this);
				detail.Ordre = association.Ordre;
				// Variable rows carry the Alias, where pay item and counter rows carry a Code.
				detail.Alias = association.Variable.Alias;
				detail.Libelle = association.Variable.Libelle;
				etatGroupeEntete.ListeVariablesAssociees.Add(detail);
			}
			// Counters come last, after pay items and variables, each section in ascending Ordre.
			foreach (IAssociationGroupeCompteur association in GetAssociationsGroupeCompteurByOrdre())
			{
				IListeGroupes_Compteurs detail = (IListeGroupes_Compteurs)AlteTra.Model.Main.PaieModel.Instance.PlanPaieEditionsModel.ListeGroupes_CompteursModel.CreateObject(this);
				detail.Ordre = association.Ordre;
				detail.Code = association.Compteur.Code;
				detail.Libelle = association.Compteur.Libelle;
				etatGroupeEntete.ListeCompteursAssocies.Add(detail);
			}
		}
	}
}
