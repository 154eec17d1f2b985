/*
 * Holds the typed records built from the groups of one DSN or PASRAU message, and lets checks and
 * display code reach them. The Set/Add methods each wrap a RubriqueGroupe in a record object and
 * store it in one of the lists below; the note above them says they are listed in message order.
 * Lookups map any rubrique back to its record by climbing to the ancestor group with a known block
 * number, then searching a list for the record whose Groupe matches. Resource file names are
 * derived from VersionDSN and EstPASRAU. Dynamic code tables are filled from registered records
 * and copied into the loaded SxxTable lists whenever they are regenerated.
 */
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.Outils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace AlteTra.CalculsDADSU.Main.DSN
{
    [Serializable]
    public abstract class DSNBase : DADSUBase
    {
        #region Propriétés transverses

        #region Jeux de données

        /// <summary>
        /// Set by the caller before any resource name is built, since every name below embeds this
        /// value through string interpolation.
        /// </summary>
        VersionDSN_Cahier _versionDSN;
        /// <summary>
        /// Stays null until AddUpdatedEmployee or the setter first assigns it.
        /// </summary>
        List<string> _updatedEmployees;
        /// <summary>
        /// Single send record; GetEnvoiOfGroupe dereferences it, so SetEnvoi must run before any
        /// Envoi group label is requested.
        /// </summary>
        FDSNEnvoi _envoi;
        FDSNEmetteur _emetteur;
        FDSNDestinataireCRE _destinataireCRE;
        FDSNEntreprise _entreprise;

        #endregion Jeux de données

        #endregion Propriétés transverses

        #region Attributs spécifiques

        #region Propriétés

        public VersionDSN_Cahier VersionDSN
        {
            get { return _versionDSN; }
            set { _versionDSN = value; }
        }
        public bool EstPASRAU { get; set; }
        /// <summary>
        /// PasrauIndefini is the first member, so it is also the default value of NaturePasrauCT
        /// until something sets it.
        /// </summary>
        public enum NaturePasrauCTEnum : short { PasrauIndefini, PasrauMensuelle, PasrauTransitoire }
        public NaturePasrauCTEnum NaturePasrauCT { get; set; }

        #endregion Propriétés

        //Déclarations

        readonly List<FDSNDeclaration> _listeDeclarations = new List<FDSNDeclaration>();
        /// <summary>
        /// Reordered in place by GetAllEtablissements, so index positions in this list are not
        /// stable between calls.
        /// </summary>
        readonly List<FDSNEtablissement> _listeEtablissements = new List<FDSNEtablissement>();
        /// <summary>
        /// Getter-only list: callers can fill or clear it, but the reference itself never changes.
        /// </summary>
        public List<string> TauxAT { get; } = new List<string>();
        readonly List<FDSNEtablissementTravail> _listeEtablissementsTravail = new List<FDSNEtablissementTravail>();
        /// <summary>
        /// Stores FDSNVersementOPS instances under their base type FDSNVersement; the block
        /// S21.G00.20 lookups search this list.
        /// </summary>
        readonly List<FDSNVersement> versementOps = new List<FDSNVersement>();
        /// <summary>
        /// Stores FDSNBordereau instances under the same base type as the payments list; the block
        /// S21.G00.22 lookups search this list.
        /// </summary>
        readonly List<FDSNVersement> borderaux = new List<FDSNVersement>();
        readonly List<FDSNHonoraireBeneficiaire> _honorairesBeneficiaires = new List<FDSNHonoraireBeneficiaire>();
        /// <summary>
        /// Shared by the by-matricule, by-group and delete methods; GetAllIndividusNonSalarie
        /// reorders it in place.
        /// </summary>
        readonly List<FDSNIndividuNonSalarie> _individusNonSalarie = new List<FDSNIndividuNonSalarie>();
        readonly List<FDSNBaseSpecifiqueINS> _basesSpecifiquesINS = new List<FDSNBaseSpecifiqueINS>();
        readonly List<FDSNRegularisationPasINS> _regularisationsPasINS = new List<FDSNRegularisationPasINS>();
        readonly List<FDSNCotisationINS> _cotisationsINS = new List<FDSNCotisationINS>();
        /// <summary>
        /// Sorted in place by Code each time GetAllSalaries runs, which also changes the order seen
        /// by GetSalarieByCode and GetSalarieOfGroupe.
        /// </summary>
        readonly List<FDSNSalarie> _listeSalaries = new List<FDSNSalarie>();
        /// <summary>
        /// Global list of pay records; each record is also reachable through its employee's Paies
        /// list, which RemovePaie keeps in step.
        /// </summary>
        readonly List<FDSNPaie> _listePaies = new List<FDSNPaie>();
        readonly List<FDSNRegularisation> _RegularisationsPAS = new List<FDSNRegularisation>();
        readonly List<FDSNRemuneration> _Remunerations = new List<FDSNRemuneration>();
        readonly List<FDSNPaiementActivite> _paiementActivites = new List<FDSNPaiementActivite>();
        readonly List<FDSNAutreEltRevenuBrut> _autresEltsRevenuBrut = new List<FDSNAutreEltRevenuBrut>();
        readonly List<FDSNBaseAssujettie> _basesAssujetties = new List<FDSNBaseAssujettie>();

        /// <summary>
        /// Exposed both as ListeContratsDSN and through GetAllContratsTravails, which return the
        /// same live list.
        /// </summary>
        readonly List<FDSNContrat> _listeContrats = new List<FDSNContrat>();
        readonly List<FDSNArretTravail> _listeArretsTravail = new List<FDSNArretTravail>();
        readonly List<FDSNAutreSuspension> _listeAutresSuspension = new List<FDSNAutreSuspension>();
        readonly List<FDSNChomageSansRupture> _listeChomagesSansRupture = new List<FDSNChomageSansRupture>();
        readonly List<FDSNFinContrat> _listeFinsContrat = new List<FDSNFinContrat>();

        /// <summary>
        /// Maps a dynamic table name to the records that supply its lines; not readonly because
        /// UpdateTableDynamiqueSuppressionGroupe swaps in a rebuilt dictionary.
        /// </summary>
        Dictionary<string, List<FDSNAncetre>> _listeTablesDynamiques = new Dictionary<string, List<FDSNAncetre>>();

        /// <summary>
        /// Public field with no initializer, so it stays null until assigned from outside.
        /// </summary>
        public List<string> EnumeresBloc53Autorises;

        #endregion Attributs spécifiques

        #region Attributs transverses

        #region Linked-DADSU-Filière-Locale

        /// <summary>
        /// Prefix used by the base class for embedded resources of this message family.
        /// </summary>
        protected override string RacineSxx => "AlteTra.CalculsDADSU.Cahier.DSN.";
        /// <summary>
        /// Picks the technical schema resource; for example with EstPASRAU true the name gains a
        /// _PASRAU suffix before .xml, otherwise only the version is inserted.
        /// </summary>
        protected override string NomCahierTechniqueXml
        {
            get
            {
                if(!EstPASRAU)
                {
                    return $"DSN.DSN_{VersionDSN}.xml";
                }
                else
                {
                    return $"DSN.DSN_{VersionDSN}_PASRAU.xml";
                }
            }
        }
        /// <summary>
        /// Tables resource name, without the DSN. prefix carried by the embedded names;
        /// GetXmlTables adds the folder itself.
        /// </summary>
        protected override string NomTablesXml
        {
            get
            {
                if(!EstPASRAU)
                {
                    return $"DSN_{VersionDSN}_Listes.xml";
                }
                else
                {
                    return $"DSN_{VersionDSN}_Listes_PASRAU.xml";
                }
            }
        }
        /// <summary>
        /// Preferences are shared by all versions, so this name alone ignores VersionDSN and
        /// EstPASRAU.
        /// </summary>
        protected override string NomPreferencesXml => DADSUBase.RacineResourcesXml + "DSN\\DSN.xml";
        /// <summary>
        /// Miscellaneous settings vary by version only; there is no PASRAU variant of this file.
        /// </summary>
        protected override string NomDiversXml => $"{DADSUBase.RacineResourcesXml}DSN\\DSN_{VersionDSN}_Divers.xml";
        protected override string NomPresentationXml
        {
            get
            {
                if(!EstPASRAU)
                {
                    return $"DSN.DSN_{VersionDSN}_Presentation.xml";
                }
                else
                {
                    return $"DSN.DSN_{VersionDSN}_Presentation_PASRAU.xml";
                }
            }
        }
        protected override string NomCardinaliteXml
        {
            get
            {
                if(!EstPASRAU)
                {
                    return $"DSN.DSN_{VersionDSN}_Cardinalites.xml";
                }
                else
                {
                    return $"DSN.DSN_{VersionDSN}_Cardinalites_PASRAU.xml";
                }
            }
        }

        /// <summary>
        /// Business help file; the same PASRAU rule as the other names applies.
        /// </summary>
        public override string NomAideMetierXml
        {
            get
            {
                if(!EstPASRAU)
                {
                    return $"DSN_{VersionDSN}_AideControle.xml";
                }
                else
                {
                    return $"DSN_{VersionDSN}_AideControle_PASRAU.xml";
                }
            }
        }
        public static string CorrespondancesRubriquesTxt => DADSUBase.RacineResourcesXml + "DSN\\DSNCorrespondancesRubriques.txt";
        /// <summary>
        /// Unlike its neighbours, this path has every backslash swapped for the platform directory
        /// separator, so it also resolves on systems using forward slashes.
        /// </summary>
        public static string CorrespondancesEntiteAffectationOPTxt => (DADSUBase.RacineResourcesXml + "DSN\\DSNCorrespondancesEntiteAffectationOP.txt").Replace('\\', System.IO.Path.DirectorySeparatorChar);
        public static string ParametresVersementsTypeCaissesTxt => DADSUBase.RacineResourcesXml + "DSN\\DSNParametresVersementsTypeCaisses.txt";
        /// <summary>
        /// Static so that code without an instance can build the codes-types file name for a given
        /// version.
        /// </summary>
        public static string GetNomXmlCodesTypes(VersionDSN_Cahier versionDsn)
        {
            return $"DSN_{versionDsn}_codesTypesXml.xml";
        }

        protected string NomXmlCodesTypes
        {
            get
            {
                return GetNomXmlCodesTypes(VersionDSN);
            }
        }

        /// <summary>
        /// Prefers the shared MasterData service when one is configured, asking it for the document
        /// under the DSN category; otherwise loads the file from the resources folder.
        /// </summary>
        public XmlDocument GetXmlCodesTypes()
        {
            if (CalculsDadsuServices.MasterData != null)
                return CalculsDadsuServices.MasterData.GetXmlDocument("DSN", this.NomXmlCodesTypes);
            else
                return GetXmlDocumentFichier(RacineResourcesXml + "\\DSN\\" + this.NomXmlCodesTypes);
        }

        /// <summary>
        /// Same source choice as GetXmlCodesTypes; in the file fallback the path separators are
        /// normalised for the running platform.
        /// </summary>
        public override XmlDocument GetXmlTables()
        {
            if (CalculsDadsuServices.MasterData != null)
                return CalculsDadsuServices.MasterData.GetXmlDocument("DSN", NomTablesXml);
            else
                return GetXmlDocumentFichier((RacineResourcesXml + "\\DSN\\" + NomTablesXml).Replace('\\', System.IO.Path.DirectorySeparatorChar));
        }
        /// <summary>
        /// Hides the base method with new rather than overriding it, so a call through a DADSUBase
        /// reference skips this conversion.
        /// </summary>
        public new void LectureXMLs(string marque = null, NatureDSN_Cahier nature = NatureDSN_Cahier.Aucun)
        {
            // The cast between the two enums keeps the underlying number, so each NatureDSN_Cahier
            // value must share its numeric value with the matching MessageDADSU_Cahier member.
            MessageDADSU_Cahier cNatureDsn = (MessageDADSU_Cahier)nature; // Conversion pour simplifier l'appel de la nature dans la fonction parent.
            base.LectureXMLs(marque, cNatureDsn);
        }

        private static readonly VersionDSN_Cahier? DSN05 = null; // norme absente de VersionDSN_Cahier
        public override bool CodeTableACharger(SxxLigneTable ligne)
        {
            if ((ligne.EstFonctionPublique) && (VersionDSN < DSN05))
                return false;

            return true;
        }

        /// <summary>
        /// Returns the live list, which may be null if no employee has been recorded yet.
        /// </summary>
        public List<string> UpdatedEmployees
        {
            get { return this._updatedEmployees; }
            set { this._updatedEmployees = value; }
        }

        /// <summary>
        /// Creates the list on first use and ignores a code already present, so each employee code
        /// appears at most once; the Contains check is a linear scan.
        /// </summary>
        public void AddUpdatedEmployee(string code)
        {
            if (UpdatedEmployees == null)
                UpdatedEmployees = new List<string>();
            if (!UpdatedEmployees.Contains(code))
                UpdatedEmployees.Add(code);
        }
        #endregion Linked-DADSU-Filière-Locale

        #endregion Attributs transverses


        #region Méthodes Spécifiques

        // NOTE : Les méthodes SetxxxxxxxXXXXX SONT DANS L'ORDRE D'APPARITION DANS LE MESSAGE
        internal void SetEnvoi(RubriqueGroupe groupe) { _envoi = new FDSNEnvoi(this, groupe); }
        /// <summary>
        /// Returns the send record only when its group is the one asked for, so a group from
        /// another tree yields null.
        /// </summary>
        internal FDSNEnvoi GetEnvoiOfGroupe(RubriqueGroupe groupe)
        {
            if (_envoi.Groupe != groupe) return null;
            return _envoi;
        }

        internal void SetEmetteur(RubriqueGroupe groupe) { _emetteur = new FDSNEmetteur(this, groupe); }
        public FDSNEmetteur GetEmetteur() { return _emetteur; }

        internal void SetDestinataireCRE(RubriqueGroupe groupe) { _destinataireCRE = new FDSNDestinataireCRE(this, groupe); }
        public FDSNDestinataireCRE GetDestinataireCRE() { return _destinataireCRE; }

        internal void SetEntreprise(RubriqueGroupe groupe) { _entreprise = new FDSNEntreprise(this, groupe); }
        public FDSNEntreprise GetEntreprise() { return _entreprise; }


        /// <summary>
        /// Resolves a display label for the four sources handled in the switch; any other source,
        /// or a group with no matching record, gives null.
        /// </summary>
        internal override string GetLabelGroupe(RubriqueGroupe groupe)
        {
            FDSNAncetre tmp = null;
            switch (groupe.Source)
            {
                case SourceDADSU_Cahier.Declaration:
                    tmp = GetDeclarationOfGroupe(groupe);
                    break;
                case SourceDADSU_Cahier.Envoi:
                    tmp = GetEnvoiOfGroupe(groupe);
                    break;
                case SourceDADSU_Cahier.Etablissement:
                    tmp = GetEtablissementOfGroupe(groupe);
                    break;
                case SourceDADSU_Cahier.Salarie:
                    tmp = GetSalarieOfGroupe(groupe);
                    break;
                default:
                    break;
            }

            // A null record here means no record was built for this group.
            if (tmp == null) return null;
            return tmp.Label;
        }

        /// <summary>
        /// One record per declaration group; duplicates are not checked, and lookups return the
        /// first match.
        /// </summary>
        internal void AddDeclaration(RubriqueGroupe groupe) { _listeDeclarations.Add(new FDSNDeclaration(this, groupe)); }
        /// <summary>
        /// Lookup is a linear Find comparing each record's Groupe with ==, so the result is the
        /// first matching record or null.
        /// </summary>
        internal FDSNDeclaration GetDeclarationOfGroupe(RubriqueGroupe groupe) { return _listeDeclarations.Find(delegate(FDSNDeclaration item) { return item.Groupe == groupe; }); }


        internal void AddEtablissement(RubriqueGroupe groupe) { _listeEtablissements.Add(new FDSNEtablissement(this, groupe)); }
        internal FDSNEtablissement GetEtablissementOfGroupe(RubriqueGroupe groupe) { return _listeEtablissements.Find(delegate(FDSNEtablissement item) { return item.Groupe == groupe; }); }


        /// <summary>
        /// Matches establishments on their Nic value; if several share a Nic the first in current
        /// list order wins, and that order depends on the last GetAllEtablissements sort.
        /// </summary>
        public FDSNEtablissement GetEtablissementOfNic(string nic) { return _listeEtablissements.Find(delegate(FDSNEtablissement item) { return item.Nic == nic; }); }


        /// <summary>
        /// Workplace records have no per-group lookup here; they are only reachable as a whole
        /// through GetAllEtablissementsTravail.
        /// </summary>
        internal void AddEtablissementTavail(RubriqueGroupe groupe) { _listeEtablissementsTravail.Add(new FDSNEtablissementTravail(this, groupe)); }

        internal void AddVersement(RubriqueGroupe groupe) { versementOps.Add(new FDSNVersementOPS(this, groupe)); }
        public List<FDSNVersement> GetVersements() { return versementOps; }
        /// <summary>
        /// Builds a new list of the payments whose IdOPS equals the code; an unknown code gives an
        /// empty list, not null.
        /// </summary>
        public List<FDSNVersement> GetVersementsOfOrganisme(string codeOrganisme) { return versementOps.Where(x => x.IdOPS == codeOrganisme).ToList(); }

        internal void Addborderau(RubriqueGroupe groupe) { borderaux.Add(new FDSNBordereau(this, groupe)); }
        public List<FDSNVersement> Getborderaux() { return borderaux; }

        internal void AddDSNHonorairesBeneficiaires(RubriqueGroupe groupe) { _honorairesBeneficiaires.Add(new FDSNHonoraireBeneficiaire(this, groupe)); }
        public List<FDSNHonoraireBeneficiaire> GetHonorairesBeneficiaires() { return _honorairesBeneficiaires; }

        /// <summary>
        /// Returns the created record so the caller can fill it; the record is appended even if one
        /// for the same group already exists.
        /// </summary>
        public FDSNIndividuNonSalarie AddIndividuNonSalarie(RubriqueGroupe groupe)
        {
            FDSNIndividuNonSalarie inds = new FDSNIndividuNonSalarie(this, groupe);
            this._individusNonSalarie.Add(inds);
            return inds;
        }

        /// <summary>
        /// Attaches the new base to the individual whose group is this group's parent, when such an
        /// individual is registered; the base is stored in the flat list whatever the outcome.
        /// </summary>
        public FDSNBaseSpecifiqueINS AddBaseSpecifiqueINS(RubriqueGroupe groupe)
        {
            FDSNBaseSpecifiqueINS bsINS = new FDSNBaseSpecifiqueINS(this, groupe);
            FDSNIndividuNonSalarie inds = GetIndividuNonSalarieByGroupe(groupe.Parent);
            if (inds != null)
                inds.AddBaseSpecifique(bsINS);
            this._basesSpecifiquesINS.Add(bsINS);
            return bsINS;
        }

        /// <summary>
        /// The Count guard returns null for an empty list; the list is created at construction, so
        /// the null-conditional never applies.
        /// </summary>
        public FDSNBaseSpecifiqueINS GetBaseSpecifiqueInsByGroupe(RubriqueGroupe groupe)
        {
            if (this._basesSpecifiquesINS?.Count > 0)
            {
                return this._basesSpecifiquesINS.Find(delegate (FDSNBaseSpecifiqueINS ins) { return ins.Groupe == groupe; });
            }
            return null;
        }

        /// <summary>
        /// A base matches only when its group's parent is the individual group and all five key
        /// strings are equal; comparisons are exact, so null and empty strings differ.
        /// </summary>
        public FDSNBaseSpecifiqueINS GetBaseSpecifiqueInsByKeys(RubriqueGroupe groupeIndividu
                                                                , string type
                                                                , string codeBase
                                                                , string dateDebut
                                                                , string dateFin
                                                                , string dateVersement)
        {
            if (this._basesSpecifiquesINS?.Count > 0)
            {
                return this._basesSpecifiquesINS.Find(delegate (FDSNBaseSpecifiqueINS baseSpec)
                {
                    return
                    groupeIndividu == baseSpec.Groupe.Parent
                    && baseSpec.Type == type
                    && baseSpec.CodeBaseSpecifique == codeBase
                    && baseSpec.DateDebutRattachement == dateDebut
                    && baseSpec.DateFinRattachement == dateFin
                    && baseSpec.DateVersement == dateVersement;
                });
            }
            return null;
        }

        /// <summary>
        /// Finds a contribution by its parent base group and contribution code; the first match in
        /// insertion order is returned.
        /// </summary>
        public FDSNCotisationINS GetCotisationPasINSByGroupe(RubriqueGroupe baseSpecifiqueINS, string codeCotisation)
        {
            if (this._cotisationsINS?.Count > 0)
            {
                return this._cotisationsINS.Find(delegate (FDSNCotisationINS cotisation) { return cotisation.Groupe.Parent == baseSpecifiqueINS && cotisation.CodeCotisation == codeCotisation; });
            }
            return null;
        }


        /// <summary>
        /// Finds a correction by its parent base group plus the month and type of error, all
        /// compared exactly.
        /// </summary>
        public FDSNRegularisationPasINS GetRegularisationPasINSByKeys(RubriqueGroupe baseSpecifiqueINS, string moisErreur, string typeErreur)
        {
            if (this._regularisationsPasINS?.Count > 0)
            {
                return this._regularisationsPasINS.Find(delegate (FDSNRegularisationPasINS regul) { return regul.Groupe.Parent == baseSpecifiqueINS && regul.MoisErreur == moisErreur && regul.TypeErreur == typeErreur; });
            }
            return null;
        }

        /// <summary>
        /// Looks up the base whose own group is the one passed in and, if found, also registers the
        /// correction on that base; the correction always goes into the flat list.
        /// </summary>
        public FDSNRegularisationPasINS AddRegularisationPasINS(RubriqueGroupe groupe)
        {
            FDSNRegularisationPasINS regul = new FDSNRegularisationPasINS(this, groupe);
            FDSNBaseSpecifiqueINS bsINS = GetBaseSpecifiqueInsByGroupe(groupe);
            if (bsINS != null)
                bsINS.AddRegularisationPasINS(regul);
            this._regularisationsPasINS.Add(regul);
            return regul;
        }

        /// <summary>
        /// Same two-step registration as AddRegularisationPasINS: optional link to the base found
        /// for this group, then the flat list.
        /// </summary>
        public FDSNCotisationINS AddCotisationINS(RubriqueGroupe groupe)
        {
            FDSNCotisationINS cot = new FDSNCotisationINS(this, groupe);
            FDSNBaseSpecifiqueINS bsINS = GetBaseSpecifiqueInsByGroupe(groupe);
            if (bsINS != null)
                bsINS.AddCotisationINS(cot);
            this._cotisationsINS.Add(cot);
            return cot;
        }

        public FDSNIndividuNonSalarie GetIndividuNonSalarieByMatricule(string matricule)
        {
            if (this._individusNonSalarie?.Count > 0)
            {
                return _individusNonSalarie.Find(delegate (FDSNIndividuNonSalarie ins) { return ins.MatriculeIndividu == matricule; });
            }
            return null;
        }

        /// <summary>
        /// Returns the live list in whatever order the last sort left it; the plural
        /// GetAllIndividusNonSalarie sorts first.
        /// </summary>
        public List<FDSNIndividuNonSalarie> GetAllIndividuNonSalarie()
        {
            return _individusNonSalarie;
        }

        public FDSNIndividuNonSalarie GetIndividuNonSalarieByGroupe(RubriqueGroupe groupe)
        {
            if (this._individusNonSalarie?.Count > 0)
            {
                return _individusNonSalarie.Find(delegate (FDSNIndividuNonSalarie ins) { return ins.Groupe == groupe; });
            }
            return null;
        }

        internal void AddSalarie(RubriqueGroupe groupe) { _listeSalaries.Add(new FDSNSalarie(this, groupe)); }
        internal FDSNSalarie GetSalarieOfGroupe(RubriqueGroupe groupe) { return _listeSalaries.Find(delegate (FDSNSalarie item) { return item.Groupe == groupe; }); }

        /// <summary>
        /// Searches only the payments list, so a slip group passed here is not found.
        /// </summary>
        public FDSNVersement GetVersementOfGroupe(RubriqueGroupe groupe) { return versementOps.Find(delegate (FDSNVersement item) { return item.Groupe == groupe; }); }
        public FDSNVersement GetBorderauOfGroupe(RubriqueGroupe groupe) { return borderaux.Find(delegate (FDSNVersement item) { return item.Groupe == groupe; }); }

        /// <summary>
        /// Removes only the payment record from this class; the rubrique tree itself is not
        /// touched. Returns false when no record has that group.
        /// </summary>
        public bool DeleteVersementOfGroupe(RubriqueGroupe groupe)
        {
            FDSNVersement tmp = GetVersementOfGroupe(groupe);
            if (tmp != null)
            {
                versementOps.Remove(tmp);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Counterpart of DeleteVersementOfGroupe for the slips list.
        /// </summary>
        public bool DeleteBordereauOfGroupe(RubriqueGroupe groupe)
        {
            FDSNVersement tmp = GetBorderauOfGroupe(groupe);
            if (tmp != null)
            {
                borderaux.Remove(tmp);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Removes the individual from its list only; bases, corrections and contributions built
        /// for it stay in their own lists.
        /// </summary>
        public bool DeleteIndividuNonSalarieOfGroupe(RubriqueGroupe groupe)
        {
            FDSNIndividuNonSalarie tmp = GetIndividuNonSalarieOfGroupe(groupe);
            if (tmp != null)
            {
                _individusNonSalarie.Remove(tmp);
                return true;
            }
            else
                return false;
        }

        public FDSNIndividuNonSalarie GetIndividuNonSalarieOfGroupe(RubriqueGroupe groupe) { return _individusNonSalarie.Find(delegate (FDSNIndividuNonSalarie item) { return item.Groupe == groupe; }); }

        public FDSNEnvoi GetEnvoi() { return _envoi; }

        /// <summary>
        /// Returns null rather than throwing when no declaration has been added.
        /// </summary>
        public FDSNDeclaration GetFirstDeclaration()
        {
            if (_listeDeclarations.Count > 0)
                return _listeDeclarations[0];
            else
                return null;
        }

        public List<FDSNDeclaration> GetDeclarations() { return _listeDeclarations; }

        /// <summary>
        /// Accepts either the declaration group itself or any rubrique beneath it; if the rubrique
        /// has block number S20.G00.05 but is not a RubriqueGroupe, the as cast gives null and so
        /// does the method.
        /// </summary>
        public FDSNDeclaration FindDeclaration(RubriqueBase rubrique)
        {
            RubriqueGroupe groupeDeclaration;

            if (rubrique.Numero == "S20.G00.05")
                groupeDeclaration = rubrique as RubriqueGroupe;
            else
                groupeDeclaration = rubrique.FindAncetre("S20.G00.05");

            if (groupeDeclaration != null)
                return GetDeclarationOfGroupe(groupeDeclaration);
            else
                return null;

        }

        /// <summary>
        /// Sorts the stored list in place on each call, by Nic through
        /// PaieOutils.CompareNullableProperty, and returns that same list rather than a copy.
        /// </summary>
        public List<FDSNEtablissement> GetAllEtablissements()
        {
            _listeEtablissements.Sort(delegate (FDSNEtablissement item1, FDSNEtablissement item2) { return PaieOutils.CompareNullableProperty(item1.Nic, item2.Nic); });

            return _listeEtablissements;
        }

        /// <summary>
        /// Same climb-then-search pattern as FindDeclaration, using the establishment block
        /// S21.G00.11.
        /// </summary>
        public FDSNEtablissement FindEtablissement(RubriqueBase rubrique)
        {
            RubriqueGroupe groupeEtablissement;

            if (rubrique.Numero == "S21.G00.11")
                groupeEtablissement = rubrique as RubriqueGroupe;
            else
                groupeEtablissement = rubrique.FindAncetre("S21.G00.11");

            if (groupeEtablissement != null)
                return GetEtablissementOfGroupe(groupeEtablissement);
            else
                return null;

        }

        public List<FDSNEtablissementTravail> GetAllEtablissementsTravail() { return _listeEtablissementsTravail; }

        /// <summary>
        /// Sorts the stored list in place by matricule before returning it.
        /// </summary>
        public List<FDSNIndividuNonSalarie> GetAllIndividusNonSalarie()
        {
            _individusNonSalarie.Sort(delegate (FDSNIndividuNonSalarie item1, FDSNIndividuNonSalarie item2) { return PaieOutils.CompareNullableProperty(item1.MatriculeIndividu, item2.MatriculeIndividu); });
            return _individusNonSalarie;
        }


        /// <summary>
        /// Climbs to the individual block S89.G00.91, then searches by group through
        /// GetIndividuNonSalarieByGroupe.
        /// </summary>
        public FDSNIndividuNonSalarie FindIndividuNonSalarie(RubriqueBase rubrique)
        {
            RubriqueGroupe groupeIndividu;

            if (rubrique.Numero == "S89.G00.91")
                groupeIndividu = rubrique as RubriqueGroupe;
            else
                groupeIndividu = rubrique.FindAncetre("S89.G00.91");

            if (groupeIndividu != null)
                return GetIndividuNonSalarieByGroupe(groupeIndividu);
            else
                return null;

        }

        /// <summary>
        /// Removes by the record itself rather than by group; returns false when it is not in the
        /// list.
        /// </summary>
        public bool DeleteIndividuNonSalarie(FDSNIndividuNonSalarie individu)
        {
            if (_individusNonSalarie.Contains(individu))
            {
                _individusNonSalarie.Remove(individu);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Sorts by employee Code in place and returns the live list.
        /// </summary>
        public List<FDSNSalarie> GetAllSalaries()
        {
            _listeSalaries.Sort(delegate (FDSNSalarie item1, FDSNSalarie item2) { return PaieOutils.CompareNullableProperty(item1.Code, item2.Code); });

            return _listeSalaries;
        }

        /// <summary>
        /// Climbs to the employee block S21.G00.30; a null rubrique throws on the Numero access,
        /// unlike FindBaseAssujettie.
        /// </summary>
        public FDSNSalarie FindSalarie(RubriqueBase rubrique)
        {
            RubriqueGroupe groupeSalarie;

            if (rubrique.Numero == "S21.G00.30")
                groupeSalarie = rubrique as RubriqueGroupe;
            else
                groupeSalarie = rubrique.FindAncetre("S21.G00.30");

            if (groupeSalarie != null)
                return GetSalarieOfGroupe(groupeSalarie);
            else
                return null;
        }

        public FDSNSalarie GetSalarieByCode(string code) { return _listeSalaries.Find(delegate (FDSNSalarie item) { return item.Code == code; }); }

        /// <summary>
        /// With all four identity values null or empty, returns every employee and ignores the
        /// excluded matricule. Otherwise all four fields must equal the given values exactly, so
        /// for example an empty usual name only matches employees whose NomUsage is also empty, not
        /// null.
        /// </summary>
        public List<FDSNSalarie> GetAllSalariesByNIRAndNames(string noSS, string firstName, string usualName, string lastName, string exludedMatricule = null)
        {
            if (string.IsNullOrEmpty(noSS) && string.IsNullOrEmpty(firstName) && string.IsNullOrEmpty(usualName) && string.IsNullOrEmpty(lastName))
            {
                return GetAllSalaries();
            }
            return GetAllSalaries().FindAll(delegate (FDSNSalarie item)
            {
                return item.Nom == lastName &&
                item.NomUsage == usualName &&
                item.Prenom == firstName &&
                item.NIR == noSS &&
                ((exludedMatricule != null && item.Code != exludedMatricule) || exludedMatricule == null);
            });
        }

        /// <summary>
        /// Climbs to the contract block S21.G00.40 and returns the contract built for that group.
        /// </summary>
        internal FDSNContrat FindContrat(RubriqueBase rubrique)
        {
            RubriqueGroupe groupeContrat;

            if (rubrique.Numero == "S21.G00.40")
                groupeContrat = rubrique as RubriqueGroupe;
            else
                groupeContrat = rubrique.FindAncetre("S21.G00.40");

            if (groupeContrat != null)
                return GetContratOfGroupe(groupeContrat);
            else
                return null;
        }

        /// <summary>
        /// Resolves a contract from a remuneration or bonus block by the contract number it
        /// carries, not by tree position: S21.G00.51 reads its descendant S21.G00.51.010,
        /// S21.G00.52 reads its sibling S21.G00.52.006. Any other block, or an empty number, gives
        /// null.
        /// </summary>
        internal FDSNContrat FindContratFromRemunerationEtPrime(RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action
                                                                , List<RubriqueBase> rubriquesFiltrees)
        {
            FDSNContrat contrat = null;
            if (rubrique != null)
            {
                string noContrat = string.Empty;
                if (rubrique.Numero == "S21.G00.51")
                    noContrat = rubrique.FindValeurDonneeDescendant_AsString($"S21.G00.51.010", message, rubriquesFiltrees, action);
                else if (rubrique.Numero == "S21.G00.52")
                    noContrat = rubrique.FindValeurDonneeSoeur_AsString($"S21.G00.52.006", message, rubriquesFiltrees, action);
                if (!string.IsNullOrEmpty(noContrat))
                {
                    // The employee is resolved through the declaration object linked to the
                    // rubrique, and only that employee's contracts are scanned; the first with an
                    // equal Numero is returned.
                    FDSNSalarie salarie = rubrique.Dsn.FindSalarie(rubrique);
                    if (salarie != null)
                    {
                        foreach (FDSNContrat contratItem in salarie.Contrats)
                        {
                            if (contratItem.Numero == noContrat)
                            {
                                contrat = contratItem;
                                break;
                            }
                        }
                    }
                }
            }
            return contrat;
        }

        public List<FDSNPaie> GetAllPaiements() { return _listePaies; }
        internal void AddPaie(RubriqueGroupe groupe) { _listePaies.Add(new FDSNPaie(this, groupe)); }

        /// <summary>
        /// Takes the pay group, removes the matching entry from the owning employee's Paies list,
        /// then from the global list, so both views stay consistent; the record's Salarie must be
        /// set or the first step throws.
        /// </summary>
        public void RemovePaie(RubriqueGroupe groupe)
        {
            FDSNPaie p = FindPaie(groupe);
            if (p != null)
            {
                FDSNPaie f = p.Salarie.Paies.Find(delegate (FDSNPaie pChild) { return pChild.Groupe == groupe; });
                if (f != null)
                    p.Salarie.Paies.Remove(f);
                _listePaies.Remove(p);
            }
        }

        /// <summary>
        /// Climbs to the pay block S21.G00.50; FindPrime relies on this to find the parent pay of a
        /// bonus.
        /// </summary>
        public FDSNPaie FindPaie(RubriqueBase rubrique)
        {
            RubriqueGroupe groupePaiement;

            if (rubrique.Numero == "S21.G00.50")
                groupePaiement = rubrique as RubriqueGroupe;
            else
                groupePaiement = rubrique.FindAncetre("S21.G00.50");

            if (groupePaiement != null)
                return GetPaieOfGroupe(groupePaiement);
            else
                return null;
        }

        /// <summary>
        /// Climbs to the payment block S21.G00.20 and searches only the payments list.
        /// </summary>
        public FDSNVersement FindVersement(RubriqueBase rubrique)
        {
            RubriqueGroupe groupeVetsement;

            if (rubrique.Numero == "S21.G00.20")
                groupeVetsement = rubrique as RubriqueGroupe;
            else
                groupeVetsement = rubrique.FindAncetre("S21.G00.20");

            if (groupeVetsement != null)
                return GetVersementOfGroupe(groupeVetsement);
            else
                return null;
        }

        /// <summary>
        /// Climbs to the slip block S21.G00.22 and searches only the slips list.
        /// </summary>
        public FDSNVersement FindBorderau(RubriqueBase rubrique)
        {
            RubriqueGroupe groupebordereau;

            if (rubrique.Numero == "S21.G00.22")
                groupebordereau = rubrique as RubriqueGroupe;
            else
                groupebordereau = rubrique.FindAncetre("S21.G00.22");

            if (groupebordereau != null)
                return GetBorderauOfGroupe(groupebordereau);
            else
                return null;
        }



        public FDSNPaie GetPaieOfGroupe(RubriqueGroupe groupe) { return _listePaies.Find(delegate (FDSNPaie item) { return item.Groupe == groupe; }); }

        /// <summary>
        /// Bonuses have no list of their own here: the bonus group is found, then its parent pay,
        /// and the bonus is searched in that pay's Primes list. A bonus outside any pay group gives
        /// null.
        /// </summary>
        public FDSNPrime FindPrime(RubriqueBase rubrique)
        {
            RubriqueGroupe groupePrime;

            if (rubrique.Numero == "S21.G00.52")
                groupePrime = rubrique as RubriqueGroupe;
            else
                groupePrime = rubrique.FindAncetre("S21.G00.52");

            if (groupePrime != null)
            {
                FDSNPaie fPaie = FindPaie(groupePrime);
                if (fPaie != null)
                    return fPaie.Primes.Find(delegate (FDSNPrime p) { return p.Groupe == groupePrime; });
            }
            return null;
        }

        /// <summary>
        /// Records for these blocks are stored but have no lookup in this class.
        /// </summary>
        internal void AddRegularisationPAS(RubriqueGroupe groupe) { _RegularisationsPAS.Add(new FDSNRegularisation(this, groupe)); }

        internal void AddRemuneration(RubriqueGroupe groupe) { _Remunerations.Add(new FDSNRemuneration(this, groupe)); }


        internal void AddPaiementActivite(RubriqueGroupe groupe) { _paiementActivites.Add(new FDSNPaiementActivite(this, groupe)); }


        internal void AddAutreEltRevenuBrut(RubriqueGroupe groupe) { _autresEltsRevenuBrut.Add(new FDSNAutreEltRevenuBrut(this, groupe)); }

        internal void AddBaseAssujettie(RubriqueGroupe groupe) { _basesAssujetties.Add(new FDSNBaseAssujettie(this, groupe)); }
        public FDSNBaseAssujettie GetBaseAssujettieOfGroupe(RubriqueGroupe groupe) { return _basesAssujetties.Find(delegate (FDSNBaseAssujettie item) { return item.Groupe == groupe; }); }
        /// <summary>
        /// Tolerates a null rubrique through the null-conditional operators and returns null in
        /// that case; otherwise climbs to block S21.G00.78.
        /// </summary>
        public FDSNBaseAssujettie FindBaseAssujettie(RubriqueBase rubrique)
        {
            RubriqueGroupe groupeBaseAssujettie;

            if (rubrique?.Numero == "S21.G00.78")
                groupeBaseAssujettie = rubrique as RubriqueGroupe;
            else
                groupeBaseAssujettie = rubrique?.FindAncetre("S21.G00.78");

            if (groupeBaseAssujettie != null)
                return GetBaseAssujettieOfGroupe(groupeBaseAssujettie);
            else
                return null;
        }

        /// <summary>
        /// The created object is not kept by this class; the only effect of these two methods is
        /// whatever the constructors themselves do with this instance and the group.
        /// </summary>
        internal void AddComposantBaseAssujettie(RubriqueGroupe groupe) { new FDSNComposantBaseAssujettie(this, groupe); }
        internal void AddComposantVersement(RubriqueGroupe groupe) { new FDSNComposantVersement(this, groupe); }

        /// <summary>
        /// Same live list as GetAllContratsTravails, exposed as a property.
        /// </summary>
        public List<FDSNContrat> ListeContratsDSN { get { return _listeContrats; } }
        internal void AddContrat(RubriqueGroupe groupe) { _listeContrats.Add(new FDSNContrat(this, groupe)); }
        public FDSNContrat GetContratOfGroupe(RubriqueGroupe groupe) { return _listeContrats.Find(delegate (FDSNContrat item) { return item.Groupe == groupe; }); }
        public List<FDSNContrat> GetAllContratsTravails() { return _listeContrats; }
        public List<FDSNArretTravail> GetAllArretsTravails() { return _listeArretsTravail; }
        public List<FDSNFinContrat> GetAllFinsContratTravails() { return _listeFinsContrat; }

        internal void AddArretTravail(RubriqueGroupe groupe) { _listeArretsTravail.Add(new FDSNArretTravail(this, groupe)); }
        internal void AddAutreSuspension(RubriqueGroupe groupe) { _listeAutresSuspension.Add(new FDSNAutreSuspension(this, groupe)); }
        internal void AddChomageSansRupture(RubriqueGroupe groupe) { _listeChomagesSansRupture.Add(new FDSNChomageSansRupture(this, groupe)); }

        internal void AddFinContrat(RubriqueGroupe groupe) { _listeFinsContrat.Add(new FDSNFinContrat(this, groupe)); }
        public FDSNFinContrat GetFinContratOfGroupe(RubriqueGroupe groupe) { return _listeFinsContrat.Find(delegate (FDSNFinContrat item) { return item.Groupe == groupe; }); }
        /// <summary>
        /// Climbs to the contract end block S21.G00.62 and returns the matching end record.
        /// </summary>
        internal FDSNFinContrat FindFinContrat(RubriqueBase rubrique)
        {
            RubriqueGroupe groupeFinContrat;

            if (rubrique.Numero == "S21.G00.62")
                groupeFinContrat = rubrique as RubriqueGroupe;
            else
                groupeFinContrat = rubrique.FindAncetre("S21.G00.62");

            if (groupeFinContrat != null)
                return GetFinContratOfGroupe(groupeFinContrat);
            else
                return null;
        }

        /// <summary>
        /// The three employee accessors return null when the rubrique sits outside any employee
        /// block.
        /// </summary>
        internal override string GetCodeSalarieFromRubrique(RubriqueBase rubrique)
        {
            FDSNSalarie salarie = this.FindSalarie(rubrique);
            if (salarie == null) return null;
            return salarie.Code;
        }

        internal override string GetNomSalarieFromRubrique(RubriqueBase rubrique)
        {
            FDSNSalarie salarie = this.FindSalarie(rubrique);
            if (salarie == null) return null;
            return salarie.Nom;
        }

        internal override string GetPrenomSalarieFromRubrique(RubriqueBase rubrique)
        {
            FDSNSalarie salarie = this.FindSalarie(rubrique);
            if (salarie == null) return null;
            return salarie.Prenom;
        }

        /// <summary>
        /// Builds a period label from the contract start date, adding the contract number when
        /// present; for a contract numbered 00012 the text is "Début", the formatted date, then "
        /// n°00012". Null outside any contract block.
        /// </summary>
        internal override string GetPeriodeFromRubrique(RubriqueBase rubrique)
        {
            FDSNContrat contrat = this.FindContrat(rubrique);
            if (contrat != null)
            {
                if (string.IsNullOrEmpty(contrat.Numero))
                    return "Début " + DADSUDateHelper.AfficheDate(contrat.DateDebut);
                return "Début " + DADSUDateHelper.AfficheDate(contrat.DateDebut) + " n°" + contrat.Numero;
            }
            else
                return null;
        }


        /// <summary>
        /// Matches DYN_ anywhere in the name, not only as a prefix; null or empty names are never
        /// dynamic.
        /// </summary>
        internal bool IsTableDynamique(string nomTable)
        {
            return !string.IsNullOrEmpty(nomTable) && nomTable.Contains("DYN_");
        }

        /// <summary>
        /// Compares codes with the culture-aware string CompareTo; when either code is null the
        /// pair counts as equal. Such entries are filtered out before lines are built, so their
        /// place in the order has no effect on the tables.
        /// </summary>
        private int CompareFicheTablesDynamiques(FDSNAncetre x, FDSNAncetre y)
        {
            int retVal = 0;
            if (x.CodeTableDynamique != null && y.CodeTableDynamique != null)
                retVal = x.CodeTableDynamique.CompareTo(y.CodeTableDynamique);

            return retVal;
        }

        /// <summary>
        /// Creates the list for a table on first use; the same record can be added twice and would
        /// then give two lines.
        /// </summary>
        internal void AddTableDynamique(string nomTable, FDSNAncetre fiche)
        {
            if (!_listeTablesDynamiques.ContainsKey(nomTable))
                _listeTablesDynamiques.Add(nomTable, new List<FDSNAncetre>());
            _listeTablesDynamiques[nomTable].Add(fiche);
        }

        /// <summary>
        /// Scans every dynamic table for a record owning this group; used to skip the costly
        /// rebuild when a deleted group feeds no table.
        /// </summary>
        internal bool DansTablesDynamiques(RubriqueGroupe groupe)
        {
            if (_listeTablesDynamiques != null)
            {
                foreach (KeyValuePair<string, List<FDSNAncetre>> item in _listeTablesDynamiques)
                {
                    foreach (FDSNAncetre ancetre in item.Value)
                    {
                        if (ancetre.Groupe == groupe)
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Appends, after the existing lines, one line per source record with a non-empty code,
        /// sorted by code. The dictionary indexer throws KeyNotFoundException if the source name
        /// was never registered, before the null checks run.
        /// </summary>
        public void ConcatTableAvecTableDynamique(string nomTableCible, string nomTableDynamiqueSource)
        {
            SxxTable tableCible = this.ListeTables.FindTableByNom(nomTableCible);
            List<FDSNAncetre> ficheTableDynamique = _listeTablesDynamiques[nomTableDynamiqueSource];
            if (tableCible != null && ficheTableDynamique != null)
            {
                // Sorting changes the order of the stored record list itself.
                ficheTableDynamique.Sort(CompareFicheTablesDynamiques);
                tableCible.Valeurs.AddRange(
                    (from e in ficheTableDynamique
                     where !string.IsNullOrEmpty(e.CodeTableDynamique)
                     select new SxxLigneTable(e.CodeTableDynamique, e.LibelleTableDynamique)).ToList());
            }
        }

        /// <summary>
        /// Replaces the target's lines with copies of the source lines that have a code; the source
        /// table is sorted in place with its element type's default comparer, so its own order
        /// changes too.
        /// </summary>
        public void CopierTableStatiqueDansTableStatique(string nomTableSource, string nomTableCopie)
        {
            SxxTable tableCible = this.ListeTables.FindTableByNom(nomTableCopie);
            SxxTable tableSource = this.ListeTables.FindTableByNom(nomTableSource);
            if (tableCible != null && tableSource != null)
            {
                tableCible.Valeurs.Clear();
                tableSource.Valeurs.Sort();
                tableCible.Valeurs.AddRange(
                    (from e in tableSource.Valeurs
                     where !string.IsNullOrEmpty(e.Code)
                     select new SxxLigneTable(e.Code, e.Libelle)).ToList());
            }
        }

        /// <summary>
        /// Called after each dynamic table refresh. The copy must come first because it clears the
        /// target; the concatenation then appends the prevoyance entries after the static reference
        /// codes.
        /// </summary>
        private void UpdateTablesDependantes(string nomTable)
        {
            if (nomTable == "DYN_DSN_AdhesionPrevoyance")
            {
                CopierTableStatiqueDansTableStatique("DSN_Reference_Reglementaire_Contractuelle", "DYN_DSN_Reference_Reglementaire_Contractuelle");
                ConcatTableAvecTableDynamique("DYN_DSN_Reference_Reglementaire_Contractuelle", "DYN_DSN_AdhesionPrevoyance");
            }
        }

        /// <summary>
        /// Regenerates one loaded table from its records, only when the name is registered. A
        /// non-null list argument replaces the stored records as source and is sorted in place;
        /// null means use the stored records.
        /// </summary>
        public void UpdateTableDynamique(string nomTable, List<FDSNAncetre> tableDynamique)
        {
            if (this._listeTablesDynamiques.ContainsKey(nomTable))
            {
                List<FDSNAncetre> listSource = null;
                if (tableDynamique != null)
                {
                    listSource = tableDynamique;
                }
                else
                {
                    listSource = this._listeTablesDynamiques[nomTable];
                }
                SxxTable tableCible = this.ListeTables.FindTableByNom(nomTable);
                if (tableCible != null)
                {
                    // Clearing first means a record dropped from the source also disappears from
                    // the table.
                    tableCible.Valeurs.Clear();  //On peut faire le menage, les tables dyn sont régénérées à chaque controle
                    listSource.Sort(CompareFicheTablesDynamiques);
                    foreach (FDSNAncetre e in listSource)
                    {
                        if (!string.IsNullOrEmpty(e.CodeTableDynamique))
                        {
                            tableCible.Valeurs.Add(new SxxLigneTable(e.CodeTableDynamique, e.LibelleTableDynamique));
                        }
                    }
                }
                // Runs even when no loaded table carries this name, so dependent tables are still
                // refreshed.
                UpdateTablesDependantes(nomTable);
            }
        }

        /// <summary>
        /// Refreshes every registered dynamic table from its stored records; the loop only reads
        /// the dictionary, so no entry is added or removed while iterating.
        /// </summary>
        public void UpdateTablesDynamiques()
        {
            if (_listeTablesDynamiques != null)
            {
                foreach (KeyValuePair<string, List<FDSNAncetre>> item in _listeTablesDynamiques)
                {
                    this.UpdateTableDynamique(item.Key, null);
                }
            }
        }

        /// <summary>
        /// When the deleted group feeds any dynamic table, rebuilds the whole dictionary without
        /// its records and regenerates all tables. Keys are kept even if their list becomes empty,
        /// so, for example, a table with records for groups g1 and g2 ends up with only the g2 line
        /// after g1 is deleted.
        /// </summary>
        public void UpdateTableDynamiqueSuppressionGroupe(RubriqueGroupe groupeToDelete)
        {
            if (DansTablesDynamiques(groupeToDelete))
            {
                Dictionary<string, List<FDSNAncetre>> newList = new Dictionary<string, List<FDSNAncetre>>();

                foreach (KeyValuePair<string, List<FDSNAncetre>> item in _listeTablesDynamiques)
                {
                    newList.Add(item.Key, new List<FDSNAncetre>());
                    foreach (FDSNAncetre ancetre in item.Value)
                    {
                        if (ancetre.Groupe != groupeToDelete)
                            newList[item.Key].Add(ancetre);
                    }
                }
                // Swapping in a new dictionary, instead of removing during the loop, avoids
                // changing a collection while enumerating it.
                _listeTablesDynamiques = newList;
                this.UpdateTablesDynamiques();
            }
        }

        #endregion Méthodes Transverses

        /// <summary>
        /// Runs the base step first; for an employee group it then refreshes that employee's
        /// dynamic table of assujetti bases so the error checks that follow see current values.
        /// </summary>
        public override void BeforeOnGroupGetErreurs(RubriqueGroupe groupe)
        {
            base.BeforeOnGroupGetErreurs(groupe);
            if (groupe != null)
            {
                if (groupe.Numero == "S21.G00.30")
                {
                    FDSNSalarie salarie = this.FindSalarie(groupe);
                    if(salarie != null)
                    {
                        salarie.UpdateTableDynamiqueBaseAssujetti();
                    }
                }
            }
        }

        /// <summary>
        /// Default for derived declaration types: phase 2 accident reporting is not allowed unless
        /// overridden.
        /// </summary>
        public virtual bool Phase2SignalementAT_MP_Autorise() { return false; }

        /// <summary>
        /// Default contract title lookup; derived types return text, this base returns null.
        /// </summary>
        public virtual string GetIntituleContrat(RubriqueGroupe groupe) { return null; }

        /// <summary>
        /// Default answer true for every rubrique number; derived types can override it per
        /// rubrique.
        /// </summary>
        public virtual bool SuppressionBlancGeneration(string numeroRubrique) { return true; }
    }
}
