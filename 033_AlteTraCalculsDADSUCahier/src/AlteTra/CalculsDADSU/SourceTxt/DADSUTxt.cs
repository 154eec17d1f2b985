using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.SourceTxt.Donnees;
using AlteTra.Outils;

namespace AlteTra.CalculsDADSU.SourceTxt
{
    /// <summary>
    /// Implémentation de DADSUBase avec une source Txt.
    /// </summary>
    public class DADSUTxt : DADSUBase
    {
        /// <summary>
        /// Descriptif d'une ligne dadsu sauvegardée (numero rubrique + valeur).
        /// </summary>
        public class LigneDADSU
        {
            /// <summary>
            /// Numero de la rubrique DADSU (S20.G01.00.005).
            /// </summary>
            public string Numero { get; set; }

            /// <summary>
            /// Valeur stockée.
            /// </summary>
            public string Valeur { get; set; }

            /// <summary>
            /// Initialisation des données.
            /// </summary>
            public LigneDADSU(DADSUTxt dadsu, string numero, string valeur)
            {
                Numero = numero;
                Valeur = valeur;

                // Constructing a line has side effects: known header numbers fill the matching
                // DADSUTxt fields as the file is read, and the last occurrence wins.
                if (Numero == "S20.G01.00.003.001")
                {
                    dadsu._debutPeriode = DADSUDateHelper.StringToDateTime(Valeur);
                }
                else
                {
                    if (Numero == "S20.G01.00.003.002")
                    {
                        dadsu._finPeriode = DADSUDateHelper.StringToDateTime(Valeur);
                    }
                    else
                    {
                        if (Numero == "S20.G01.00.004.001")
                        {
                            dadsu._message = SxxBase.MessageStringToEnum(Valeur);
                        }
                        else
                        {
                            if (Numero == "S10.G01.00.010")
                            {
                                // 01 = test
                                // 02 = vrai
                                dadsu.SetEnvoiReel(Valeur == "02");
                            }
                            else
                            {
                                if (Numero == "S10.G01.00.011")
                                {
                                    dadsu.Version = DADSUTypesHelper.StringToVersion(Valeur);
                                }
                                else
                                {
                                    if (Numero == "S20.G01.00.018")
                                    {
                                        dadsu._periodicite = S20_G01_00_018.GetPeriodiciteFromString(Valeur);
                                    }
                                    else
                                    {
                                        if (Numero == "S20.G01.00.004.002")
                                        {
                                            dadsu._typeDeclaration = SxxBase.TypeDeclarationStringToEnum(Valeur);
                                        }
                                        else
                                        {
                                            if (Numero == "S20.G01.00.013.002")
                                            {
                                                // On a parse failure, TryParse writes 0 into
                                                // _numeroOrdre and overwrites the default of 1.
                                                Int32.TryParse(Valeur, out dadsu._numeroOrdre);
                                            }
                                            else
                                            {
                                                if (Numero == "S20.G01.00.005")
                                                {
                                                    int c;
                                                    if (Int32.TryParse(Valeur, out c))
                                                    {
                                                        // Example: a value of 23 gives fraction number 2 out
                                                        // of 3. When the value does not parse, both fields
                                                        // keep their default of 1.
                                                        dadsu.NumeroFraction = c / 10;
                                                        dadsu.NombreFraction = c % 10;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #region Attributs privés

        /// <summary>
        /// These defaults apply when the file lacks the matching rubric.
        /// </summary>
        private DateTime _debutPeriode = DateTime.MinValue;
        private DateTime _finPeriode = DateTime.MinValue;
        private PeriodiciteDADSU_Cahier _periodicite;
        private TypeDeclarationDADSU_Cahier _typeDeclaration = TypeDeclarationDADSU_Cahier.Normale;
        private MessageDADSU_Cahier _message;
        private int _numeroOrdre = 1;
        
        /// <summary>Correspond à S20.G01.00.005 (remove last digit from)</summary>
        public int NumeroFraction
        {
            get;
            private set;
        } = 1;

        /// <summary>Correspond à S20.G01.00.005 (last digit)</summary>
        public int NombreFraction
        {
            get;
            private set;
        } = 1;

        private readonly List<LigneDADSU> _dadsuTexte = new List<LigneDADSU>();
        private readonly string _fichierLu;
        #endregion

        #region implémentation abstrait classe de base

        /// <summary>
        /// Debut de la période de la déclaration.
        /// </summary>
        public override DateTime DebutPeriode
        {
            get
            {
                return _debutPeriode;
            }
        }

        /// <summary>
        /// Fin de la période de la déclaration.
        /// </summary>
        public override DateTime FinPeriode
        {
            get
            {
                return _finPeriode;
            }
        }

        /// <summary>
        /// Periodicité de cette déclaration.
        /// </summary>
        public override PeriodiciteDADSU_Cahier Periodicite
        {
            get
            {
                return _periodicite;
            }
        }

        /// <summary>
        /// Méthode de création, retourne le type de la déclaration DADSU.
        /// </summary>
        public override TypeDeclarationDADSU_Cahier TypeDeclaration
        {
            get
            {
                return _typeDeclaration;
            }
        }

        /// <summary>
        /// Méthode de création, retourne le type du message de la déclaration DADSU.
        /// </summary>
        public override MessageDADSU_Cahier MessageInitial
        {
            get
            {
                return _message;
            }
        }

        #endregion

        /// <summary>
        /// Numéro d'ordre de la déclaration (S20.G01.00.013.002).
        /// </summary>
        public int NumeroOrdre
        {
            get
            {
                return _numeroOrdre;
            }
        }

        /// <summary>
        /// Découpe une ligne du fichier en numéro de rubrique et valeur (sans les quotes).
        /// </summary>
        /// <param name="ligne">Ligne lue.</param>
        /// <param name="numero">Numéro de la rubrique.</param>
        /// <param name="valeur">Valeur de la rubrique.</param>
        /// <returns>vrai si la ligne a pu être découpée</returns>
        public static bool SplitLigne(string ligne, out string numero, out string valeur)
        {
            numero = null;
            valeur = null;

            if (string.IsNullOrEmpty(ligne))
            {
                return false;
            }

            string[] parties = ligne.Split(new char[] { ',' }, 2);
            if (parties.Length != 2)
            {
                return false;
            }

            numero = parties[0];
            // The first and last characters are stripped as quotes without being checked. A value
            // of one character makes Substring throw, and an empty value becomes null. Only the
            // first comma separates the parts, so commas inside the value are kept.
            valeur = string.IsNullOrEmpty(parties[1]) ? null : parties[1].Substring(1, parties[1].Length - 2);
            return true;
        }

        /// <summary>
        /// Initialise un nouvel objet de type <see cref="DADSUTxt"/> à partir du fichier.
        /// </summary>
        /// <param name="fichierDADSU">Fichier.</param>
        public DADSUTxt(StreamReader fichierDADSU)
        {
            StringBuilder stream = new StringBuilder();
            String valeur = fichierDADSU.ReadLine();

            while (valeur != null)
            {
                // The raw text is kept unchanged, including lines that do not split, because
                // Eclater returns it as is for messages that are not Complete.
                stream.AppendLine(valeur);

                string numero;
                string value;

                // SxxG01.00.00.001,'14'
                if (SplitLigne(valeur, out numero, out value))
                {
                    _dadsuTexte.Add(new LigneDADSU(this, numero, value));
                }

                valeur = fichierDADSU.ReadLine();
            }

            _fichierLu = stream.ToString();
        }

        /// <summary>
        /// Permet d'ajouter un noeud SxxBase à l'arbre DADSU (concerne aussi bien des rubriques enfants que parent).
        /// </summary>
        /// <param name="indiceTxt">Indice du tableau de rubriques dadsu correspondant au numéro.</param>
        /// <param name="noeud">Noeud de type SxxBase Définition.</param>
        /// <param name="parent">Rubrique DADSU parent de la rubrique à ajouter.</param>
        /// <param name="debutPeriode">debut periode (generique ou rubrique)</param>
        /// <param name="finPeriode">fin periode (generique ou ruborique)</param>
        private void _addObjet(ref int indiceTxt, SxxGroupe noeud, RubriqueGroupeTxt parent, DateTime? debutPeriode, DateTime? finPeriode)
        {
            RubriqueGroupeTxt groupe = new RubriqueGroupeTxt(this, parent, noeud, debutPeriode, finPeriode, null);

            if (parent == null)
            {
                ListeRubriquesGenerees_Arbre.Add(groupe);
            }

            foreach (SxxBase enfantNoeud in noeud.Enfants)
            {
                // Stored lines are consumed strictly in order. A data child is only filled when
                // the next stored line has exactly its number; otherwise it is skipped and the
                // index does not move.
                if (typeof(SxxDonnee).IsAssignableFrom(enfantNoeud.GetType()) && indiceTxt < _dadsuTexte.Count)
                {
                    LigneDADSU rubriqueStockee = _dadsuTexte[indiceTxt];
                    if (rubriqueStockee.Numero == enfantNoeud.Numero)
                    {
                        new RubriqueDonneeTxt(rubriqueStockee, groupe, enfantNoeud);
                        indiceTxt++;
                    }
                }

                // The child group is generated with the parent's Source, which decides below
                // whether it repeats or is created once.
                if (typeof(SxxGroupe).IsAssignableFrom(enfantNoeud.GetType()))
                {
                    _genereNoeudDADSU(ref indiceTxt, (SxxGroupe)enfantNoeud, groupe, noeud.Source);
                }
            }
        }

        /// <summary>
        /// Generation de l'arbre DADSU.
        /// </summary>
        /// <param name="indiceTxt">Indice du tableau de rubriques dadsu correspondant au numéro.</param>
        /// <param name="noeud">Noeud de type SxxGroupe Définition.</param>
        /// <param name="parent">Rubrique DADSU parent de la rubrique à ajouter.</param>
        /// <param name="sourceEnCours">jeton source du type a ajouter (evite de creer les calques avec smartdate).</param>
        private void _genereNoeudDADSU(ref int indiceTxt, SxxGroupe noeud, RubriqueGroupeTxt parent, SourceDADSU_Cahier sourceEnCours)
        {
            DateTime? debutPeriode = null;
            DateTime? finPeriode = null;

            // A group of the same source as its parent repeats as long as the next stored line
            // belongs to it, which handles repeated blocks.
            if (noeud.Source == sourceEnCours)
            {
                while (_rubriqueDADSUStockeeAppartientNoeud(indiceTxt, noeud))
                {
                    // loop _addObjet()
                    _addObjet(ref indiceTxt, noeud, parent, debutPeriode, finPeriode);
                }
            }
            else
            {
                // The sender group is always created exactly once, even when no line matches, and
                // it carries the declaration period.
                if (noeud.Source == SourceDADSU_Cahier.Emetteur)
                {
                    debutPeriode = DebutPeriode;
                    finPeriode = FinPeriode;

                    _addObjet(ref indiceTxt, noeud, parent, debutPeriode, finPeriode);
                }
                else
                {
                    // Groups whose source is neither the current one nor directly under it are not
                    // generated, and their lines are not consumed.
                    if (GetSourceParent(noeud.Source) == sourceEnCours)
                    {
                        while (_rubriqueDADSUStockeeAppartientNoeud(indiceTxt, noeud))
                        {
                            // loop _addObjet()
                            _addObjet(ref indiceTxt, noeud, parent, debutPeriode, finPeriode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Chargement données.
        /// </summary>
        /// <param name="noeud">Racine de la DADSU.</param>
        protected override void GenereNoeudsDADSU(SxxGroupe noeud)
        {
            // An empty file builds no tree at all.
            if (_dadsuTexte.Count == 0)
            {
                return;
            }

            int indiceTxt = 0;
            _genereNoeudDADSU(ref indiceTxt, noeud, null, SourceDADSU_Cahier.Aucune);
        }

        /// <summary>
        /// Retourne si la rubrique existe dans la liste des éléments chargés depuis le fichier.
        /// </summary>
        /// <param name="numero">Numéro de la rubriquer DADSU.</param>
        /// <returns>LigneDADSU ou null si non trouvée</returns>
        private LigneDADSU _getRubriqueDADSUStockee(string numero)
        {
            return _dadsuTexte.Find(delegate(LigneDADSU item) { return item.Numero == numero; });
        }

        /// <summary>
        /// Permet de vérifier si la rubrique dadsu lue fraichement depuis le fichier par rapport à sont indice appartien au noeud en cours.
        /// </summary>
        /// <param name="indiceTxt">Indice du tableau de la rubrique dadsu concerné.</param>
        /// <param name="noeud">Noeud de définition noeud à tester avec la rubrique.</param>
        /// <returns>Booléen d'appartenance</returns>
        private bool _rubriqueDADSUStockeeAppartientNoeud(int indiceTxt, SxxGroupe noeud)
        {
            if (indiceTxt > _dadsuTexte.Count - 1 || indiceTxt < 0)
            {
                return false;
            }

            string numero = _dadsuTexte[indiceTxt].Numero;
            return noeud.EstParent(numero);
        }

        /// <summary>
        /// Chargement données.
        /// </summary>
        /// <param name="message">Message à charger</param>
        protected override void ChargerDonnees(MessageDADSU_Cahier message)
        {
            foreach (RubriqueDonnee rubrique in ListeDonnees_PourMessageEtLecture_APlat(message))
            {
                ((RubriqueDonneeTxt)rubrique).Load();
            }
        }

        /// <summary>
        /// Sauvegarde données.
        /// </summary>
        /// <param name="message">Message à sauvegarder.</param>
        public override void SauvegarderDonnees(MessageDADSU_Cahier message)
        {
            foreach (RubriqueDonnee rubrique in ListeDonnees_PourMessageEtLecture_APlat(message))
            {
                ((RubriqueDonneeTxt)rubrique).Save();
            }
        }

        /// <summary>
        /// Cas de l'envoi d'un complémentaire.
        /// </summary>
        private bool _filtreEclatement(RubriqueBase rubrique)
        {
            // Filtrage cumuls a partir de 2010 12 01 (option envoi cumul n)
            if (rubrique.Numero == "S10.G01.00.008")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Ajoute un message.
        /// </summary>
        private void _ajouteMessage(Hashtable liste, MessageDADSU_Cahier message)
        {
            // filtre une fonction pour ne pas envoyer les rappels
            string fluxEnvoi = GetFluxEnvoi(message, _filtreEclatement, this.EnvoiReel);

            if (!string.IsNullOrEmpty(fluxEnvoi))
            {
                // Hashtable.Add throws on a duplicate key, so each message type can be added only
                // once.
                liste.Add(SxxBase.MessageEnumToString(message), fluxEnvoi);
            }
        }

        /// <summary>
        /// Méthode d'éclatement pour TDS - IRC - IP CAS ATTENTION NON COMPATIBLE AVEC LE CAS CP COMPLEMENTAIRE NAT !!!!!
        /// </summary>
        /// <returns>Table de Hachage avec comme clé le type du message (Aucun, Complémentaire, Complète, TDS, IRCinfo, IP)
        /// et d'objet string (valeur) comme fichier généré (lisible) par ce message, ou null si rien</returns>
        public Hashtable Eclater()
        {
            Hashtable listeDadsu = new Hashtable();

            // Only a Complete declaration is split, into the TDS, IRC and IP messages; any other
            // message is returned as the original text under its own key.
            if (_message == MessageDADSU_Cahier.Complete)
            {
                _ajouteMessage(listeDadsu, MessageDADSU_Cahier.TDS);
                _ajouteMessage(listeDadsu, MessageDADSU_Cahier.IRC);
                _ajouteMessage(listeDadsu, MessageDADSU_Cahier.IP);
            }
            else
            {
                listeDadsu.Add(SxxBase.MessageEnumToString(_message), _fichierLu);
            }

            return listeDadsu;
        }

        /// <summary>
        /// Calcul pour réinitialiser la dadsu aux rubriques filtrées.
        /// </summary>
        internal string Trier(bool tronquerMontants, List<String> rubriquesFiltrees)
        {
            // Tri et filtre des éléments
            for (int idx = this.ListeRubriquesGenerees_Arbre.Count - 1; idx >= 0; idx--)
            {
                RubriqueBase rubrique = this.ListeRubriquesGenerees_Arbre[idx];

                if (_aGarder(rubrique, rubriquesFiltrees))
                {
                    RubriqueGroupe groupeParent = rubrique as RubriqueGroupe;
                    if (groupeParent != null)
                    {
                        _trier(groupeParent, tronquerMontants, rubriquesFiltrees);
                    }
                }
                else
                {
                    rubrique.Parent = null;
                }
            }

            // Exportation des données
            StringBuilder resultat = new StringBuilder();
            int nbRubriques = 0;
            foreach (RubriqueBase rubrique in this.ListeRubriquesGenerees_Arbre)
            {
                // The as cast yields null for a top-level item that is not a group, and
                // _getFichier would then fail on it.
                resultat.Append(this._getFichier(rubrique as RubriqueGroupe, ref nbRubriques));
            }

            return resultat.ToString();
        }

        /// <summary>Recherche si une rubrique est à garder</summary>
        /// <param name="rubrique">rubrique testée</param>
        /// <param name="rubriquesFiltrees">liste de rubriques à exclure</param>
        /// <returns>vrai si la rubrique n'est pas à exclure</returns>
        private static bool _aGarder(RubriqueBase rubrique, List<String> rubriquesFiltrees)
        {
            if (rubriquesFiltrees == null || rubriquesFiltrees.Count == 0)
            {
                return true;
            }

            return !rubriquesFiltrees.Contains(rubrique.Numero);
        }
        
        /// <summary>Tronque les valeurs des montants (partie décimale)</summary>
        /// <param name="rubrique">rubrique à tronquer</param>
        /// <param name="tronquerMontants">Vrai si montants troncables</param>
        private static void _aTronquer(RubriqueDonnee rubrique, bool tronquerMontants)
        {
            if (!tronquerMontants)
            {
                return;
            }

            if (rubrique.Nature != TypeNature.Numerique)
            {
                return;
            }

            if (String.IsNullOrEmpty(rubrique.Valeur))
            {
                return;
            }
            
            var iDecimal = rubrique.Valeur.IndexOf(".");

            // A point at index 0 is left untouched; otherwise everything from the point onwards is
            // dropped. Example: "123.45" becomes "123".
            if (iDecimal > 0)

            {
                rubrique.Valeur = rubrique.Valeur.Remove(iDecimal, rubrique.Valeur.Length - iDecimal);
            }
        }

        /// <summary>Exclut les rubriques non souhaitées et trie les valeurs du groupe</summary>
        /// <param name="groupeParent">groupe DADSU</param>
        /// <param name="tronquerMontants">Vrai si montants troncables</param>
        /// <param name="rubriquesFiltrees">liste de rubriques à exclure</param>
        private static void _trier(RubriqueGroupe groupeParent, bool tronquerMontants, List<String> rubriquesFiltrees)
        {
            // Liste des rubriques à enlever ses enfants non retenus
            for (int c = groupeParent.EnfantsDuplicationOuSauvegarde.Count - 1; c >= 0; c--)
            {
                RubriqueBase enfant = groupeParent.EnfantsDuplicationOuSauvegarde[c];

                if (!_aGarder(enfant, rubriquesFiltrees))
                {
                    enfant.Parent = null;
                    continue;
                }

                RubriqueGroupe enfantEnTantQueGroupe = enfant as RubriqueGroupe;

                if (enfantEnTantQueGroupe != null)
                {
                    _trier(enfantEnTantQueGroupe, tronquerMontants, rubriquesFiltrees);
                    continue;
                }

                // A child that is neither a group nor a data item gives null here, and _aTronquer
                // would then throw on it.
                _aTronquer(enfant as RubriqueDonnee, tronquerMontants);
            }

            // Tri Alphabétique pour les rubriques à traiter également les bloc a_* (ou S21.G05.00.009.001)
            groupeParent.EnfantsDuplicationOuSauvegarde.Sort(delegate(RubriqueBase item1, RubriqueBase item2)
                {
                    if (item1 == item2)
                    {
                        return 0;
                    }

                    // Numéroation des rubriques S10.00... puis alphabétique des groupes S20.
                    int c = item1.Numero.CompareTo(item2.Numero);
                    if (c != 0)
                    {
                        return c;
                    }

                    // The casts assume that equal numbers only occur between groups; two data
                    // items with the same number would give null here.
                    RubriqueGroupe groupe1 = item1 as RubriqueGroupe;
                    RubriqueGroupe groupe2 = item2 as RubriqueGroupe;

                    // Période fin rubrique
                    c = PaieOutils.CompareNullableProperty(groupe1.FinPeriode, groupe2.FinPeriode);
                    if (c != 0)
                    {
                        return c;
                    }

                    // Période début rubrique
                    c = PaieOutils.CompareNullableProperty(groupe1.DebutPeriode, groupe2.DebutPeriode);
                    if (c != 0)
                    {
                        return c;
                    }

                    // Les valeurs
                    int i = 0;
                    // Values are compared pairwise up to the shorter list only, so a group whose
                    // values are a prefix of the other's compares as equal.
                    do
                    {
                        string s1 = i < groupe1.DonneesEnfantsDuplicationOuSauvegarde.Count ? groupe1.DonneesEnfantsDuplicationOuSauvegarde[i].Valeur : null;
                        string s2 = i < groupe2.DonneesEnfantsDuplicationOuSauvegarde.Count ? groupe2.DonneesEnfantsDuplicationOuSauvegarde[i].Valeur : null;
                        int j = PaieOutils.CompareNullableProperty(s1, s2);
                        if (j != 0)
                        {
                            return j;
                        }

                        i++;
                    }
                    while (i < groupe1.DonneesEnfantsDuplicationOuSauvegarde.Count && i < groupe2.DonneesEnfantsDuplicationOuSauvegarde.Count);
                    
                    return 0;
                });
        }

        /// <summary>
        /// Exportation d'un groupe en texte
        /// </summary>
        private String _getFichier(RubriqueGroupe groupe, ref int nbRubriques)
        {
            StringBuilder stream = new StringBuilder();

            foreach (RubriqueBase item in groupe.EnfantsDuplicationOuSauvegarde)
            {
                RubriqueDonnee data = item as RubriqueDonnee;
                if (data != null)
                {
                    String ligne = ((SxxDonnee)data.RubriqueCahierTechnique).ValeurPourFichier(data.Valeur, data, this.MessageInitial);
                    if (!String.IsNullOrEmpty(ligne))
                    {
                        nbRubriques++;
                        // This line's value is replaced by the count of lines written so far plus
                        // one. It must therefore come after every other line of the file to be
                        // correct.
                        if (data.Numero == "S90.G01.00.001")
                        {
                            ligne = (nbRubriques + 1).ToString();
                        }
                        stream.AppendLine(data.Numero + ",'" + ligne + "'");
                    }
                }
                else
                {
                    RubriqueGroupe newGroup = item as RubriqueGroupe;
                    // The partial load must run before recursing so that the child group's
                    // children are present.
                    item.LoadChargementPartiel();
                    String ligne = this._getFichier(newGroup, ref nbRubriques);
                    if (!String.IsNullOrEmpty(ligne))
                    {
                        stream.Append(ligne);
                    }
                }
            }

            return stream.ToString();
        }
    }
}
