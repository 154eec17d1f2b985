/*
 * Declares a payroll group that links variables, rubriques, compteurs and cumuls, and attaches
 * variable themes. Each link is held as an association object. Each kind has an Add method that
 * returns an association, a get-only member list, an association list, and a lookup by the
 * member's Guid. Variable, rubrique, compteur and cumul associations can also be fetched by an int
 * order, either one at a time or as a whole list. Transactions and scripting come from the two
 * base interfaces.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using System.ComponentModel;
using AlteTra.Model.PlanPaie.Editions;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
	
	public interface IGroupeVariable : IPaieTransactable, UbiScriptable
	{
		string Code {get; set; }
		string Libelle {get; set; }
		string Description {get; set; }
		bool FrontOuvert { get; set;}
		
        IAssociationGroupeVariable AddVariables(IVariable variable);
        /// <summary>
        /// Browsable(false) keeps this list out of property grids. The property is get-only, so
        /// AddVariables is the declared way to attach a variable.
        /// </summary>
        [Browsable(false)]
		UbiList<IVariable> Variables { get; }
		
        [Browsable(false)]
		UbiList<IAssociationGroupeVariable> AssociationsGroupeVariable { get; }
		
		/// <summary>
		/// Finds the variable association by the variable's Guid;
		/// GetAssociationGroupeVariableByVariable below has the same shape.
		/// </summary>
		IAssociationGroupeVariable GetFromAssociationsGroupeVariable(Guid idVariable);
		
        IAssociationGroupeRubrique AddRubriques(IRubrique rubrique);
        [Browsable(false)]
		UbiList<IRubrique> Rubriques { get; }
		
        [Browsable(false)]
		UbiList<IAssociationGroupeRubrique> AssociationsGroupeRubrique { get; }
		
		IAssociationGroupeRubrique GetFromAssociationsGroupeRubrique(Guid idRubrique);
		
        IAssociationGroupeCompteur AddCompteurs(ICompteur compteur);
        [Browsable(false)]
		UbiList<ICompteur> Compteurs { get; }
		
        [Browsable(false)]
		UbiList<IAssociationGroupeCompteur> AssociationsGroupeCompteur { get; }
		
		IAssociationGroupeCompteur GetFromAssociationsGroupeCompteur(Guid idCompteur);
		
        IAssociationGroupeCumul AddCumuls(ICumul cumul);
        [Browsable(false)]
		UbiList<ICumul> Cumuls { get; }
		
        [Browsable(false)]
		UbiList<IAssociationGroupeCumul> AssociationsGroupeCumul { get; }
		
		IAssociationGroupeCumul GetFromAssociationsGroupeCumul(Guid idCumul);
		
        /// <summary>
        /// The theme link uses the theme-group association type, but it is created from the group
        /// side.
        /// </summary>
        IAssociationThemeGroupe AddThemes(IThemeVariable themeVariable);
        [Browsable(false)]
		UbiList<IThemeVariable> Themes { get; }
		
        [Browsable(false)]
		UbiList<IAssociationThemeGroupe> AssociationsThemeGroupe { get; }
		
		IAssociationThemeGroupe GetFromAssociationsThemeGroupe(Guid idThemeVariable);
		
        IAssociationGroupeVariable GetAssociationGroupeVariableByVariable(Guid idVariable);
        /// <summary>
        /// Looks up by an int order position rather than by an id.
        /// </summary>
        IAssociationGroupeVariable GetAssociationGroupeVariableByOrdre(int ordre);
        
        IAssociationThemeGroupe GetAssociationThemeGroupeByTheme(Guid idTheme);
        
		IAssociationGroupeRubrique GetAssociationGroupeRubriqueByRubrique(Guid idRubrique);
        IAssociationGroupeRubrique GetAssociationGroupeRubriqueByOrdre(int ordre);
        
        IAssociationGroupeCompteur GetAssociationGroupeCompteurByCompteur(Guid idCompteur);
        IAssociationGroupeCompteur GetAssociationGroupeCompteurByOrdre(int ordre);
        
        /// <summary>
        /// Prepares the group for an edition from an IListeGroupes header object.
        /// </summary>
        void InitialiseEdition(IListeGroupes etatGroupeEntete);
        
        /// <summary>
        /// These return whole association lists by order, matching the single-item ByOrdre lookups;
        /// the cumul variant is declared last.
        /// </summary>
        UbiList<IAssociationGroupeVariable> GetAssociationsGroupeVariableByOrdre();
        UbiList<IAssociationGroupeRubrique> GetAssociationsGroupeRubriqueByOrdre();
        UbiList<IAssociationGroupeCompteur> GetAssociationsGroupeCompteurByOrdre();
        
        IAssociationGroupeCumul GetAssociationGroupeCumulByCumul(Guid idCumul);
        IAssociationGroupeCumul GetAssociationGroupeCumulByOrdre(int ordre);
        UbiList<IAssociationGroupeCumul> GetAssociationsGroupeCumulByOrdre();
	}
}
