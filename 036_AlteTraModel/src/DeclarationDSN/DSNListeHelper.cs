using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDSN
{
    public static partial class DSNListeHelper
    {
        #region Constantes

        public const string versementRetraite = "Retraite";
        public const string versementOC = "Organismes complémentaires";
        public const string versementMSA = "MSA";
        public const string versement_CAMIEG_CNIEG = "CAMIEG-CNIEG";
        public const string versementCRPCEN = "CRPCEN";
        public const string versementIRCANTEC = "IRCANTEC";
        public const string versementAUDIENS = "AUDIENS";
        public const string versementCRPNPAC = "CRPNPAC";
        public const string versementDGFIP = "DGFIP";
        public const string versementPoleEmploi = "France TRAVAIL";
        public const string versementCNBF = "CNBF";
        public const string versementRAFP = "RAFP";
        public const string versementCNRACL = "Cnracl";
        public const string versementURSSAF = "Urssaf";
        public const string versementCAVEC = "CAVEC";

        public const string LibelleFCT = "FCT";
        public const string LibelleFCTU = "FCTU";

        private const string FichierDSNTableauDeBordStyleSheet = "DsnStyleSheetTableauBordView.xsl";
        private const string FichierDSNTableauDeBordStyleSheetP3V1 = "DsnStyleSheetTableauBordViewP3V1.xsl";
        private const string FichierDSNTableauDeBordStyleSheetPASRAU = "DsnStyleSheetTableauBordViewPASRAU.xsl";
        #endregion

        #region Types de versement

        /// <summary>
        /// Retourne la liste unique des types d'organisme en anomalie dans les DSN
        /// </summary>
        /// <param name="dsnPASRAU">Le type de DSN à prendre en compte : Classique (false) ou PASRAU (true)</param>
        public static Tuple<bool,List<TypeOrganismeEnum>> GetDistinctTypeOrganismeInDSNs(IPaieMainManager paieMainManager, bool dsnPASRAU, UbiDate periodeDu, UbiDate periodeAu)
        {
            var result = new List<TypeOrganismeEnum>();
            UbiList<IDSNMensuelle> DSNs = DSNPaieHelper.GetDSNMensuellePourEditionVersement(paieMainManager, periodeDu, periodeAu);
            foreach (IDSNMensuelle dsnAncetre in DSNs)
            {
                // Only DSNs of the requested kind count. Classic and PASRAU declarations are never
                // mixed in one result.
                if (dsnAncetre.EstPASRAU == dsnPASRAU)
                {
                    result.AddRange(
                        dsnAncetre.VersementOpsDSNDeclares.Select(versement => versement.TypeOrganisme).Distinct());
                    // Paid lines are read as well as declared ones, so a body that was only paid,
                    // or only declared, is still listed.
                    result.AddRange(
                        dsnAncetre.VersementOpsDSNPayes.Select(versement => versement.TypeOrganisme).Distinct());
                }
            }
            // Each DSN is made distinct on its own, but the same body can still come from several
            // DSNs or from both lists. This final Distinct makes every body appear once in the
            // result.
            result = result.Distinct().ToList();
            // The flag is true as soon as the period holds at least one DSN of either kind, even
            // when none matches the requested PASRAU kind. A caller can therefore get true with an
            // empty list, meaning DSNs exist but none of this kind lists any body.
            return new Tuple<bool,List<TypeOrganismeEnum>>(DSNs?.Count>0,result);
        }

        /// <summary>
        /// Ajoute les libellés de type de versement en fonction de la liste du type d'organisme qui est en anomalie
        /// </summary>
        public static void AddTypeVersementToList( List<string> typeVersements, List<TypeOrganismeEnum> typeVersementsEnum)
        {
            // Labels are appended without a duplicate check. Arrco together with MSA, or Agirc
            // together with Arrco, puts the same label in the list more than once. The caller's
            // list is changed in place.
            foreach (TypeOrganismeEnum typeOrganismeEnum in typeVersementsEnum)
            {
                switch (typeOrganismeEnum)
                {
                    // Arrco and Agirc add two labels, because the regime is not known here. A body
                    // can then appear under both the pension tab and the MSA tab. When the regime
                    // is known, use GetTypeVersementPourOrganismeEtRegime, which picks one of the
                    // two.
                    case TypeOrganismeEnum.Arrco:
                    case TypeOrganismeEnum.Agirc:
                        typeVersements.Add(versementRetraite);
                        typeVersements.Add(versementMSA);
                        break;
                    case TypeOrganismeEnum.Prevoyance:
                    case TypeOrganismeEnum.Mutuelle:
                    case TypeOrganismeEnum.Assurance:
                        typeVersements.Add(versementOC);
                        break;
                    case TypeOrganismeEnum.MSA:
                        typeVersements.Add(versementMSA);
                        break;
                    case TypeOrganismeEnum.CAMIEG:
                    case TypeOrganismeEnum.CNIEG:
                        typeVersements.Add(versement_CAMIEG_CNIEG);
                        break;
                    case TypeOrganismeEnum.CRPCEN:
                        typeVersements.Add(versementCRPCEN);
                        break;
                    case TypeOrganismeEnum.Ircantec:
                        typeVersements.Add(versementIRCANTEC);
                        break;
                    case TypeOrganismeEnum.AUDIENS:
                        typeVersements.Add(versementAUDIENS);
                        break;
                    case TypeOrganismeEnum.CRPNPAC:
                        typeVersements.Add(versementCRPNPAC);
                        break;
                    case TypeOrganismeEnum.DGFIP:
                        typeVersements.Add(versementDGFIP);
                        break;
                    case TypeOrganismeEnum.Assedic:
                        typeVersements.Add(versementPoleEmploi);
                        break;
                    case TypeOrganismeEnum.CNBF:
                        typeVersements.Add(versementCNBF);
                        break;
                    case TypeOrganismeEnum.RAFP:
                        typeVersements.Add(versementRAFP);
                        break;
                    case TypeOrganismeEnum.Cnracl:
                        typeVersements.Add(versementCNRACL);
                        break;
                    case TypeOrganismeEnum.Urssaf:
                        typeVersements.Add(versementURSSAF);
                        break;
                    case TypeOrganismeEnum.CAVEC:
                        typeVersements.Add(versementCAVEC);
                        break;
                    // A body with no payment category adds nothing. It gives no label and causes
                    // no error.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Maps one body to its payment label, using the regime to settle the pension bodies. The
        /// result is the empty string when the body has no category. It is also empty when Arrco or
        /// Agirc are neither agricultural nor Arrco-Agirc, and when MSA is not agricultural.
        /// </summary>
        public static string GetTypeVersementPourOrganismeEtRegime(TypeOrganismeEnum typeOrganisme, RegimeDeclarationDSN regime)
        {
            string typeVersement = string.Empty;
            switch (typeOrganisme)
            {
                case TypeOrganismeEnum.Arrco:
                case TypeOrganismeEnum.Agirc:
                    // Under the agricultural regime, pension contributions are paid through MSA,
                    // so they fall under the MSA label and not the pension one.
                    if (regime == RegimeDeclarationDSN.Agricole)
                    {
                        typeVersement = versementMSA;
                    }
                    else if (regime == RegimeDeclarationDSN.ArrcoAgirc)
                    {
                        typeVersement = versementRetraite;
                    }
                    break;
                case TypeOrganismeEnum.MSA:
                    if (regime == RegimeDeclarationDSN.Agricole)
                    {
                        typeVersement = versementMSA;
                    }
                    break;
                case TypeOrganismeEnum.Prevoyance:
                case TypeOrganismeEnum.Mutuelle:
                case TypeOrganismeEnum.Assurance:
                    typeVersement = versementOC;
                    break;
                case TypeOrganismeEnum.CAMIEG:
                case TypeOrganismeEnum.CNIEG:
                    typeVersement = versement_CAMIEG_CNIEG;
                    break;
                case TypeOrganismeEnum.CRPCEN:
                    typeVersement = versementCRPCEN;
                    break;
                case TypeOrganismeEnum.Ircantec:
                    typeVersement = versementIRCANTEC;
                    break;
                case TypeOrganismeEnum.AUDIENS:
                    typeVersement = versementAUDIENS;
                    break;
                case TypeOrganismeEnum.CRPNPAC:
                    typeVersement = versementCRPNPAC;
                    break;
                case TypeOrganismeEnum.DGFIP:
                    typeVersement = versementDGFIP;
                    break;
                case TypeOrganismeEnum.Assedic:
                    typeVersement = versementPoleEmploi;
                    break;
                case TypeOrganismeEnum.CNBF:
                    typeVersement = versementCNBF;
                    break;
                case TypeOrganismeEnum.RAFP:
                    typeVersement = versementRAFP;
                    break;
                case TypeOrganismeEnum.Cnracl:
                    typeVersement = versementCNRACL;
                    break;
                case TypeOrganismeEnum.Urssaf:
                    typeVersement = versementURSSAF;
                    break;
                case TypeOrganismeEnum.CAVEC:
                    typeVersement = versementCAVEC;
                    break;
                default:
                    break;
            }
            return typeVersement;
        }
        #endregion

        /// <summary>
        /// Retourne une liste de la vue ListeVueVersementOpsDSN où ne puisse y avoir deux même composants.
        /// </summary>
        /// <returns>Le liste de la vue avec les composants "simplifiés".</returns>
        public static ListeVueVersementOpsDSN GetVersementSansDetail(this ListeVueVersementOpsDSN versements, string typeVersement)
        {
            ListeVueVersementOpsDSN result = new ListeVueVersementOpsDSN();
            foreach (VueVersementOpsDSN versement in versements)
            {
                VueVersementOpsDSN vueConsolidee = null;
                // CAMIEG-CNIEG and CRPCEN lines are grouped by assignment entity instead of by
                // body type. Lines for different entities of the same body stay separate. Every
                // other category is grouped by body type.
                if (EstTypeVersementCamiegCniegCrpcen(typeVersement))
                {
                    // The key is the originating DSN, the grouping field and the OPS id. Lines
                    // from different DSNs or different OPS are never merged.
                    vueConsolidee = result.Find(item => item.Equals(versement.IdDsnOrigine, versement.EntiteAffectation, versement.IdOps));
                }
                else
                {
                    vueConsolidee = result.Find(item => item.Equals(versement.IdDsnOrigine, versement.TypeOrganisme, versement.IdOps));
                }
                if (vueConsolidee != null)
                {
                    // For example, two lines of 100 and 50 with the same key give a single line of
                    // 150 in the result. The order of first appearance is kept.
                    vueConsolidee.Montant += versement.Montant;
                }
                else
                {
                    result.AddVersement(versement);
                }
            }
            return result;
        }

        /// <summary>
        /// Tells which payment labels use the assignment entity as their grouping key in
        /// GetVersementSansDetail.
        /// </summary>
        public static bool EstTypeVersementCamiegCniegCrpcen(string typeVersement)
        {
            return (typeVersement == versement_CAMIEG_CNIEG || typeVersement == versementCRPCEN);
        }

        /// <summary>
        /// Retourne le matricule du salarié, en le mémorisant dans le dictionnaire fourni.
        /// </summary>
        public static string FindMatriculeSalarie(Dictionary<Guid, string> salariesMatricules, Guid idSalarie, IPaieMainManager mainManager)
        {
            // The dictionary is a cache shared across calls by the caller. It avoids one employee
            // query per line for employees already seen.
            if (salariesMatricules.ContainsKey(idSalarie))
            {
                return salariesMatricules[idSalarie];
            }
            string matricule = null;
            ISalarie salarie = PaieQueriesHelper.GetSalarie(idSalarie, mainManager);
            // An employee who is not found is not cached. The lookup is repeated on every call for
            // that id, and null is returned each time. Add cannot meet a duplicate key because
            // ContainsKey was checked first.
            if (salarie != null)
            {
                matricule = salarie.Code;
                salariesMatricules.Add(idSalarie, matricule);
            }
            return matricule;
        }

        /// <summary>
        /// Retourne le matricule du salarié DADSU, en le mémorisant dans le dictionnaire fourni.
        /// </summary>
        public static string FindMatriculeSalarieDadsu(Dictionary<Guid, string> salariesMatricules, Guid idSalarie, IPaieMainManager mainManager)
        {
            // Same caching rule as FindMatriculeSalarie, read from the DADSU employee record.
            // Passing one dictionary to both methods would mix the two kinds of codes under the
            // same ids.
            if (salariesMatricules.ContainsKey(idSalarie))
            {
                return salariesMatricules[idSalarie];
            }
            string matricule = null;
            ISalarieDADSU salarieDadsu = PaieQueriesHelper.GetSalarieDADSU(idSalarie, mainManager);
            // A missing DADSU employee returns null and is not cached.
            if (salarieDadsu != null)
            {
                matricule = salarieDadsu.CodeSalarie;
                salariesMatricules.Add(idSalarie, matricule);
            }
            return matricule;
        }

        #region Informations des colonnes du DataView

        /// <summary>
        /// Les informations d'une colonne du DataView.
        /// </summary>
        public class InfoColonne

        {
            /// <summary>
            /// Le nom de la colonne.
            /// </summary>
            public string Nom { get; }
            /// <summary>
            /// Le libellé de la colonne.
            /// </summary>
            public string Libelle { get; }
            /// <summary>
            /// Le type de la colonne.
            /// </summary>
            public Type Type { get; }
            /// <summary>
            /// La largeur de la colonne.
            /// </summary>
            public int? Width { get; }
            /// <summary>
            /// Indique si la colonne est visible.
            /// </summary>
            public bool Visible { get; }
            /// <summary>
            /// Indique si la colonne est affichable dans les paramètres du DataView.
            /// </summary>
            public bool Affichable { get; }
            /// <summary>
            /// Indique si la colonne peut être redimensionnée et déplacée.
            /// </summary>
            public bool AllowSizeAndDrag { get; }

            #region Constructeurs

            /// <summary>
            /// Constructeur de la classe InfoColonne.
            /// </summary>
            /// <param name="nom">Nom de la colonne.</param>
            /// <param name="libelle">Libellé de la colonne.</param>
            /// <param name="type">Type de la colonne.</param>
            /// <param name="width">Largeur de la colonne.</param>
            /// <param name="visible">La colonne est visible.</param>
            public InfoColonne(string nom, string libelle, Type type, int? width, bool visible)
                : this(nom, libelle, type, width, visible, visible)
            {
            }
            /// <summary>
            /// Constructeur de la classe InfoColonne.
            /// </summary>
            /// <param name="nom">Nom de la colonne.</param>
            /// <param name="libelle">Libellé de la colonne.</param>
            /// <param name="type">Type de la colonne.</param>
            /// <param name="width">Largeur de la colonne.</param>
            /// <param name="visible">La colonne est visible.</param>
            /// <param name="visibleDansMenuListe">La colonne est affichable dans les paramètres du DataView.</param>
            /// <param name="allowSizeAndDrag">La colonne peut être redimensionnée et déplacée.</param>
            /// <param name="columnVisible">La colonne est visible (à la place de visible).</param>
            public InfoColonne(string nom, string libelle, Type type = null, int? width = null, bool visible = true, bool? visibleDansMenuListe = null, bool invisibleCautionMineure = false, bool allowSizeAndDrag = true, bool? columnVisible = null)
            {
                this.Nom = nom;
                this.Libelle = libelle;
                this.Type = type;
                this.Width = width;
                this.Visible = columnVisible ?? visible;
                this.AllowSizeAndDrag = allowSizeAndDrag;
                // Without a menu setting, a column is offered in the menu when it is visible or hidden only as a minor caution.
                this.Affichable = visibleDansMenuListe ?? (this.Visible || invisibleCautionMineure);
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Only IdSalarie can be changed after construction. Code and names are fixed by the
        /// constructor.
        /// </summary>
        public class Salarie
        {
            public Guid  IdSalarie { get;set; }
            public string Code { get; }
            public string Nom { get; }
            public string Prenom { get; }

            public Salarie(Guid idSalarie, string code, string nom, string prenom)
            {
                IdSalarie = idSalarie;
                Code = code;
                Nom = nom;
                Prenom = prenom;
            }
        }

        public partial class VueDSN : IDeclarationSuivi
        {
            #region Properties
            /// <summary>
            /// Date de la déclaration.<br/>
            /// Il est associé à un <see cref="UbiDate" />.
            /// </summary>
            public UbiDate Date { get; }

            /// <summary>
            /// Nature de la déclaration.<br/>
            /// Il est associé à un <see cref="NatureDSN" />.
            /// </summary>
            public NatureDSN Nature { get; }

            /// <summary>
            /// Nature de la déclaration.<br/>
            /// Il est associé à un <see cref="string" />.
            /// </summary>
            public string NatureLibelle { get; }

            /// <summary>
            /// Numéro d'ordre de la déclaration.<br/>
            /// Il est associé à un <see cref="long" />.
            /// </summary>
            public long NumeroOrdre { get; }

            /// <summary>
            /// Numéro d'ordre de la déclaration pour l'affichage.<br/>
            /// Il est associé à un <see cref="long" />.
            /// </summary>
            public long NumeroOrdreAffichage { get; }

            /// <summary>
            /// Le type de la déclaration.<br/>
            /// Il est associé à un <see cref="TypeDeclarationDSN" />.
            /// </summary>
            public TypeDeclarationDSN TypeDeclaration { get; }

            /// <summary>
            /// Le type de la déclaration.<br/>
            /// Il est associé à un <see cref="string" />.
            /// </summary>
            public string TypeDeclarationLibelle { get; }

            /// <summary>
            /// Version de la DSN.<br/>
            /// Il est associé à un <see cref="VersionDSN" />.
            /// </summary>
            public VersionDSN Version { get; }

            /// <summary>
            /// Version de la DSN PASRAU.<br/>
            /// Il est associé à un <see cref="VersionPASRAU" />.
            /// </summary>
            public VersionPASRAU VersionPASRAU { get; }

            /// <summary>
            /// Libellé de la version de la DSN (formatté a partir de Version ou VersionPASRAU suivant DSN classique ou DSN PASRAU).<br/>
            /// </summary>
            public string VersionLibelle
            {
                // PASRAU declarations take their label from VersionPASRAU. Classic ones use
                // Version, so the field that does not apply to the declaration is never shown.
                get
                {
                    if (EstPASRAU)
                    {
                        return PaieUbiquisHelper.GetLabelFromEnum(this.VersionPASRAU);
                    }
                    else
                    {
                        return PaieUbiquisHelper.GetLabelFromEnum(Version);
                    }
                }
            }
            /// <summary>
            /// Id de la DSN précédente (celle qui a été remplacée).<br/>
            /// Il est associé à un <see cref="Guid" />.
            /// </summary>
            public Guid? IdDSNPrecedente { get; }

            /// <summary>
            /// Le libellé de la DSN.<br/>
            /// Il est associé à un <see cref="string" />.
            /// </summary>
            public string Libelle { get; }

            /// <summary>
            /// Est-elle initialisée ?.<br/>
            /// Il est associé à un <see cref="bool" />.
            /// </summary>
            public bool Initialisee { get; }

            private StatutDSN _statut;
            /// <summary>
            /// Le statut qui est associé à la DSN.<br/>
            /// Il est associé à un <see cref="StatutDSN" />.
            /// </summary>
            public StatutDSN StatutDsn
            {
                get
                {
                    return _statut;
                }
            }

            /// <summary>
            /// Le libellé du statut qui est associé à la DSN.<br/>
            /// Il est associé à un <see cref="StatutDSN" />.
            /// </summary>
            public string Statut { get; }

            /// <summary>
            /// Nouvelle ?
            /// </summary>
            public bool UI_Nouvelle { get; private set; }

            /// <summary>
            /// Terminee ?
            /// </summary>
            public bool UI_Terminee { get; private set; }

            /// <summary>
            /// Date à laquelle elle a été envoyée.<br/>
            /// Il est associé à un <see cref="UbiDate" />.
            /// </summary>
            public UbiDate DateEnvoi { get; }

            /// <summary>
            /// Heure à laquelle elle a été envoyée.<br/>
            /// Il est associé à un <see cref="UbiTime" />.
            /// </summary>
            public UbiTime HeureEnvoi { get; }

            /// <summary>
            /// Date à laquelle elle a été créée.<br/>
            /// Il est associé à un <see cref="UbiDate" />.
            /// </summary>
            public UbiDate DateCreation { get; }

            /// <summary>
            /// Heure à laquelle a été créée.<br/>
            /// Il est associé à un <see cref="UbiTime" />.
            /// </summary>
            public UbiTime HeureCreation { get; }

            /// <summary>
            /// Date à laquelle elle a été modifiée.<br/>
            /// Il est associé à un <see cref="UbiDate" />.
            /// </summary>
            public UbiDate DateModification { get; }

            /// <summary>
            /// Heure à laquelle a été modifiée.<br/>
            /// Il est associé à un <see cref="UbiTime" />.
            /// </summary>
            public UbiTime HeureModification { get; }


            /// <summary>
            /// Le régime de la déclaration.<br/>
            /// Il est associé à un <see cref="RegimeDeclarationDSN" />.
            /// </summary>
            public RegimeDeclarationDSN RegimeDeclaration { get; }

            /// <summary>
            /// Le régime de la déclaration.<br/>
            /// Il est associé à un <see cref="RegimeDeclarationDSN" />.
            /// </summary>
            public string LabelRegimeDeclaration { get; }

            /// <summary>
            /// Présence d'une DSN mensuelle ou d'une DSN pour signalement d'évenement existante sur la période concernée.<br/>
            /// Il est associé à un <see cref="bool" />.
            /// </summary>
            public bool MensuelleOuSignalementEvenementExistant { get; }

            /// <summary>
            /// Le nombre d'anomalies pour la DSN.<br/>
            /// Il est associé à un <see cref="int" />.
            /// </summary>
            public int NombreAnomalie { get; }

            /// <summary>
            /// Le nombre d'anomalies non bloquantes pour la DSN.<br/>
            /// Il est associé à un <see cref="int" />.
            /// </summary>
            public int NbAnomalieNonBloquante { get; }

            /// <summary>
            /// Le nombre d'avertissements pour la DSN.<br/>
            /// Il est associé à un <see cref="int" />.
            /// </summary>
            public int NombreAvertissement { get; }

            /// <summary>
            /// Le numéro de la fraction dans le cas d'une fraction.<br/>
            /// Il est associé à un <see cref="int" />.
            /// </summary>
            public int NumeroFraction { get; }

            /// <summary>
            /// Le nombre de fractions dans le cas d'une fraction.<br/>
            /// Il est associé à un <see cref="int" />.
            /// </summary>
            public int NombreFractions { get; }

            public Guid IdEtablissement { get; set; }      // EtablissementId
            public string CodeEtablissement { get; private set; }  // EtablissementCode
            public string RaisonSocialeEtablissement { get; private set; }

            /// <summary>
            /// Marqueur de reprise de l'historique des DSN.
            /// </summary>
            public bool RepriseHistorique { get; }

            /// <summary>
            /// Identifiant de la DSN de référence dans le cas d'une reprise d'historique.
            /// </summary>
            public Guid? IdDsnReferenceReprise { get; }

            /// <summary>
            /// The nb salarie
            /// </summary>
            public int NbSalarie { get;  }

            /// <summary>
            /// The nb contrat
            /// </summary>
            public int NbContrat { get;  }

            /// <summary>
            /// The nb contrat CDI
            /// </summary>
            public int NbContratCDI { get;  }

            /// <summary>
            /// The nb contrat CDD
            /// </summary>
            public int NbContratCDD { get;  }

            /// <summary>
            /// The nb contrat stagiaire
            /// </summary>
            public int NbContratStagiaire { get;  }

            /// <summary>
            /// The nb contrat apprenti
            /// </summary>
            public int NbContratApprenti { get;  }

            /// <summary>
            /// The nb contrat entree
            /// </summary>
            public int NbContratEntree { get;  }

            /// <summary>
            /// The nb contrat fin
            /// </summary>
            public int NbContratFin { get; }

            /// <summary>
            /// The nb arret travail
            /// </summary>
            public int NbArretTravail { get; }

            /// <summary>
            /// The nb contrat suspendu
            /// </summary>
            public int NbContratSuspendu { get; }

            /// <summary>
            /// The nb bordereau
            /// </summary>
            public int NbBordereau { get; }

            /// <summary>
            /// The nb versement
            /// </summary>
            public int NbVersement { get; }

            /// <summary>
            /// The caisses
            /// </summary>
            public string[] Caisses { get;  }

            /// <summary>
            /// The caisses bordereau
            /// </summary>
            public string[] CaissesBordereaux { get;  }

            /// <summary>
            /// The caisses versement
            /// </summary>
            public string[] CaissesVersements { get;  }

            /// <summary>
            /// The caisses versement composant
            /// </summary>
            public string[] CaissesVersementComposants { get;  }


            /// <summary>
            /// Le statut PAS pour la DSN.<br/>
            /// Il est associé à un <see cref="StatutPAS" />.
            /// </summary>
            public StatutPAS StatutPASDSN { get; }
            /// <summary>
            /// Declaration PAS RAU ?
            /// </summary>
            public bool EstPASRAU { get; }
            /// <summary>
            /// Date du dernier jour travaillé
            /// </summary>
            public UbiDate DernierJourTravaille { get; }
            public string  CodeSalarie{ get;private set; }
            public string NomSalarie { get; private set; }
            public string PrenomSalarie { get; private set; }

            public UbiDate DateDemandeAmorcage { get; private set; }
            public string MotifAmorcage { get; private set; }
            public bool EstAmorcage { get; private set; }
            public MotifArretTravailDSN MotifArretTravail { get; }
            public string MotifArretTravailLibelle { get; }
            public UbiDate DateAccident { get; }
            public UbiDate DateValidite { get; }
            public UbiDate DateFinPrevisionnelle { get; }
            public UbiDate DateReprise { get; }
            public string MotifReprise { get; }
            public bool Subrogation { get; }
            public UbiDate DateDebutSubrogation { get; }
            public UbiDate DateFinSubrogation { get; }
            public UbiDate DateFinContrat { get; }
            public string MotifRuptureContrat { get; }
            public UbiDate MoisPrincipalFCTU { get; }
            public string NatureAmorcage { get; }

            #endregion
            #region Champs
            private readonly IPaieMainManager _mainManager;
            private bool _autoriserArchivage;
            public const string LibelleNatureDsnRepriseHistorique = "DSN Reprise d'historiques";
            #endregion

            #region Initialisation des informations

            /// <summary>
            /// The establishment is loaded by id only when no instance is supplied. If neither is
            /// given, or the id is unknown, the three establishment fields keep their current
            /// values.
            /// </summary>
            private void _setInfosEtablissement(IEtablissement etablissement, Guid? idEtablissement)
            {
                if (etablissement == null && idEtablissement.HasValue)
                {
                    etablissement = _mainManager.DossierManager.GetEtablissementByPK(idEtablissement.Value);
                }
                if (etablissement != null)
                {
                    this.IdEtablissement        = etablissement.InstanceId;
                    this.CodeEtablissement      = etablissement.Code;
                    this.RaisonSocialeEtablissement = etablissement.RaisonSociale;
                }
            }

            private void _setInfosSalarie(Guid idSalarie, UbiDate dateReferenceEtablissement)
            {
                // An unknown employee leaves the employee and establishment fields as they are.
                ISalarie salarie = _mainManager.SalariesManager.GetSalarieByPK(idSalarie);
                if (salarie != null)
                {
                    CodeSalarie = salarie.Code;
                    NomSalarie = salarie.Nom;
                    PrenomSalarie = salarie.Prenom;

                    ISalariePoste poste = salarie.SalariePoste;
                    if (poste != null)
                    {
                        // The establishment is resolved at the reference date, because an
                        // employee's post can move between establishments over time.
                        IEtablissement etablissement = poste.GetEtablissementAtDate(dateReferenceEtablissement);
                        this._setInfosEtablissement(etablissement, null);
                    }
                }
            }

            /// <summary>
            /// Setting amorcage data always marks the view as an amorcage, whatever the date and
            /// reason passed in.
            /// </summary>
            private void _setInfosAmorcage(UbiDate dateDemande, string motifDemande)
            {
                this.DateDemandeAmorcage = dateDemande;
                this.MotifAmorcage       = motifDemande;
                this.EstAmorcage         = true;
            }

            #endregion

            #region Methodes tools

            /// <summary>
            /// The stylesheet file has a fixed name in the temp folder. An existing file is reused
            /// as is and its content is not rewritten. Every view with the same name therefore
            /// shares one file, whatever innerText is passed later.
            /// </summary>
            private string _genereFileTempStyleSheet(string fileName, string innerText)
            {
                fileName = Path.Combine(Path.GetTempPath(), fileName);
                if (!File.Exists(fileName))
                {
                    using (FileStream file = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                    {
                        // Written as UTF-8, to match the encoding the stylesheet text is expected
                        // to declare.
                        byte[] dataBytes = Encoding.UTF8.GetBytes(innerText);
                        file.Write(dataBytes, 0, dataBytes.Length);
                    }
                }

                return fileName;
            }

            /// <summary>
            /// Each call creates a new uniquely named temp file, which holds the transformed
            /// output. A null or empty document is transformed as an empty XML document.
            /// </summary>
            private string _genereFileTemp(string document, string styleSheet)
            {
                string xmlFile = Path.GetTempFileName();
                XmlDocument xmlDoc = new XmlDocument();

                if (!String.IsNullOrEmpty(document))
                {
                    // InnerXml throws on malformed markup before the output stream is opened. Text
                    // placed into the document must be XML-escaped by the builders.
                    xmlDoc.InnerXml = document;
                }

                // The stream is closed here, so the returned path can be opened by the caller
                // right away.
                using (FileStream s = new FileStream(xmlFile, FileMode.Create, FileAccess.Write))
                {
                    this.TransformByXSLView(xmlDoc, styleSheet, s);
                }
                return xmlFile;
            }

            private void TransformByXSLView(XmlDocument doc, string stylesheet, Stream outputFile)
            {
                try
                {
                    var xslt = (XslCompiledTransform)null;
                    if (xslt == null)
                    {
                        // The stylesheet is loaded only if the file exists. When it is absent
                        // nothing is written, and the returned temp file stays empty.
                        if (File.Exists(stylesheet))
                        {
                            xslt = new XslCompiledTransform();
                            var settings = new XsltSettings();
                            // Script blocks and document() calls in the stylesheet are allowed.
                            // Stylesheets using them would fail to load without these settings.
                            settings.EnableScript = true;

                            settings.EnableDocumentFunction = true;

                            xslt.Load(stylesheet, settings, null);
                        }
                    }
                    if (xslt != null)
                    {
                        XPathNavigator navigator = doc.CreateNavigator();
                        // Output is written as UTF-8 into the caller's stream. The caller owns and
                        // closes that stream.
                        XmlTextWriter xtw = new XmlTextWriter(outputFile, System.Text.Encoding.UTF8);
                        xslt.Transform(navigator, xtw);
                    }
                }
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// Builds the shared header fragment for every dashboard. Missing dates or times leave
            /// their part empty. The modification stamp is written as day/month, then " - " and a
            /// two-digit time, so 9 h 5 min gives "09:05".
            /// </summary>
            private string _buildHeaderView(string titre, bool versionCompatible, StatutDSN status)
            {
                string dateEnvoi = string.Empty;
                if (this.DateEnvoi != null)
                {
                    dateEnvoi = this.DateEnvoi.ToString();
                }
                if (this.HeureEnvoi != null)
                {
                    // The send time is appended even when the date is missing. In that case the
                    // text starts with a space.
                    dateEnvoi += string.Format(" {0}", this.HeureEnvoi);
                }
                string dateMaj = string.Empty;
                if (this.DateModification != null)
                {
                    dateMaj = this.DateModification.ToString("dd/MM", null);
                }
                if (this.HeureModification != null)
                {
                    dateMaj += " - " + this.HeureModification.Hour.ToString("d2") + ":" + this.HeureModification.Minute.ToString("d2");
                }
                // The order of arguments must match the placeholders of DsnEnteteVisuel: title,
                // send stamp, update stamp, anomaly control date, anomaly count, warning control
                // date, warning count, and non-blocking count.
                string result = string.Format(DeclarationDSNBaseStrings.DsnEnteteVisuel, titre, dateEnvoi, dateMaj, this.DateDernierControlAnomalie, this.NombreAnomalie, this.DateDernierControlAvertissement, this.NombreAvertissement, this.NbAnomalieNonBloquante);
                if (status == StatutDSN.Envoyee)
                {
                    // The sent marker is added only for status Envoyee, after the formatted
                    // header, so the stylesheet can tell sent declarations apart.
                    result += "<Envoyee>true</Envoyee>";
                }

                return result;
            }

            /// <summary>
            /// Builds the monthly dashboard and returns the path of the rendered temp file. The
            /// xlsFile argument is used only for version Aucune and P02V01. Later versions replace
            /// it with the PASRAU or P3V1 stylesheet, picked by styleDSL.
            /// </summary>
            private string AddDSNViewDsnMensuel(bool dsnPASRAU, string dateMensuel, StatutDSN status, VersionDSN version, string xlsFile, bool styleDSL)
            {
                // Establishment code, company name and month are escaped because the title is
                // placed inside XML markup.
                string titre = UbiString.XmlEscape(this.CodeEtablissement, false) + " - " + UbiString.XmlEscape(this.RaisonSocialeEtablissement, false) + " - " + UbiString.XmlEscape(dateMensuel, false);
                string header = this._buildHeaderView(titre, version >= VersionDSN.P02V01, status);

                string detailMensuel = string.Empty;
                // Version Aucune means a nil declaration. Only the Neant marker follows the
                // header.
                if (version == VersionDSN.Aucune)
                {
                    detailMensuel = "<Neant>true</Neant>";
                }
                else
                {
                    if (version == VersionDSN.P02V01)
                    {
                        detailMensuel = string.Format(DeclarationDSNBaseStrings.DsnMensuelVisuel,
                                                      this.NbSalarie,
                                                      this.NbContrat,
                                                      this.NbContratCDI,
                                                      this.NbContratCDD,
                                                      this.NbContratStagiaire,
                                                      this.NbContratApprenti,
                                                      this.NbContratEntree,
                                                      this.NbContratFin,
                                                      this.NbArretTravail,
                                                      this.NbContratSuspendu,
                                                      this.NbBordereau,
                                                      this.NbVersement);
                    }
                    else
                    {
                        if (dsnPASRAU)
                        {
                            if (styleDSL)
                            {
                                // The PASRAU and P3V1 stylesheets use a fixed file name for both
                                // style variants. The variant written first stays on disk for
                                // later calls, because existing files are not rewritten.
                                xlsFile = this._genereFileTempStyleSheet(DSNListeHelper.FichierDSNTableauDeBordStyleSheetPASRAU, TableauDeBord.XslDsnMensuelPASRAU);
                            }
                            else
                            {
                                xlsFile = this._genereFileTempStyleSheet(DSNListeHelper.FichierDSNTableauDeBordStyleSheetPASRAU, TableauDeBord.XslDnsMensuelPASRAUCiel);

                            }
                            // PASRAU dashboards show only the employee count. Contract counts do
                            // not apply to them.
                            detailMensuel = string.Format(DeclarationDSNBaseStrings.DsnMensuelVisuelV3PASRAU, this.NbSalarie);
                        }
                        else
                        {
                            if (styleDSL)
                            {
                                xlsFile = this._genereFileTempStyleSheet(DSNListeHelper.FichierDSNTableauDeBordStyleSheetP3V1, TableauDeBord.XslDsnMensuelP3V1);
                            }
                            else
                            {
                                xlsFile = this._genereFileTempStyleSheet(DSNListeHelper.FichierDSNTableauDeBordStyleSheetP3V1, TableauDeBord.XslDnsMensuelP3V1Ciel);
                            }
                            detailMensuel = string.Format(DeclarationDSNBaseStrings.DsnMensuelVisuelV3,
                                                          this.NbSalarie,
                                                          this.NbContrat,
                                                          this.NbContratCDI,
                                                          this.NbContratCDD,
                                                          this.NbContratStagiaire,
                                                          this.NbContratApprenti,
                                                          this.NbContratEntree,
                                                          this.NbContratFin,
                                                          this.NbArretTravail,
                                                          this.NbContratSuspendu);
                        }
                        // The closing Mensuel tag is appended by BuildCaissesInformations, after
                        // the per-body block. This only happens for the V3 and PASRAU layouts.
                        detailMensuel = this.BuildCaissesInformations(detailMensuel);
                    }
                }

                // Every dashboard is wrapped in a TableauDeBord root, which the stylesheets match
                // on.
                string xmlDoc = "<TableauDeBord>" + header + detailMensuel + "</TableauDeBord>";
                return this._genereFileTemp(xmlDoc, xlsFile);
            }

            /// <summary>
            /// Only the exact count "1" takes the singular, so "0" and "12" both take the plural.
            /// With a previous item, ", " is put in front. For example, "3", "bordereau",
            /// "bordereaux" after an earlier item gives ", 3 bordereaux".
            /// </summary>
            private string switchPluriel(string nb, string singulier, string pluriel, bool existePrecedent)
            {
                return string.Format("{0}{1} {2}", existePrecedent ? ", " : "", nb, nb.Equals("1") ? singulier : pluriel);
            }

            private string BuildCaissesInformations(string str)
            {
                StringBuilder builder = new StringBuilder(str);
                if ((this.Caisses != null) && (this.Caisses.Length > 0))
                {
                    builder.Append("<Caisses>");
                    // Caisses, CaissesBordereaux, CaissesVersements and CaissesVersementComposants
                    // are read in parallel by index. The three count arrays need at least as many
                    // entries as Caisses, or indexing throws.
                    for (int i = 0; i < Caisses.Length; i++)
                    {
                        // Reset for each body, so the comma joining counts never crosses from one
                        // body to the next.
                        bool existePrecedent = false;
                        builder.Append("<Caisse>" + "<Nom>" + this.Caisses[i] + "</Nom>");
                        // Counts are compared as strings. A count of "0" leaves its element out,
                        // so a body can end up with its name only.
                        if (!this.CaissesBordereaux[i].Equals("0"))
                        {
                            builder.Append("<Bordereaux>" + switchPluriel(this.CaissesBordereaux[i], "bordereau", "bordereaux", existePrecedent) + "</Bordereaux>");
                            existePrecedent = true;
                        }
                        if (!this.CaissesVersements[i].Equals("0"))
                        {
                            builder.Append("<Versements>" + switchPluriel(this.CaissesVersements[i], "versement", "versements", existePrecedent) + "</Versements>");
                            existePrecedent = true;
                        }
                        if (!this.CaissesVersementComposants[i].Equals("0"))
                        {
                            builder.Append("<VersementComposants>" + switchPluriel(this.CaissesVersementComposants[i], "composant de versement", "composants de versement", existePrecedent) + "</VersementComposants>");
                            existePrecedent = true;
                        }
                        builder.Append("</Caisse>");
                    }
                    builder.Append("</Caisses>");
                }
                // Appended even when there are no bodies, so the Mensuel element is always closed.
                builder.Append("</Mensuel>");
                return builder.ToString();
            }

            /// <summary>
            /// Sick-leave dashboard. If the version is not compatible, only the Neant marker
            /// follows the header.
            /// </summary>
            private string _addDSNViewArretTravail(bool versionCompatible, StatutDSN envoye, string xlsFile)
            {
                string header = this._buildHeaderView("Arrêt de travail", versionCompatible, envoye);
                string detailAT = string.Empty;
                if (versionCompatible)
                {
                    detailAT = @"<SectionArretTravail>" +
                               @"<Nom>" + UbiString.XmlEscape(this.NomSalarie, false) + " " + UbiString.XmlEscape(this.PrenomSalarie, false) + "</Nom>" +
                               @"<Motif>" + UbiString.XmlEscape(this.MotifArretTravailLibelle, false) + "</Motif>" +
                               @"<DateFin>" + (this.DernierJourTravaille == null ? string.Empty : this.DernierJourTravaille.ToString()) + "</DateFin>" +
                               @"</SectionArretTravail>";
                }
                else
                {
                    detailAT = "<Neant>true</Neant>";
                }

                string xmlDoc = ("<TableauDeBord>" + header + detailAT + "</TableauDeBord>");
                return this._genereFileTemp(xmlDoc, xlsFile);
            }

            /// <summary>
            /// End-of-contract dashboard. If the version is not compatible, only the Neant marker
            /// follows the header.
            /// </summary>
            private string _addDSNViewFinContrat(bool versionCompatible, StatutDSN envoye, string xlsFile)
            {
                string header = this._buildHeaderView("Fin de contrat de travail", versionCompatible, envoye);
                string detailFC = string.Empty;
                if (versionCompatible)
                {
                    // A missing end date is shown as "Sortie annulée", meaning the exit was
                    // cancelled, in place of a date.
                    if (this.DateFinContrat != null)
                    {
                        detailFC = @"<SectionFinTravail><Nom>" + UbiString.XmlEscape(this.NomSalarie, false) + " " + UbiString.XmlEscape(this.PrenomSalarie, false) + "</Nom><DateFin>" + (this.DateFinContrat == null ? string.Empty : this.DateFinContrat.ToString()) + "</DateFin></SectionFinTravail>";
                    }
                    else
                    {
                        detailFC = @"<SectionFinTravail><Nom>" + UbiString.XmlEscape(this.NomSalarie, false) + " " + UbiString.XmlEscape(this.PrenomSalarie, false) + "</Nom><DateFin>Sortie annulée</DateFin></SectionFinTravail>";
                    }

                }
                else
                {
                    detailFC = "<Neant>true</Neant>";
                }
                string xmlDoc = ("<TableauDeBord>" + header + detailFC + "</TableauDeBord>");
                return this._genereFileTemp(xmlDoc, xlsFile);
            }
            #endregion

            #region Members
            private readonly StringBuilder _resume;
            #endregion

            #region Destructeur
            /// <summary>
            /// Deletes the file named by Resume when the view is collected. Errors are ignored,
            /// because an exception thrown from a finalizer would end the process.
            /// </summary>
            ~VueDSN()
            {
                if (!String.IsNullOrEmpty(this.Resume))
                {
                    // The file may already have been removed by the user or the system, so it is
                    // checked before deleting.
                    if (File.Exists(this.Resume))
                    {
                        try
                        {
                            File.Delete(this.Resume);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            #endregion
        }
    }
}
