/*
 * Turns DADS-U data items, chosen by item number from the manager's flat list, into report table
 * rows. Each row is a dictionary from item number to item, plus a "Parent" entry. Callers register
 * numbers with AddNumero, marking which are keys and which attach by period, set the period and
 * RetireLignesIncompletes flags, then call GetDonneeLignes. That runs BuildDicoData,
 * FillInPrimaryKeyData and FillInData in order: key items create rows by position, other items
 * join the row whose parent matches, and rows judged empty are dropped. The GetTabDonnee accessors
 * then read one cell of a row as text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;

namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
    internal class FicheAEDListHelper
    {
        private readonly DADSUPaieManager _dadsuPaieManager;
        private readonly IDADSUSalarie _DADSUSalarie;
        private readonly bool _listDonneesParPeriodesActivite;
        /// <summary>
        /// Filled lazily on the first BuildDicoData call and reused afterwards, so later
        /// GetDonneeLignes calls see the same flat list.
        /// </summary>
        private ListeRubriquesBases _listeRubriquesAPlat;
        /// <summary>
        /// Numbers whose items are matched to a row by start and end period rather than by ancestor
        /// group; see SearchParentLine.
        /// </summary>
        private readonly List<string> _parentIsPeriod = new List<string>();

        /// <summary>
        /// Numeros may hold duplicates; BuildDicoData reads each number once.
        /// </summary>
        public List<string> Numeros { get; } = new List<string>();
        /// <summary>
        /// Only key items create rows, so with no keys GetDonneeLignes returns an empty list.
        /// </summary>
        public List<string> Keys { get; } = new List<string>();
        /// <summary>
        /// Chooses the emptiness rule in IsItAnEmptyLine: true drops mostly empty rows, false drops
        /// only fully empty ones.
        /// </summary>
        public bool RetireLignesIncompletes { get; set; } = true;

        internal FicheAEDListHelper(DADSUPaieManager dadsuPaieManager, IDADSUSalarie DADSUSalarie)
        {
            _dadsuPaieManager = dadsuPaieManager;
            _DADSUSalarie = DADSUSalarie;
            if (_DADSUSalarie != null)
                PeriodesActivite = _DADSUSalarie.DADSUSalariePeriodesActivite;
        }

        /// <summary>
        /// Null when the constructor got no employee.
        /// </summary>
        public UbiList<IDADSUSalariePeriodeActivite> PeriodesActivite { get; }

        public void AddNumero(string numero)
        {
            Numeros.Add(numero);
        }
        public void AddNumero(string numero, bool keyOrMandatoryCol)
        {
            AddNumero(numero, keyOrMandatoryCol, false);
        }
        /// <summary>
        /// keyOrMandatoryCol makes the number a row-creating key. parentIsPeriod makes its items
        /// match rows by period in SearchParentLine.
        /// </summary>
        public void AddNumero(string numero, bool keyOrMandatoryCol, bool parentIsPeriod)
        {
            Numeros.Add(numero);
            if (keyOrMandatoryCol)
                Keys.Add(numero);
            if (parentIsPeriod)
                _parentIsPeriod.Add(numero);
        }

        public bool IsKey(string numero)
        {
            return Keys.Contains(numero);
        }

        /// <summary>
        /// Choisir de se limiter à la dernière periode d'emploi du salarié
        /// </summary>
        public bool PrendreDernierePeriodeUniquement { get; set; }

        /// <summary>
        /// Choisir de ne pas prendre en compte la derniere période d'emploi du salarié
        /// </summary>
        public bool ExclureDernierePeriode { get; set; }

        /// <summary>
        /// Recuperer les données du salarié 
        /// </summary>
        private Dictionary<string, List<RubriqueBase>> BuildDicoData()
        {
            // The flat list is fetched only once per helper, and every number below searches that
            // same list.
            if (_listeRubriquesAPlat == null)
                _listeRubriquesAPlat = _dadsuPaieManager.GetListeRubriques_PourAffichage_APlat(null, false);
            var dico = new Dictionary<string, List<RubriqueBase>>();
            foreach (var rubriqueNum in Numeros)
            {
                // Repeated numbers are skipped. Numbers with no item get no entry at all, so later
                // steps never see them.
                if (!dico.ContainsKey(rubriqueNum))
                {
                    var listeDonnees = _listeRubriquesAPlat.FindAll(rubrique =>
                    {
                        return rubrique.Numero == rubriqueNum;
                    });

                    // La liste retournée peut être vide !
                    if (listeDonnees.Count > 0)
                    {
                        // Sorting happens only when a period filter is on. Paie items are ordered
                        // by start, end, nature group code, then unit group code. Any other item
                        // compares as equal.
                        if (PrendreDernierePeriodeUniquement || ExclureDernierePeriode)
                            listeDonnees.Sort((r1, r2) =>
                        {
                            var rp1 = r1 as RubriqueDonneePaie;
                            var rp2 = r2 as RubriqueDonneePaie;
                            if (rp1 != null && rp2 != null)
                            {
                                var cmp = rp1.DebutPeriode.CompareTo(rp2.DebutPeriode);
                                if (cmp == 0)
                                    cmp = rp1.FinPeriode.CompareTo(rp2.FinPeriode);
                                if (cmp == 0 && rp1.GetCodeNatureGroupe() != null && rp2.GetCodeNatureGroupe() != null)
                                    cmp = rp1.GetCodeNatureGroupe().CompareTo(rp2.GetCodeNatureGroupe());
                                if (cmp == 0 && rp1.GetCodeUniteGroupe() != null && rp2.GetCodeUniteGroupe() != null)
                                    cmp = rp1.GetCodeUniteGroupe().CompareTo(rp2.GetCodeUniteGroupe());
                                return cmp;
                            }
                            return 0;
                        });

                        // On choisit de prendre un jeu de données répondant à certaines périodes d'emploi.
                        var debutMinimaliste = listeDonnees.Count - 1;
                        if (PrendreDernierePeriodeUniquement || ExclureDernierePeriode)
                        {
                            if (listeDonnees.Count > 1)
                            {
                                if (listeDonnees[debutMinimaliste] is RubriqueDonneePaie periodeRubriqueRef)
                                {
                                    // Il est fréquent que les données soient répétées plusieurs fois sur une même période d'emploi.
                                    // => On isole le jeu de données correspondant à la période d'emploi la plus récente.
                                    for (var dc1 = debutMinimaliste - 1; dc1 >= 0; dc1--)
                                    {
                                        // Items that are not paie items are stepped over without
                                        // ending the run or moving its start.
                                        if (!(listeDonnees[dc1] is RubriqueDonneePaie result)) continue;
                                        if ( result.DebutPeriode != periodeRubriqueRef.DebutPeriode || result.FinPeriode != periodeRubriqueRef.FinPeriode) break;
                                        debutMinimaliste = dc1;
                                    }
                                }
                            }
                        }

                        // on ne garde que la période d'emploi la plus récente
                        if (PrendreDernierePeriodeUniquement)
                        {
                            // In the example, removing indexes 0 and 1 keeps B,B,B; with a single
                            // item nothing is removed. This flag wins if both are set.
                            listeDonnees.RemoveRange(0, debutMinimaliste);
                        }
                        // on ne garde que les périodes d'emploi excepté la plus récente
                        else if (ExclureDernierePeriode)
                        {
                            // In the example this keeps A,A. With a single item the list becomes
                            // empty but is still stored in the dictionary.
                            listeDonnees.RemoveRange(debutMinimaliste,listeDonnees.Count - debutMinimaliste);
                        }

                        dico.Add(rubriqueNum, listeDonnees);
                    }
                }

            }
            return dico;
        }

        /// <summary>
        /// Builds rows by position: the i-th item of each key number goes into row i, so the row
        /// count equals the longest key list. For example, key X with 3 items and key Y with 2 give
        /// 3 rows, the last holding only X and Parent. The first key to reach a row sets its Parent
        /// from that item's Parent.
        /// </summary>
        private List<Dictionary<string, RubriqueBase>> FillInPrimaryKeyData(Dictionary<string, List<RubriqueBase>> dicoRubriqueBase)
        {
            var listeLignes = new List<Dictionary<string, RubriqueBase>>();

            foreach (var keyValuePair in dicoRubriqueBase)
            {
                // Non-key numbers are left for FillInData.
                if (!IsKey(keyValuePair.Key)) continue;
                var listeRubriqueBase = keyValuePair.Value;

                var i = 0;
                foreach (var rubriqueBase in listeRubriqueBase)
                {
                    Dictionary<string, RubriqueBase> ligne;
                    // Row i may already exist from an earlier key item; only a new row is
                    // appended to the list.
                    if (listeLignes.Count > i)
                        ligne = listeLignes[i];
                    else
                    {
                        ligne = new Dictionary<string, RubriqueBase>();
                        listeLignes.Add(ligne);
                    }
                    var rubriqueDonnee = rubriqueBase as RubriqueDonnee;
                    if (!ligne.ContainsKey(keyValuePair.Key))
                    {
                        ligne.Add(keyValuePair.Key, rubriqueDonnee);
                        if (!ligne.ContainsKey("Parent"))
                            ligne.Add("Parent",rubriqueDonnee.Parent);
                    }
                    i++;
                }
            }

            return listeLignes;
        }

        /// <summary>
        /// Places each non-key item into the row SearchParentLine returns, then drops rows
        /// IsItAnEmptyLine judges empty. Only the first item of a number reaches a given row; later
        /// ones aimed at the same row are ignored. Items with no matching row are left out.
        /// </summary>
        private void FillInData(List<Dictionary<string, RubriqueBase>> listeLignes, Dictionary<string, List<RubriqueBase>> dicoBrute)
        {
            foreach (var keyValuePair in dicoBrute)
            {
                // Key numbers are skipped unless _listDonneesParPeriodesActivite is set, since
                // FillInPrimaryKeyData already put them in rows.
                if (_listDonneesParPeriodesActivite || !IsKey(keyValuePair.Key))
                {
                    var listeRubriqueBase = keyValuePair.Value;
                    foreach (var rubriqueBase in listeRubriqueBase)
                    {
                        // trouver la ligne concernée
                        var ligne = SearchParentLine(rubriqueBase, listeLignes, _parentIsPeriod.Contains(keyValuePair.Key));
                        if (ligne == null) continue;

                        if (rubriqueBase is RubriqueDonnee rubriqueDonnee && !ligne.ContainsKey(keyValuePair.Key))
                            ligne.Add(keyValuePair.Key, rubriqueDonnee);
                    }
                }
            }

            // Empty rows are gathered first and removed afterwards, because removing from
            // listeLignes inside the foreach over it would throw.
            var x = new List<Dictionary<string, RubriqueBase>>();
            foreach (var ligne in listeLignes)
            {
                if (IsItAnEmptyLine(ligne))
                {
                    x.Add(ligne);
                }
            }

            // remove ici
            foreach (var dict in x)
            {
                listeLignes.Remove(dict);
            }
        }

        /// <summary>
        /// Counts cells with no useful value: nulls, the Parent entry, RubriqueDonnee values that
        /// are null or empty, and values starting with "0" that parse as zero under invariant
        /// culture. So "0" counts but "0.5" does not, and other non-null items never count.
        /// </summary>
        private bool IsItAnEmptyLine(Dictionary<string, RubriqueBase> ligne)
        {
            var isEmptyLine = false;

            var c = 0;
            foreach (var dico in ligne)
            {
                if (dico.Value == null)
                {
                    c++;
                }
                else if (dico.Key == "Parent")
                {
                    c++;
                }
                else if (dico.Value is RubriqueDonnee)
                {
                    var value = ((RubriqueDonnee)dico.Value).Valeur;
                    // Pour eviter qu'il y ait des lignes ne contenant que des 0
                    // Par ex.il n'est pas rare d'avoir des 0. 
                    if (String.IsNullOrEmpty(value))
                    {
                        c++;
                    }
                    else if (value.StartsWith("0"))
                    {
                        double digit = -1;
                        var test = Double.TryParse(value, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out digit);
                        if (test && digit == 0)
                            c++;
                    }
                }
            }
            if (RetireLignesIncompletes)
            {
                // Every row gets a Parent entry when created, and it always counts, so a
                // three-entry row is dropped as soon as one of its other two cells counts.
                if (ligne.Count == 3 && c > 1)
                {
                    isEmptyLine = true;
                }
                else if (ligne.Count > 1)
                {
                    // Integer division truncates before the double conversion: 5 entries with c=4
                    // give 80 and the row is kept, while 6 entries with c=5 give 83 and it is
                    // dropped. A row holding only Parent is never dropped.
                    double pourcent = c * 100 / ligne.Count;
                    if (pourcent > 80)
                    {
                        isEmptyLine = true;
                    }
                }
            }
            else
            {
                // Without RetireLignesIncompletes a row is dropped only when every entry counts.
                if (ligne.Count > 1 && ligne.Count == c)
                {
                    isEmptyLine = true;
                }
            }
            return isEmptyLine;
        }

        /// <summary>
        /// Returns the first row whose Parent matches the item, or null when there are no keys or
        /// no row matches. Several rows with the same parent all resolve to the first one.
        /// </summary>
        private Dictionary<string, RubriqueBase> SearchParentLine(RubriqueBase rubriqueBase2Search, List<Dictionary<string, RubriqueBase>> listeLignes, bool parentIsPeriod)
        {
            if (Keys.Count == 0)
                return null;

            // On doit trouver le parent correspondant. 
            Dictionary<string, RubriqueBase> returnedLigne = null;
            foreach (var ligne in listeLignes)
            {
                if (!ligne.ContainsKey("Parent")) continue;
                // Period match: the item must be a paie item and the row's Parent a paie group,
                // with equal start and end once the item's periods are converted by ToDateTime.
                if (parentIsPeriod)
                {
                    // Lorsque le parent est en géneral une période opale 
                    var parentAsGroupePaie = ligne["Parent"] as RubriqueGroupePaie;
                    if (!(rubriqueBase2Search is RubriqueDonneePaie parentAsDonneePaie) || parentAsGroupePaie == null) continue;
                    if (parentAsDonneePaie.DebutPeriode.ToDateTime() != parentAsGroupePaie.DebutPeriode) continue;
                    if (parentAsDonneePaie.FinPeriode.ToDateTime() != parentAsGroupePaie.FinPeriode) continue;
                    returnedLigne = ligne;
                    break;
                }
                else
                {
                    // Group match: the item's ancestor found by the Parent's Numero must equal the
                    // Parent itself.
                    var parent = ligne["Parent"] as RubriqueGroupe;
                    if (parent is null) continue;
                    var ancetre = rubriqueBase2Search.FindAncetre(parent.Numero);
                    if (parent != null && ancetre != null && parent == ancetre)
                    {
                        returnedLigne = ligne;
                        break;
                    }
                }
            }
            return returnedLigne;
        }

        /// <summary>
        /// The three steps must run in this order. FillInPrimaryKeyData needs the dictionary, and
        /// FillInData both fills and prunes the rows it built.
        /// </summary>
        internal List<Dictionary<string, RubriqueBase>> GetDonneeLignes()
        {
            var dicoRubriqueBase = BuildDicoData();
            var listeLignes = FillInPrimaryKeyData(dicoRubriqueBase);
            FillInData(listeLignes, dicoRubriqueBase);
            return listeLignes;
        }

        /// <summary>
        /// Null when the number is absent from the row or its cell is not a RubriqueDonnee, such as
        /// Parent.
        /// </summary>
        private RubriqueDonnee GetTabDonnee(string numRubrique, Dictionary<string, RubriqueBase> ligneDonnees)
        {
            if (ligneDonnees.ContainsKey(numRubrique))
                return ligneDonnees[numRubrique] as RubriqueDonnee;
            return null;
        }

        /// <summary>
        /// Absent cells read as an empty string here and in the two accessors below.
        /// </summary>
        internal string GetTabDonneeValeur(string numRubrique, Dictionary<string, RubriqueBase> ligneDonnees)
        {
            var rubriqueDonnee = GetTabDonnee(numRubrique, ligneDonnees);

            return rubriqueDonnee != null ? rubriqueDonnee.Valeur : "";
        }

        internal string GetTabDonneeValeurEtLibelle(string numRubrique, Dictionary<string, RubriqueBase> ligneDonnees)
        {
            var rubriqueDonnee = GetTabDonnee(numRubrique, ligneDonnees);

            return rubriqueDonnee != null ? rubriqueDonnee.ValeurEtLibelle : "";
        }

        internal string GetTabDonneeLibelle(string numRubrique, Dictionary<string, RubriqueBase> ligneDonnees)
        {
            var rubriqueDonnee = GetTabDonnee(numRubrique, ligneDonnees);
            return rubriqueDonnee != null ? rubriqueDonnee.LibelleTable : "";
        }
    }
}
