/*
 * Builds and repairs the DADSU declaration tree of DADSUPaie_Old in two directions. From payroll,
 * _genereNoeudDADSUFromPaie decides how many instances of one spec group to add through
 * _addObjetFromPaie_Old. Those instances come either from the payroll object in hand or, when the
 * group's source differs, from each element fetched for that source. From a stored DADSU,
 * _addObjetFromDADSU walks a flat list of stored entries with a shared index, matching them
 * against each spec group's children and recursing into sub-groups. Each time that index advances,
 * _setIndiceSuivant can, when ReparationDoublons is on, reorder misplaced S10 entries and remove
 * duplicates, recording removals in RubriquesSupprimees and Corrections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{

  #region DADSUPaie

  public partial class DADSUPaie_Old
    : DADSUBase
  {

    //==================================================================================================================
    // DADSU -> PAIE
    //==================================================================================================================

    #region DADSU -> PAIE

    //------------------------------------------------------------------------------------------------------------------
    // Générer l'objet correspondant du noeud à partir de la paie - Fonction recursive
    //------------------------------------------------------------------------------------------------------------------
    private
    void _genereNoeudDADSUFromPaie(SxxGroupe noeud,
                                   RubriqueGroupePaie parent,
                                   IPaieTransactable objetPaieEnCours,
                                   SourceDADSU_Cahier sourceEnCours,
                                   ref int nbLignes)
    {
      // The node is filled from the object already in hand when its source is the one being
      // walked; in import mode NBS and TempsTravail groups are also handled here instead of being
      // fetched anew through the switch below.
      if (noeud.Source == sourceEnCours || EnImport && (noeud.Source == SourceDADSU_Cahier.NBS || noeud.Source == SourceDADSU_Cahier.TempsTravail))
      {

        // Rubrique liée à une nature
        SxxRubriqueNature nature = ListesRubriquesNature.FindRubriqueNatureByNumeroGroupe(noeud.Numero);

        // Groups tied to a nature get one instance per nature element, each element being passed
        // to _addObjetFromPaie_Old as the value that tells the instances apart.
        if (nature != null)
        {
          foreach (var elemNature in RemplitElementsGroupesNature(nature))
          {
            _addObjetFromPaie_Old(noeud, parent, objetPaieEnCours, parent.DebutPeriode, parent.FinPeriode, elemNature, ref nbLignes);
            // With partial generation only the first nature element is produced, and the return
            // skips everything else for this node.
            if (GenerationPartielleActivee)
            {
              return;
            }
          }
        }
        else if (noeud.Numero == "S44.G03.05" || noeud.Numero == "S48.G55.15")
        {
          // Groupe récupération AGIRC-ARRCO
          bool genere = false;
          // Outside import, one instance is added per AGIRC-ARRCO external contract found over the
          // parent's period, each contract becoming the payroll object of its own group.
          if (!EnImport)
          {
            foreach (
              IContratExterne contratExterne in
                _remplitListeAGIRCARRCO(objetPaieEnCours, UbiDate.FromNullableDateTime(parent.DebutPeriode),
                                        UbiDate.FromNullableDateTime(parent.FinPeriode)))
            {
              _addObjetFromPaie_Old(noeud, parent, contratExterne, parent.DebutPeriode, parent.FinPeriode, null, ref nbLignes);
              genere = true;
            }
          }
          else
          {
            // In import mode the groups come from the import helper, but only their count is used:
            // each iteration adds an instance for the same payroll object. A null result behaves
            // like an empty list.
            List<RubriqueGroupe> groupes = _dadsuPaieImport.GetGroupesAGIRCARRCO(noeud, objetPaieEnCours);
            if (groupes != null)
            {
              for (int i = 0; i < groupes.Count; i++)
              {
                _addObjetFromPaie_Old(noeud, parent, objetPaieEnCours, parent.DebutPeriode, parent.FinPeriode, null, ref nbLignes);
              }
              genere = groupes.Count > 0;
            }
          }
          // When neither contracts nor imported groups produced anything, one default instance is
          // still added, so this group is generated at least once.
          if (!genere)
          {
            _addObjetFromPaie_Old(noeud, parent, objetPaieEnCours, parent.DebutPeriode, parent.FinPeriode, null, ref nbLignes);
          }
        }
        else if (noeud.RubriqueNature != null && !EnImport)
        {
          // Groupes avec des ajouts ou des suppression
          bool genere = false;
          // Outside import, a node carrying a nature gets one instance per number returned by the
          // add/remove list, that number telling the instances apart; with no number, one default
          // instance follows.
          foreach (string numero in _remplitListeAjouterSupprimer_Old(noeud, parent, objetPaieEnCours))
          {
            _addObjetFromPaie_Old(noeud, parent, objetPaieEnCours, parent.DebutPeriode, parent.FinPeriode, numero, ref nbLignes);
            genere = true;
          }
          if (!genere)
          {
            _addObjetFromPaie_Old(noeud, parent, objetPaieEnCours, parent.DebutPeriode, parent.FinPeriode, null, ref nbLignes);
          }
          // Ne génèrent les données techniques si noeud NBS ou Temps de travail que pour la dernière période d'activité 
          //   sinon on les génère pour toutes les périodes et on obtient des erreurs
        }
        else if (noeud.Numero == "S48.G55.00")
        {
          // The test is reference equality with the last activity period; for any other period
          // S48.G55.00 produces nothing at all.
          if (objetPaieEnCours == _dernierePeriodeActivite_Old)
          {
            _addObjetFromPaie_Old(noeud, parent, objetPaieEnCours, parent.DebutPeriode, parent.FinPeriode, null, ref nbLignes);
          }
        }
        else
        {
          // Any other group of the current source gets exactly one instance over the parent's
          // period.
          _addObjetFromPaie_Old(noeud, parent, objetPaieEnCours, parent.DebutPeriode, parent.FinPeriode, null, ref nbLignes);
        }
      }
      else
      {
        // Otherwise the node's own source decides where its objects come from:
        // _remplitElementsGroupe_Old returns the elements, and each is added with its own payroll
        // object and period instead of the parent's. Sources not listed in this switch generate
        // nothing for the node.
        switch (noeud.Source)
        {
          case SourceDADSU_Cahier.Bulletin:
            // Bulletin, ComplementBulletin, Collectivite, Contexte and EtablissementEmployeur
            // release the current employee once before fetching their elements; Absence,
            // Attestation, EtablissementUtilisateur, NBS and TempsTravail keep it.
            _libereSalarieEnCours();
            foreach (_element element in _remplitElementsGroupe_Old(sourceEnCours, noeud.Source, parent, objetPaieEnCours))
            {
              _addObjetFromPaie_Old(noeud, parent, element.ObjetPaie, element.DebutPeriode, element.FinPeriode, null, ref nbLignes);
            }
            break;
          case SourceDADSU_Cahier.ComplementBulletin:
            _libereSalarieEnCours();
            foreach (_element element in _remplitElementsGroupe_Old(sourceEnCours, noeud.Source, parent, objetPaieEnCours))
            {
              _addObjetFromPaie_Old(noeud, parent, element.ObjetPaie, element.DebutPeriode, element.FinPeriode, null, ref nbLignes);
            }
            break;
          case SourceDADSU_Cahier.ContratEmbauche:
            foreach (_element element in _remplitElementsGroupe_Old(sourceEnCours, noeud.Source, parent, objetPaieEnCours))
            {
              ISalarie salarie = element.ObjetPaie as ISalarie;
              // For hiring contracts the current employee is released and re-initialised for every
              // element, with that element's employee, post and period, before its group is added.
              _libereSalarieEnCours();
              _initSalarieEnCours(salarie, salarie.SalariePoste, UbiDate.FromNullableDateTime(element.DebutPeriode),
                                  UbiDate.FromNullableDateTime(element.FinPeriode), false);
              _addObjetFromPaie_Old(noeud, parent, element.ObjetPaie, element.DebutPeriode, element.FinPeriode, null, ref nbLignes);
            }
            break;
          case SourceDADSU_Cahier.Absence:
            _listeElements absences = _remplitElementsGroupe_Old(sourceEnCours, noeud.Source, parent, objetPaieEnCours);
            foreach (_element element in absences)
            {
              _addObjetFromPaie_Old(noeud, parent, element.ObjetPaie, element.DebutPeriode, element.FinPeriode, null, ref nbLignes);
            }
            break;
          case SourceDADSU_Cahier.Attestation:
            foreach (_element element in _remplitElementsGroupe_Old(sourceEnCours, noeud.Source, parent, objetPaieEnCours))
            {
              _addObjetFromPaie_Old(noeud, parent, element.ObjetPaie, element.DebutPeriode, element.FinPeriode, null, ref nbLignes);
            }
            break;
          case SourceDADSU_Cahier.Collectivite:
            _libereSalarieEnCours();
            foreach (_element element in _remplitElementsGroupe_Old(sourceEnCours, noeud.Source, parent, objetPaieEnCours))
            {
              _addObjetFromPaie_Old(noeud, parent, element.ObjetPaie, element.DebutPeriode, element.FinPeriode, null, ref nbLignes);
            }
            break;
          case SourceDADSU_Cahier.Contexte:
            _libereSalarieEnCours();
            foreach (_element element in _remplitElementsGroupe_Old(sourceEnCours, noeud.Source, parent, objetPaieEnCours))
            {
              _addObjetFromPaie_Old(noeud, parent, element.ObjetPaie, element.DebutPeriode, element.FinPeriode, null, ref nbLignes);
            }
            break;
          case SourceDADSU_Cahier.EtablissementEmployeur:
            _libereSalarieEnCours();
            foreach (_element element in _remplitElementsGroupe_Old(sourceEnCours, noeud.Source, parent, objetPaieEnCours))
            {
              _addObjetFromPaie_Old(noeud, parent, element.ObjetPaie, element.DebutPeriode, element.FinPeriode, null, ref nbLignes);
            }
            break;
          case SourceDADSU_Cahier.EtablissementUtilisateur:
            foreach (_element element in _remplitElementsGroupe_Old(sourceEnCours, noeud.Source, parent, objetPaieEnCours))
            {
              _addObjetFromPaie_Old(noeud, parent, element.ObjetPaie, element.DebutPeriode, element.FinPeriode, null, ref nbLignes);
            }
            break;
          case SourceDADSU_Cahier.NBS:
            foreach (_element element in _remplitElementsGroupe_Old(sourceEnCours, noeud.Source, parent, objetPaieEnCours))
            {
              _addObjetFromPaie_Old(noeud, parent, element.ObjetPaie, element.DebutPeriode, element.FinPeriode, null, ref nbLignes);
            }
            break;
          case SourceDADSU_Cahier.TempsTravail:
            foreach (_element element in _remplitElementsGroupe_Old(sourceEnCours, noeud.Source, parent, objetPaieEnCours))
            {
              _addObjetFromPaie_Old(noeud, parent, element.ObjetPaie, element.DebutPeriode, element.FinPeriode, null, ref nbLignes);
            }
            break;
        }
      }
    }

    #endregion

    /// <summary>
    /// Vérifier l'appartenance de la litéralité au noeud pour savoir si il ne faut pas la supprimer
    /// </summary>
    /// <param name="indice"></param>
    /// <param name="listeRubriques"></param>
    /// <param name="noeud"> ici le groupe parent d'appartenance de litéralité </param>
    /// <returns></returns>
    private
    bool _rubriqueDADSUStockeeAppartientNoeud(int indice, ListDADSURubriquesCached listeRubriques, SxxGroupe noeud)
    {
      // Out-of-range indexes, including any index on an empty list, report false.
      if (indice > listeRubriques.Count - 1 || indice < 0)
      {
        return false;
      }

      string numero = listeRubriques[indice].Numero;
      // A null lookup means the stored entry is technical data not defined in the spec.
      SxxBase sxxLitteral = ListeRubriquesCahierTechnique.FindDonneeByNumero(numero);

      // Such technical entries always count as belonging; known numbers belong only when a direct
      // child of the node carries the same number.
      return sxxLitteral == null || noeud.Enfants.Exists(item => item.Numero == numero);
    }

    #region Propriétés internes

    /// <summary>
    /// Turns on the duplicate repair done in _setIndiceSuivant each time the index advances.
    /// </summary>
    internal bool ReparationDoublons
    {
      get 
            { 
        return _reparationDoublons;
      }
      set 
            {
        _reparationDoublons = value;
        // Changing this setting clears Corrections, which _supprimeRubrique sets back to true on
        // its next removal, so Corrections tells whether anything was removed since the last
        // change.
        Corrections = false;
      }
    }

    internal bool Corrections
    {
      get;
      private set;
    }

    #endregion

    #region Méthodes privées

    /// <summary>
    /// Chooses which of two duplicates to drop and never returns null: an entry with an initial
    /// value beats one without, then an entry with a value beats one without, and in every other
    /// case the second argument is dropped. Example: rubrique has no ValeurInitiale and
    /// rubriqueSuivante has "1", so rubrique is dropped; if both carry both values,
    /// rubriqueSuivante is dropped.
    /// </summary>
    private 
    DADSURubriqueCached _getRubriqueSupprimer(DADSURubriqueCached rubrique,
                                              DADSURubriqueCached rubriqueSuivante)
    {
      DADSURubriqueCached rubriqueSupprimee = null;
      // A cauasse du calcul du NoOrdre, la rubrique courante à un indice plus faible que la suivante dans la lsite => l'ancienne a une valeur initiale = celle de la suivante
      //   c'est du au fait que l'on "ré-ordonne" la liste pour les répétitions manquantes en effaçant l'ancienne et en réinsérant l'existante au bon endroit
      if (string.IsNullOrEmpty(rubrique.ValeurInitiale) && !string.IsNullOrEmpty(rubriqueSuivante.ValeurInitiale))
      {
        rubriqueSupprimee = rubrique;
      }
      else if (!string.IsNullOrEmpty(rubrique.ValeurInitiale) && string.IsNullOrEmpty(rubriqueSuivante.ValeurInitiale))
      {
        rubriqueSupprimee = rubriqueSuivante;
      }
      else if (string.IsNullOrEmpty(rubrique.Valeur) && !string.IsNullOrEmpty(rubriqueSuivante.Valeur))
      {
        rubriqueSupprimee = rubrique;
      }
      else if (!string.IsNullOrEmpty(rubrique.Valeur) && string.IsNullOrEmpty(rubriqueSuivante.Valeur))
      {
        rubriqueSupprimee = rubriqueSuivante;
      }
      else
      {
        rubriqueSupprimee = rubriqueSuivante;
      }
      return rubriqueSupprimee;
    }

    /// <summary>
    /// Compares the entry kept so far with one more duplicate and queues the loser in
    /// supprimerRubriques without removing it. rubriqueGardee is passed by ref so that, across a
    /// caller's loop, each further duplicate is compared with whichever entry has survived so far.
    /// </summary>
    private void _suppressionsMultiples(ref DADSURubriqueCached rubriqueGardee,
      DADSURubriqueCached rubriqueSuivante,
      List<DADSURubriqueCached> supprimerRubriques,
      ListDADSURubriquesCached listeRubriques,
      int indice)
    {
      DADSURubriqueCached rubriqueSupprimee = _getRubriqueSupprimer(rubriqueGardee, rubriqueSuivante);
      if (rubriqueSupprimee == rubriqueGardee)
      {
        rubriqueGardee = rubriqueSuivante;
        // A cause du calcul du NoOrdre, la rubrique courante à un indice plus faible que la suivante dans la liste => l'ancienne a une valeur initiale = 
        //   celle de la suivante
        listeRubriques.Remove(rubriqueGardee);
        // When the kept entry loses, the winner is moved to indice, the position being processed,
        // so the walk meets the survivor there; the loser stays in the list until the caller
        // removes it.
        listeRubriques.Insert(indice, rubriqueGardee);
      }
      // The loser is queued whether it is the previous survivor or the new duplicate.
      supprimerRubriques.Add(rubriqueSupprimee);
    }

    /// <summary>
    /// Suppression du doublon quel qu'il soit, il ne faut garder que l'un ou l'autre
    /// </summary>
    /// <param name="rubrique"></param>
    /// <param name="rubriqueSuivante"></param>
    /// <returns></returns>
    private
    DADSURubriqueCached _supprimeDoublonsTechniques(DADSURubriqueCached rubrique,
                                                    DADSURubriqueCached rubriqueSuivante)
    {
      // Only a neighbour with the same hierarchy and order counts as a technical duplicate;
      // otherwise null means nothing to remove.
      if (rubriqueSuivante.Hierarchie != rubrique.Hierarchie || rubriqueSuivante.Ordre != rubrique.Ordre)
      {
        return null;
      }

      return _getRubriqueSupprimer(rubrique, rubriqueSuivante);
    }

    /// <summary>
    /// For S20 and S90 entries every other entry with the same number is a duplicate, whatever its
    /// payroll object or period, and all but one are removed. True means at least one duplicate was
    /// found, and therefore removed, since _getRubriqueSupprimer always names a loser.
    /// </summary>
    bool _supprimeDoublons_S20_S90(DADSURubriqueCached rubrique, int indice, ListDADSURubriquesCached listeRubriques)
    {
      if (!rubrique.Numero.StartsWith("S20") && !rubrique.Numero.StartsWith("S90"))
      {
        return false;
      }

      bool result = false;
      List<DADSURubriqueCached> supprimerRubriques = new List<DADSURubriqueCached>();
      DADSURubriqueCached rubriqueGardee = rubrique;

      foreach (DADSURubriqueCached rubriqueSuivante in listeRubriques.FindAll(item => item.Numero == rubrique.Numero && item != rubrique))
      {
        _suppressionsMultiples(ref rubriqueGardee, rubriqueSuivante, supprimerRubriques, listeRubriques, indice);
        result = true;
      }

      // Queued losers are removed only after every duplicate has been compared with the survivor.
      foreach (DADSURubriqueCached rubriqueSupprimee in supprimerRubriques)
      {
        _supprimeRubrique(rubriqueSupprimee, listeRubriques);
      }
      return result;
    }

    /// <summary>
    /// Same scheme as _supprimeDoublons_S20_S90, limited to numbers starting with S10.G01.00 or
    /// S10.G01.05, again across all payroll objects and periods.
    /// </summary>
    bool _supprimeDoublons_S10(DADSURubriqueCached rubrique, int indice, ListDADSURubriquesCached listeRubriques)
    {
      if (!rubrique.Numero.StartsWith("S10.G01.00") && !rubrique.Numero.StartsWith("S10.G01.05"))
      {
        return false;
      }

      bool result = false;
      List<DADSURubriqueCached> supprimerRubriques = new List<DADSURubriqueCached>();
      DADSURubriqueCached rubriqueGardee = rubrique;

      foreach (DADSURubriqueCached rubriqueSuivante in listeRubriques.FindAll(item => item.Numero == rubrique.Numero && item != rubrique))
      {
        _suppressionsMultiples(ref rubriqueGardee, rubriqueSuivante, supprimerRubriques, listeRubriques, indice);
        result = true;
      }

      foreach (DADSURubriqueCached rubriqueSupprimee in supprimerRubriques)
      {
        _supprimeRubrique(rubriqueSupprimee, listeRubriques);
      }
      return result;
    }

    bool _supprimeDoublons_S80(DADSURubriqueCached rubrique, int indice, ListDADSURubriquesCached listeRubriques)
    {
      if (!rubrique.Numero.StartsWith("S80.G01.05") && !rubrique.Numero.StartsWith("S80.G62.05") &&
          !rubrique.Numero.StartsWith("S80.G62.10"))
      {
        return false;
      }

      bool result = false;
      List<DADSURubriqueCached> supprimerRubriques = new List<DADSURubriqueCached>();
      DADSURubriqueCached rubriqueGardee = rubrique;

      // For the three S80 prefixes a duplicate must also share the payroll object id, so identical
      // numbers from different objects are all kept.
      foreach (DADSURubriqueCached rubriqueSuivante in listeRubriques.FindAll(item => item.Numero == rubrique.Numero && item != rubrique && item.IdObjetPaie == rubrique.IdObjetPaie))
      {
        _suppressionsMultiples(ref rubriqueGardee, rubriqueSuivante, supprimerRubriques, listeRubriques, indice);
        result = true;
      }

      foreach (DADSURubriqueCached rubriqueSupprimee in supprimerRubriques)
      {
        _supprimeRubrique(rubriqueSupprimee, listeRubriques);
      }
      return result;
    }

    /// <summary>
    /// For the listed prefixes a duplicate must share the number, the payroll object id and both
    /// period bounds; the same number for another object or another period is a repetition and is
    /// kept.
    /// </summary>
    bool _supprimeDoublons_S30(DADSURubriqueCached rubrique, int indice, ListDADSURubriquesCached listeRubriques)
    {
      if (!rubrique.Numero.StartsWith("S30.G01.00.008") && !rubrique.Numero.StartsWith("S40.G05.00") &&
          !rubrique.Numero.StartsWith("S40.G10.00") &&
          !rubrique.Numero.StartsWith("S40.G10.02") && !rubrique.Numero.StartsWith("S40.G10.05") &&
          !rubrique.Numero.StartsWith("S40.G10.06") &&
          !rubrique.Numero.StartsWith("S40.G10.08") && !rubrique.Numero.StartsWith("S40.G10.10") &&
          !rubrique.Numero.StartsWith("S40.G10.15") &&
          !rubrique.Numero.StartsWith("S40.G10.24") && !rubrique.Numero.StartsWith("S40.G10.25") &&
          !rubrique.Numero.StartsWith("S40.G15.00") &&
          !rubrique.Numero.StartsWith("S40.G15.05") && !rubrique.Numero.StartsWith("S40.G15.10") &&
          !rubrique.Numero.StartsWith("S40.G15.20") &&
          !rubrique.Numero.StartsWith("S40.G20.00") && !rubrique.Numero.StartsWith("S40.G25.00") &&
          !rubrique.Numero.StartsWith("S40.G28.05") &&
          !rubrique.Numero.StartsWith("S40.G28.56") && !rubrique.Numero.StartsWith("S40.G30.04") &&
          !rubrique.Numero.StartsWith("S40.G30.35") &&
          !rubrique.Numero.StartsWith("S40.G40.00") && !rubrique.Numero.StartsWith("S42.G05.05") &&
          !rubrique.Numero.StartsWith("S42.G05.06") &&
          !rubrique.Numero.StartsWith("S42.G05.10") && !rubrique.Numero.StartsWith("S43.G05.05") &&
          !rubrique.Numero.StartsWith("S44.G03.00") &&
          !rubrique.Numero.StartsWith("S45.G01.00") && !rubrique.Numero.StartsWith("S45.G05.15") &&
          !rubrique.Numero.StartsWith("S45.G05.25") &&
          !rubrique.Numero.StartsWith("S47.G05.05") && !rubrique.Numero.StartsWith("S47.G15.05") &&
          !rubrique.Numero.StartsWith("S47.G65.05") &&
          !rubrique.Numero.StartsWith("S48.G10.00") && !rubrique.Numero.StartsWith("S48.G10.05") &&
          !rubrique.Numero.StartsWith("S48.G16.05") &&
          !rubrique.Numero.StartsWith("S48.G55.00") && !rubrique.Numero.StartsWith("S48.G55.10") &&
          !rubrique.Numero.StartsWith("S49.G61.05") &&
          !rubrique.Numero.StartsWith("S53.G01.00") && !rubrique.Numero.StartsWith("S54.G05.05") &&
          !rubrique.Numero.StartsWith("S56.G01.00") &&
          !rubrique.Numero.StartsWith("S60.G05.15") && !rubrique.Numero.StartsWith("S60.G05.42") &&
          !rubrique.Numero.StartsWith("S60.G05.43") &&
          !rubrique.Numero.StartsWith("S65.G30.40") && !rubrique.Numero.StartsWith("S65.G40.05") &&
          !rubrique.Numero.StartsWith("S65.G40.06") &&
          !rubrique.Numero.StartsWith("S65.G40.10") && !rubrique.Numero.StartsWith("S65.G43.05") &&
          !rubrique.Numero.StartsWith("S65.G47.00") &&
          !rubrique.Numero.StartsWith("S65.G47.60") && !rubrique.Numero.StartsWith("S65.G53.05"))
      {
        return false;
      }

      bool result = false;
      List<DADSURubriqueCached> supprimerRubriques = new List<DADSURubriqueCached>();
      DADSURubriqueCached rubriqueGardee = rubrique;

      foreach (
        DADSURubriqueCached rubriqueSuivante in
          listeRubriques.FindAll(
                      item =>
                      item.Numero == rubrique.Numero && item != rubrique &&
                      item.IdObjetPaie == rubrique.IdObjetPaie && item.DebutPeriode == rubrique.DebutPeriode &&
                      item.FinPeriode == rubrique.FinPeriode))
      {
        _suppressionsMultiples(ref rubriqueGardee, rubriqueSuivante, supprimerRubriques, listeRubriques, indice);
        result = true;
      }

      foreach (DADSURubriqueCached rubriqueSupprimee in supprimerRubriques)
      {
        _supprimeRubrique(rubriqueSupprimee, listeRubriques);
      }
      return result;
    }

    /// <summary>
    /// Looks for duplicates only among enumerated data, meaning data whose parent group in the
    /// technical spec is a nature group. Returns null for unknown numbers, entries without a parent
    /// group, parents that are not nature groups, or when no match exists.
    /// </summary>
    DADSURubriqueCached _supprimeDoublonsEnumere(DADSURubriqueCached rubrique, ListDADSURubriquesCached listeRubriques)
    {
      SxxBase rubriqueDefinition = ListeRubriquesCahierTechnique.FindDonneeByNumero(rubrique.Numero);
      if (rubriqueDefinition == null || rubriqueDefinition.Parent == null)
      {
        return null;
      }
      SxxRubriqueNature rubriqueNature =
        ListesRubriquesNature.FindRubriqueNatureByNumeroGroupe(rubriqueDefinition.Parent.Numero);
      if (rubriqueNature == null)
      {
        return null;
      }

      // On cherche les doublons uniquement au niveau des rubriques énumérées avec ajout et suppression
      DADSURubriqueCached doublon =
        listeRubriques.Find(
          item =>
          item.Numero == rubrique.Numero && item != rubrique && item.DebutPeriode == rubrique.DebutPeriode &&
          item.FinPeriode == rubrique.FinPeriode && item.Cle == rubrique.Cle &&
          item.IdObjetPaie == rubrique.IdObjetPaie);
      // A match needs the same number, period, key and payroll object; only the first match found
      // is compared with the entry, and the loser is returned.
      if (doublon != null)
      {
        return _getRubriqueSupprimer(rubrique, doublon);
      }
      return null;
    }

    /// <summary>
    /// Single removal point for duplicates: the instance id, when present, is recorded in
    /// RubriquesSupprimees before the entry leaves the list, and Corrections records that a change
    /// happened.
    /// </summary>
    private
    void _supprimeRubrique(DADSURubriqueCached rubriqueSupprimee, ListDADSURubriquesCached listeRubriques)
    {
      if (rubriqueSupprimee.InstanceId.HasValue)
      {
        RubriquesSupprimees.Add(rubriqueSupprimee.InstanceId.Value);
      }
      listeRubriques.Remove(rubriqueSupprimee);
      Corrections = true;
    }

    /// <summary>
    /// For an S10 entry, pulls every S10 entry found after the first following S20 back in front of
    /// that S20, keeping their relative order. Example: [S10a at indice, S20x, S20y, S10b] becomes
    /// [S10a, S10b, S20x, S20y], indiceDoublon going from 1 to 2. Entries other than S10 stay where
    /// they are, and nothing moves if no S20 follows.
    /// </summary>
    private 
    void _recherchePlusLoin(DADSURubriqueCached rubrique, int indice, ListDADSURubriquesCached listeRubriques)
    {
      if (!rubrique.Numero.StartsWith("S10"))
      {
        return;
      }

      int indiceDoublon = -1;

      for (int i = indice + 1; i < listeRubriques.Count; i++)
      {
        DADSURubriqueCached rubriqueLue = listeRubriques[i];
        if (rubriqueLue.Numero.StartsWith("S20") && indiceDoublon < 0)
        {
          indiceDoublon = i;
        }
        // Removing at i and inserting at an earlier index shifts the already visited entries up by
        // one, so the next i still lands on an unvisited entry.
        if (rubriqueLue.Numero.StartsWith("S10") && indiceDoublon >= 0)
        {
          listeRubriques.Remove(rubriqueLue);
          listeRubriques.Insert(indiceDoublon, rubriqueLue);
          // The next S10 moved goes right after this one, just ahead of the S20.
          indiceDoublon++;
        }
      }
    }

    /// <summary>
    /// Va permettre de ne pas incrementer uniquement le compteur mais d'utilisé les 2 actions supprimé dans la liste supprimerRubriques
    /// </summary>
    /// <param name="indice"></param>
    /// <param name="listeRubriques"></param>
    void _setIndiceSuivant(ref int indice, ListDADSURubriquesCached listeRubriques)
    {
      //////////////////////////////////////////////////////////////////////
      // Espace de réparation des doublons
      //////////////////////////////////////////////////////////////////////
      indice++;
      // Without repair this is a plain increment of the index.
      if (!ReparationDoublons)
      {
        return;
      }

      // Each pass looks at the entry now at indice and its neighbour. Only the technical and
      // enumerated cases loop again, because a removal can bring a new entry to indice or next to
      // it.
      while (true)
      {
        DADSURubriqueCached rubrique = indice < listeRubriques.Count ? listeRubriques[indice] : null;
        DADSURubriqueCached rubriqueSuivante = (indice + 1) < listeRubriques.Count ? listeRubriques[indice + 1] : null;
        // Repair needs two entries, so the step ends at the last entry or past the end.
        if (rubrique == null || rubriqueSuivante == null)
        {
          break;
        }

        // On commence par rechercher les rubriques de type S10 qui ont induit en erreur le traitement
        _recherchePlusLoin(rubrique, indice, listeRubriques);

        ///////////////////////////////////////////////////////////
        // On écarte ici les doublons de = 1 => il ne faut pas en supprimer même s'ils n'ont aucune valeur (exemple = adresse 2 non remplie)
        ///////////////////////////////////////////////////////////
        if (_supprimeDoublons_S10(rubrique, indice, listeRubriques))
        {
          // A prefix-specific pass that removed something ends the repair for this step, even if
          // other kinds of duplicates are still present.
          break;
        }
        if (_supprimeDoublons_S20_S90(rubrique, indice, listeRubriques))
        {
          break;
        }
        if (_supprimeDoublons_S80(rubrique, indice, listeRubriques))
        {
          break;
        }
        if (_supprimeDoublons_S30(rubrique, indice, listeRubriques))
        {
          break;
        }

        // Doublons de données techniques
        DADSURubriqueCached rubriqueSupprimee = _supprimeDoublonsTechniques(rubrique, rubriqueSuivante);
        // On considère que les doublons des rubriques énumérées ne peuvent pas toutes avoir de valeur car sinon on devrait les générer toutes
        // (cf doublon 2 sur complement bulletin)
        if (rubriqueSupprimee == null)
        {
          // Only when the neighbour is not a technical duplicate is the whole list searched for an
          // enumerated duplicate.
          rubriqueSupprimee = _supprimeDoublonsEnumere(rubrique, listeRubriques);
        }

        if (rubriqueSupprimee == null)
        {
          break; // Pas de doublons ou ambiguité
        }
        // The removal changes the list, so the next pass re-reads the entries at indice and indice
        // + 1.
        _supprimeRubrique(rubriqueSupprimee, listeRubriques);
      }
    }

    /// <summary>
    /// Génère les données à partir d'une DADSU
    ///   1- Groupes et Rubriques de données
    /// </summary>
    private
    RubriqueGroupePaie _addObjetFromDADSU(ref int indice,
                                          ListDADSURubriquesCached listeRubriques,
                                          SxxGroupe noeud,
                                          RubriqueGroupePaie parent,
                                          bool garder,
                                          ref int nbLignes,
                                          bool reparation)
    {
      // The index is shared by reference with _genereNoeudDADSUFromDADSU and every call consumes
      // entries from it; past the end nothing is built and null is returned.
      if (indice >= listeRubriques.Count)
      {
        return null;
      }

      string numero = listeRubriques[indice].Numero;

      // A la volée, on vérifie s'il s'agit de données techniques(si pas défini dans le cahier excel)
      SxxBase sxxLitteral = ListeRubriquesCahierTechnique.FindDonneeByNumero(numero);

      // Entries whose number the spec does not know are technical data: they are skipped, with
      // duplicate repair if enabled, and no group is created for them.
      if (sxxLitteral == null)
      {
        _setIndiceSuivant(ref indice, listeRubriques);
        return null;
      }

      DADSURubriqueCached rubriqueCourante = listeRubriques[indice];
      DateTime? debutPeriode = UbiDate.ToNullableDateTime(rubriqueCourante.DebutPeriode);
      DateTime? finPeriode = UbiDate.ToNullableDateTime(rubriqueCourante.FinPeriode);

      RubriqueGroupePaie groupe = null;
      // With garder false no group is created and matched entries are only consumed, so the method
      // returns null.
      if (garder)
      {
        // In repair mode the group takes the parent's payroll object and period and no key, so
        // every duplicate collapses onto the first group; otherwise it takes the object, period
        // and key of the entry at indice.
        if (reparation)
        {
          // Comme il s'agit d'un groupe, la clé est en fait celle de la donnée parente, en considérant que les doublons n'ont pas 
          //   de valeur, on peut mettre dans la liste des rubriques définitives, le premier groupe et supprimer le ou les suivants
          groupe = _instancieRubriqueGroupePaie(noeud, parent, parent.IdObjetPaie, parent.DebutPeriode, parent.FinPeriode, null);
        }
        else
        {
          groupe = _instancieRubriqueGroupePaie(noeud, parent, rubriqueCourante.IdObjetPaie, debutPeriode, finPeriode, rubriqueCourante.Cle);
        }
        // Groups without a parent are the roots of the generated tree.
        if (parent == null)
        {
          ListeRubriquesGenerees_Arbre.Add(groupe);
        }
      }

      // Récursivité sur les enfants du groupe
      foreach (SxxBase item in noeud.Enfants.Cast<SxxBase>())
      {
        // RUBRIQUE COURANTE
        if (typeof (SxxDonnee).IsAssignableFrom(item.GetType()))
        {
          // Genère la rubrique courante
          DADSURubriqueCached rubriqueTest = indice < listeRubriques.Count ? listeRubriques[indice] : null;
          RubriqueDonneePaie rubriquePaie = null;
          // Data children are matched only against the entry at indice, so stored entries must
          // follow the order of the node's children; a mismatch leaves the index where it is.
          if (rubriqueTest != null && rubriqueTest.Numero == item.Numero)
          {
            if (garder)
            {
              rubriquePaie = _instancieRubriqueDonneePaie((SxxDonnee) item, groupe, rubriqueTest, rubriqueTest.Cle, ref nbLignes);
            }
            else if (rubriqueTest.InstanceId.HasValue) // Est calculée, mais n'est pas à reprendre
            {
              // Without garder, a computed entry that is not taken over is still consumed and
              // listed for removal by its instance id.
              RubriquesSupprimees.Add(rubriqueTest.InstanceId.Value);
            }
            // The index moves past the matched entry, possibly repairing duplicates at the new
            // position.
            _setIndiceSuivant(ref indice, listeRubriques);
          }

            // NE GENERE PAS DE RUBRIQUES INEXISTANTES OU AUCUN GROUPE => PB POUR TENIR COMPTE DES REPETITIONS
          else if (garder)
          {
            // A child with no stored entry is recreated empty with the group's partial-load key,
            // unless partial loading is on and the group accepts SetChargementPartiel; because of
            // the short-circuit, SetChargementPartiel is called only when partial loading is on.
            if (!ChargementPartielActive || !groupe.SetChargementPartiel())
            {
              rubriquePaie = _instancieRubriqueDonneePaie((SxxDonnee)item, groupe, null, groupe.CleForChargementPartiel, ref nbLignes);
              rubriquePaie.Recreee = true;
            }
          }
          // In Generation mode every data entry built here, found or recreated, is marked
          // initialised.
          if (rubriquePaie != null && Mode == DADSUMode.Generation)
          {
            rubriquePaie.Initialisee = true;
          }
        }

        // NOEUD FILS
        if (typeof (SxxGroupe).IsAssignableFrom(item.GetType()))
        {
          // Sub-groups recurse with the same shared index and this node's source, under this
          // group, which is null when garder is false.
          _genereNoeudDADSUFromDADSU(ref indice, listeRubriques, (SxxGroupe) item, groupe, noeud.Source, garder, ref nbLignes);
        }
      }

      // Null when garder is false; otherwise the group just built, already added to the tree if it
      // is a root.
      return groupe;
    }

    #endregion
  }
  #endregion
}
