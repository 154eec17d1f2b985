/*
 * Builds a payroll charges statement from the payslips of a period. Each contribution line of a
 * payslip is grouped by establishment, then by organism key, into rows keyed by rubric, both rates
 * and sign. Amounts and bases are summed on each row, and the employee postings behind it are
 * counted. The rows are sorted, and for DUCSBase merged twice, before being attached to one header
 * per establishment in the caller's Hashtable. That table is read and written: existing headers
 * are reused and empty ones removed. Headcounts are added to the headers last. The DUCS entry
 * point hands everything to DUCSHelper instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using AlteTra.Velnefen.Dossier;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Dossier;
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Collections;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.GenerationCOPLAT.Main;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Outils;
using System.Linq;

using PaieModuleHelper = AlteTra.Model.Main.PaieUbiquisHelper;

namespace AlteTra.Velnefen.EtatsDePaie {

	public sealed partial class EtatChargesObject: IEtatCharges {

		#region CONSTRUCTOR

		/// <summary>
		/// Runs once from the constructor after base construction; it has no body.
		/// </summary>
		private void ConstructorUserCode() {
		}

		#endregion CONSTRUCTOR

		#region METHODS

    #region CLASSE GROUPE ETAT CHARGE
    /// <summary>
    /// One row of the statement being accumulated: the rubric record plus the set of employee
    /// postings that fed it. The Hashtable is used as a set whose values are all null, keyed by
    /// SalariePoste InstanceId.
    /// </summary>
    private class EtatChargeLigneEdition: IComparable<EtatChargeLigneEdition> {
      public IEtatChargesRubrique EtatChargeRubrique { get; set; }

      public Guid InstanceIdRubrique { get; set; }

      /// <summary>
      /// Null when the payslip line has no attachment dates. Otherwise it is Positif or Negatif,
      /// from the sign of its amounts.
      /// </summary>
      public SensEnum? Sens { get; set; }

      private readonly Hashtable _listSalarie;

      /// <summary>
      /// Number of distinct postings; copied into the record's Effectif before the row is attached
      /// to a header.
      /// </summary>
      public int NbSalaries {
        get {
          return _listSalarie != null ? _listSalarie.Count : 0;
        }
      }

      /// <summary>
      /// Seeds the set with the posting of the payslip that created the row, so a new row already
      /// counts one employee.
      /// </summary>
      public EtatChargeLigneEdition(Guid instanceIdRubrique, IBulletinRubrique bulletinRubrique, IEtatChargesRubrique etatChargeRubrique) {
        InstanceIdRubrique = instanceIdRubrique;
        EtatChargeRubrique = etatChargeRubrique;
	      _listSalarie = new Hashtable();
	      _listSalarie.Add(bulletinRubrique.Bulletin.SalariePoste.InstanceId, null);
      }

      /// <summary>
      /// The constructor used by the edition code. It records the sign so that ListRubriqueContains
      /// can keep positive and negative attached lines apart.
      /// </summary>
      public EtatChargeLigneEdition(Guid instanceIdRubrique, IBulletinRubrique bulletinRubrique, IEtatChargesRubrique etatChargeRubrique, SensEnum? sens) {
	      InstanceIdRubrique = instanceIdRubrique;
	      EtatChargeRubrique = etatChargeRubrique;
        Sens = sens;
        _listSalarie = new Hashtable();
	      _listSalarie.Add(bulletinRubrique.Bulletin.SalariePoste.InstanceId, null);
      }

      /// <summary>
      /// Set union. The Contains check is needed because Hashtable.Add throws on a key that is
      /// already present.
      /// </summary>
      public void AjouteSalaries(EtatChargeLigneEdition autre) {
        foreach (object key in autre._listSalarie.Keys) {
          if (!_listSalarie.Contains(key)) {
            _listSalarie.Add(key, null);
          }
        }
      }

      /// <summary>
      /// Repeated payslips of the same posting leave the count unchanged. Example: three payslips
      /// of one posting on the same row give NbSalaries 1.
      /// </summary>
      public void UpdateListeSalarie(IBulletinRubrique bulletinRubrique) {
        Guid instanceIdSalPoste = bulletinRubrique.Bulletin.SalariePoste.InstanceId;
        if (!_listSalarie.Contains(instanceIdSalPoste)) {
          _listSalarie.Add(instanceIdSalPoste, null);
        }
      }

      /// <summary>
      /// Orders rows by establishment code, then by CodeDUCS, then by keys that depend on the
      /// statement type. Used by the parameterless List.Sort before rows are attached to headers.
      /// </summary>
      public int CompareTo(EtatChargeLigneEdition other) {
        int result = EtatChargeRubrique.CodeEtablissement.CompareTo(other.EtatChargeRubrique.CodeEtablissement);
        if (result == 0) {
          // A null CodeDUCS sorts before any code; two nulls are equal. Example: this row has
          // "100" and the other has null, so the result is 1.
          if (EtatChargeRubrique.CodeDUCS == null || other.EtatChargeRubrique.CodeDUCS == null) {
            if (EtatChargeRubrique.CodeDUCS == other.EtatChargeRubrique.CodeDUCS) {
              result = 0;
            } else if (EtatChargeRubrique.CodeDUCS != null) {
              result = 1;
            } else {
              result = -1;
            }
          } else {
            result = EtatChargeRubrique.CodeDUCS.CompareTo(other.EtatChargeRubrique.CodeDUCS);
          }
          if (result == 0) {
            // The type is read from this row's statement. ParRubrique breaks ties by employee
            // rate, then employer rate, then rubric code. DUCS uses the base only, and DUCSBase
            // uses the base then the global rate. Any other type leaves equal codes at 0.
            switch (EtatChargeRubrique.EtatCharges.TypeEtatCharges) {
    	        case TypeEtatCharges.ParRubrique:
                result = EtatChargeRubrique.TauxSalarial.CompareTo(other.EtatChargeRubrique.TauxSalarial);
                if (result == 0) {
                result = EtatChargeRubrique.TauxPatronal.CompareTo(other.EtatChargeRubrique.TauxPatronal);
                if (result == 0) {
                    result = EtatChargeRubrique.CodeRubrique.CompareTo(other.EtatChargeRubrique.CodeRubrique);
                  }
                }
                break;
    	        case TypeEtatCharges.DUCS:
                result = EtatChargeRubrique.Base.CompareTo(other.EtatChargeRubrique.Base);
                break;
    	        case TypeEtatCharges.DUCSBase:
                result = EtatChargeRubrique.Base.CompareTo(other.EtatChargeRubrique.Base);
                if (result == 0) {
                  result = EtatChargeRubrique.TauxGlobal.CompareTo(other.EtatChargeRubrique.TauxGlobal);
                }
                break;
    	        default:
    	          break;
    	      }
          }
        }
        return result;
      }
    }
    
    #endregion  CLASSE GROUPE ETAT CHARGE

    /// <summary>
    /// Linear search for the first row with the same rubric InstanceId, employer rate, employee
    /// rate and sign, or null. A null sign matches only rows whose sign is null.
    /// </summary>
    private EtatChargeLigneEdition ListRubriqueContains(List<EtatChargeLigneEdition> list, Guid instanceId, decimal tauxSalarial, decimal tauxPatronal, SensEnum? sens) {
      EtatChargeLigneEdition ligne = null;
      foreach (EtatChargeLigneEdition etatChargeLigneEdition in list) {
        if (etatChargeLigneEdition.InstanceIdRubrique.CompareTo(instanceId) == 0) {
          if (etatChargeLigneEdition.EtatChargeRubrique.TauxPatronal.CompareTo(tauxPatronal) == 0) {
            if (etatChargeLigneEdition.EtatChargeRubrique.TauxSalarial.CompareTo(tauxSalarial) == 0) {
              if(etatChargeLigneEdition.Sens == sens) {
             	  ligne = etatChargeLigneEdition;
              	break;
              }
            }
          }
        }
      }
      return ligne;
    }

    /// <summary>
    /// Expects the list sorted by CodeDUCS then Base so equal keys are adjacent; merges each run
    /// into its first item, summing rates and amounts. Example: two rows with the same code and
    /// base 1000, rates 2 and 3, become one row at rate 5. The first item is mutated in place, takes
    /// the employee sets of the other items, and those items are dropped.
    /// </summary>
    private List<EtatChargeLigneEdition> CumulRubriquesDucsBase(List<EtatChargeLigneEdition> listRubriques) {
      var result = new List<EtatChargeLigneEdition>();
      EtatChargeLigneEdition ligneDucs = null;
      foreach (EtatChargeLigneEdition item in listRubriques) {
        if (ligneDucs == null) {
          ligneDucs = item;
        } else {
          // Null CodeDUCS values compare equal to each other and lower than any other code.
          if (String.Compare(ligneDucs.EtatChargeRubrique.CodeDUCS, item.EtatChargeRubrique.CodeDUCS) != 0 ||
              ligneDucs.EtatChargeRubrique.Base.CompareTo(item.EtatChargeRubrique.Base) != 0) {
            // The key changed, so the finished run is emitted and a new run starts with this item.
            result.Add(ligneDucs);
            ligneDucs = item;
          } else {
            ligneDucs.EtatChargeRubrique.TauxGlobal += item.EtatChargeRubrique.TauxGlobal;
            ligneDucs.EtatChargeRubrique.TauxPatronal += item.EtatChargeRubrique.TauxPatronal;
            ligneDucs.EtatChargeRubrique.TauxSalarial += item.EtatChargeRubrique.TauxSalarial;
            ligneDucs.EtatChargeRubrique.MontantGlobal += item.EtatChargeRubrique.MontantGlobal;
            ligneDucs.EtatChargeRubrique.MontantPatronal += item.EtatChargeRubrique.MontantPatronal;
            ligneDucs.EtatChargeRubrique.MontantSalarial += item.EtatChargeRubrique.MontantSalarial;
            ligneDucs.AjouteSalaries(item);
          }
        }
      }
      // Emits the last run. An empty input gives an empty list.
      if (ligneDucs != null) {
        result.Add(ligneDucs);
      }
      return result;
    }

		/// <summary>
		/// Second pass after the base merge: expects a sort by CodeDUCS then TauxGlobal, and adds
		/// bases and amounts of adjacent rows with equal global rate, leaving rates unchanged.
		/// Example: bases 1000 and 500 at rate 5 give base 1500 at rate 5.
		/// The kept row also takes the employee sets of the merged rows.
		/// </summary>
		private List<EtatChargeLigneEdition> CumulRubriquesDucsTaux(List<EtatChargeLigneEdition> listRubriques) {
      var result = new List<EtatChargeLigneEdition>();
      EtatChargeLigneEdition ligneDucs = null;
      // Same run scan as CumulRubriquesDucsBase, keyed on CodeDUCS and TauxGlobal instead of the
      // base.
      foreach (EtatChargeLigneEdition item in listRubriques) {
        if (ligneDucs == null) {
          ligneDucs = item;
        } else {
          if (String.Compare(ligneDucs.EtatChargeRubrique.CodeDUCS, item.EtatChargeRubrique.CodeDUCS) != 0 ||
              ligneDucs.EtatChargeRubrique.TauxGlobal.CompareTo(item.EtatChargeRubrique.TauxGlobal) != 0) {
            result.Add(ligneDucs);
            ligneDucs = item;
          } else {
            ligneDucs.EtatChargeRubrique.Base += item.EtatChargeRubrique.Base;
            ligneDucs.EtatChargeRubrique.MontantGlobal += item.EtatChargeRubrique.MontantGlobal;
            ligneDucs.EtatChargeRubrique.MontantSalarial += item.EtatChargeRubrique.MontantSalarial;
            ligneDucs.EtatChargeRubrique.MontantPatronal += item.EtatChargeRubrique.MontantPatronal;
            ligneDucs.AjouteSalaries(item);
          }
        }
      }
      // Emits the last run; an empty input gives an empty list.
      if (ligneDucs != null) {
        result.Add(ligneDucs);
      }
      return result;
    }

    /// <summary>
    /// Sort key for CumulRubriquesDucsBase. String.Compare puts null before any string, which
    /// matches the null handling in the merge.
    /// </summary>
    private static int CompareRubriqueCodeDucsBase(EtatChargeLigneEdition x, EtatChargeLigneEdition y) {
      int result = 0;
      result = String.Compare(x.EtatChargeRubrique.CodeDUCS, y.EtatChargeRubrique.CodeDUCS);
      if (result == 0) {
        result = x.EtatChargeRubrique.Base.CompareTo(y.EtatChargeRubrique.Base);
      }
      return result;
    }

    /// <summary>
    /// Sort key for CumulRubriquesDucsTaux, so that rows with equal code and global rate become
    /// adjacent.
    /// </summary>
    private static int CompareRubriqueCodeDucsTaux(EtatChargeLigneEdition x, EtatChargeLigneEdition y) {
      int result = 0;
      result = String.Compare(x.EtatChargeRubrique.CodeDUCS, y.EtatChargeRubrique.CodeDUCS);
      if (result == 0) {
        result = x.EtatChargeRubrique.TauxGlobal.CompareTo(y.EtatChargeRubrique.TauxGlobal);
      }
      return result;
    }

    /// <summary>
    /// The answer is false only in one case. The statement must be DUCS or DUCSBase, the user
    /// filter must be on, and the type must be one of the three retirement types. That case returns
    /// the company setting EnvoiDUCSRetraite, which can itself be true. Every other case returns
    /// true.
    /// </summary>
    private bool TestAutorisationRetraiteOk(TypeOrganismeEnum typeOrganisme, bool filtreUtilisateurActif) {
      bool result = true;
      if ((TypeEtatCharges == TypeEtatCharges.DUCS) || (TypeEtatCharges == TypeEtatCharges.DUCSBase)){
        if (filtreUtilisateurActif) {
          if (typeOrganisme == TypeOrganismeEnum.CHIFFRES_RET_COMP ||
              typeOrganisme == TypeOrganismeEnum.CHIFFRES_U_AGIRC ||
              typeOrganisme == TypeOrganismeEnum.CHIFFRES_U_ARRCO) {
            return this.MainManager.DossierManager.SocieteParametres.EnvoiDUCSRetraite;
          }
        }
      }
      return result;
    }

    private void InitialiseEditionImplementation(Hashtable listChargeEntete, bool filtreUtilisateurActif) {
      IEtatChargesEntete etatChargeEntete = null;
      // Establishment code mapped to a Hashtable of organism key to List of rows. A key is either
      // a real organism code, possibly suffixed by AjouteOrganisme, or an organism type label.
      Hashtable hashtableMaster = new Hashtable();
      Hashtable hashInserted;
      // Enumerates every TypeOrganismeEnum value, so each establishment starts with one
      // placeholder list per allowed type label.
      var listTypeOrganisme = new UbiEnumDataSource(typeof(TypeOrganismeEnum));
	    UbiList<IEtablissement> listEtablissements = MainManager.DossierManager.GetAllEtablissements();
	    foreach (IEtablissement etab in listEtablissements) {
        //Tous les organismes que doit payer une société
        hashInserted = new Hashtable();
        // Hashtable.Add throws if two establishments share a code.
        hashtableMaster.Add(etab.Code, hashInserted);
        foreach (UbiEnumDataSourceItem itemOrganisme in listTypeOrganisme) {
          if (TestAutorisationRetraiteOk((TypeOrganismeEnum)itemOrganisme.Value, filtreUtilisateurActif)) {
            var listChargeLigne = new List<EtatChargeLigneEdition>();
            hashInserted.Add(itemOrganisme.Text, listChargeLigne);
          }
        }
        // Real organisms linked to the establishment at the end of the period.
        foreach (IOrganisme orga in ((EtablissementObject)etab).GetAssociationEtablissementOrganismeAtDate(FinPeriode).GetOrganismes(MainManager)) {
          // If a placeholder exists under the label built from this organism's type, it is removed
          // so the real organism takes that type's place.
          string typeOrganisme = PaieModuleHelper.GetLabelFromEnum(orga.TypeOrganisme);
          if(hashInserted[typeOrganisme] != null) {
            // les organismes qui sont de type Assedic ou Urssaf sont rajoutés dans la boucle précedente
            // si la société paye un organisme de ce type, on remplace par le réel organisme existant en base.
            hashInserted.Remove(typeOrganisme);
          }
				  if (TestAutorisationRetraiteOk(orga.TypeOrganisme, filtreUtilisateurActif)) {
            var listChargeLigne = new List<EtatChargeLigneEdition>();
            // AjouteOrganisme adds a numeric suffix when the code is already a key, so two
            // organisms with equal codes both keep a list.
            AjouteOrganisme(hashInserted, orga.Code, listChargeLigne);
				  }
        }
      }
      // CodeDUCS mapped to its label. It is filled by the first rubric that brings a non-empty
      // label and reused for later rows and in the pass after the loop.
      var htCachePourEtatCharge = new Hashtable();
      // Payslips of employees outside this list are skipped below.
      UbiList<ISalarie> listSalarie = MainManager.SalariesManager.GetListeSalaries(TraitementsEnum.Etat, DebutPeriode, FinPeriode);
      
      foreach (IBulletin bulletin in CstBulletin.ScriptDansPeriodeTravail(MainManager.BulletinsManager.GetAllBulletins(), DebutPeriode, FinPeriode)) {
        if (listSalarie.Contains(bulletin.SalariePoste.Salarie)) {
          ISalariePoste salariePoste = bulletin.SalariePoste;
          foreach (IBulletinRubrique bulletinRubrique in bulletin.BulletinRubriques) {
            IRubrique rubrique = bulletinRubrique.Rubrique;
            // Only contribution rubrics with an organism type are taken.
            if (rubrique.TypeRubrique == TypeRubriqueEnum.Cotisation) {
              if (rubrique.TypeOrganisme != null) {
                //En édition DUCS, seules les rubriques URSSAF avec un code DUCS et les rubriques de retraite avec un code DUCS retraite font partie de l'état des charges
                if (TypeEtatCharges == TypeEtatCharges.DUCS || TypeEtatCharges == TypeEtatCharges.DUCSBase) {
                  if (rubrique.TypeOrganisme == TypeOrganismeEnum.URSSAF) {
                    if (rubrique.CodeDUCSEdi == null || String.IsNullOrEmpty(rubrique.CodeDUCSEdi.Code)) {
                      continue; // On passe à la rubrique suivante
                    }
                  } else if (rubrique.TypeOrganisme == TypeOrganismeEnum.CHIFFRES_RET_COMP ||
                             rubrique.TypeOrganisme == TypeOrganismeEnum.CHIFFRES_U_AGIRC ||
                             rubrique.TypeOrganisme == TypeOrganismeEnum.CHIFFRES_U_ARRCO) {
                    if (String.IsNullOrEmpty(rubrique.GetCodeDUCSRetraite(bulletin))) {
                      continue; // On passe à la rubrique suivante
                    }
                  } else {
                    continue; // On passe à la rubrique suivante
                  }
                }
                // Key into hashInserted, resolved by fallbacks in order. First the rubric's
                // organism for this payslip, then the single organism of the same type at the
                // establishment, then the rubric's own Organisme, and last the type label. An
                // empty key drops the line.
                string typeOrga = String.Empty;
                try {
                  string libelleOrganisme = null;
                  IEtablissement objEtab = salariePoste.GetEtablissementAtDate(bulletin.DateFin);
                  // An establishment missing from hashtableMaster gives a null table; the next
                  // indexer access throws and the catch below passes the exception on.
                  hashInserted = (Hashtable)hashtableMaster[objEtab.Code];
                  IOrganisme orgaInBaseDeRubrique = rubrique.GetOrganisme(bulletin);
                  // An organism that TestAutorisationRetraiteOk rejects leaves typeOrga empty, so
                  // the later fallbacks apply.
                  if ((orgaInBaseDeRubrique != null) && TestAutorisationRetraiteOk(orgaInBaseDeRubrique.TypeOrganisme, filtreUtilisateurActif)) {
                    typeOrga = orgaInBaseDeRubrique.Code;
                    libelleOrganisme = orgaInBaseDeRubrique.RaisonSociale;
                    if (hashInserted[typeOrga] == null) {
                      var listChargeLigne = new List<EtatChargeLigneEdition>();
                      hashInserted.Add(typeOrga, listChargeLigne);
                    }
                  }
                  if(String.IsNullOrEmpty(typeOrga)) {
                    //la rubrique n'est pas en lien avec un organisme (Base, Taux ou Montant)
                    //dans ce cas on cherche si on a pas un Orga qui porte le même type dans la société
                    //parfois lien avec des organismes qui ont été supprimés... on mappe dans un autre organisme existant
                    var listeOrganismes = ((EtablissementObject)objEtab).GetAssociationEtablissementOrganismeAtDate(FinPeriode).GetOrganismes(MainManager);
            	      var organisme =  rubrique.TypeOrganisme!= null ? CstOrganisme.ScriptEgalTypeOrganisme(listeOrganismes, rubrique.TypeOrganisme.Value): null;
            	      // Zero or several organisms of that type leave the key empty. This branch
            	      // adds no list, so a code with no list in hashInserted makes the lookup
            	      // further down return null, and the line is not recorded.
            	      if (organisme != null && (organisme.Count == 1)) {
          	          typeOrga = organisme[0].Code;
          	          libelleOrganisme = organisme[0].RaisonSociale;
          	      }
                  }
                  if (String.IsNullOrEmpty(typeOrga) && rubrique.Organisme != null) {
                    typeOrga = rubrique.Organisme.Code;
                    libelleOrganisme = rubrique.Organisme.RaisonSociale;
                    if (hashInserted[typeOrga] == null) {
                      List<EtatChargeLigneEdition> listChargeLigne = new List<EtatChargeLigneEdition>();
                      hashInserted.Add(typeOrga, listChargeLigne);
                    }
                  }
                  //Organisme qui ne sont pas rattaches a la societe
                  if (String.IsNullOrEmpty(typeOrga)) {
                    string libelleOrga = PaieModuleHelper.GetLabelFromEnum(rubrique.TypeOrganisme);
                    if (hashInserted[libelleOrga] == null) {
                      // The type-label list is created only for an allowed type. If no list
                      // exists, typeOrga stays empty and the line is dropped.
                      if (rubrique.TypeOrganisme != null && (TestAutorisationRetraiteOk(rubrique.TypeOrganisme.Value, filtreUtilisateurActif))) {
                        hashInserted.Add(libelleOrga, new List<EtatChargeLigneEdition>());
                      }
                    }
                    
                    if (hashInserted[libelleOrga] != null) {
                      typeOrga = libelleOrga;
                      libelleOrganisme = libelleOrga;
                    }
                  }
                  if (!String.IsNullOrEmpty(typeOrga)) {
                    // For a type-label key this lookup can return null. CodeDUCS is then left
                    // unset on new rows.
                    IOrganisme orgaInBase = bulletinRubrique.MainManager.DossierManager.GetOrganismeBySK(typeOrga);
                    if (hashInserted != null) {
                      List<EtatChargeLigneEdition> listChargeLigne = (List<EtatChargeLigneEdition>)hashInserted[typeOrga];
                      if (listChargeLigne != null) {
											  //Des rubriques avec des montants à zero peuvent être saisis manuellement en entrée mensuelle et ne doivent pas apparaître sur les états de charges.
											  if (!(bulletinRubrique.MontantPatronal == 0 && bulletinRubrique.MontantSalarial == 0)) {
                          SensEnum? sens = null;
                          EtatChargeLigneEdition ligneFound = null;
                          // Lines without attachment dates merge regardless of sign. Dated lines
                          // are split by sign: any negative amount means Negatif, otherwise any
                          // positive amount means Positif. Example: employer -10 and employee 5
                          // give Negatif.
                          if(bulletinRubrique.DateDebutRattachement == null && bulletinRubrique.DateFinRattachement == null)  {
	                          ligneFound = ListRubriqueContains(listChargeLigne, rubrique.InstanceId, bulletinRubrique.TauxSalarial, bulletinRubrique.TauxPatronal, null);
                          } else {
                          if (bulletinRubrique.MontantPatronal < 0 || bulletinRubrique.MontantSalarial < 0) {
                            sens = SensEnum.Negatif;
                            ligneFound = ListRubriqueContains(listChargeLigne, rubrique.InstanceId, bulletinRubrique.TauxSalarial, bulletinRubrique.TauxPatronal, sens);
                          } else if (bulletinRubrique.MontantPatronal > 0 || bulletinRubrique.MontantSalarial > 0) {
                            sens = SensEnum.Positif;
                            ligneFound = ListRubriqueContains(listChargeLigne, rubrique.InstanceId, bulletinRubrique.TauxSalarial, bulletinRubrique.TauxPatronal, sens);
                          }
                          }
                          if (ligneFound != null) {
                            IEtatChargesRubrique etatCharge = ligneFound.EtatChargeRubrique;
                            if (etatCharge != null) {
                              // Rates are part of the match key, so only base and amounts add up.
                              // The global amount is recomputed from the two sums. Example: bases
                              // 1000 and 2000 give 3000.
                              etatCharge.Base += bulletinRubrique.Base;
                              etatCharge.MontantPatronal += bulletinRubrique.MontantPatronal;
                              etatCharge.MontantSalarial += bulletinRubrique.MontantSalarial;
                              etatCharge.MontantGlobal = etatCharge.MontantPatronal + etatCharge.MontantSalarial;
                              ligneFound.UpdateListeSalarie(bulletinRubrique);
                            }
                          } else {
                            IEtatChargesRubrique etatChargeRubrique = PaieDtos.EtatsDePaie.NewEtatChargesRubrique(this, MainManager);
                            etatChargeRubrique.Base = bulletinRubrique.Base;
                            if (orgaInBase != null) {
                              // URSSAF rows take the EDI DUCS code. Other organism types take the
                              // retirement DUCS code, which is the only one of GetCodesRetraite's
                              // outputs used here.
                              if (orgaInBase.TypeOrganisme == TypeOrganismeEnum.URSSAF) {
                                if (rubrique.CodeDUCSEdi != null) {
                                  etatChargeRubrique.CodeDUCS = rubrique.CodeDUCSEdi.Code;
                                }
                              } else {
                                string oProtege = String.Empty, oTauxProtege = String.Empty, oTauxPatronalProtege = String.Empty, oCodeDUCSRetraite = String.Empty, oTauxPatronalCadreProtege = String.Empty, oPourcentageCAProtege = String.Empty, oPourcentageChargeNonSalProtege = String.Empty;
                                
                                rubrique.GetCodesRetraite(bulletinRubrique.Bulletin, ref oProtege, ref oTauxProtege, ref oTauxPatronalProtege, ref oCodeDUCSRetraite, ref oTauxPatronalCadreProtege, ref oPourcentageCAProtege, ref oPourcentageChargeNonSalProtege);
                                
															  etatChargeRubrique.CodeDUCS = oCodeDUCSRetraite;
                              }
                            }
                            etatChargeRubrique.LibelleRubrique = bulletinRubrique.Libelle;
                            if (etatChargeRubrique.CodeDUCS != null) {
                              // A row created before its code reached the cache gets its label in
                              // the pass after the loop.
                              if (htCachePourEtatCharge.Contains(etatChargeRubrique.CodeDUCS)) {
                                etatChargeRubrique.LibelleCodeDUCS = (string)htCachePourEtatCharge[etatChargeRubrique.CodeDUCS];
                              } else if (rubrique.CodeDUCSEdi != null && !String.IsNullOrEmpty(rubrique.CodeDUCSEdi.Libelle)) {
                                  htCachePourEtatCharge.Add(etatChargeRubrique.CodeDUCS, rubrique.CodeDUCSEdi.Libelle);
                                  etatChargeRubrique.LibelleCodeDUCS = rubrique.CodeDUCSEdi.Libelle;
                              }
                            }
                            etatChargeRubrique.CodeOrganisme = typeOrga;
                            etatChargeRubrique.RaisonSocialeOrganisme = libelleOrganisme;
                            etatChargeRubrique.CodeRubrique = bulletinRubrique.CodeRubrique;

                            etatChargeRubrique.MontantPatronal = bulletinRubrique.MontantPatronal;
                            etatChargeRubrique.MontantSalarial = bulletinRubrique.MontantSalarial;
                            etatChargeRubrique.MontantGlobal = etatChargeRubrique.MontantPatronal + etatChargeRubrique.MontantSalarial;

                            etatChargeRubrique.TauxPatronal = bulletinRubrique.TauxPatronal;
                            etatChargeRubrique.TauxSalarial = bulletinRubrique.TauxSalarial;
                            // Global rate is the sum of both rates. Example: employee 2.5 and
                            // employer 4 give 6.5.
                            etatChargeRubrique.TauxGlobal = etatChargeRubrique.TauxSalarial + etatChargeRubrique.TauxPatronal;

                            // The establishment at the payslip end date, the same one that chose
                            // hashInserted above.
                            IEtablissement etab = bulletin.SalariePoste.GetEtablissementAtDate(bulletin.DateFin);
                            etatChargeRubrique.CodeEtablissement = etab.Code;
                            // The name is copied only when the posting has an Etablissement set,
                            // but it is taken from the dated establishment.
                            if (bulletin.SalariePoste.Etablissement != null) {
                              etatChargeRubrique.RaisonSocialeEtablissement = etab.RaisonSociale;
                            }

                            // Sens is stored on the row so later lookups keep lines of opposite
                            // sign apart.
                            listChargeLigne.Add(new EtatChargeLigneEdition(rubrique.InstanceId, bulletinRubrique, etatChargeRubrique, sens));
												  }
                        }
                      }
                    }
                  }
                } catch {
                  throw;
                }
              }
            }
          }
        }
      }
      // Fills labels for rows whose code was cached only after they were created.
      foreach (string codeEtab in hashtableMaster.Keys)    {
        hashInserted = (Hashtable)hashtableMaster[codeEtab];
        foreach (string codeOrganisme in hashInserted.Keys) {
          List<EtatChargeLigneEdition> listeChargeLigne = (List<EtatChargeLigneEdition>)hashInserted[codeOrganisme];
          if (listeChargeLigne != null) {
            foreach (EtatChargeLigneEdition ligne in listeChargeLigne) {
              if (ligne.EtatChargeRubrique.CodeDUCS != null && htCachePourEtatCharge.Contains(ligne.EtatChargeRubrique.CodeDUCS)) {
                ligne.EtatChargeRubrique.LibelleCodeDUCS = (string)htCachePourEtatCharge[ligne.EtatChargeRubrique.CodeDUCS];
              }
            }
          }
        }
      }
      
      // New headers start with zero counters and today's payment date. Headers already in the
      // caller's table are reused, and rows are appended to them.
      foreach (string codeEtab in hashtableMaster.Keys) {
        hashInserted = (Hashtable)hashtableMaster[codeEtab];
        if (!listChargeEntete.ContainsKey(codeEtab)) {
          etatChargeEntete = PaieDtos.EtatsDePaie.NewEtatChargesEntete(this, MainManager);
          etatChargeEntete.DateVersementSalaire = new UbiDate(System.DateTime.Today);
          etatChargeEntete.DebutPeriode = DebutPeriode;
          etatChargeEntete.FinPeriode = FinPeriode;
          var etablissement = MainManager.DossierManager.Societe.EtablissementPrincipal;
          etatChargeEntete.IntituleDossier = etablissement.RaisonSociale;
          etatChargeEntete.NbFemmesPeriode = 0;
          etatChargeEntete.NbHommesPeriode = 0;
          etatChargeEntete.NbSalAssDernierJourPeriode = 0;
          etatChargeEntete.NbSalAssRemuneresPeriode = 0;
          etatChargeEntete.CodeEtablissement = codeEtab;
          listChargeEntete.Add(codeEtab, etatChargeEntete);
        } else {
          etatChargeEntete = (IEtatChargesEntete)listChargeEntete[codeEtab];
        }
        var listCode = new List<string>();
        foreach (object key in hashInserted.Keys) {
          listCode.Add((string)key);
        }
        // Sorting the keys makes organisms appear in a stable order, whatever the Hashtable
        // enumeration order.
        listCode.Sort();
        foreach (string codeOrga in listCode) {
          List<EtatChargeLigneEdition> listeChargeLigne = (List<EtatChargeLigneEdition>)hashInserted[codeOrga];
          // Sort and merge by base, then sort and merge by global rate, then order with CompareTo.
          // Example: (A, 1000, rate 2), (A, 1000, rate 3), (A, 500, rate 5) become (A, 500, 5) and
          // (A, 1000, 5), then (A, 1500, 5).
          if (TypeEtatCharges == TypeEtatCharges.DUCSBase) {
            listeChargeLigne.Sort(CompareRubriqueCodeDucsBase);
            listeChargeLigne = CumulRubriquesDucsBase(listeChargeLigne);
            listeChargeLigne.Sort(CompareRubriqueCodeDucsTaux);
            listeChargeLigne = CumulRubriquesDucsTaux(listeChargeLigne);
            listeChargeLigne.Sort();
          } else {
            listeChargeLigne.Sort();
          }
          foreach (EtatChargeLigneEdition ligne in listeChargeLigne) {
            // Distinct postings feeding the row become its headcount.
            ligne.EtatChargeRubrique.Effectif = ligne.NbSalaries;
            etatChargeEntete.EtatChargesRubrique.Add(ligne.EtatChargeRubrique);
          }
        }
        // An establishment with no rows loses its header, even one supplied by the caller.
        if (etatChargeEntete.EtatChargesRubrique == null || etatChargeEntete.EtatChargesRubrique.Count == 0) {
          listChargeEntete.Remove(codeEtab);
        }
      }

      // Establishment code mapped to the employees paid there in the period. An employee is added
      // once per payslip; the duplicates are ignored when counting below.
      var listSalarieByEtab = new Hashtable();
      foreach (ISalarie salarie in listSalarie) {
        bool onAAffecteDejaUnBulletinFinPeriode = false;
        // The period is read from the header left by the last iteration of the loop above.
        UbiList<IBulletin> listBulletinsPeriode = CstBulletin.ScriptDansPeriodeTravail(salarie.SalariePoste.Bulletins, etatChargeEntete.DebutPeriode, etatChargeEntete.FinPeriode);
        if (listBulletinsPeriode != null && listBulletinsPeriode.Count > 0) {
          foreach (IBulletin bulletin in listBulletinsPeriode) {
            IEtablissement objEtab = salarie.SalariePoste.GetEtablissementAtDate(bulletin.DateFin);
            // Establishments whose header was removed are not counted.
            if (listChargeEntete.ContainsKey(objEtab.Code)) {
              if (listSalarieByEtab.ContainsKey(objEtab.Code)) {
                ((UbiList<ISalarie>)listSalarieByEtab[objEtab.Code]).Add(salarie);
              } else {
  	              var iListSalarie = new UbiList<ISalarie>();
	                iListSalarie.Add(salarie);
	                listSalarieByEtab.Add(objEtab.Code, iListSalarie);
              }
              
              // Each employee adds at most one to the last-day count: the first payslip ending
              // exactly on FinPeriode counts, in that payslip's establishment.
              if(!onAAffecteDejaUnBulletinFinPeriode && bulletin.DateFin.Equals(etatChargeEntete.FinPeriode)) {
	              IEtatChargesEntete etatChargeEnteteFinPeriode = (IEtatChargesEntete)listChargeEntete[objEtab.Code];
	              int nbSalFinPeriode = etatChargeEnteteFinPeriode.NbSalAssDernierJourPeriode+1;
                etatChargeEnteteFinPeriode.NbSalAssDernierJourPeriode = nbSalFinPeriode;
                onAAffecteDejaUnBulletinFinPeriode = true;
              }
            }
          }
        }
      }
      // iListSalarie removes duplicates per establishment. Example: an employee with three
      // payslips there adds one paid employee and one woman or man. Any value of Sexe other than
      // Feminin counts as a man.
      foreach (string codeEtab in listSalarieByEtab.Keys) {
        var iListSalarie = new UbiList<ISalarie>();
        foreach (ISalarie salarie in (UbiList<ISalarie>)listSalarieByEtab[codeEtab])    {
	        if(!iListSalarie.Contains(salarie)){
	          IEtatChargesEntete etatChargeEnteteSal = (IEtatChargesEntete)listChargeEntete[codeEtab];
            int nbSal = etatChargeEnteteSal.NbSalAssRemuneresPeriode + 1;
            etatChargeEnteteSal.NbSalAssRemuneresPeriode = nbSal;
            if (salarie.Sexe == SexeEnum.Feminin) {
              IEtatChargesEntete etatChargeEnteteSal1 = (IEtatChargesEntete)listChargeEntete[codeEtab];
	            nbSal = etatChargeEnteteSal1.NbFemmesPeriode + 1;
              etatChargeEnteteSal1.NbFemmesPeriode = nbSal;
            } else {
              IEtatChargesEntete etatChargeEnteteSal2 = (IEtatChargesEntete)listChargeEntete[codeEtab];
              nbSal = etatChargeEnteteSal2.NbHommesPeriode + 1;
              etatChargeEnteteSal2.NbHommesPeriode = nbSal;
            }
            iListSalarie.Add(salarie);
	        }
        }
      }
    }

    /// <summary>
    /// Adds listRubrique under a free key. On a collision it appends "_1", or increments the number
    /// after the first underscore, and retries recursively. Example: "X" taken gives "X_1", and if
    /// that is taken, "X_2".
    /// </summary>
    private void AjouteOrganisme(Hashtable htOrganisme, string codeOrganisme, List<EtatChargeLigneEdition> listRubrique) {
      if (!htOrganisme.ContainsKey(codeOrganisme)) {
        htOrganisme.Add(codeOrganisme, listRubrique);
      } else {
        //CH 211612 : App plantée lors de l'édition des états de charges
        if (!codeOrganisme.Contains("_")) {
          codeOrganisme = codeOrganisme + "_1";
        } else {
          string[] splitCode = codeOrganisme.Split('_');
          int count;
          // A suffix that is not a number parses as 0, so "A_B" becomes "A_1". Text after a second
          // underscore is dropped.
          int.TryParse(splitCode[1], out count);
          count++;
          codeOrganisme = string.Format("{0}_{1}", splitCode[0], count);
        }
        AjouteOrganisme(htOrganisme, codeOrganisme, listRubrique);
      }
    }

    /// <summary>
    /// Passes the preparatory DUCS edition message, the period, this statement and the current
    /// user's restricted-access flag, and lets DUCSHelper fill listChargeEntete.
    /// </summary>
    private void InitialiseEditionDUCSImplementation(Hashtable listChargeEntete, DUCSHelper.ListeOrganismesEtEtablissements listeOrganismesEtEtablissements) {
      DUCSHelper.GetListeCotisationEditionPreparatoire(MessageDucsCahier.EditionDesDucsPreparatoire, listChargeEntete, MainManager, DebutPeriode, FinPeriode, listeOrganismesEtEtablissements,  this, MainManagerObject.CurrentUser.UtilisateurAccesRestreint);
    }
	#endregion METHODS
}
}
