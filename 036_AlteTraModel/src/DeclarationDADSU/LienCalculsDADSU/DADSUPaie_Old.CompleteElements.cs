using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.GenerationCOPLAT;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Outils;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
  /// <summary>
  /// Classe de génération des données de DADSU avec Liens Paie.
  /// </summary>
  public partial class DADSUPaie_Old : DADSUBase
  {
    #region Méthodes privées
    #region Remplissage et complément des éléments manquants
    #region Remplissage des éléments manquants
    
    /// <summary>Détermine quel est l'objet "manquant" pour le noeud donné par rapport au noeud précédent donné.</summary>


    private void _remplitElementsManquants_Old(SourceDADSU_Cahier sourcePrecedente, SxxGroupe noeud, RubriqueGroupePaie parent, IPaieTransactable objetPrecedent, out _listeElements elementsGroupes, out List<string> elementsGroupesNature, out List<IContratExterne> elementsContrat, out List<string> elementsAjouterSupprimer, ref bool dernierePeriodeAED)
    {
      elementsGroupes = null;
      elementsGroupesNature = null;
      elementsContrat = null;
      elementsAjouterSupprimer = null;
      dernierePeriodeAED = false;
      // When the node shares the previous source, it is a sub-part of the same payroll object:
      // nature, contract, add/remove or last-period data. A different source means the node lists
      // other payroll objects, so the candidate groups are gathered instead.
      if (noeud.Source == sourcePrecedente)
      {
        SxxRubriqueNature rubriqueNatureModele = ListesRubriquesNature.FindRubriqueNatureByNumeroGroupe(noeud.Numero);
        if (rubriqueNatureModele != null)
        {
          elementsGroupesNature = RemplitElementsGroupesNature(rubriqueNatureModele);
        }
        else
        {
          // These two group numbers take their candidates from the AGIRC-ARRCO contract list over
          // the parent's period, not from nature codes.
          if(noeud.Numero == "S44.G03.05" || noeud.Numero == "S48.G55.15")
          {
            elementsContrat = _remplitListeAGIRCARRCO(objetPrecedent, UbiDate.FromNullableDateTime(parent.DebutPeriode), UbiDate.FromNullableDateTime(parent.FinPeriode));
          }
          else
          {
            if (noeud.RubriqueNature != null)
            {
              elementsAjouterSupprimer = _remplitListeAjouterSupprimer_Old(noeud, parent, objetPrecedent);
            }
            else
            {
              // This is a reference comparison: the last-period group is only unfolded when the
              // previous object is exactly the stored last activity period.
              if(noeud.Numero == "S48.G55.00" && objetPrecedent ==_dernierePeriodeActivite_Old)
              {
                dernierePeriodeAED = true;
              }
            }
          }
        }
      }
      else
      {
        elementsGroupes = _remplitElementsGroupe_Old(sourcePrecedente, noeud.Source, parent, objetPrecedent);
      }
    }

    /// <summary>Détermine quel est l'objet "manquant" pour le noeud donné par rapport au noeud précédent donné.</summary>
    /// <param name="sourcePrecedente">La source du noeud cahier technique juste avant le noeud donné.</param>
    /// <param name="noeud">Le noeud cahier technique sur lequel il faut remplir l'élément manquant.</param>
    /// <param name="parent">Le groupe parent du noeud donné.</param>
    /// <param name="objetPrecedent">L'objet paie associé au noeud cahier technique précédent.</param>
    /// <param name="elementsGroupes">Si le noeud cahier technique sur lequel il faut remplir l'élément manquant est un
    /// noeud de type groupe, ce paramètre contients la liste des éléments pouvant correspondre à ce groupe.</param>
    /// <param name="elementsGroupesNature">Si le noeud cahier technique sur lequel il faut remplir l'élément manquant est un
    /// noeud de type groupe nature, ce paramètre contients la liste des natures pouvant correspondre à ce groupe.</param>
    /// <param name="elementsAjouterSupprimer">Si le noeud cahier technique sur lequel il faut remplir l'élément manquant est un
    /// noeud de type barème Ajouter/Supprimer, ce paramètre contients la liste des valeurs renseignées (avant complétion) pour cet élément.</param>
    /// <param name="dernierePeriodeAED">Si le noeud cahier technique sur lequel il faut remplir l'élément manquant est la
    /// rubrique calculée signalant la dernière période d'emploi comprise dans la période donnée, ce paramètre indique si cette rubrique
    /// doit être dépliée ou non.</param>
    private void _remplitElementsActualisation_Old(SourceDADSU_Cahier sourcePrecedente, SxxGroupe noeud, RubriqueGroupePaie parent, out IPaieTransactable objetPrecedent, out _listeElements elementsGroupes, out List<string> elementsGroupesNature, out List<IContratExterne> elementsContrat, out List<string> elementsAjouterSupprimer, ref bool dernierePeriodeAED)
    {
      elementsGroupes = null;
      elementsGroupesNature = null;
      elementsContrat = null;
      elementsAjouterSupprimer = null;
      objetPrecedent = null;
      // In duplication, no missing elements are computed here: every list stays null and
      // objetPrecedent stays null. Duplication builds its nature list later, in
      // _genereNoeudDADSUFromDADSU.
      if (Mode == DADSUMode.Duplication)
      {
        return;
      }
      if (parent != null)
      {
        objetPrecedent = CurrentObjetPaie(parent.Source, parent.IdObjetPaie, parent.UbiDebutPeriode, parent.UbiFinPeriode);
        _remplitElementsManquants_Old(sourcePrecedente, noeud, parent, objetPrecedent, out elementsGroupes, out elementsGroupesNature, out elementsContrat, out elementsAjouterSupprimer, ref dernierePeriodeAED);
      }
    }
    #endregion
    #region Complément des éléments manquants
    /// <summary>Teste si l'élement donné correspond au même objet paie que le groupe donné.</summary>
    private bool _compareElementEtObjet(RubriqueGroupePaie groupe, _element element)
    {
      if (element.Source == SourceDADSU_Cahier.AED)
      {
        // For AED elements, the same payroll object can appear for several periods. The start and
        // end dates must therefore match too, or every period would collapse onto the first one.
        return groupe.IdObjetPaie == element.ObjetPaie.InstanceId && AlteTra.Model.Main.PaieOutils.CompareNullableProperty(groupe.DebutPeriode, element.DebutPeriode) == 0 &&  AlteTra.Model.Main.PaieOutils.CompareNullableProperty(groupe.FinPeriode, element.FinPeriode) == 0;
      }
      return groupe.IdObjetPaie == element.ObjetPaie.InstanceId;
    }

    /// <summary>Complète les éléments groupes"manquants".</summary>
    /// <param name="final">Indique si la complétion est finale, auquel cas l'ensemble des éléments restant doit être complété
    /// ou si la complétion est intermédiaire, auquel cas l'ensemble des élèments restant est complété jusqu'au point de
    /// comparaison avec un groupe des DADS-U (groupe non null).</param>
    /// <param name="groupe">Le groupe des DADS-U à comparer aux groupes manquants potentiels.</param>
    /// <param name="elementsGroupes">La liste des éléments "manquants" potentiels pour le cahier technique donné.</param>
    /// <param name="noeud">Le noeud de cahier technique DADS-U sur lequel il faut compléter les "manquants".</param>
    /// <param name="parent">Le noeud parent associé à l'élément cahier technique donné.</param>
    /// <param name="nbLignes">
    /// Le nombre de lignes de données de la déclaration a chargée en mémoire.
    /// cet identifiant peut être utilisé pour ne charger en mémoire qu'un ensemble de lignes réparties équitablement dans l'objet DADS-U.
    /// Ces lignes serviront de référence (lignes de début) pour obtenir les données non déjà chargées en mémoire.
    /// </param>
    private void _completeElementsGroupes_Old(bool final, RubriqueGroupePaie groupe, _listeElements elementsGroupes, SxxGroupe noeud, RubriqueGroupePaie parent, ref int nbLignes)
    {
      if (elementsGroupes != null && elementsGroupes.Count > 0)
      {
        if (groupe != null && _compareElementEtObjet(groupe, elementsGroupes[0]))
        {
          // When the head candidate is the stored group itself, it is consumed without creating
          // anything.
          elementsGroupes.RemoveAt(0);
        }
        else
        {
          // Pending payroll elements are inserted in front of the stored group until one matches
          // it. In a final pass every remaining element is added. In an intermediate pass with no
          // stored group, the condition is false and nothing is added.
          while (elementsGroupes.Count > 0 && (final || (groupe != null && (!_compareElementEtObjet(groupe, elementsGroupes[0])))))
          {
            _element element = elementsGroupes[0];
            // The current payroll object is cleared before each lookup, so every element is
            // fetched for its own source, id and period.
            _currentObjetPaie = null;
            IPaieTransactable objetPaie = CurrentObjetPaie(element.Source, element.ObjetPaie.InstanceId, UbiDate.FromNullableDateTime(element.DebutPeriode), UbiDate.FromNullableDateTime(element.FinPeriode));
            RubriqueGroupe groupeEnfant = _addObjetFromPaie_Old(noeud, parent, objetPaie, element.DebutPeriode, element.FinPeriode, null, ref nbLignes);
            if (groupe == null)
            {
              groupeEnfant.Parent = parent;
            }
            else
            {
              // Inserting before the stored group keeps the payroll order between the stored rows.
              parent.InsertGroupeEnfantBefore(groupeEnfant, groupe);
            }
            elementsGroupes.RemoveAt(0);
          }
          // After the insertions, the candidate that matches the stored group is removed, so it is
          // not created a second time on the final pass.
          if (elementsGroupes.Count > 0 && groupe != null && _compareElementEtObjet(groupe, elementsGroupes[0]))
          {
            elementsGroupes.RemoveAt(0);
          }
        }
      }
    }


    /// <summary>Crée les groupes de contrat manquants.</summary>
    /// <param name="final">Indique si la complétion est finale, auquel cas l'ensemble des éléments restant doit être complété
    /// ou si la complétion est intermédiaire, auquel cas l'ensemble des élèments restant est complété jusqu'au point de
    /// comparaison avec un groupe des DADS-U (groupe non null).</param>
    /// <param name="groupe">Le groupe des DADS-U à comparer aux groupes manquants potentiels.</param>
    /// <param name="elementsContrats">La liste des contrats "manquants" potentiels pour le cahier technique donné.</param>
    /// <param name="noeud">Le noeud de cahier technique DADS-U sur lequel il faut compléter les "manquants".</param>
    /// <param name="parent">Le noeud parent associé à l'élément cahier technique donné.</param>
    /// <param name="nbLignes">
    /// Le nombre de lignes de données de la déclaration a chargée en mémoire.
    /// cet identifiant peut être utilisé pour ne charger en mémoire qu'un ensemble de lignes réparties équitablement dans l'objet DADS-U.
    /// Ces lignes serviront de référence (lignes de début) pour obtenir les données non déjà chargées en mémoire.
    /// </param>
    private void _completeElementsContrats_Old(bool final, RubriqueGroupePaie groupe, List<IContratExterne> elementsContrats, SxxGroupe noeud, RubriqueGroupePaie parent, ref int nbLignes)
    {
      if (elementsContrats != null && elementsContrats.Count > 0)
      {
        if (groupe != null && groupe.IdObjetPaie == elementsContrats[0].InstanceId)
        {
          elementsContrats.RemoveAt(0);
        }
        else
        {
          // If the stored contract is not in the payroll list at all, nothing is inserted and the
          // list is left as it is. The pending contracts are then kept for a later stored group or
          // for the final pass, instead of all being placed before this one.
          if (groupe != null && !elementsContrats.Exists(contrat => contrat.InstanceId == groupe.IdObjetPaie))
          {
            return;
          }
          while (elementsContrats.Count > 0 && (final || (groupe != null && groupe.IdObjetPaie != elementsContrats[0].InstanceId)))
          {
            IContratExterne contrat = elementsContrats[0];
            // Contract groups take the parent's period, not a period of their own.
            RubriqueGroupe groupeEnfant = _addObjetFromPaie_Old(noeud, parent, contrat, parent.DebutPeriode, parent.FinPeriode, null, ref nbLignes);
            if (groupe == null)
            {
              groupeEnfant.Parent = parent;
            }
            else
            {
              parent.InsertGroupeEnfantBefore(groupeEnfant, groupe);
            }
            elementsContrats.RemoveAt(0);
          }
          if (elementsContrats.Count > 0 && groupe != null && groupe.IdObjetPaie == elementsContrats[0].InstanceId)
          {
            elementsContrats.RemoveAt(0);
          }
        }
      }
    }

    /// <summary>Crée les groupes de nature manquants.</summary>
    /// <param name="final">Indique si la complétion est finale, auquel cas l'ensemble des éléments restant doit être complété
    /// ou si la complétion est intermédiaire, auquel cas l'ensemble des élèments restant est complété jusqu'au point de
    /// comparaison avec un groupe des DADS-U (groupe non null).</param>
    /// <param name="groupe">Le groupe des DADS-U à comparer aux groupes manquants potentiels.</param>
    /// <param name="elementsGroupesNature">La liste des groupes de nature "manquants" potentiels pour le cahier technique donné.</param>
    /// <param name="noeud">Le noeud de cahier technique DADS-U sur lequel il faut compléter les "manquants".</param>
    /// <param name="parent">Le noeud parent associé à l'élément cahier technique donné.</param>
    /// <param name="objetPaieEnCours">L'objet paie associé au groupe de nature (s'il existe).</param>
    /// <param name="nbLignes">
    /// Le nombre de lignes de données de la déclaration a chargée en mémoire.
    /// cet identifiant peut être utilisé pour ne charger en mémoire qu'un ensemble de lignes réparties équitablement dans l'objet DADS-U.
    /// Ces lignes serviront de référence (lignes de début) pour obtenir les données non déjà chargées en mémoire.
    /// </param>
    private void _completeGroupesNatures(bool final, RubriqueGroupePaie groupe, List<string> elementsGroupesNature, IPaieTransactable objetPaieEnCours, SxxGroupe noeud, RubriqueGroupePaie parent, ref int nbLignes)
    {
      int positionRubrique = -1;
      _completeGroupesNatures(final, groupe, elementsGroupesNature, objetPaieEnCours, noeud, parent, ref positionRubrique, ref nbLignes);
    }
    /// <summary>Crée les groupes de nature manquants.</summary>
    /// <param name="final">Indique si la complétion est finale, auquel cas l'ensemble des éléments restant doit être complété
    /// ou si la complétion est intermédiaire, auquel cas l'ensemble des élèments restant est complété jusqu'au point de
    /// comparaison avec un groupe des DADS-U (groupe non null).</param>
    /// <param name="groupe">Le groupe des DADS-U à comparer aux groupes manquants potentiels.</param>
    /// <param name="elementsGroupesNature">La liste des groupes de nature "manquants" potentiels pour le cahier technique donné.</param>
    /// <param name="noeud">Le noeud de cahier technique DADS-U sur lequel il faut compléter les "manquants".</param>
    /// <param name="parent">Le noeud parent associé à l'élément cahier technique donné.</param>
    /// <param name="objetPaieEnCours">L'objet paie associé au groupe de nature (s'il existe).</param>
    /// <param name="positionRubrique">
    /// Position de la rubrique dans le parent
    /// </param>
    /// <param name="nbLignes">
    /// Le nombre de lignes de données de la déclaration a chargée en mémoire.
    /// cet identifiant peut être utilisé pour ne charger en mémoire qu'un ensemble de lignes réparties équitablement dans l'objet DADS-U.
    /// Ces lignes serviront de référence (lignes de début) pour obtenir les données non déjà chargées en mémoire.
    /// </param>
    private void _completeGroupesNatures(bool final, RubriqueGroupePaie groupe, List<string> elementsGroupesNature, IPaieTransactable objetPaieEnCours, SxxGroupe noeud, RubriqueGroupePaie parent, ref int positionRubrique ,ref int nbLignes)
    {
      if (elementsGroupesNature != null && elementsGroupesNature.Count > 0 && noeud.EstMultiple(this))
      {
        if (groupe != null && groupe.CodeNature == elementsGroupesNature[0])
        {
          elementsGroupesNature.RemoveAt(0);
        }
        else
        {
          // Nature codes are consumed in order. A pending code is inserted while the stored
          // group's code compares as 1 against it. For example, stored "03" with pending
          // ["01","02","03"] inserts 01 and 02, then line 317 drops the matching 03. Unlike the
          // other lists, this loop also runs when groupe is null, even on an intermediate pass.
          while (elementsGroupesNature.Count > 0 && (groupe == null || (groupe.CodeNature.CompareTo(elementsGroupesNature[0]) == 1)))
          {
            RubriqueGroupeNaturePaie groupeEnfant = null;
            if (ChargementPartielActive)
            {
              // With partial loading, only the group shell is created and registered for later
              // loading. Otherwise it is filled straight from payroll.
              groupeEnfant = (RubriqueGroupeNaturePaie)_instancieRubriqueGroupePaie(noeud, parent, objetPaieEnCours.InstanceId, parent.DebutPeriode, parent.FinPeriode, elementsGroupesNature[0]);
              _addObjetForChargementPartiel(noeud, groupeEnfant, ref nbLignes);
            }
            else
            {
              groupeEnfant = (RubriqueGroupeNaturePaie)_addObjetFromPaie_Old(noeud, parent, objetPaieEnCours, parent.DebutPeriode, parent.FinPeriode, elementsGroupesNature[0], ref nbLignes);
            }
            if (groupeEnfant != null && Mode == DADSUMode.Duplication)
            {
              //Lors de la duplication, il faut remplir les données des rubriques nature et montant correspondant aux codes nature.
              RubriqueDonneeRubriqueNature codeNatureDonnee = groupeEnfant.RubriqueNature as RubriqueDonneeRubriqueNature;
              if (codeNatureDonnee != null)
              {
                // In duplication, the nature data takes its own code as its value, and the amounts
                // are flagged as initialised and recreated, so the copied group is complete.
                codeNatureDonnee.Valeur = codeNatureDonnee.CodeNature;
                codeNatureDonnee.Initialisee = true;
                codeNatureDonnee.Recreee = true;
              }
              foreach (RubriqueDonneePaie montantNatureDonnee in groupeEnfant.RubriquesMontant)
              {
                montantNatureDonnee.Initialisee = true;
                montantNatureDonnee.Recreee = true;
              }
            }
            if (groupe == null)
            {
              // With an explicit position, the child is placed at that index. Without one (-1), it
              // is appended through Parent.
              if (positionRubrique >=0)
              {
                parent.SetEnfantIndex(groupeEnfant, positionRubrique);
                // The position only moves on while more than one code remains. The last inserted
                // code therefore leaves the position on its own index, and line 322 may then reset
                // it.
                if (elementsGroupesNature.Count > 1)
                {
                  positionRubrique++;
                }
              }
              else
              {
                groupeEnfant.Parent = parent;
              }
            }
            else
            {
              parent.InsertGroupeEnfantBefore(groupeEnfant, groupe);
            }
            elementsGroupesNature.RemoveAt(0);
          }
          if (elementsGroupesNature.Count > 0 && groupe != null && groupe.CodeNature == elementsGroupesNature[0])
          {
            elementsGroupesNature.RemoveAt(0);
          }
        }
        if (groupe != null && positionRubrique >= 0)
        { 
          // When the stored group itself was kept, the insertion position moves to just after it
          // in the partial-load children. Later missing codes then follow it.
          positionRubrique = parent.EnfantsChargementPartiel.IndexOf(groupe) + 1; 
        }
      }
    }

    /// <summary>Complète les éléments manquants "ajouter/supprimer".</summary>
    /// <param name="final">Indique si la complétion est finale, auquel cas l'ensemble des éléments restant doit être complété
    /// ou si la complétion est intermédiaire, auquel cas l'ensemble des élèments restant est complété jusqu'au point de
    /// comparaison avec un groupe des DADS-U (groupe non null).</param>
    /// <param name="groupe">Le groupe des DADS-U à comparer aux groupes manquants potentiels.</param>
    /// <param name="elementsAjouterSupprimer">La liste des données "Ajouter/Supprimer" "manquants" potentiels pour le cahier technique donné.</param>
    /// <param name="noeud">Le noeud de cahier technique DADS-U sur lequel il faut compléter les "manquants".</param>
    /// <param name="parent">Le noeud parent associé à l'élément cahier technique donné.</param>
    /// <param name="objetPaieEnCours">L'objet paie associé au groupe "Ajouter/Supprimer" (s'il existe).</param>
    /// <param name="nbLignes">
    /// Le nombre de lignes de données de la déclaration a chargée en mémoire.
    /// cet identifiant peut être utilisé pour ne charger en mémoire qu'un ensemble de lignes réparties équitablement dans l'objet DADS-U.
    /// Ces lignes serviront de référence (lignes de début) pour obtenir les données non déjà chargées en mémoire.
    /// </param>
    private void _completeElementsAjouterSupprimer_Old(bool final, RubriqueGroupePaie groupe, List<string> elementsAjouterSupprimer, IPaieTransactable objetPaieEnCours, SxxGroupe noeud, RubriqueGroupePaie parent, ref int nbLignes)
    {
      if (elementsAjouterSupprimer != null && elementsAjouterSupprimer.Count > 0)
      {
        string rubAdsSup = null;
        if (groupe != null && groupe.RubriqueNature != null && groupe.RubriqueNature is RubriqueDonneeRubriqueNature)
        {
          rubAdsSup = ((RubriqueDonneeRubriqueNature)groupe.RubriqueNature).CodeNature;
        }

        if (groupe != null && rubAdsSup != null && rubAdsSup == elementsAjouterSupprimer[0])
        {
          elementsAjouterSupprimer.RemoveAt(0);
        }
        else
        {
          // If the stored group carries no nature code, every pending entry is inserted before it.
          // Otherwise entries are inserted while the stored code compares as 1 against the head of
          // the list.
          while (elementsAjouterSupprimer.Count > 0 && (final || (groupe != null && (rubAdsSup == null || rubAdsSup.CompareTo(elementsAjouterSupprimer[0]) == 1))))
          {
            RubriqueGroupePaie groupeEnfant = _addObjetFromPaie_Old(noeud, parent, objetPaieEnCours, parent.DebutPeriode, parent.FinPeriode, elementsAjouterSupprimer[0], ref nbLignes);
            if (groupe == null)
            {
              groupeEnfant.Parent = parent;
            }
            else
            {
              parent.InsertGroupeEnfantBefore(groupeEnfant, groupe);
            }
            elementsAjouterSupprimer.RemoveAt(0);
          }
          if (elementsAjouterSupprimer.Count > 0 && rubAdsSup != null && rubAdsSup == elementsAjouterSupprimer[0])
          {
            elementsAjouterSupprimer.RemoveAt(0);
          }
        }
      }
    }

    /// <summary>Si injecté par un noeud précédent, complète le datadoc avec l'élément de dernière période.</summary>
    /// <param name="final">Indique si la complétion est finale, auquel cas l'ensemble des éléments restant doit être complété
    /// ou si la complétion est intermédiaire, auquel cas l'ensemble des élèments restant est complété jusqu'au point de
    /// comparaison avec un groupe des DADS-U (groupe non null).</param>
    /// <param name="groupe">Le groupe des DADS-U à comparer aux groupes manquants potentiels.</param>
    /// <param name="dernierePeriodeAED">Booléen précisant si la rubrique de dernière période activité est injectable ou non.</param>
    /// <param name="nbLignes">
    /// Le nombre de lignes de données de la déclaration a chargée en mémoire.
    /// cet identifiant peut être utilisé pour ne charger en mémoire qu'un ensemble de lignes réparties équitablement dans l'objet DADS-U.
    /// Ces lignes serviront de référence (lignes de début) pour obtenir les données non déjà chargées en mémoire.
    /// </param>
    private void _completeDernierePeriodeAED_Old(bool final, RubriqueGroupePaie groupe, ref bool dernierePeriodeAED, IPaieTransactable objetPaieEnCours, SxxGroupe noeud, RubriqueGroupePaie parent, ref int nbLignes)
    {
      if (dernierePeriodeAED)
      {
        // Last-period data is only created when no stored group exists for the node. The flag is
        // cleared in either case, so it is injected at most once.
        if (groupe == null)
        {
          RubriqueGroupePaie groupeEnfant = _addObjetFromPaie_Old(noeud, parent, objetPaieEnCours, parent.DebutPeriode, parent.FinPeriode, null, ref nbLignes);
          groupeEnfant.Parent = parent;
        }
        dernierePeriodeAED = false;
      }
    }

    /// <summary>Complète les éléments "manquants" pour le noeud cahier technique donné.</summary>
    /// <param name="final">Indique si la complétion est finale, auquel cas l'ensemble des éléments restant doit être complété
    /// ou si la complétion est intermédiaire, auquel cas l'ensemble des élèments restant est complété jusqu'au point de
    /// comparaison avec un groupe des DADS-U (groupe non null).</param>
    /// <param name="groupe">Le groupe des DADS-U à comparer aux groupes manquants potentiels.</param>
    /// <param name="noeud">Le noeud de cahier technique DADS-U sur lequel il faut compléter les "manquants".</param>
    /// <param name="parent">Le noeud parent associé à l'élément cahier technique donné.</param>
    /// <param name="objetPrecedent">L'objet paie associé au groupe donné (s'il existe).</param>
    /// <param name="elementsGroupes">Liste des groupes "manquants" potentiels pour le cahier technique donné.</param>
    /// <param name="elementsGroupesNature">Liste des groupes de nature "manquants" potentiels pour le cahier technique donné.</param>
    /// <param name="elementsAjouterSupprimer">Liste des données "ajouter/supprimer" "manquants" potentiels pour le cahier technique donné.</param>
    /// <param name="dernierePeriodeAED">Booléen précisant si la rubrique de dernière période activité est injectable ou non.</param>
    /// <param name="nbLignes">
    /// Le nombre de lignes de données de la déclaration a chargée en mémoire.
    /// cet identifiant peut être utilisé pour ne charger en mémoire qu'un ensemble de lignes réparties équitablement dans l'objet DADS-U.
    /// Ces lignes serviront de référence (lignes de début) pour obtenir les données non déjà chargées en mémoire.
    /// </param>
    private void _completeElementsManquants_Old(
      bool final,
      RubriqueGroupePaie groupe, 
      SxxGroupe noeud, RubriqueGroupePaie parent, 
      IPaieTransactable objetPrecedent, 
      _listeElements elementsGroupes,
      List<string> elementsGroupesNature,
      List<IContratExterne> elementsContrat,
      List<string> elementsAjouterSupprimer, 
      ref bool dernierePeriodeAED, ref int nbLignes)
    {
      // Only the first non-null list is handled, in this order: groups, natures, contracts,
      // add/remove, then last period. _remplitElementsManquants_Old sets at most one of them.
      if (elementsGroupes != null)
      {
        _completeElementsGroupes_Old(final, groupe, elementsGroupes, noeud, parent, ref nbLignes);
      }
      else if(elementsGroupesNature != null)
      {
        _completeGroupesNatures(final, groupe, elementsGroupesNature, objetPrecedent, noeud, parent, ref nbLignes);
      }
      else if(elementsContrat != null)
      {
        _completeElementsContrats_Old(final, groupe, elementsContrat, noeud, parent, ref nbLignes);
      }
      else if(elementsAjouterSupprimer != null)
      {
        _completeElementsAjouterSupprimer_Old(final, groupe, elementsAjouterSupprimer, objetPrecedent, noeud, parent, ref nbLignes);
      }
      else if(dernierePeriodeAED)
      {
        _completeDernierePeriodeAED_Old(final, groupe, ref dernierePeriodeAED, objetPrecedent, noeud, parent, ref nbLignes);
      }
    }
    #endregion
    #endregion
    /// <summary>
    /// Méthode de génération des nœuds des DADS-U à partir des DADS-U base des déclarations déjà effectuées.
    /// </summary>
    /// <param name="indice"> Indice de la rubrique stockée. </param>
    /// <param name="listeRubriques"> Liste des rubriques DADS-U stockées. </param>
    /// <param name="noeud"> Le nœud cahier technique associé aux données DADS-U à générer. </param>
    /// <param name="parent"> Le groupe "parent" des données paie à générer. </param>
    /// <param name="sourceEnCours"> La source des données DADS-U avant envoi des éléments manquants. </param>
    /// <param name="garder"> Indique que les éléments du groupe stocké en cours n'ont pas ete utilise. </param>
    /// <param name="nbLignes">
    /// Le nombre de lignes de données de la déclaration a chargée en mémoire.
    /// cet identifiant peut être utilisé pour ne charger en mémoire qu'un ensemble de lignes réparties équitablement dans l'objet DADS-U.
    /// Ces lignes serviront de référence (lignes de début) pour obtenir les données non déjà chargées en mémoire.
    /// </param>
    private void _genereNoeudDADSUFromDADSU(ref int indice, ListDADSURubriquesCached listeRubriques, SxxGroupe noeud, RubriqueGroupePaie parent, SourceDADSU_Cahier sourceEnCours, bool garder, ref int nbLignes)
    {
      _listeElements elementsGroupes = null;
      List<string> elementsGroupesNature = null;
      List<IContratExterne> elementsContrat = null;
      List<string> elementsAjouterSupprimer = null;
      bool dernierePeriodeAED = false;
      IPaieTransactable objetPaieEnCours = null;
      _remplitElementsActualisation_Old(sourceEnCours, noeud, parent, out objetPaieEnCours, out elementsGroupes, out elementsGroupesNature, out elementsContrat, out elementsAjouterSupprimer, ref dernierePeriodeAED);
      // Duplication without partial loading rebuilds the nature codes for multiple nodes here,
      // because the call above returned nothing. The parent's payroll object is only fetched when
      // there is at least one code.
      if (!ChargementPartielActive && Mode == DADSUMode.Duplication && elementsGroupes == null && parent != null && noeud.EstMultiple(this))
      {
        SxxRubriqueNature rubriqueNatureModele = ListesRubriquesNature.FindRubriqueNatureByNumeroGroupe(noeud.Numero);
        if (rubriqueNatureModele != null)
        {
          elementsGroupesNature = RemplitElementsGroupesNature(rubriqueNatureModele);
          if (elementsGroupesNature.Count > 0)
          {
            objetPaieEnCours = CurrentObjetPaie(parent.Source, parent.IdObjetPaie, parent.UbiDebutPeriode, parent.UbiFinPeriode);
          }
        }
      }
      // This records whether at least one stored row was found for the node.
      bool periodeActiviteRecreee = false;
      // Each stored row belonging to the node is rebuilt in turn. After each one, the payroll
      // elements that should come before it are inserted.
      while(_rubriqueDADSUStockeeAppartientNoeud(indice, listeRubriques, noeud))
      {
        periodeActiviteRecreee = true;
        Guid? idObjetPaie = null;
        UbiDate dateDebutPeriode = null;
        UbiDate dateFinPeriode = null;
        string cle = null;
        if (indice < listeRubriques.Count)
        {
          DADSURubriqueCached rubrique = listeRubriques[indice];
          idObjetPaie = rubrique.IdObjetPaie;
          dateDebutPeriode = rubrique.DebutPeriode;
          dateFinPeriode = rubrique.FinPeriode;
          cle = rubrique.Cle;
        }
        RubriqueGroupePaie dadsuGroupe = _addObjetFromDADSU(ref indice, listeRubriques, noeud, parent, _estDansElementsGroupe(elementsGroupes, elementsAjouterSupprimer, elementsGroupesNature, noeud.Source, idObjetPaie, dateDebutPeriode, dateFinPeriode, noeud.Numero, cle, dernierePeriodeAED, garder), ref nbLignes, false);
        _completeElementsManquants_Old(false, dadsuGroupe, noeud, parent, objetPaieEnCours, elementsGroupes, elementsGroupesNature, elementsContrat, elementsAjouterSupprimer, ref dernierePeriodeAED, ref nbLignes);
        _completeGroupesNatures(false, dadsuGroupe, elementsGroupesNature, objetPaieEnCours, noeud, parent, ref nbLignes);
      }
      // The final pass, with no stored group, appends every payroll element still pending after
      // the last stored row.
      _completeElementsManquants_Old(true, null, noeud, parent, objetPaieEnCours, elementsGroupes, elementsGroupesNature, elementsContrat, elementsAjouterSupprimer, ref dernierePeriodeAED, ref nbLignes);
      _completeGroupesNatures(true, null, elementsGroupesNature, objetPaieEnCours, noeud, parent, ref nbLignes);
      // With partial loading, nodes under the STC root are left out of the duplicate repair.
      if (!ChargementPartielActive || GetSourceRacine(noeud.Source) != SourceDADSU_Cahier.STC)
      {
        if (!periodeActiviteRecreee)
        {
          // The repair only applies at the root or when the node shares its parent's source. This
          // is the case where no stored row was found.
          if (noeud.Parent == null || (noeud.Source == noeud.Parent.Source))
          {
            if (ReparationDoublons)
            {
              // Repair mode forces the object to be added from the stored data, and marks the
              // declaration as corrected.
              _addObjetFromDADSU(ref indice, listeRubriques, noeud, parent, true, ref nbLignes, garder);
              Corrections = true;
            }
          }
        }
      }
    }

    /// <summary>
    /// Méthode de génération des nœuds des DADS-U à partir des DADS-U base des déclarations déjà effectuées.
    /// </summary>
    /// <param name="noeud"> Le nœud cahier technique associé aux données DADS-U à générer. </param>
    protected override void GenereNoeudsDADSU(SxxGroupe noeud)
    {
      int nbLignes = 0;
      InitEtablissements();
      InitCalculsDADSU();
      if (Mode == DADSUMode.Creation)
      {
        // In creation mode, there are no stored rows, so the whole tree is built from payroll.
        _genereNoeudDADSUFromPaie(noeud, null, null, SourceDADSU_Cahier.Racine, ref nbLignes);
      }
      else
      {
        // Starting at -1 lets _setIndiceSuivant move to the first usable stored row.
        int indice = -1;
        _setIndiceSuivant(ref indice, _dadsuRubriques);
        _genereNoeudDADSUFromDADSU(ref indice, _dadsuRubriques, noeud, null, SourceDADSU_Cahier.Racine, true, ref nbLignes);
      }
      // Payroll resources are released only once the whole tree has been generated.
      _libereSalarieEnCours();
      LibereEtablissements();
      LibereCalculsDADSU();
      // The cache of stored rows is invalidated after generation, so later reads do not reuse
      // these rows.
      DADSURubriquesCachedManager.InvalideCache(ref _dadsuStockee, true);
    }

    /// <summary>Ajoute une donnée dans la datadoc.</summary>
    /// <param name="donneeModele">La donnée sur laquelle copier les valeurs.</param>
    /// <param name="newParent">Le nouveau parent qui contiendra la donnée.</param>
    private RubriqueDonnee _ajouteDonnee(RubriqueDonnee donneeModele, RubriqueGroupePaie newParent, string cle)
    {
      // The line count is local and discarded here, since this copy does not take part in partial
      // loading.
      int nbLignes = 0;
      RubriqueDonnee donnee = _instancieRubriqueDonneePaie(donneeModele.RubriqueCahierTechnique, newParent, null, cle, ref nbLignes);
      return donnee;
    }

    /// <summary>Ajoute un groupe dans la datadoc.</summary>
    /// <param name="indexGroupe">L'index du groupe dans la liste des groupes dans le groupe modèle.</param>
    /// <param name="indexEnfant">L'index du groupe dans la liste des enfants dans le groupe modèle.</param>
    /// <param name="groupeModele">Le groupe sur lequel copier les valeurs.</param>
    /// <param name="newParent">Le nouveau parent qui contiendra le groupe.</param>
    private RubriqueGroupe _ajouteGroupe(int indexGroupe, int indexEnfant, RubriqueGroupe groupeModele, RubriqueGroupePaie newParent)
    {
      string codesNature = null;
      RubriqueGroupeNaturePaie groupeNature = groupeModele as RubriqueGroupeNaturePaie;
      if (groupeNature != null)
      {
        // The model's nature codes are passed down as the key to every copied data item.
        codesNature = groupeNature.GetCodesNatureUnite();
      }
      // The copy takes its payroll id and period from the new parent, not from the model.
      RubriqueGroupePaie groupe = _instancieRubriqueGroupePaie(groupeModele.RubriqueCahierTechnique as SxxGroupe, newParent, newParent.IdObjetPaie, newParent.DebutPeriode, newParent.FinPeriode, codesNature);
      newParent.SetGroupeEnfantIndex(groupe, indexGroupe, indexEnfant);
      foreach (RubriqueBase enfant in groupeModele.EnfantsDuplicationOuSauvegarde)
      {
        RubriqueDonnee donnee = enfant as RubriqueDonnee;
        if (donnee != null)
        {
          _ajouteDonnee(donnee, groupe, codesNature);
        }
        else
        {
          RubriqueGroupe ss_groupe = enfant as RubriqueGroupe;
          if (ss_groupe != null)
          {
            // A sub-group keeps its index among the model's groups and among its children, so the
            // copy keeps the same order.
            _ajouteGroupe(groupeModele.GroupesEnfantsDuplicationOuSauvegarde.IndexOf(ss_groupe), groupeModele.EnfantsDuplicationOuSauvegarde.IndexOf(ss_groupe), ss_groupe, groupe);
          }
        }
      }
      return groupe;
    }
    #endregion
  }
}
