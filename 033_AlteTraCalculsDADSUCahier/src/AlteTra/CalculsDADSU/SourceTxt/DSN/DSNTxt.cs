/*
 * Reads a DSN text file, one "number,quoted value" per line, into an ordered list of LigneDSN, and
 * picks header values such as the declaration date and type, sender name, SIREN and NIC, versions
 * and send mode out of the lines as they are parsed. GenereNoeudsDADSU then walks the
 * specification tree and uses up that list in order through one shared cursor, building group and
 * data rubriques whose values are loaded from, and saved back to, the LigneDSN objects. Trier
 * drops the filtered rubriques, can truncate decimals, sorts the children of each group and writes
 * the tree back out as text. While writing, it replaces S90.G00.90.001 with a running line count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.SourceTxt.Donnees.DSN;
using AlteTra.Outils;

namespace AlteTra.CalculsDADSU.SourceTxt.DSN
{
    public class DSNTxt : DSNBase
    {
        /// <summary>
        /// One parsed line. Creating one has side effects: its constructor writes recognised header
        /// rubriques into the owning DSNTxt.
        /// </summary>
        public class LigneDSN
        {
            public string Numero { get; set; }

            public string Valeur { get; set; }

            public LigneDSN(DSNTxt dsn, string numero, string valeur)
            {
                Numero = numero;
                Valeur = valeur;



                // Each recognised number sets one field on dsn and returns. Any other number only
                // keeps Numero and Valeur. Matches are exact and case-sensitive on the raw number
                // text.
                if (Numero == "S20.G00.05.005")
                {
                    dsn._dateDeclaration = DADSUDateHelper.StringToDateTime(Valeur);
                    return;                
                }

                if (Numero == "S10.G00.00.005")
                {
                    // Only the value 02 marks a real send; any other value, including null, sets
                    // it to false.
                    dsn.SetEnvoiReel((Valeur == "02"));
                    return;
                }

                if (Numero == "S10.G00.01.003")
                {
                    dsn.RaisonSocialeEmetteur = Valeur;
                    return;
                }

                if (Numero == "S21.G00.06.001")
                {
                    dsn.SirenEmetteur = Valeur;
                    return;
                }

                if (Numero == "S21.G00.11.001")
                {
                    dsn.NicEmetteur = Valeur;
                    return;
                }

                if (Numero == "S10.G00.00.006")
                {
                    dsn.VersionDSN = DSNTypesHelper.StringToVersion(Valeur);
                    return;
                }

                if (Numero == "S20.G00.05.001")
                {
                    dsn._message = Valeur;
                    return;
                }

                if (Numero == "S10.G01.00.011")
                {
                    dsn.Version = DADSUTypesHelper.StringToVersion(Valeur);
                    return;
                }

                if (Numero == "S20.G00.05.002")
                {
                    dsn._typeDeclaration = SxxBase.TypeDeclarationStringToEnum(Valeur);
                    return;
                }

                if (Numero == "S20.G00.05.007")
                {
                    // Kept as raw text, because _getFichier writes this value back unchanged for
                    // S20.G00.05.007.
                    dsn._dateConstitution = valeur;
                    return;
                }

            }
        }

        #region Membres

        /// <summary>
        /// Full text of the file as read, with each line rejoined using the platform newline.
        /// </summary>
        private string _fichierLu;
        /// <summary>
        /// Parsed lines in file order. Building the tree depends on this order following the
        /// specification tree, because a single cursor moves through the list once.
        /// </summary>
        private readonly List<LigneDSN> _dsnTexte = new List<LigneDSN>();
        /// <summary>
        /// Stays at the time of construction when no S20.G00.05.005 line is present; DebutPeriode
        /// and FinPeriode both return it.
        /// </summary>
        private DateTime _dateDeclaration = DateTime.Now;
        private TypeDeclarationDADSU_Cahier _typeDeclaration = TypeDeclarationDADSU_Cahier.Normale;
        private string _message;
        private string _dateConstitution;

        #endregion

        #region Constructeurs

        public DSNTxt(StreamReader fichierDSN)
        {
            var sb = new StringBuilder();


            // Every line goes into _fichierLu, but only the lines SplitLigne accepts become
            // LigneDSN entries.
            for (string tampon = fichierDSN.ReadLine(); tampon != null; tampon = fichierDSN.ReadLine())
            {
                sb.AppendLine(tampon);
                if (SplitLigne(tampon, out string numeroRubrique, out string value))
                {
                    _dsnTexte.Add(new LigneDSN(this, numeroRubrique, value));
                }
            }

            _fichierLu = sb.ToString();

        }
        
        /// <summary>
        /// Splits at the first comma only, so commas inside the value are kept, then drops the
        /// first and last characters of the value, which are the quotes. Example:
        /// S21.G00.06.001,'ABC' gives numero S21.G00.06.001 and valeur ABC. An empty line or a line
        /// with no comma returns false, and nothing after the comma gives a null value.
        /// </summary>
        public static bool SplitLigne(string ligne, out string numero, out string valeur)
        {
            numero = null;
            valeur = null;

            if (string.IsNullOrEmpty(ligne))
                return false;

            var t = ligne.Split(new[] { ',' }, 2); // On s'attend à un format XX.XX.XX.XX,"XXXXXXXXX"

            if (t.Length == 2)
            {
                numero = t[0];
                valeur = !string.IsNullOrEmpty(t[1]) ? t[1].Substring(1, t[1].Length - 2) : null;

                return true;
            }

            return false;
        }
        
        #endregion

        /// <summary>
        /// Lire les données du fichier txt
        /// </summary>
        /// <param name="indiceTxt"></param>
        /// <param name="noeud"></param>
        /// <param name="parent"></param>
        /// <param name="debutPeriode"></param>
        /// <param name="finPeriode"></param>
        private void _addObjet(ref int indiceTxt, SxxGroupe noeud, RubriqueGroupeDSNTxt parent, DateTime? debutPeriode, DateTime? finPeriode)
        {
            // Builds one occurrence of the group noeud. Only top-level occurrences, with no
            // parent, go into ListeRubriquesGenerees_Arbre; nested ones are linked only through
            // the parent argument.
            var rubrique = new RubriqueGroupeDSNTxt(this, parent, noeud, debutPeriode, finPeriode, null);

            if (parent == null)
                ListeRubriquesGenerees_Arbre.Add(rubrique);

            foreach (var enfant in noeud.Enfants)
            {
                // A data child uses up the line under the cursor only when the line's number
                // matches exactly. Otherwise the cursor stays put and the child gets no rubrique,
                // so absent data is skipped and the line order is kept.
                if (typeof(SxxDonnee).IsAssignableFrom(enfant.GetType()) && indiceTxt < _dsnTexte.Count)
                {
                    var ligne = _dsnTexte[indiceTxt];
                    if (ligne.Numero == enfant.Numero)
                    {
                        new RubriqueDonneeDSNTxt(ligne, rubrique, enfant);
                        indiceTxt++;
                    }
                }

                // Group children recurse with the same cursor, so they consume the lines that
                // follow the data already read.
                if (typeof(SxxGroupe).IsAssignableFrom(enfant.GetType()))
                {
                    _genereNoeudDADSU(ref indiceTxt, (SxxGroupe)enfant, rubrique, noeud.Source);
                }
            }
        }

        private void _genereNoeudDADSU(ref int indiceTxt, SxxGroupe noeud, RubriqueGroupeDSNTxt parent, SourceDADSU_Cahier sourceEnCours)
        {
            DateTime? debutPeriode = null;
            // Repeats the group for as long as the line under the cursor belongs to it, so each
            // repeated block in the file yields one occurrence. Periods are passed as null.
            while (_rubriqueDADSUStockeeAppartientNoeud(indiceTxt, noeud))
            {
                _addObjet(ref indiceTxt, noeud, parent, debutPeriode, null);
            }
        }

        protected override void GenereNoeudsDADSU(SxxGroupe noeud)
        {
            // An empty file, or one with no parsable lines, produces no tree.
            if (_dsnTexte.Count == 0)
                return;

            // The cursor starts at the first line, with no parent group.
            var indiceTxt = 0;
            _genereNoeudDADSU(ref indiceTxt, noeud, null, SourceDADSU_Cahier.Aucune);
        }

        /// <summary>
        /// Regarde si la rubrique présent dans le fichier se trouve bien dans le noeud DADSU
        /// </summary>
        /// <param name="indiceTxt"></param>
        /// <param name="noeud"></param>
        /// <returns></returns>
        private bool _rubriqueDADSUStockeeAppartientNoeud(int indiceTxt, SxxGroupe noeud)
        {
            // A cursor outside the list means there are no lines left, which ends the repetition
            // loop in _genereNoeudDADSU.
            if (indiceTxt > _dsnTexte.Count - 1 || indiceTxt < 0)
                return false;

            var numero = _dsnTexte[indiceTxt].Numero;
            return noeud.EstParent(numero);
        }
        
        /// <summary>
        /// Copies the stored line values into every data rubrique selected for the message. The
        /// cast expects each of them to have been built by _addObjet.
        /// </summary>
        protected override void ChargerDonnees(MessageDADSU_Cahier message)
        {
            //On charge les données en fonction du message envoyé
            foreach (var donnee in ListeDonnees_PourMessageEtLecture_APlat(message))
            {
                ((RubriqueDonneeDSNTxt)donnee).Load();
            }
        }

        /// <summary>
        /// Sauvegarder les données en fonction du message envoyé
        /// </summary>
        /// <param name="message"></param>
        public override void SauvegarderDonnees(MessageDADSU_Cahier message)
        {
            // The reverse of ChargerDonnees: each selected rubrique writes its Valeur back into
            // its LigneDSN.
            foreach (var donnee in ListeDonnees_PourMessageEtLecture_APlat(message))
            {
                ((RubriqueDonneeDSNTxt)donnee).Save();
            }
        }

        /// <summary>
        /// Returns true when there is no filter. Otherwise the list names the rubriques to drop, so
        /// a match returns false.
        /// </summary>
        private static bool _aGarder(RubriqueBase rubrique, List<string> rubriquesFiltrees)
        {
            if ((rubriquesFiltrees == null) || rubriquesFiltrees.Count == 0)
                return true;

            return !rubriquesFiltrees.Contains(rubrique.Numero);
        }


        /// <summary>
        /// Cuts a numeric value at its first dot when truncation is on. Example: 1250.75 becomes
        /// 1250. A value with no dot, or one starting with a dot such as .5, is left as it is.
        /// </summary>
        private static void _aTronquer(RubriqueDonnee rubrique, bool tronquerMontants)
        {
            if (!tronquerMontants)
                return;

            if (rubrique.Nature != TypeNature.Numerique)
                return;

            if (string.IsNullOrEmpty(rubrique.Valeur))
                return;

            var dot = rubrique.Valeur.IndexOf(".");
            if (dot > 0)
                rubrique.Valeur = rubrique.Valeur.Remove(dot, rubrique.Valeur.Length - dot);
        }


        /// <summary>
        /// Walks the children from last to first. A filtered child gets Parent set to null and is
        /// not processed further; a subgroup is sorted recursively; a data child may be truncated.
        /// </summary>
        private static void _trier(RubriqueGroupe groupeParent, bool tronquerMontants, List<string> rubriquesFiltrees)
        {
            for (var i = groupeParent.EnfantsDuplicationOuSauvegarde.Count - 1; i >= 0; i--)
            {

                var element = groupeParent.EnfantsDuplicationOuSauvegarde[i];

                if (!_aGarder(element, rubriquesFiltrees))
                {
                    element.Parent = null;
                    continue;
                }

                if (element is RubriqueGroupe sousGroupe)
                {
                    _trier(sousGroupe, tronquerMontants, rubriquesFiltrees);
                }
                else
                {
                    _aTronquer(element as RubriqueDonnee, tronquerMontants);
                }
            }

            // Children sort by Numero. Ties are treated as groups and broken by end period, then
            // start period, then the values of their data children compared column by column.
            groupeParent.EnfantsDuplicationOuSauvegarde.Sort(delegate (RubriqueBase item1, RubriqueBase item2)
                                                             {
                                                                 // The same reference compares equal before any field
                                                                 // is read.
                                                                 if (item1 == item2)
                                                                     return 0;

                                                                 var resp = item1.Numero.CompareTo(item2.Numero);
                                                                 if (resp != 0)
                                                                     return resp;

                                                                 var i1 = (RubriqueGroupe)item1;
                                                                 var i2 = (RubriqueGroupe)item2;

                                                                 resp = PaieOutils.CompareNullableProperty(i1.FinPeriode, i2.FinPeriode);
                                                                 if (resp != 0)
                                                                     return resp;

                                                                 resp = PaieOutils.CompareNullableProperty(i1.DebutPeriode, i2.DebutPeriode);
                                                                 if (resp != 0)
                                                                     return resp;

                                                                 // Example: data values (A, B) against (A, C) first
                                                                 // differ at column 1, so B against C decides. Groups
                                                                 // equal on every shared column compare as 0.
                                                                 var indexColonne = 0;
                                                                 do
                                                                 {
                                                                     var s1 = indexColonne < i1.DonneesEnfantsDuplicationOuSauvegarde.Count ? i1.DonneesEnfantsDuplicationOuSauvegarde[indexColonne].Valeur : null;
                                                                     var s2 = indexColonne < i2.DonneesEnfantsDuplicationOuSauvegarde.Count ? i2.DonneesEnfantsDuplicationOuSauvegarde[indexColonne].Valeur : null;

                                                                     resp = PaieOutils.CompareNullableProperty(s1, s2);
                                                                     if (resp != 0)
                                                                         return resp;

                                                                     indexColonne++;
                                                                 } while (indexColonne < i1.DonneesEnfantsDuplicationOuSauvegarde.Count && indexColonne < i2.DonneesEnfantsDuplicationOuSauvegarde.Count);

                                                                 return 0;
                                                             });
        }

        /// <summary>
        /// Rebuilds the text depth-first, writing each data rubrique as number,'value' and skipping
        /// values that format to empty. nbRubriques is passed by ref, so the count runs across all
        /// groups and all roots.
        /// </summary>
        private string _getFichier(RubriqueGroupe groupe, ref int nbRubriques)
        {
            var text = new StringBuilder();

            foreach (var enfant in groupe.EnfantsDuplicationOuSauvegarde)
            {
                if (enfant is RubriqueDonnee rd)
                {
                    var valeur = ((SxxDonnee)rd.RubriqueCahierTechnique).ValeurPourFichier(rd.Valeur, rd, MessageInitial);
                    if (string.IsNullOrEmpty(valeur))
                        continue;

                    nbRubriques += 1;

                    if (rd.Numero == "S90.G00.90.001")
                    {
                        // The count includes this line plus one more. Example: written as the 50th
                        // line, it receives 51.
                        valeur = (nbRubriques + 1).ToString();
                    }
                    else if (rd.Numero == "S20.G00.05.007")
                    {
                        // Replaced by the raw text read from the file instead of the formatted
                        // value.
                        valeur = _dateConstitution;
                    }

                    text.AppendLine(rd.Numero + ",'" + valeur + "'");
                }
                else if (enfant is RubriqueGroupe g)
                {
                    // Partly loaded groups are completed before their children are read.
                    enfant.LoadChargementPartiel();
                    var sousTxt = _getFichier(g, ref nbRubriques);
                    if (!string.IsNullOrEmpty(sousTxt))
                    {
                        text.Append(sousTxt);
                    }
                }
            }

            return text.ToString();

        }


        internal string Trier(bool tronquerMontants, List<string> rubriquesFiltrees)
        {
            // Does for the roots what _trier does for children: filtered roots get Parent set to
            // null and groups are cleaned and sorted. The root list itself is not sorted.
            for (var i = ListeRubriquesGenerees_Arbre.Count - 1; i >= 0; i--)
            {
                var element = ListeRubriquesGenerees_Arbre[i];

                if (!_aGarder(element, rubriquesFiltrees))
                {
                    element.Parent = null;
                    continue;
                }

                if (element is RubriqueGroupe e)
                    _trier(e, tronquerMontants, rubriquesFiltrees);

            }


            var text = new StringBuilder();

            var nbRubriques = 0;


            foreach (var e in ListeRubriquesGenerees_Arbre)
            {
                // Each root is written as a group, and nbRubriques carries over from one root to
                // the next.
                text.Append(_getFichier(e as RubriqueGroupe, ref nbRubriques));
            }

            return text.ToString();
        }
        /// <summary>
        /// Both period bounds are the declaration date, and the periodicity is always monthly.
        /// </summary>
        public override DateTime DebutPeriode => _dateDeclaration;

        public override DateTime FinPeriode => _dateDeclaration;

        public override PeriodiciteDADSU_Cahier Periodicite => PeriodiciteDADSU_Cahier.Mensuelle;

        public override TypeDeclarationDADSU_Cahier TypeDeclaration => _typeDeclaration;

        /// <summary>
        /// Charger in DSNTxtManager loads values for this message.
        /// </summary>
        public override MessageDADSU_Cahier MessageInitial => MessageDADSU_Cahier.Aucun;
    }
}
