using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    public class InfosOps
    {
        public InfosOps(TypeOrganismeEnum typeOrganisme, string idOps)
        {
            IdOps = idOps;
            TypeOrganisme = typeOrganisme;
        }

        /// <summary>
        ///     Constructeur d'un InfosOps de type Organisme Complémentaire
        /// </summary>
        /// <param name="referenceContrat">Référence contrat</param>
        /// <param name="libelleContrat">Libellé contrat</param>
        /// <param name="codeOrganisme">Code de l'organisme</param>
        /// <param name="codeDelegataireGestion">Code délégataire de gestion</param>
        public InfosOps(TypeOrganismeEnum? typeOrganisme, string referenceContrat, string libelleContrat, string codeOrganisme, string codeDelegataireGestion)
        {
            IdOps = codeOrganisme;
            ReferenceContrat = referenceContrat;
            IntituleContrat = libelleContrat;
            CodeDelegataireGestion = codeDelegataireGestion;
            // A new complementary body starts with no covered staff and membership number 0. The
            // number is only set by FindOrAddIfNewOpsOC.
            PersonnelCouvert = false;
            IdTechniqueAdhesion = 0;
            TypeOrganisme = typeOrganisme;
        }

        /// <summary>
        ///     Identifiant de l'ops (siret ou code de l'organisme)
        /// </summary>
        public string IdOps { get; }

        /// <summary>
        ///     Type de l'organisme destinataire
        /// </summary>
        public TypeOrganismeEnum? TypeOrganisme { get; }

        /// <summary>
        ///     Référence contrat
        /// </summary>
        public string ReferenceContrat { get; }

        /// <summary>
        ///     Intitulé du contrat
        /// </summary>
        public string IntituleContrat { get; }

        /// <summary>
        ///     Code délégataire de gestion
        /// </summary>
        public string CodeDelegataireGestion { get; }

        /// <summary>
        ///     Indique si du personnel est couvert
        /// </summary>
        public bool PersonnelCouvert { get; set; }

        /// <summary>
        ///     Clé unique de l'ops, dans le cas d'un OPS de type Organisme Complémentaire on concatène les infos spécifiques
        /// </summary>
        public string Cle
        {
            get
            {
                // Complementary bodies are told apart by contract reference and delegate code as
                // well as by id, so one body code can give several keys. Every other body is keyed
                // by id and type only.
                if (DSNPaieHelper.EstOrganismeOC(TypeOrganisme))
                {
                    return $"{IdOps}|{ReferenceContrat}|{CodeDelegataireGestion}|{TypeOrganisme}";
                }

                return $"{IdOps}|{TypeOrganisme}";
            }
        }

        /// <summary>
        ///     Retourne le premier contrat
        /// </summary>
        public IContratExterne PremierContrat
        {
            get
            {
                // Pairs are added in order by AddCaisseContrat, and the first pair stands for the
                // body. Null is returned when there is none.
                if (CouplesCaisseContrat == null || CouplesCaisseContrat.Count == 0)
                {
                    return null;
                }

                return CouplesCaisseContrat[0].Contrat;
            }
        }

        /// <summary>
        ///     Retourne la première caisse
        /// </summary>
        public ICaisseExterne PremiereCaisse
        {
            get
            {
                if (CouplesCaisseContrat == null || CouplesCaisseContrat.Count == 0)
                {
                    return null;
                }

                return CouplesCaisseContrat[0].Caisse;
            }
        }

        /// <summary>
        ///     Valeur de la pratique de décalage de paie du premier couple caisse contrat
        /// </summary>
        public DecalagePaieCaisseEnum AutoriseDecalagePaie
        {
            // With no pair, the default is Automatique. Otherwise only the first pair's value
            // counts, so the order in which pairs are added decides the result.
            get { return CouplesCaisseContrat == null || CouplesCaisseContrat.Count == 0 ? DecalagePaieCaisseEnum.Automatique : CouplesCaisseContrat[0].DecalagePaieContratCaisse; }
        }

        /// <summary>
        ///     Identifiant de technique d'adhésion, permettant de faire l'identifiant technique basé sur UUIDT, ce champ donne le
        ///     nombre d'adhésion d'organisme complémentaire de cet organisme
        ///     Cela sert à identifié même quand il y a des changements entre deux ops dans le contrat (suppresion / ajout). ou
        ///     entre deux déclarations (suppression / ajout).
        /// </summary>
        public int IdTechniqueAdhesion { get; private set; }

        /// <summary>
        ///     Liste des couples caisses / contrats associés à l'OPS
        /// </summary>
        public List<InfoCoupleCaisseContrat> CouplesCaisseContrat { get; } = new List<InfoCoupleCaisseContrat>();

        /// <summary>
        ///     Retourne l'ops si elle existe, en créant une nouvelle au besoin, le couple <paramref name="idOps" />,
        ///     <paramref name="typeOrganisme" /> doit être unique.
        /// </summary>
        public static InfosOps FindOrAddIfNewOpsNonOC(List<InfosOps> listInfosOps, string idOps, TypeOrganismeEnum typeOrganisme)
        {
            var infosOps = FindOpsNonOC(listInfosOps, idOps, typeOrganisme);

            if (infosOps == null)
            {
                infosOps = new InfosOps(typeOrganisme, idOps);
                // The new body is added to the caller's list, so a later search with the same id
                // and type returns this same instance.
                listInfosOps.Add(infosOps);
            }

            return infosOps;
        }

        /// <summary>
        ///     Retourne l'ops si elle existe, en créant une nouvelle au besoin, le quadruplé
        ///     <paramref name="referenceContrat" />, <paramref name="codeOrganisme" />, <paramref name="codeDelegataireGestion" />
        ///     , <paramref name="typeOrganisme" /> doit être unique.
        /// </summary>
        /// <param name="listInfosOps">Liste des ops</param>
        /// <param name="referenceContrat">Référence contrat</param>
        /// <param name="libelleContrat">Libellé contrat</param>
        /// <param name="codeOrganisme">Code de l'organisme</param>
        /// <param name="codeDelegataireGestion">Code délégataire de gestion</param>
        /// <param name="typeOrganisme" />
        public static InfosOps FindOrAddIfNewOpsOC(List<InfosOps> listInfosOps, string referenceContrat, string libelleContrat, string codeOrganisme, string codeDelegataireGestion, TypeOrganismeEnum? typeOrganisme)
        {
            InfosOps infosOps = null;
            // When the contract reference, body code and delegate code are all null or empty,
            // nothing is searched or created and null is returned, so callers must handle a null
            // body.
            if (!string.IsNullOrEmpty(referenceContrat) || !string.IsNullOrEmpty(codeOrganisme) || !string.IsNullOrEmpty(codeDelegataireGestion))
            {
                infosOps = FindOpsOC(listInfosOps, referenceContrat, codeOrganisme, codeDelegataireGestion, typeOrganisme);

                if (infosOps == null)
                {
                    // Non-complementary bodies keep IdTechniqueAdhesion at 0, so they are filtered
                    // out and never affect the numbering of complementary memberships.
                    var lastInfosOps = listInfosOps
                            .Select(ops => ops)
                            .Where(ops => DSNPaieHelper.EstOrganismeOC(ops.TypeOrganisme))
                            .OrderBy(ops => ops.IdTechniqueAdhesion)
                        .LastOrDefault();

                    infosOps = new InfosOps(typeOrganisme, referenceContrat, libelleContrat, codeOrganisme, codeDelegataireGestion);
                    // New membership numbers continue from the highest IdTechniqueAdhesion among
                    // complementary bodies already in the list, starting at 1. For example, with
                    // bodies numbered 1 and 3 the next one gets 4, because only the maximum is
                    // used and gaps are never refilled.
                    infosOps.IdTechniqueAdhesion = lastInfosOps != null ? lastInfosOps.IdTechniqueAdhesion + 1 : 1;
                    listInfosOps.Add(infosOps);
                }
            }

            return infosOps;
        }

        /// <summary>
        ///     Retourne l'ops depuis un versement (versement => classe terminaison/finDeContrat/OpsACM/etc...)
        /// </summary>
        public static InfosOps FindOpsFromVersement(List<InfosOps> listInfosOps, IVersementOpsDSN versementOps)
        {
            // De nombreuses lignes possède un même ops mais sont des organismes différents comme un ops peut être utilisé pour du cotisant ou pour des dates d'effets...
            // Il faut donc bien différencier les ops par rapport à l'organisme destinataire
            return DSNPaieHelper.EstOrganismeOC(versementOps.TypeOrganisme)
                ? FindOpsOC(listInfosOps, versementOps.ReferenceContrat, versementOps.IdOps, versementOps.CodeDelegataireGestion, versementOps.TypeOrganisme)
                : FindOpsNonOC(listInfosOps, versementOps.IdOps, versementOps.TypeOrganisme);
        }

        /// <summary>
        ///     Retourne un ops d'organisme non complémentaire en fonction de son siret et de son type d'organisme.
        /// </summary>
        public static InfosOps FindOpsNonOC(List<InfosOps> listInfosOps, string siret, TypeOrganismeEnum typeOrganisme)
        {
            return listInfosOps.Find(ops =>
            {
                // A match needs both the id and the type, so the same SIRET declared for two body
                // types gives two separate entries.
                if (PaieOutils.StringPropertEquality(ops.IdOps, siret, true))
                {
                    if (ops.TypeOrganisme == typeOrganisme)
                    {
                        return true;
                    }
                }

                return false;
            });
        }

        /// <summary>
        ///     Retourne un ops d'organisme complémentaire en fonction de son code OPS, du code Contrat et de son type d'organisme.
        /// </summary>
        public static InfosOps FindOpsOC(List<InfosOps> listInfosOps, string referenceContrat, string codeOrganisme, string codeDelegataireGestion, TypeOrganismeEnum? typeOrganisme)
        {
            return listInfosOps.Find(ops =>
            {
                // IdOps is compared with plain ordinal equality here, while the contract reference
                // and delegate code go through StringPropertEquality. Two codes that differ only
                // in a way that helper ignores therefore count as different bodies.
                if (ops.IdOps == codeOrganisme && PaieOutils.StringPropertEquality(ops.ReferenceContrat, referenceContrat, true) && PaieOutils.StringPropertEquality(ops.CodeDelegataireGestion, codeDelegataireGestion, true))
                {
                    if (typeOrganisme != null && ops.TypeOrganisme == typeOrganisme)
                    {
                        return true;
                    }

                    // A null type matches any body whose type is complementary, so the first such
                    // body in list order is returned.
                    if (typeOrganisme == null)
                    {
                        return DSNPaieHelper.EstOrganismeOC(ops.TypeOrganisme);
                    }
                }

                return false;
            });
        }

        /// <summary>
        ///     Ajoute le couple caisse/contrat à l'ops
        /// </summary>
        /// <param name="caisse">Caisse associée à l'OPS</param>
        /// <param name="contrat">Contrat associé à l'OPS</param>
        public void AddCaisseContrat(ICaisseExterne caisse, IContratExterne contrat)
        {
            var info = new InfoCoupleCaisseContrat(caisse, contrat);
            CouplesCaisseContrat.Add(info);
        }

        /// <summary>
        ///     Retourne toutes les rubriques bulletin de l'ops en mergeant tout les rubriques bulletin provenant des caisses /
        ///     contrats associés à l'OPS
        /// </summary>
        public DeclarationsHelper.LigneBulletinRubrique FindAllBulletinRubriquesPourOps(DeclarationsHelper.LigneBulletinRubrique bulletinRubriques)
        {
            DeclarationsHelper.LigneBulletinRubrique retour = null;

            foreach (var info in CouplesCaisseContrat)
            {
                // Lines with an empty contract id are accepted only for Urssaf bodies. For other
                // bodies the line's contract id has to match exactly, so a pair with a null
                // contract only picks up lines whose contract id is also null.
                var rubOps = bulletinRubriques.FindAll(
                    x => x.IdCaisse == info.IdCaisse 
                         && (x.IDContrat == info.IdContrat || (string.IsNullOrEmpty(x.IDContrat) && TypeOrganisme == TypeOrganismeEnum.Urssaf)));
                // The result keeps the key of the bulletinRubriques argument and is null when
                // there are no pairs. Lines from later pairs are appended, so a line matching
                // several pairs shows up once for each pair.
                if (retour == null)
                {
                    retour = new DeclarationsHelper.LigneBulletinRubrique(bulletinRubriques.Key, rubOps);
                }
                else
                {
                    retour.Valeurs.AddRange(rubOps);
                }
            }

            return retour;
        }

        /// <summary>
        ///     Retourne true si la caisse de l'opssignée par son id est associée à l'ops
        /// </summary>
        public bool ContainIdCaisse(List<Guid> idsCaisses)
        {
            // Pairs without a fund are skipped, and an empty id list gives false.
            return CouplesCaisseContrat.Any(ops => ops.Caisse != null && idsCaisses.Contains(ops.Caisse.InstanceId));
        }

        /// <summary>
        ///     Encapsule les informations du couple caisse / contrat utilisé par l'ops.
        /// </summary>
        public class InfoCoupleCaisseContrat
        {
            /// <summary>
            ///     Contructeur avec une caisse / contrat
            /// </summary>
            public InfoCoupleCaisseContrat(ICaisseExterne caisse, IContratExterne contrat)
            {
                // Both caisse and contrat are dereferenced below, so neither may be null, even
                // though IdCaisse and IdContrat allow for null.
                Caisse = caisse;
                Contrat = contrat;

                // Si les deux choix sont Automatique => Valeur de la pratique: Automatique
                if (contrat.DecalagePaie == DecalagePaieCaisseEnum.Automatique && caisse.DecalagePaie == DecalagePaieCaisseEnum.Automatique)
                {
                    DecalagePaieContratCaisse = DecalagePaieCaisseEnum.Automatique;
                }
                else if (contrat.DecalagePaie != DecalagePaieCaisseEnum.Automatique)
                {
                    DecalagePaieContratCaisse = contrat.DecalagePaie;
                }
                else
                {
                    DecalagePaieContratCaisse = caisse.DecalagePaie;
                }
            }

            /// <summary>
            ///     Retourne l'id du contrat
            /// </summary>
            public string IdContrat { get { return Contrat?.IDContrat; } }

            /// <summary>
            ///     Retourne l'id de la caisse
            /// </summary>
            public Guid? IdCaisse { get { return Caisse?.InstanceId; } }

            /// <summary>
            ///     Caisse associée
            /// </summary>
            public ICaisseExterne Caisse { get; }

            /// <summary>
            ///     Contrat associée
            /// </summary>
            public IContratExterne Contrat { get; }

            /// <summary>
            ///     Pratique de décalage de paie du duo caisse contrat pour le mois de traitement N
            /// </summary>
            public DecalagePaieCaisseEnum DecalagePaieContratCaisse { get; private set; }
        }
    }
}
