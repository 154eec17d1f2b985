using System;
using System.Collections.Generic;
using System.Linq;
using LienCalculsDSN = AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Script.Helpers;

namespace AlteTra.Model.Bulletins
{
    /// <summary>
    /// Fonctions du calcul de paie.
    /// </summary>
    public class FonctionsPaie
  {
        /// <summary>
        /// The demandeur is compared by reference with the other objects to choose between salarié
        /// and bulletin sources, so it must be the same instance as one of them.
        /// </summary>
        private readonly IPaieTransactable _demandeur;
        private readonly IBulletin _bulletin;
        private readonly ISalarie _salarie;
        private readonly IEtablissement _etablissement;
        private readonly ISociete _societe;
        /// <summary>
        /// Used only to build the profil filter for parameter lookups. It may be null, in which
        /// case the filter is empty.
        /// </summary>
        private readonly AlteTra.Model.PlanPaie.IProfil _profil;
        private readonly UbiDate _dateDebut;
        private readonly UbiDate _dateFin;
        private readonly decimal? _montant1;
        private readonly decimal? _montant2;
        private readonly decimal? _pourcentageTaux;
        /// <summary>
        /// Defaults to None. That value marks a plain payroll call, and DSN unlocks DateDebutDSN
        /// and DateFinDSN.
        /// </summary>
        private readonly FonctionsPaieDeclarationType _declarationType;

        #region constructeur

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="demandeur">Objet demandeur: salarié,bulletin,établissement,société </param>
        /// <param name="bulletin">Objet bulletin.</param>
        /// <param name="salarie">Objet salarié.</param>
        /// <param name="etablissement">Objet établissement.</param>
        /// <param name="societe">Objet société.</param>
        /// <param name="profil">Profil qui contient les colonnes Param1 à Param5. Doit être passé pour les fonctions paramètres. </param>
        /// <param name="dateDebut">Date de début.</param>
        /// <param name="dateFin">Date de fin.</param>
        /// <param name="montant1">Montant déclaration 1.</param>
        /// <param name="montant2">Montant déclaration 2.</param>
        /// <param name="pourcentageTaux">Taux de pourcentage.</param>
        /// <param name="declarationType">Type de déclaration</param>
        public FonctionsPaie(IPaieTransactable demandeur, IBulletin bulletin, ISalarie salarie,
                             IEtablissement etablissement, ISociete societe, AlteTra.Model.PlanPaie.IProfil profil,
                             UbiDate dateDebut, UbiDate dateFin, decimal? montant1, decimal? montant2,
                             decimal? pourcentageTaux, FonctionsPaieDeclarationType declarationType = FonctionsPaieDeclarationType.None)
        {
            _demandeur = demandeur;
            _bulletin = bulletin;
            _salarie = salarie;
            _etablissement = etablissement;
            _societe = societe;
            _profil = profil;
            _dateDebut = dateDebut;
            _dateFin = dateFin;
            _montant1 = montant1;
            _montant2 = montant2;
            _pourcentageTaux = pourcentageTaux;
            _declarationType = declarationType;
        }

        #endregion

        #region Fonctions 'mathématiques'

        /// <summary>
        /// Calcul le maximum des deux valeurs passées en paramètres.
        /// </summary>
        /// <param name="val">La première valeur.</param>
        /// <param name="vals">La deuxième valeur.</param>
        /// <returns>Le maximum entre val et vals.</returns>
        public long Maximum(long val, params long[] vals)
        {
            // At least one value is required. Extra values may be an empty array.
            return MathHelper.Max(val, vals);
        }

        /// <summary>
        /// Calcul le minimum des deux valeurs passées en paramètres.
        /// </summary>
        /// <param name="val">La première valeur.</param>
        /// <param name="vals">La deuxième valeur.</param>
        /// <returns>Le minimum entre val et vals.</returns>
        public long Minimum(long val, params long[] vals)
        {
            return MathHelper.Min(val, vals);
        }

        /// <summary>
        /// Arrondi la valeur passée en paramètre vers le supérieur.
        /// </summary>
        /// <param name="val">La valeur.</param>
        /// <param name="decimals">Le nombre de décimales après l'arrondi.</param>
        /// <returns>La valeur arrondie.</returns>
        /// <example>
        /// 
        ///     <b>ArrondiSuperieur(2.2554,2)</b> donne 2.26
        ///     
        ///     <b>ArrondiSuperieur(-2.2554,2)</b> donne -2.25    
        /// </example>
        public decimal ArrondiSuperieur(decimal val, int decimals)
        {
            return MathHelper.RoundUp(val, decimals);
        }

        /// <summary>
        /// Arrondi la valeur passée en paramètre vers l'inférieur.
        /// </summary>
        /// <param name="val">La valeur.</param>
        /// <param name="decimals">Le nombre de décimales après l'arrondi.</param>
        /// <returns>La valeur arrondie.</returns>
        /// <example>
        /// 
        ///     <b>ArrondiInferieur(2.2554,2)</b> donne 2.25
        ///     
        ///     <b>ArrondiInferieur(-2.2554,2)</b> donne 2.26    
        /// </example>
        public decimal ArrondiInferieur(decimal val, int decimals)
        {
            return MathHelper.RoundDown(val, decimals);
        }

        /// <summary>
        /// Arrondi la valeur passée en paramètre.
        /// </summary>
        /// <param name="val">La valeur.</param>
        /// <param name="decimals">Le nombre de décimales après l'arrondi.</param>
        /// <returns>La valeur arrondie.</returns>
        /// <example>
        /// 
        ///     <b>Arrondi(2.2554,2)</b> donne 2.26
        ///     
        ///     <b>Arrondi(-2.2554,2)</b> donne -2.26    
        /// </example>
        /// <remarks>
        /// Attention cette fonction n'arrondit pas au plus prêt sur les valeurs négatives.
        /// Lors de d'arrondis multiples l'erreur d'arrondi a tendance à se cumuler.
        /// </remarks>
        public decimal Arrondi(decimal val, int decimals)
        {
            // AwayFromZero sends midpoints outward on both signs. For example, 2.255 gives 2.26
            // and −2.255 gives −2.26, whereas the .NET default (banker's rounding) would give 2.26
            // and −2.26 only by parity.
            return Math.Round(val, decimals, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Convertit une valeur passée en paramètre en entier.
        /// </summary>
        /// <param name="value">Valeur à convertir.</param>
        /// <param name="valeurErreur">Valeur en cas d'erreur de conversion.</param>
        /// <returns>La valeur convertie.</returns>
        public long Entier(object value, long valeurErreur)
        {
            // Any conversion failure, whether bad format, overflow or an unsupported type, returns
            // the caller's fallback. A null value converts to 0 without an exception.
            try { return Convert.ToInt64(value); }
            catch (Exception) { return valeurErreur; }
        }

        /// <summary>
        /// Convertit une valeur passée en paramètre en décimal.
        /// </summary>
        /// <param name="value">Valeur à convertir.</param>
        /// <param name="valeurErreur">Valeur en cas d'erreur de conversion.</param>
        /// <returns>La valeur convertie.</returns>
        public decimal Decimale(object value, decimal valeurErreur)
        {
            // As with Entier, every exception becomes valeurErreur, while null converts to 0m.
            try { return Convert.ToDecimal(value); }
            catch (Exception) { return valeurErreur; }
        }

        /// <summary>
        /// Met la chaîne passée en paramètre en majuscule.
        /// </summary>
        /// <param name="chaine">La chaîne à mettre en majuscule.</param>
        /// <returns>La chaîne passée en paramètre en majuscule.</returns>
        public string Majuscule(string chaine)
        {
            // A null string gives an empty string, so ToUpper does not throw. The conversion
            // uses the current culture's casing rules.
            return (chaine ?? string.Empty).ToUpper();
        }

        /// <summary>
        /// Additionne les valeurs passées en paramètre.
        /// </summary>
        /// <param name="vals">Valeurs à additionner.</param>
        /// <returns>Valeurs addtionnées.</returns>
        public decimal Somme(decimal[] vals)
        {
            return MathHelper.Sum(vals);
        }

        ///<summary>
        /// Si la valeur passée est vide, retourne null.
        ///</summary>
        ///<param name="variant">valeur à tester</param>
        ///<return>null si la valeur est vide, sinon la valeur initiale.</return>
        private UbiVariant protegeNull(UbiVariant variant)
        {
            // Empty raw text is treated the same as a null variant, so scripts see one "no value"
            // state instead of two.
            if (variant == null || string.IsNullOrEmpty(variant.AsRawValue))
                return null;
            else
                return variant;
        }


        /// <summary>
        /// Retourne la valeur d'une rubrique bulletin ou salarié identifiée par son code.
        /// </summary>
        /// <param name="element">Rubrique bulletin ou salarié.</param>
        /// <param name="code">Code de la rubrique bulletin.</param>
        /// <returns>Valeur de la rubrique.</returns>
        public decimal ValeurRubrique(AlteTra.Model.PlanPaie.ElementEnum element, string code)
        {
            // Reference equality decides the source. Only a demandeur that is the very salarié
            // instance reads the salarié's items; every other demandeur, including an
            // établissement or a société, falls through to the bulletin.
            if (_demandeur == _salarie)
                return FonctionsPaieSalarie.ValeurRubrique(_salarie, element, code);
            else
                return FonctionsPaieBulletin.ValeurRubrique(_bulletin, element, code);
        }

        #endregion

        #region Fonctions 'non classés'

        /// <summary>
        /// Retourne le type d'organisme secu du salarié sur le bulletin s'il a des affectations.
        /// Sinon retoune le premier organisme trouvé sur l'établissement de l'utilisateur évoluant   
        /// dans le contexte du Process de Paie
        /// </summary>
        /// <returns>le type d'organisme secu du salarié dans le cas de paie classique</returns>
        public string TypeOrganismeSecuParDefaut()
        {
            if (_salarie == null)
            {
                return null;
            }
            //Recuperons l'organismeParDefaut de l'établissement
            var orgDefauts = GetOrganismesSecuParDefaut(_salarie.SalariePoste.Etablissement);
            // Both candidates are computed up front. The one found on the salarié's own
            // associations takes priority over the établissement default, and null comes back only
            // when neither exists.
            var orgDefaut = GetOrganismeSecuParDefaut(_salarie);

            if (orgDefaut != null)
                return orgDefaut.TypeOrganisme.ToString();
            else if (orgDefauts != null)
                return orgDefauts.TypeOrganisme.ToString();
            else
                return null;
        }

        /// <summary>
        /// Retourne le premier organisme secu par défaut trouvé sur l'établissement
        /// </summary>
        /// <param name="etablissement">l'établissement</param>
        /// <returns>le premier organisme secu par défaut trouvé sur l'établissement</returns>
        private IOrganisme GetOrganismesSecuParDefaut(IEtablissement etablissement)
        {
            // Only associations flagged as default that point to a social-security organisme
            // qualify. The first match in collection order is taken, and null is returned when
            // there is none.
            return etablissement.AssociationsEtablissementOrganisme.FirstOrDefault(x => x.Defaut && LienCalculsDSN.DSNPaieHelper.EstOrganismeSecu(x.Organisme.TypeOrganisme))?.Organisme;
        }

        /// <summary>
        /// Retourne si le salarié dépend du type d'organisme
        /// </summary>
        /// <param name="typeOrganisme">le type d'organisme qu'on vérifie</param>
        /// <returns>un boolean</returns>
        public bool SalarieDependOrganisme(AlteTra.Model.Dossier.TypeOrganismeEnum typeOrganisme)
        {
            if (_salarie == null)
            {
                return false;
            }

            // Both lists start empty, so a missing établissement or missing salarié associations
            // still lead to the final Any() check, which returns false.
            List<IOrganisme> orgEtab = new List<IOrganisme>();
            List<IOrganisme> orgSalarie = new List<IOrganisme>();
            //Récupérer les organismes de l'établissement
            if (_etablissement?.AssociationsEtablissementOrganisme != null)
                orgEtab = _etablissement.AssociationsEtablissementOrganisme.Select(x => x.Organisme).ToList();
            //Récupérer les organismes du salarié + les exclusions du salarié par rapport à l'établissement
            if (_salarie?.SalariePoste?.AssociationsSalariePosteOrganisme != null)
            {
                // Only the salarié's non-excluded associations count as his own organismes. The
                // excluded ones are collected separately to filter the établissement list.
                orgSalarie = _salarie.SalariePoste.AssociationsSalariePosteOrganisme
                    .Where(x => !x.Exclus)
                    .Select(x => x.Organisme).ToList();

                //Les organismes déjà exclus du salarié
                var organismesExclusSalarie = _salarie.SalariePoste.AssociationsSalariePosteOrganisme
                    .Where(x => x.Exclus)
                    .Select(x => x.Organisme).ToList();

                // An établissement organisme is dropped when the salarié excludes it, matched by
                // InstanceId rather than by reference. Exclusions are only applied when the
                // salarié has association data.
                orgEtab = orgEtab.Where(o => organismesExclusSalarie.All(e => e.InstanceId != o.InstanceId)).ToList();
            }

            // The combined list may hold the same organisme twice. That is harmless, since only
            // the presence of the type is tested.
            orgSalarie.AddRange(orgEtab);

            return orgSalarie.Any(o => o.TypeOrganisme == typeOrganisme);
        }

        /// <summary>
        /// Retourne le premier organisme secu par défaut trouvé sur le salarié. 'Par défaut' = Pas exclu.
        /// </summary>
        /// <param name="salarie">le salarié</param>
        /// <returns>le premier organisme secu par défaut trouvé sur le salarié</returns>
        private IOrganisme GetOrganismeSecuParDefaut(ISalarie salarie)
        {
            // When the salarié has no non-excluded association at all, the method returns null at
            // once. The caller then falls back to the établissement default.
            if (!salarie.SalariePoste.AssociationsSalariePosteOrganisme.Any(x => !x.Exclus)) { return null; }

            // Associations are scanned in collection order, and the first non-excluded
            // social-security organisme is returned.
            foreach (var org in salarie.SalariePoste.AssociationsSalariePosteOrganisme)
            {
                if (!org.Exclus && LienCalculsDSN.DSNPaieHelper.EstOrganismeSecu(org.Organisme.TypeOrganisme))
                {
                    return org.Organisme;
                }
            }

            return null;
        }

        /// <summary>
        /// Retourne la valeur formatée de la variable référencée par son alias.
        /// </summary>
        /// <param name="aliasUnique">Alias de la variable.</param>
        /// <returns>valeur de la variable.</returns>
        public UbiVariant ValeurVariable(string aliasUnique)
        {
            // The checks run in a fixed order and use reference identity. If the same object were
            // passed both as demandeur and as bulletin, the bulletin branch wins. A demandeur
            // matching none of the four yields null.
            if (_demandeur == _bulletin)
                return protegeNull(FonctionsPaieBulletin.ValeurVariable(_bulletin, aliasUnique));
            // The salarié, établissement and société branches read the parameter tables directly.
            // The ParametresX functions only redirect to the bulletin when the demandeur is the
            // bulletin, which cannot be the case here.
            if (_demandeur == _salarie)
                return protegeNull(ParametresSalarie(aliasUnique)); //on passe pas par 'ValeurVariable', pour économiser des requêtes
            if (_demandeur == _etablissement)
                return protegeNull(ParametresEtablissement(aliasUnique)); //on passe pas par 'ValeurVariable', pour économiser des requêtes
            if (_demandeur == _societe)
                return protegeNull(ParametresSociete(aliasUnique)); //on passe pas par 'ValeurVariable', pour économiser des requêtes
            return null;
        }

        /// <summary>
        /// Retourne la valeur d'un cumul identifié par son code.
        /// </summary>
        /// <param name="code">Code du cumul.</param>
        /// <returns>Valeur du cumul.</returns>
        public decimal ValeurCumul(string code)
        {
            return FonctionsPaieBulletin.ValeurCumul(_bulletin, code);
        }

        /// <summary>
        /// Retourne la valeur d'un cumul identifié par son code.
        /// </summary>
        /// <param name="code">Code du cumul.</param>
        /// <returns>Valeur du cumul.</returns>
        public decimal ValeurCumul_BO(string code)
        {
            return FonctionsPaieBulletin.ValeurCumul_BO(_bulletin, code);
        }

        /// <summary>
        /// Retourne la valeur d'un cumul variable identifié par son code.
        /// </summary>
        /// <param name="code">Code du cumul variable.</param>
        /// <returns>Valeur du cumul variable.</returns>
        public decimal ValeurCumulVariable(string code)
        {
            return FonctionsPaieBulletin.ValeurCumulVariable(_bulletin, code);
        }

        /// <summary>
        /// Retourne la valeur d'un variable de grille.
        /// </summary>
        /// <param name="code">Code de la variable de grille.</param>
        /// <returns>Valeur de la variable de grille.</returns>
        public UbiVariant ValeurGrille(string code)
        {
            return protegeNull(FonctionsPaieBulletin.ValeurGrille(_bulletin, code));
        }

        /// <summary>
        /// Retourne la valeur d'une variable 'DADSU' du salarié.
        /// </summary>
        /// <param name="code">Code de la variable.</param>
        /// <returns>Valeur de la variable.</returns>
        public string ValeurVariableDADSU(string code)
        {
            if (_demandeur == _bulletin)
                return FonctionsPaieSalarie.ValeurVariableDADSU(_bulletin.SalariePoste.Salarie, code);
            if (_demandeur == _salarie)
                return FonctionsPaieSalarie.ValeurVariableDADSU(_salarie, code);
            return null;
        } 
        
        /// <summary>
        /// Retourne l'information associée à un événement identifié par son code.
        /// </summary>
        /// <param name="code">Code de l'événement.</param>
        /// <param name="modele">Modèle de commentaire.</param>
        /// <returns>Information associée à l'événement.</returns>
        public string AfficheEvenements(string code, TypeCommentaireBulletinEnum modele)
        {
            return FonctionsPaieBulletin.AfficheEvenements(_bulletin, code, modele);
        }

        /// <summary>
        /// Retourne la valeur d'un compteur identifié par son code pour une
        /// période définie.
        /// </summary>
        /// <param name="code">Code du compteur.</param>
        /// <param name="periode">Période : 0 pour période en cours, 1 pour la période précédente, 2 pour la période d'avant ... </param>
        /// <returns>La valeur du compteur.</returns>
        public decimal CompteurAcquisEnCours(string code, int periode)
        {
            return FonctionsPaieBulletin.CompteurAcquisEnCours(_bulletin, code, periode);
        }

        /// <summary>
        /// Retourne la valeur d'un compteur identifié par son code pour une
        /// période définie.
        /// </summary>
        /// <param name="code">Code du compteur.</param>
        /// <param name="periode">Période : 0 pour période en cours, 1 pour la période précédente, 2 pour la période d'avant ... </param>
        /// <returns>La valeur du compteur.</returns>
        public decimal CompteurPrisEnCours(string code, int periode)
        {
            return FonctionsPaieBulletin.CompteurPrisEnCours(_bulletin, code, periode);
        }

        /// <summary>
        /// Retourne la valeur d'un compteur depuis son acquisition jusqu'à la période passée en paramètre.
        /// </summary>
        /// <param name="code">Code du compteur.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="periode">Période : 0 pour période en cours, 1 pour la période précédente, 2 pour la période d'avant ... </param>
        /// <returns>La valeur du compteur.</returns>
        public decimal CompteurAcquisTotal(string code, bool uniquementValide, int periode)
        {
            // The salarié mode reads counters across the salarié. Every other demandeur goes
            // through the bulletin.
            if (_demandeur == _salarie)
                return FonctionsPaieSalarie.CompteurAcquisTotal(_salarie, code, uniquementValide, periode);
            return FonctionsPaieBulletin.CompteurAcquisTotal(_bulletin, code, uniquementValide, periode);
        }

        /// <summary>
        /// Retourne la valeur d'un compteur depuis son acquisition jusqu'à la période passée en paramètre.
        /// </summary>
        /// <param name="code">Code du compteur.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="periode">Période : 0 pour période en cours, 1 pour la période précédente, 2 pour la période d'avant ... </param>
        /// <returns>La valeur du compteur.</returns>
        public decimal CompteurPrisTotal(string code, bool uniquementValide, int periode)
        {
            if (_demandeur == _salarie)
                return FonctionsPaieSalarie.CompteurPrisTotal(_salarie, code, uniquementValide, periode);
            return FonctionsPaieBulletin.CompteurPrisTotal(_bulletin, code, uniquementValide, periode);
        }

        /// <summary>
        /// Retourne le solde d'un compteur.
        /// </summary>
        /// <param name="code">Code du compteur.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="periode">Période : 0 pour période en cours, 1 pour la période précédente, 2 pour la période d'avant ... </param>
        /// <returns>La valeur du compteur.</returns>
        public decimal CompteurResteAPrendre(string code, bool uniquementValide, int periode)
        {
            if (_demandeur == _salarie)
                return FonctionsPaieSalarie.CompteurResteAPrendre(_salarie, code, uniquementValide, periode);
            return FonctionsPaieBulletin.CompteurResteAPrendre(_bulletin, code, uniquementValide, periode);
        }

        /// <summary>
        /// Retourne le solde d'un compteur disponible.
        /// </summary>
        /// <param name="code">Code du compteur.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="periode">Période : 0 pour période en cours, 1 pour la période précédente, 2 pour la période d'avant ... </param>
        /// <returns>La valeur du compteur.</returns>
        public decimal CompteurResteAPrendreDisponible(string code, bool uniquementValide, int periode)
        {
            if (_demandeur == _salarie)
                return FonctionsPaieSalarie.CompteurResteAPrendreDisponible(_salarie, code, uniquementValide, periode);
            return FonctionsPaieBulletin.CompteurResteAPrendreDisponible(_bulletin, code, uniquementValide, periode);
        }

        /// <summary>
        /// Retourne le solde d'un compteur (solde au début de la période).
        /// </summary>
        /// <param name="code">Code du compteur.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="periode">Période : 0 pour période en cours, 1 pour la période précédente, 2 pour la période d'avant ... </param>
        /// <returns>La valeur du compteur.</returns>
        public decimal CompteurResteAPrendreSansDecalage(string code, bool uniquementValide, int periode)
        {
            // The flag is thread-wide, so it is set just before the call and cleared just after
            // it, and it reaches the lookup that CompteurResteAPrendre dispatches to. It is
            // cleared to false, not restored, so a call made while the flag was already set leaves
            // it cleared afterwards.
            PaieVariablesThread.SansDecalageDePaie = true; //permet de ne pas tenir compte du décalage de paie.
            var result = CompteurResteAPrendre(code, uniquementValide, periode);
            PaieVariablesThread.SansDecalageDePaie = false;
            return result;
        }

        /// <summary>
        /// Retourne le solde d'un compteur disponible (solde au début de la période).
        /// </summary>
        public decimal CompteurResteAPrendreDisponibleSansDecalage(string code, bool uniquementValide, int periode)
        {
            PaieVariablesThread.SansDecalageDePaie = true; //permet de ne pas tenir compte du décalage de paie.
            var result = CompteurResteAPrendreDisponible(code, uniquementValide, periode);
            PaieVariablesThread.SansDecalageDePaie = false;
            return result;
        }

        /// <summary>
        /// Retourne le compteur identifiée par son code.
        /// </summary>
        /// <param name="code">Code du compteur.</param>
        /// <returns>Compteur identifiée par son code.</returns>
        public IBulletinCompteur ChercheCompteur( string code )
        {
            return FonctionsPaieBulletin.ChercheCompteur(_bulletin, code);
        }

        /// <summary>
        /// Retourne les rubriques identifiées par le code passé en paramètre.
        /// </summary>
        /// <param name="code">Code de la rubrique.</param>
        /// <returns>Liste des rubriques identifiées par le code.</returns>
        public UbiList<IBulletinRubrique> ChercheRubrique(string code)
        {
            return FonctionsPaieBulletin.ChercheRubrique(_bulletin, code);
        }

        /// <summary>
        /// Retourne la valeur d'une propriété du salarié.
        /// </summary>
        /// <param name="propriete">Nom de la propriété.</param>
        /// <returns>Valeur de la propriété.</returns>
        public object ValeurHistoriqueSalarie(string propriete)
        {
            // History properties are read as of _dateFin, the instance's end date, not as of the
            // bulletin's own end date.
            return FonctionsPaieSalarie.ValeurHistoriqueSalarie(_salarie, propriete, _dateFin);
        }

        /// <summary>
        /// Retourne la valeur d'une propriété de l'adresse du salarié.
        /// </summary>
        /// <param name="propriete">Nom de la propriété.</param>
        /// <returns>Valeur de la propriété.</returns>
        public object ValeurHistoriqueSalarieAdresse( string propriete )
        {
            return FonctionsPaieSalarie.ValeurHistoriqueSalarieAdresse(_salarie, propriete, _dateFin);
        }

        /// <summary>
        /// Retourne la valeur d'une propriété de Salarie poste du salarié.
        /// </summary>
        /// <param name="propriete">Nom de la propriété.</param>
        /// <returns>Valeur de la propriété.</returns>
        public object ValeurHistoriqueSalariePoste(string propriete)
        {
            return FonctionsPaieSalarie.ValeurHistoriqueSalariePoste(_salarie, propriete, _dateFin);
        }

        /// <summary>
        /// Retourne la valeur d'une propriété p: SalariePoste du salarié.
        /// </summary>
        /// <param name="propriete">Nom de la propriété.</param>
        /// <returns>Valeur de la propriété.</returns>
        public object ValeurHistoriqueSalariePosteParametres(string propriete)
        {
            return FonctionsPaieSalarie.ValeurHistoriqueSalariePosteParametres(_salarie, propriete, _dateFin);
        }

        /// <summary>
        /// Retourne les informations de l'établissement dans sa dernière version.
        /// </summary>
        /// <returns>Entité établissement du salarié.</returns>
        public IEtablissement ValeurHistoriqueSalarieEtablissement()
        {
            return FonctionsPaieSalarie.ValeurHistoriqueSalarieEtablissement(_salarie, _dateFin);
        }

        /// <summary>
        /// Retourne le statut conventionnel du salarié à la date de fin de période du bulletin de paie.
        /// </summary>
        /// <returns>Statut conventionnel du salarié.</returns>
        public IStatutConventionnel ValeurHistoriqueSalarieStatutConventionnel()
        {
            return FonctionsPaieSalarie.ValeurHistoriqueSalarieStatutConventionnel(_salarie, _dateFin);
        }

        /// <summary>
        /// Retourne le contrat du salarié à la date de fin de période du bulletin de paie.
        /// </summary>
        /// <returns>Contrat du salarié.</returns>
        public IContrat ValeurHistoriqueSalarieContrat()
        {
            return FonctionsPaieSalarie.ValeurHistoriqueSalarieContrat(_salarie, _dateFin);
        }

        /// <summary>
        /// Retourne le contrat particulier du salarié à la date de fin de période du bulletin de paie.
        /// </summary>
        /// <returns>Contrat particulier du salarié.</returns>
        public IContratParticulier ValeurHistoriqueSalarieContratParticulier()
        {
            return FonctionsPaieSalarie.ValeurHistoriqueSalarieContratParticulier(_salarie, _dateFin);
        }

        /// <summary>
        /// Retourne la situation familiale du salarié à la date de fin de période du bulletin de paie.
        /// </summary>
        /// <returns>Situation familiale du salarié.</returns>
        public ISituationFamiliale ValeurHistoriqueSalarieSituationFamiliale()
        {
            return FonctionsPaieSalarie.ValeurHistoriqueSalarieSituationFamiliale(_salarie, _dateFin);
        }

        /// <summary>
        /// Retourne la valeur d'une propriété de l'établissement du salarié.
        /// </summary>
        /// <param name="propriete">Nom de la propriété.</param>
        /// <returns>Valeur de la propriété.</returns>
        public object ValeurHistoriqueEtablissement( string propriete )
        {
            // The établissement history is taken at _dateFin, like the salarié history.
            return FonctionsPaieEtablissement.ValeurHistoriqueEtablissement(_etablissement, propriete, _dateFin);
        }

        /// <summary>
        /// Retourne la valeur d'une propriété de l'adresse de l'établissement du salarié.
        /// </summary>
        /// <param name="propriete">Nom de la propriété.</param>
        /// <returns>Valeur de la propriété.</returns>
        public object ValeurHistoriqueEtablissementAdresse( string propriete )
        {
            return FonctionsPaieEtablissement.ValeurHistoriqueEtablissementAdresse(_etablissement, propriete, _dateFin);
        }

        /// <summary>
        /// Retourne la valeur d'une propriete de la table Taux AT.
        /// </summary>
        /// <param name="propriete">Nom de la propriété.</param>
        /// <param name="indiceTaux">Indice du taux.</param>
        /// <returns>Valeur de la propriété.</returns>
        public object ValeurHistoriqueEtablissementTauxAT( string propriete, int indiceTaux )
        {
            return FonctionsPaieEtablissement.ValeurHistoriqueEtablissementTauxAT(_etablissement, propriete, _dateFin, indiceTaux);
        }

        /// <summary>
        /// Retourne la valeur d'une propriete de la table Etablissement Parametre.
        /// </summary>
        /// <param name="propriete">Nom de la propriété.</param>
        /// <returns>Valeur de la propriété.</returns>
        public object ValeurHistoriqueEtablissementParametres( string propriete )
        {
            return FonctionsPaieEtablissement.ValeurHistoriqueEtablissementParametres(_etablissement, propriete, _dateFin);
        }

        /// <summary>
        /// <b>Calcule la moyenne d'une variable de salaire identifiée par son code sur une période passée en paramètre en prenant en compte un calendrier en jours calendaires.</b>
        /// <para>Si la période n'est pas «complète» (donc dont une partie est hors bulletin) elle est ignorée.</para>
        /// <para>La période doit être répartie sur un minimun de 2 bulletins.</para>
        /// <para>Si une période ne contient pas toutes les informations au niveau du bulletin la fonction utilise des variables globales pour les références et non calculées à partir des dates (ce qui est le cas si la variable globale est fausse).</para>
        /// </summary>
        /// <param name="code">Code de la variable de salaire.</param>
        /// <param name="dateDebut">Date de début de la période.</param>
        /// <param name="dateFin">Date de fin de la période.</param>
        /// <returns>La moyenne sur la période.</returns>
        public decimal MoyenneVariableJoursCalendaires(string code, UbiDate dateDebut, UbiDate dateFin)
        {
            return FonctionsPaieBulletin.MoyenneVariableJoursCalendaires(_bulletin, code, dateDebut, dateFin);
        }

        /// <summary>
        /// <b>Calcule la moyenne d'une variable de salaire identifiée par son code sur une période passée en paramètre en prenant en compte un calendrier en jours calendaires.</b>
        /// <para>Si la période n'est pas «complète» (donc dont une partie est hors bulletin) elle est ignorée.</para>
        /// <para>La période doit être répartie sur un minimun de 2 bulletins.</para>
        /// <para>Si une période ne contient pas toutes les informations au niveau du bulletin la fonction utilise des variables globales pour les références et non calculées à partir des dates (ce qui est le cas si la variable globale est fausse).</para>
        /// </summary>
        /// <param name="code">Code de la variable de salaire.</param>
        /// <param name="dateDebut">Date de début de la période.</param>
        /// <param name="dateFin">Date de fin de la période.</param>
        /// <returns>La moyenne sur la période.</returns>
        public decimal MoyenneVariableMois(string code, UbiDate dateDebut, UbiDate dateFin)
        {
            return FonctionsPaieBulletin.MoyenneVariableMois(_bulletin, code, dateDebut, dateFin);
        }

        /// <summary>
        /// <b>Calcule la moyenne d'un cumul identifié par son code sur une période passée en paramètre  en prenant en compte un calendrier en jours calendaires.</b>
        /// <para>Si la période n'est pas «complète» (donc dont une partie est hors bulletin) elle est ignorée.</para>
        /// <para>La période doit être répartie sur un minimun de 2 bulletins.</para>
        /// <para>Si une période ne contient pas toutes les informations au niveau du bulletin la fonction utilise des variables globales pour les références et non calculées à partir des dates (ce qui est le cas si la variable globale est fausse).</para>
        /// </summary>
        /// <param name="code">Code du cumul.</param>
        /// <param name="dateDebut">Date de début de la periode.</param>
        /// <param name="dateFin">Date de fin de la period.</param>
        /// <returns>La moyenne sur la période.</returns>
        public decimal MoyenneCumulJoursCalendaires( string code, UbiDate dateDebut, UbiDate dateFin  )
        {
            return FonctionsPaieBulletin.MoyenneCumulJoursCalendaires(_bulletin, code, dateDebut, dateFin);
        }

        /// <summary>
        /// <b>Calcule la moyenne d'un cumul identifié par son code sur une période passée en paramètre  en prenant en compte un calendrier en jours calendaires.</b>
        /// <para>Si la période n'est pas «complète» (donc dont une partie est hors bulletin) elle est ignorée.</para>
        /// <para>La période doit être répartie sur un minimun de 2 bulletins.</para>
        /// <para>Si une période ne contient pas toutes les informations au niveau du bulletin la fonction utilise des variables globales pour les références et non calculées à partir des dates (ce qui est le cas si la variable globale est fausse).</para>
        /// </summary>
        /// <param name="code">Code du cumul.</param>
        /// <param name="dateDebut">Date de début de la periode.</param>
        /// <param name="dateFin">Date de fin de la period.</param>
        /// <returns>La moyenne sur la période.</returns>
        public decimal MoyenneCumulJoursCalendaires_BO(string code, UbiDate dateDebut, UbiDate dateFin)
        {
            return FonctionsPaieBulletin.MoyenneCumulJoursCalendaires_BO(_bulletin, code, dateDebut, dateFin);
        }

        /// <summary>
        /// <b>Calcule la moyenne d'un cumul identifié par son code sur une période passée en paramètre  en prenant en compte un calendrier en mois.</b>
        /// <para>Cette fonction prend en compte les bulletins partiels.</para>
        /// <para>La période doit être répartie sur un minimun de 2 bulletins.</para>
        /// <para>Si une période ne contient pas toutes les informations au niveau du bulletin la fonction utilise des variables globales pour les références et non calculées à partir des dates (ce qui est le cas si la variable globale est fausse).</para>
        /// </summary>
        /// <param name="code">Code du cumul.</param>
        /// <param name="dateDebut">Date de début du calcul.</param>
        /// <param name="dateFin">Date de fin du calcul.</param>
        /// <returns>La moyenne sur la période.</returns>
        public decimal MoyenneCumulMois(string code, UbiDate dateDebut, UbiDate dateFin)
        {
            return FonctionsPaieBulletin.MoyenneCumulMois(_bulletin, code, dateDebut, dateFin);
        }

        /// <summary>
        /// <b>Calcule la moyenne d'un cumul identifié par son code sur une période passée en paramètre  en prenant en compte un calendrier en mois.</b>
        /// <para>Cette fonction prend en compte les bulletins partiels.</para>
        /// <para>La période doit être répartie sur un minimun de 2 bulletins.</para>
        /// <para>Si une période ne contient pas toutes les informations au niveau du bulletin la fonction utilise des variables globales pour les références et non calculées à partir des dates (ce qui est le cas si la variable globale est fausse).</para>
        /// </summary>
        /// <param name="code">Code du cumul.</param>
        /// <param name="dateDebut">Date de début du calcul.</param>
        /// <param name="dateFin">Date de fin du calcul.</param>
        /// <returns>La moyenne sur la période.</returns>
        public decimal MoyenneCumulMois_BO(string code, UbiDate dateDebut, UbiDate dateFin)
        {
            return FonctionsPaieBulletin.MoyenneCumulMois_BO(_bulletin, code, dateDebut, dateFin);
        }

        /// <summary>
        /// <b>Calcule la moyenne d'une rubrique planifié par son code sur une période passée en paramètre  en prenant en compte un calendrier en jours calendaires.</b>
        /// <para>Si la période n'est pas «complète» (donc dont une partie est hors bulletin) elle est ignorée.</para>
        /// <para>La période doit être répartie sur un minimun de 2 bulletins.</para>
        /// <para>Si une période ne contient pas toutes les informations au niveau du bulletin la fonction utilise des variables globales pour les références et non calculées à partir des dates (ce qui est le cas si la variable globale est fausse).</para>
        /// </summary>
        /// <param name="element">Indique le type de code à selectionner (base/taux/montant).</param>
        /// <param name="code">Code de la rubrique.</param>
        /// <param name="dateDebut">Date de début de la période.</param>
        /// <param name="dateFin">Date de fin de la période.</param>
        /// <returns>La moyenne sur la période.</returns>
        /// <exemple><b>MoyenneRubriqueJoursCalendaires(ElementEnum.Montant, '', PrimeInderterminePériodeSaisie, ' & DebutPeriode, ' & FinPeriode )</b>
        ///  représente la moyenne des montants de la rubrique calculée cliquez-<a href="PrimeInderterminePériodeSaisie.htm">ici</a> pour la période comprise entre le ' & DebutPeriode & ' et ' & FinPeriode & '.</exemple>
        public decimal MoyenneRubriqueJoursCalendaires(AlteTra.Model.PlanPaie.ElementEnum element, string code, UbiDate dateDebut, UbiDate dateFin)
        {
            return FonctionsPaieBulletin.MoyenneRubriqueJoursCalendaires(_bulletin, element, code, dateDebut, dateFin);
        }

        /// <summary>
        /// <b>Calcule la moyenne d'une rubrique planifié par son code sur une période passée en paramètre  en prenant en compte un calendrier en mois.</b>
        /// <para>Cette fonction prend en compte les bulletins partiels.</para>
        /// <para>La période doit être répartie sur un minimun de 2 bulletins.</para>
        /// <para>Si une période ne contient pas toutes les informations au niveau du bulletin la fonction utilise des variables globales pour les références et non calculées à partir des dates (ce qui est le cas si la variable globale est fausse).</para>
        /// </summary>
        /// <param name="element">Indique le type de code à selectionner (base/taux/montant).</param>
        /// <param name="code">Code de la rubrique.</param>
        /// <param name="dateDebut">Date de début de la période.</param>
        /// <param name="dateFin">Date de fin de la période.</param>
        /// <returns>La moyenne sur la période.</returns>
        /// <exemple><b>MoyenneRubriqueMois(ElementEnum.Montant, '', PrimeInderterminePériodeSaisie, ' & DebutPeriode, ' & FinPeriode )</b>
        ///  représente la moyenne des montants de la rubrique calculée cliquez-<a href="PrimeInderterminePériodeSaisie.htm">ici</a> pour la période comprise entre le ' & DebutPeriode & ' et ' & FinPeriode & '.</exemple>
        public decimal MoyenneRubriqueMois(AlteTra.Model.PlanPaie.ElementEnum element, string code, UbiDate dateDebut, UbiDate dateFin)
        {
            return FonctionsPaieBulletin.MoyenneRubriqueMois(_bulletin, element, code, dateDebut, dateFin);
        }

        /// <summary>
        /// <b>Retourne le nombre de bulletins valides dans le mois.</b>
        /// </summary>
        /// <param name="uniquementValide">Indicateur vrai si uniquement les bulletins validés, faux si tous les bulletins.</param>
        /// <param name="numeroMois">Numéro du mois à considérer (1=janvier,2=février,…,12=décembre).</param>
        /// <param name="numeroAnnee">Numéro de l’année à considérer.</param>
        /// <returns>Le nombre de bulletins dans le mois.</returns>
        /// <example><b>NbBulletinsMensuel(vrai,2,2014)</b> retourne le nombre de bulletins validés pour février 2014 (NB : ici le numéro du mois doit être indiqué obligatoirement en chiffres).
        /// </example>
        public int NbBulletinsMensuel( bool uniquementValide, int numeroMois, int numeroAnnee )
        {
            // In salarié mode, the instance's date bounds are passed along as well.
            if ( _demandeur == _salarie )
                return FonctionsPaieSalarie.NbBulletinsMensuel(_salarie, uniquementValide, numeroMois, numeroAnnee, _dateDebut, _dateFin);
            
            return FonctionsPaieBulletin.NbBulletinsMensuel(_bulletin, uniquementValide, numeroMois, numeroAnnee);
        }

        /// <summary>
        /// Retourne le cumul d'une rubrique bulletin pour un mois.
        /// </summary>
        /// <param name="element">Indique le type de code à selectionner (base/taux/montant).</param>
        /// <param name="code">Code de la rubrique.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="numeroMois">Numéro du mois à considérer (1=janvier,2=février,…,12=décembre).</param>
        /// <param name="numeroAnnee">Numéro de l’année à considérer.</param>
        /// <returns>Le cumul de la rubrique identifié par le code sur le mois.</returns>
        public decimal SommeMensuelleRubrique(AlteTra.Model.PlanPaie.ElementEnum element, string code, bool uniquementValide, int numeroMois, int numeroAnnee)
        {
            return FonctionsPaieBulletin.SommeMensuelleRubrique(_bulletin, element, code, uniquementValide, numeroMois, numeroAnnee);
        }

        /// <summary>
        /// Retourne le cumul d'une rubrique bulletin pour un trimestre.
        /// </summary>
        /// <param name="element">Indique le type de code à selectionner (base/taux/montant).</param>
        /// <param name="code">Code de la rubrique.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="numeroTrimestre">Numéro du trimestre à considérer (1 à 4).</param>
        /// <param name="numeroAnnee">Numéro de l’année à considérer.</param>
        /// <returns>Le cumul de la rubrique identifié par le code sur le trimestre.</returns>
        public decimal SommeTrimestrielleRubrique(AlteTra.Model.PlanPaie.ElementEnum element, string code, bool uniquementValide, int numeroTrimestre, int numeroAnnee)
        {
            return FonctionsPaieBulletin.SommeTrimestrielleRubrique(_bulletin, element, code, uniquementValide, numeroTrimestre, numeroAnnee);
        }

        /// <summary>
        /// Retourne le cumul d'une rubrique bulletin pour une année.
        /// </summary>
        /// <param name="element">Indique le type de code à selectionner (base/taux/montant).</param>
        /// <param name="code">Code de la rubrique.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="numeroAnnee">Numéro de l’année à considérer.</param>
        /// <returns>Le cumul de la rubrique identifié par le code sur l’année.</returns>
        public decimal SommeAnnuelleRubrique(AlteTra.Model.PlanPaie.ElementEnum element, string code, bool uniquementValide, int numeroAnnee )
        {
            return FonctionsPaieBulletin.SommeAnnuelleRubrique(_bulletin, element, code, uniquementValide, numeroAnnee);
        }

        /// <summary>
        /// Retourne le cumul d'une rubrique bulletin pour une période.
        /// </summary>
        /// <param name="element">Indique le type de code à selectionner (base/taux/montant).</param>
        /// <param name="code">Code de la rubrique.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="dateDebut">Date de début de la période à considérer.</param>
        /// <param name="dateFin">Date de fin de la période à considérer.</param>
        /// <returns>Le cumul de la rubrique identifié par le code sur la période.</returns>
        public decimal SommePeriodeRubrique(AlteTra.Model.PlanPaie.ElementEnum element, string code, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin)
        {
            return FonctionsPaieBulletin.SommePeriodeRubrique(_bulletin, element, code, uniquementValide, dateDebut, dateFin);
        }

        /// <summary>
        /// Retourne le cumul d'une rubrique bulletin pour une année.
        /// </summary>
        /// <param name="element">Indique le type de code à selectionner (base/taux/montant).</param>
        /// <param name="code">Code de la rubrique.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="numeroAnnee">Numéro de l’année à considérer.</param>
        /// <returns>Le cumul de la rubrique identifié par le code sur l’année.</returns>
        public decimal SommeAnnuelleRubriqueSansDecalage(AlteTra.Model.PlanPaie.ElementEnum element, string code, bool uniquementValide, int numeroAnnee)
        {
            // The same pattern as the counter variant: the thread-wide flag is raised only for the
            // duration of SommeAnnuelleRubrique and then forced back to false.
            PaieVariablesThread.SansDecalageDePaie = true; //permet de ne pas tenir compte du décalage de paie.
            var result = SommeAnnuelleRubrique(element, code, uniquementValide, numeroAnnee);
            PaieVariablesThread.SansDecalageDePaie = false;
            return result;
        }

        /// <summary>
        /// Retourne le cumul d'une rubrique bulletin pour une période.
        /// </summary>
        /// <param name="element">Indique le type de code à selectionner (base/taux/montant).</param>
        /// <param name="code">Code de la rubrique.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="dateDebut">Date de début de la période à considérer.</param>
        /// <param name="dateFin">Date de fin de la période à considérer.</param>
        /// <returns>Le cumul de la rubrique identifié par le code sur la période.</returns>
        public decimal SommePeriodeRubriqueSansDecalage(AlteTra.Model.PlanPaie.ElementEnum element, string code, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin)
        {
            PaieVariablesThread.SansDecalageDePaie = true; //permet de ne pas tenir compte du décalage de paie.
            var result = SommePeriodeRubrique(element, code, uniquementValide, dateDebut, dateFin);
            PaieVariablesThread.SansDecalageDePaie = false;
            return result;
        }

        /// <summary>
        /// Retourne le cumul d'une rubrique bulletin sur une période du nombre de mois passé en paramètre en remontant depuis la date passée en paramètre.
        /// </summary>
        /// <param name="element">Indique le type de code à selectionner (base/taux/montant).</param>
        /// <param name="code">Code de la rubrique.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="dateReference">Date de référence à partir de laquelle le calcul va remonter sur le nombre de mois indiqué.</param>
        /// <param name="nbMois">Nombre de mois à calculer à partir de la date de référence.</param>
        /// <returns>Le cumul de la rubrique identifié par le code sur les mois précédant la date de référence.</returns>
        public decimal SommeParNombreDeMoisRubrique(AlteTra.Model.PlanPaie.ElementEnum element, string code, bool uniquementValide, UbiDate dateReference, int nbMois)
        {
            return FonctionsPaieBulletin.SommeParNombreDeMoisRubrique(_bulletin, element, code, uniquementValide, dateReference, nbMois);
        }

        /// <summary>
        /// Retourne le cumul d'une tranche d'une rubrique bulletin pour un mois.
        /// </summary>
        /// <param name="element">Indique le type de code à selectionner (base/taux/montant).</param>
        /// <param name="code">Code de la rubrique.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="numeroMois">Numéro du mois à considérer (1=janvier,2=février,…,12=décembre).</param>
        /// <param name="numeroAnnee">Numéro de l’année à considérer.</param>
        /// <returns>Le cumul de la tranche de la rubrique identifié par le code sur le mois.</returns>
        public decimal SommeMensuelleTranche(AlteTra.Model.PlanPaie.ElementTrancheEnum element, string code, bool uniquementValide, int numeroMois, int numeroAnnee)
        {
            return FonctionsPaieBulletin.SommeMensuelleTranche(_bulletin, element, code, uniquementValide, numeroMois, numeroAnnee);
        }

        /// <summary>
        /// Retourne le cumul d'une tranche d'une rubrique bulletin pour un trimestre.
        /// </summary>
        /// <param name="element">Indique le type de code à selectionner (base/taux/montant).</param>
        /// <param name="code">Code de la rubrique.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="numeroTrimestre">Numéro du trimestre à considérer (1 à 4).</param>
        /// <param name="numeroAnnee">Numéro de l’année à considérer.</param>
        /// <returns>Le cumul de la tranche de la rubrique identifié par le code sur le trimestre.</returns>
        public decimal SommeTrimestrielleTranche(AlteTra.Model.PlanPaie.ElementTrancheEnum element, string code, bool uniquementValide, int numeroTrimestre, int numeroAnnee)
        {
            return FonctionsPaieBulletin.SommeTrimestrielleTranche(_bulletin, element, code, uniquementValide, numeroTrimestre, numeroAnnee);
        }

        /// <summary>
        /// Retourne le cumul d'une tranche d'une rubrique bulletin pour une année.
        /// </summary>
        /// <param name="element">Indique le type de code à selectionner (base/taux/montant).</param>
        /// <param name="code">Code de la rubrique.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="numeroAnnee">Numéro de l’année à considérer.</param>
        /// <returns>Le cumul de la tranche de la rubrique identifié par le code sur l’année.</returns>
        public decimal SommeAnnuelleTranche(AlteTra.Model.PlanPaie.ElementTrancheEnum element, string code, bool uniquementValide, int numeroAnnee)
        {
            return FonctionsPaieBulletin.SommeAnnuelleTranche(_bulletin, element, code, uniquementValide, numeroAnnee);
        }

        /// <summary>
        /// Retourne le cumul d'une tranche d'une rubrique bulletin pour une période.
        /// </summary>
        /// <param name="element">Indique le type de code à selectionner (base/taux/montant).</param>
        /// <param name="code">Code de la rubrique.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="dateDebut">Date de début de la période à considérer.</param>
        /// <param name="dateFin">Date de fin de la période à considérer.</param>
        /// <returns>Le cumul de la rubrique identifié par le code sur la période.</returns>
        public decimal SommePeriodeTranche(AlteTra.Model.PlanPaie.ElementTrancheEnum element, string code, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin)
        {
            return FonctionsPaieBulletin.SommePeriodeTranche(_bulletin, element, code, uniquementValide, dateDebut, dateFin);
        }

        /// <summary>
        /// Retourne le cumul d'un cumul bulletin pour un mois.
        /// </summary>
        /// <param name="code">Code du cumul.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="numeroMois">Numéro du mois à considérer (1=janvier,2=février,…,12=décembre).</param>
        /// <param name="numeroAnnee">Numéro de l’année à considérer.</param>
        /// <returns>Le cumul du cumul identifié par le code sur le mois.</returns>
        public decimal SommeMensuelleCumul(string code, bool uniquementValide, int numeroMois, int numeroAnnee)
        {
            // The salarié branch receives _dateDebut and _dateFin in addition to the month and the
            // year.
            if ( _demandeur == _salarie )
                return FonctionsPaieSalarie.SommeMensuelleCumul(_salarie, code, uniquementValide, numeroMois, numeroAnnee, _dateDebut, _dateFin);
            
            return FonctionsPaieBulletin.SommeMensuelleCumul(_bulletin, code, uniquementValide, numeroMois, numeroAnnee);
        }

        /// <summary>
        /// Retourne le cumul d'un cumul bulletin pour un mois.
        /// </summary>
        /// <param name="code">Code du cumul.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="numeroMois">Numéro du mois à considérer (1=janvier,2=février,…,12=décembre).</param>
        /// <param name="numeroAnnee">Numéro de l’année à considérer.</param>
        /// <returns>Le cumul du cumul identifié par le code sur le mois.</returns>
        public decimal SommeMensuelleCumul_BO(string code, bool uniquementValide, int numeroMois, int numeroAnnee)
        {
            return FonctionsPaieBulletin.SommeMensuelleCumul_BO(_bulletin, code, uniquementValide, numeroMois, numeroAnnee);
        }

        /// <summary>
        /// Retourne le cumul d'un cumul bulletin pour un trimestre.
        /// </summary>
        /// <param name="code">Code du cumul.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="numeroTrimestre">Numéro du trimestre à considérer (1 à 4).</param>
        /// <param name="numeroAnnee">Numéro de l’année à considérer.</param>
        /// <returns>Le cumul du cumul identifié par le code sur le trimestre.</returns>
        public decimal SommeTrimestrielleCumul(string code, bool uniquementValide, int numeroTrimestre, int numeroAnnee)
        {
            return FonctionsPaieBulletin.SommeTrimestrielleCumul(_bulletin, code, uniquementValide, numeroTrimestre, numeroAnnee);
        }

        /// <summary>
        /// Retourne le cumul d'un cumul bulletin pour un trimestre.
        /// </summary>
        /// <param name="code">Code du cumul.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="numeroTrimestre">Numéro du trimestre à considérer (1 à 4).</param>
        /// <param name="numeroAnnee">Numéro de l’année à considérer.</param>
        /// <returns>Le cumul du cumul identifié par le code sur le trimestre.</returns>
        public decimal SommeTrimestrielleCumul_BO(string code, bool uniquementValide, int numeroTrimestre, int numeroAnnee)
        {
            return FonctionsPaieBulletin.SommeTrimestrielleCumul_BO(_bulletin, code, uniquementValide, numeroTrimestre, numeroAnnee);
        }

        /// <summary>
        /// Retourne le cumul d'un cumul bulletin sur une année.
        /// </summary>
        /// <param name="code">Code du cumul.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="numeroAnnee">Numéro de l’année à considérer.</param>
        /// <returns>Le cumul du cumul identifié par le code sur l’année.</returns>
        public decimal SommeAnnuelleCumul(string code, bool uniquementValide, int numeroAnnee)
        {
            // The last argument is true only when the instance was built without a declaration
            // type. Any DUCS or DSN context passes false to the underlying total.
            if ( _demandeur == _salarie )
                return FonctionsPaieSalarie.SommeAnnuelleCumul(_salarie, code, uniquementValide, numeroAnnee, _dateDebut, _dateFin, _declarationType == FonctionsPaieDeclarationType.None );

            return FonctionsPaieBulletin.SommeAnnuelleCumul(_bulletin, code, uniquementValide, numeroAnnee, _declarationType == FonctionsPaieDeclarationType.None );
        }

        /// <summary>
        /// Retourne le cumul d'un cumul bulletin sur une année.
        /// </summary>
        /// <param name="code">Code du cumul.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="numeroAnnee">Numéro de l’année à considérer.</param>
        /// <returns>Le cumul du cumul identifié par le code sur l’année.</returns>
        public decimal SommeAnnuelleCumul_BO(string code, bool uniquementValide, int numeroAnnee)
        {
            return FonctionsPaieBulletin.SommeAnnuelleCumul_BO(_bulletin, code, uniquementValide, numeroAnnee);
        }

        /// <summary>
        /// Retourne le cumul d'un cumul bulletin pour une période.
        /// </summary>
        /// <param name="code">Code du cumul.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="dateDebut">Date de début de la période à considérer.</param>
        /// <param name="dateFin">Date de fin de la période à considérer.</param>
        /// <returns>Le cumul du cumul identifié par le code sur la période.</returns>
        public decimal SommePeriodeCumul(string code, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin)
        {
            // As for the annual cumul, the trailing boolean tells the helper whether the call
            // comes from plain payroll, meaning the declaration type is None.
            if ( _demandeur == _salarie )
                return FonctionsPaieSalarie.SommePeriodeCumul(_salarie, code, uniquementValide, dateDebut, dateFin, _declarationType == FonctionsPaieDeclarationType.None );

            return FonctionsPaieBulletin.SommePeriodeCumul(_bulletin, code, uniquementValide, dateDebut, dateFin, _declarationType == FonctionsPaieDeclarationType.None );
        }
        
        /// <summary>
        /// Retourne le cumul d'un cumul bulletin sur une année.
        /// </summary>
        /// <param name="code">Code du cumul.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="numeroAnnee">Numéro de l’année à considérer.</param>
        /// <returns>Le cumul du cumul identifié par le code sur l’année.</returns>
        public decimal SommeAnnuelleCumulSansDecalage(string code, bool uniquementValide, int numeroAnnee)
        {
            // The flag is raised around SommeAnnuelleCumul, so the salarié or bulletin branch
            // chosen there runs with it set. Afterwards it is reset to false whatever its earlier
            // value was.
            PaieVariablesThread.SansDecalageDePaie = true; //permet de ne pas tenir compte du décalage de paie.
            var result = SommeAnnuelleCumul(code, uniquementValide, numeroAnnee);
            PaieVariablesThread.SansDecalageDePaie = false;
            return result;
        }

        /// <summary>
        /// Retourne le cumul d'un cumul bulletin pour une période.
        /// </summary>
        /// <param name="code">Code du cumul.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="dateDebut">Date de début de la période à considérer.</param>
        /// <param name="dateFin">Date de fin de la période à considérer.</param>
        /// <returns>Le cumul du cumul identifié par le code sur la période.</returns>
        public decimal SommePeriodeCumulSansDecalage(string code, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin)
        {
            PaieVariablesThread.SansDecalageDePaie = true; //permet de ne pas tenir compte du décalage de paie.
            var result = SommePeriodeCumul(code, uniquementValide, dateDebut, dateFin);
            PaieVariablesThread.SansDecalageDePaie = false;
            return result;
        }

        /// <summary>
        /// Retourne le cumul d'un cumul bulletin sur une période.
        /// </summary>
        /// <param name="code">Code du cumul.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="dateDebut">Date de début de la période à considérer.</param>
        /// <param name="dateFin">Date de fin de la période à considérer.</param>
        /// <returns>Le cumul du cumul identifié par le code sur la période.</returns>
        public decimal SommePeriodeCumul_BO(string code, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin)
        {
            return FonctionsPaieBulletin.SommePeriodeCumul_BO(_bulletin, code, uniquementValide, dateDebut, dateFin);
        }

        /// <summary>
        /// Retourne le cumul d'un cumul variable bulletin pour un mois.
        /// </summary>
        /// <param name="code">Code du cumul variable.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="numeroMois">Numéro du mois à considérer (1=janvier,2=février,…,12=décembre).</param>
        /// <param name="numeroAnnee">Numéro de l’année à considérer.</param>
        /// <returns>Le cumul du cumul variable identifié par le code sur le mois.</returns>
        public decimal SommeMensuelleCumulVariable(string code, bool uniquementValide, int numeroMois, int numeroAnnee)
        {
            if ( _demandeur == _salarie )
                return FonctionsPaieSalarie.SommeMensuelleCumulVariable(_salarie, code, uniquementValide, numeroMois, numeroAnnee, _dateDebut, _dateFin);
            
            return FonctionsPaieBulletin.SommeMensuelleCumulVariable(_bulletin, code, uniquementValide, numeroMois, numeroAnnee);
        }

        /// <summary>
        /// Retourne le cumul d'un cumul variable bulletin pour un trimestre.
        /// </summary>
        /// <param name="code">Code du cumul variable.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="numeroTrimestre">Numéro du trimestre à considérer (1 à 4).</param>
        /// <param name="numeroAnnee">Numéro de l’année à considérer.</param>
        /// <returns>Le cumul du cumul variable identifié par le code sur le trimestre.</returns>
        public decimal SommeTrimestrielleCumulVariable(string code, bool uniquementValide, int numeroTrimestre, int numeroAnnee)
        {
            return FonctionsPaieBulletin.SommeTrimestrielleCumulVariable(_bulletin, code, uniquementValide, numeroTrimestre, numeroAnnee);
        }

        /// <summary>
        /// Retourne le cumul d'un cumul variable bulletin sur une année.
        /// </summary>
        /// <param name="code">Code du cumul variable.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="numeroAnnee">Numéro de l’année à considérer.</param>
        /// <returns>Le cumul du cumul variable identifié par le code sur l’année.</returns>
        public decimal SommeAnnuelleCumulVariable(string code, bool uniquementValide, int numeroAnnee)
        {
            // The salarié branch also receives the instance's own period bounds (_dateDebut,
            // _dateFin), which the bulletin branch does not take.
            if ( _demandeur == _salarie )
                return FonctionsPaieSalarie.SommeAnnuelleCumulVariable(_salarie, code, uniquementValide, numeroAnnee, _dateDebut, _dateFin, _declarationType == FonctionsPaieDeclarationType.None );
            
            return FonctionsPaieBulletin.SommeAnnuelleCumulVariable(_bulletin, code, uniquementValide, numeroAnnee, _declarationType == FonctionsPaieDeclarationType.None );
        }

        /// <summary>
        /// Retourne le cumul d'un cumul variable bulletin pour une période.
        /// </summary>
        /// <param name="code">Code du cumul variable.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="dateDebut">Date de début de la période à considérer.</param>
        /// <param name="dateFin">Date de fin de la période à considérer.</param>
        /// <returns>Le cumul du cumul variable identifié par le code sur la période.</returns>
        public decimal SommePeriodeCumulVariable(string code, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin)
        {
            if ( _demandeur == _salarie )
                return FonctionsPaieSalarie.SommePeriodeCumulVariable(_salarie, code, uniquementValide, dateDebut, dateFin, _declarationType == FonctionsPaieDeclarationType.None );
            
            return FonctionsPaieBulletin.SommePeriodeCumulVariable(_bulletin, code, uniquementValide, dateDebut, dateFin, _declarationType == FonctionsPaieDeclarationType.None );
        }

        /// <summary>
        /// Retourne le cumul d'un cumul variable bulletin sur une année.
        /// </summary>
        /// <param name="code">Code du cumul variable.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="numeroAnnee">Numéro de l’année à considérer.</param>
        /// <returns>Le cumul du cumul variable identifié par le code sur l’année.</returns>
        public decimal SommeAnnuelleCumulVariableSansDecalage(string code, bool uniquementValide, int numeroAnnee)
        {
            // The thread-wide flag covers the whole dispatch of SommeAnnuelleCumulVariable,
            // including the declaration-type argument computed inside it.
            PaieVariablesThread.SansDecalageDePaie = true; //permet de ne pas tenir compte du décalage de paie.
            var result = SommeAnnuelleCumulVariable(code, uniquementValide, numeroAnnee);
            PaieVariablesThread.SansDecalageDePaie = false;
            return result;
        }

        /// <summary>
        /// Retourne le cumul d'un cumul variable bulletin pour une période.
        /// </summary>
        /// <param name="code">Code du cumul variable.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="dateDebut">Date de début de la période à considérer.</param>
        /// <param name="dateFin">Date de fin de la période à considérer.</param>
        /// <returns>Le cumul du cumul variable identifié par le code sur la période.</returns>
        public decimal SommePeriodeCumulVariableSansDecalage(string code, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin)
        {
            PaieVariablesThread.SansDecalageDePaie = true; //permet de ne pas tenir compte du décalage de paie.
            var result = SommePeriodeCumulVariable(code, uniquementValide, dateDebut, dateFin);
            PaieVariablesThread.SansDecalageDePaie = false;
            return result;
        }

        /// <summary>
        /// Retourne le cumul d'un cumul bulletin sur une période du nombre de mois passé en paramètre en remontant depuis la date passée en paramètre.
        /// </summary>
        /// <param name="code">Code du cumul.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="dateReference">Date de référence à partir de laquelle le calcul va remonter sur le nombre de mois indiqué.</param>
        /// <param name="nbMois">Nombre de mois à calculer à partir de la date de référence.</param>
        /// <returns>Le cumul du cumul identifié par le code sur les mois précédant la date de référence.</returns>
        public decimal SommeParNombreDeMoisCumul(string code, bool uniquementValide, UbiDate dateReference, int nbMois)
        {
            return FonctionsPaieBulletin.SommeParNombreDeMoisCumul(_bulletin, code, uniquementValide, dateReference, nbMois);
        }

        /// <summary>
        /// Retourne le cumul d'un cumul bulletin sur une période du nombre de mois passé en paramètre en remontant depuis la date passée en paramètre.
        /// </summary>
        /// <param name="code">Code du cumul.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="dateReference">Date de référence à partir de laquelle le calcul va remonter sur le nombre de mois indiqué.</param>
        /// <param name="nbMois">Nombre de mois à calculer à partir de la date de référence.</param>
        /// <returns>Le cumul du cumul identifié par le code sur les mois précédant la date de référence.</returns>
        public decimal SommeParNombreDeMoisCumul_BO(string code, bool uniquementValide, UbiDate dateReference, int nbMois)
        {
            return FonctionsPaieBulletin.SommeParNombreDeMoisCumul_BO(_bulletin, code, uniquementValide, dateReference, nbMois);
        }

        /// <summary>
        /// Retourne la somme d'une variable de salaire dans un mois.
        /// </summary>
        /// <param name="code">Code de la variable.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="numeroMois">Numéro du mois à considérer (1=janvier,2=février,…,12=décembre).</param>
        /// <param name="numeroAnnee">Numéro de l’année à considérer.</param>
        /// <returns>Le cumul de la variable identifié par le code sur le mois.</returns>
        public decimal SommeMensuelleVariable(string code, bool uniquementValide, int numeroMois, int numeroAnnee)
        {
            return FonctionsPaieBulletin.SommeMensuelleVariable(_bulletin, code, uniquementValide, numeroMois, numeroAnnee);
        }

        /// <summary>
        /// Retourne la somme d'une variable de salaire dans un trimestre.
        /// </summary>
        /// <param name="code">Code de la variable.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="numeroTrimestre">Numéro du trimestre à considérer (1 à 4).</param>
        /// <param name="numeroAnnee">Numéro de l’année à considérer.</param>
        /// <returns>Le cumul de la variable identifié par le code sur le trimestre.</returns>
        public decimal SommeTrimestrielleVariable(string code, bool uniquementValide, int numeroTrimestre, int numeroAnnee)
        {
            return FonctionsPaieBulletin.SommeTrimestrielleVariable(_bulletin, code, uniquementValide, numeroTrimestre, numeroAnnee);
        }

        /// <summary>
        /// Retourne la somme d'une variable de salaire dans une année.
        /// </summary>
        /// <param name="code">Code de la variable.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="numeroAnnee">Numéro de l’année à considérer.</param>
        /// <returns>Le cumul de la variable identifié par le code sur l’année.</returns>
        public decimal SommeAnnuelleVariable(string code, bool uniquementValide, int numeroAnnee)
        {
            return FonctionsPaieBulletin.SommeAnnuelleVariable(_bulletin, code, uniquementValide, numeroAnnee);
        }

        /// <summary>
        /// Retourne la somme d'une variable de salaire dans une période.
        /// </summary>
        /// <param name="code">Code de la variable.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="dateDebut">Date de début de la période à considérer.</param>
        /// <param name="dateFin">Date de fin de la période à considérer.</param>
        /// <returns>Le cumul de la variable identifié par le code sur la période.</returns>
        public decimal SommePeriodeVariable(string code, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin)
        {
            return FonctionsPaieBulletin.SommePeriodeVariable(_bulletin, code, uniquementValide, dateDebut, dateFin);
        }

        /// <summary>
        /// Retourne la somme d'une variable de salaire dans une année.
        /// </summary>
        /// <param name="code">Code de la variable.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="numeroAnnee">Numéro de l’année à considérer.</param>
        /// <returns>Le cumul de la variable identifié par le code sur l’année.</returns>
        public decimal SommeAnnuelleVariableSansDecalage(string code, bool uniquementValide, int numeroAnnee)
        {
            // The flag is raised only while SommeAnnuelleVariable runs. Any other function called
            // on this thread in between would see it set.
            PaieVariablesThread.SansDecalageDePaie = true; //permet de ne pas tenir compte du décalage de paie.
            var result = SommeAnnuelleVariable(code, uniquementValide, numeroAnnee);
            PaieVariablesThread.SansDecalageDePaie = false;
            return result;
        }

        /// <summary>
        /// Retourne la somme d'une variable de salaire dans une période.
        /// </summary>
        /// <param name="code">Code de la variable.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="dateDebut">Date de début de la période à considérer.</param>
        /// <param name="dateFin">Date de fin de la période à considérer.</param>
        /// <returns>Le cumul de la variable identifié par le code sur la période.</returns>
        public decimal SommePeriodeVariableSansDecalage(string code, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin)
        {
            PaieVariablesThread.SansDecalageDePaie = true; //permet de ne pas tenir compte du décalage de paie.
            var result = SommePeriodeVariable(code, uniquementValide, dateDebut, dateFin);
            PaieVariablesThread.SansDecalageDePaie = false;
            return result;
        }

        /// <summary>
        /// Retourne la somme sur une période d'une variable de salaire sur les nb mois passés en paramètre en remontant depuis la date de référence
        /// </summary>
        /// <param name="code">Code de la variable.</param>
        /// <param name="uniquementValide">Vrai si la fonction doit solliciter les bulletins validés, faux pour tous les bulletins.</param>
        /// <param name="dateReference">Date de référence à partir de laquelle le calcul va s'effectuer.</param>
        /// <param name="nbMois">Nombre de mois sur lequel va s'effectuer le calcul. Le calcul sera fait en remontant depuis la date de référence passée en paramètre.</param>
        /// <returns>Le cumul de la variable identifié par le code sur les mois précédant la date de référence.</returns>
        public decimal SommeParNombreDeMoisVariable(string code, bool uniquementValide, UbiDate dateReference, int nbMois)
        {
            return FonctionsPaieBulletin.SommeParNombreDeMoisVariable(_bulletin, code, uniquementValide, dateReference, nbMois);
        }

        /// <summary>
        /// Retourne la valeur du montant de l'événement identifié par le code sur la période.
        /// </summary>
        /// <param name="code">Code de l'événement.</param>
        /// <param name="dateDebut">Date de début de la période à considérer.</param>
        /// <param name="dateFin">Date de fin de la période à considérer.</param>
        /// <returns>Montant de l'événement sur la période.</returns>
        /// <example>
        /// <ul>
        ///   <li>
        ///     <b>SommePeriodeEvenementMontant(BaseIleNonImposable,DebutPeriode,FinPeriode)</b>
        ///     renvoie le nombre de base ile non imposable paramétrée dans
        ///     l'événement pour la période saisie.
        ///   </li>
        /// </ul>
        /// </example>
        public decimal SommePeriodeEvenementMontant(string code, UbiDate dateDebut, UbiDate dateFin)
        {
            // Salarié mode reads the salarié's events, and every other demandeur reads the
            // bulletin's events.
            if ( _demandeur == _salarie )
                return FonctionsPaieSalarie.SommePeriodeEvenement(_salarie, TypeValeurEvenementEnum.Valeur, code, dateDebut, dateFin);
            
            return FonctionsPaieBulletin.SommePeriodeEvenement(_bulletin, TypeValeurEvenementEnum.Valeur, code, dateDebut, dateFin);
        }

        /// <summary>
        /// Retourne le nombre de jours de l'événement identifié par le code sur la période.
        /// </summary>
        /// <param name="code">Code de l'événement.</param>
        /// <param name="dateDebut">Date de début de la période à considérer.</param>
        /// <param name="dateFin">Date de fin de la période à considérer.</param>
        /// <returns>Nombre de jours de l'événement sur la période.</returns>
        /// <example>
        /// <ul>
        ///   <li>
        ///     <b>SommePeriodeEvenementJours(CongesPaye,DebutPeriode,FinPeriode)</b>
        ///     renvoie le nombre de jours d'absence pour cause de congés payés
        ///     sur les mois sélectionnés.
        ///   </li>
        /// </ul>
        /// </example>
        public decimal SommePeriodeEvenementJours(string code, UbiDate dateDebut, UbiDate dateFin)
        {
            if ( _demandeur == _salarie )
                return FonctionsPaieSalarie.SommePeriodeEvenement(_salarie, TypeValeurEvenementEnum.Jours, code, dateDebut, dateFin);

            return FonctionsPaieBulletin.SommePeriodeEvenement(_bulletin, TypeValeurEvenementEnum.Jours, code, dateDebut, dateFin);
        }

        /// <summary>
        /// Retourne le nombre de jours ouvrés de l'événement identifié par le code sur la période.
        /// </summary>
        /// <remarks>Un jour ouvré correspond à un jour travaillable pour le salarié, attention donc l’interprétation de la valeur renvoyée, par exemple pour un salarié dont le calendrier est du lundi au vendredi, il y aura 5 jours ouvrés dans une semaine (du lundi/dimanche qui suit).</remarks>
        /// <param name="code">Code de l'événement.</param>
        /// <param name="dateDebut">Date de début de la période à considérer.</param>
        /// <param name="dateFin">Date de fin de la période à considérer.</param>
        /// <returns>Nombre de jours ouvrés de l'événement sur la période.</returns>
        /// <example>
        /// <ul>
        ///   <li>
        ///     <b>SommePeriodeEvenementJoursOuvres(CongesPaye,DebutPeriode,FinPeriode)</b>
        ///     renvoie le nombre de jours ouvrés d'absence pour cause de congés payés
        ///     sur les mois sélectionnés.
        ///   </li>
        /// </ul>
        /// </example>
        public decimal SommePeriodeEvenementJoursOuvres(string code, UbiDate dateDebut, UbiDate dateFin)
        {
            // The working-day count for an event is computed by separate functions rather than
            // through a TypeValeurEvenementEnum value.
            if ( _demandeur == _salarie )
                return FonctionsPaieSalarie.SommePeriodeEvenementJourOuvres(_salarie, code, dateDebut, dateFin);
            
            return FonctionsPaieBulletin.SommePeriodeEvenementJourOuvres(_bulletin, code, dateDebut, dateFin);
        }

        /// <summary>
        /// Retourne le nombre de jours calendaires de l'événement identifié par le code sur la période.
        /// </summary>
        /// <param name="code">Code de l'événement.</param>
        /// <param name="dateDebut">Date de début de la période à considérer.</param>
        /// <param name="dateFin">Date de fin de la période à considérer.</param>
        /// <returns>Nombre de jours calendaires de l'événement sur la période.</returns>
        /// <example>
        /// <ul>
        ///   <li>
        ///     <b>SommePeriodeEvenementJoursCalendaires(CongesPaye,DebutPeriode,FinPeriode)</b>
        ///     renvoie le nombre de jours calendaires d'absence pour cause de congés payés
        ///     sur les mois sélectionnés.
        ///   </li>
        /// </ul>
        /// </example>
        public decimal SommePeriodeEvenementJoursCalendaires(string code, UbiDate dateDebut, UbiDate dateFin)
        {
            if ( _demandeur == _salarie )
                return FonctionsPaieSalarie.SommePeriodeEvenementJourCalendaires(_salarie, code, dateDebut, dateFin);

            return FonctionsPaieBulletin.SommePeriodeEvenementJourCalendaires(_bulletin, code, dateDebut, dateFin);
        }

        /// <summary>
        /// Retourne le nombre de demi journées matin pour une période donnée.
        /// </summary>
        /// <param name="code">Code de l'événement.</param>
        /// <param name="dateDebut">date de début.</param>
        /// <param name="dateFin">date de fin.</param>
        /// <returns>Nombre de demi journées le matin.</returns>
        public int NombreDemiJourneesMatin(string code, UbiDate dateDebut, UbiDate dateFin)
        {
            if ( _demandeur == _salarie )
                return FonctionsPaieSalarie.NombreDemiJourneesMatin(_salarie, code, dateDebut, dateFin);
            
            return FonctionsPaieBulletin.NombreDemiJourneesMatin(_bulletin, code, dateDebut, dateFin);
        }

        /// <summary>
        /// Retourne le nombre de demi journées l'après midi pour une période donnée.
        /// </summary>
        /// <param name="code">Code de l'événement.</param>
        /// <param name="dateDebut">date de début.</param>
        /// <param name="dateFin">date de fin.</param>
        /// <returns>Nombre de demi journées l'après midi.</returns>
        public int NombreDemiJourneesApresMidi(string code, UbiDate dateDebut, UbiDate dateFin)
        {
            if ( _demandeur == _salarie )
                return FonctionsPaieSalarie.NombreDemiJourneesApresMidi(_salarie, code, dateDebut, dateFin);
            
            return FonctionsPaieBulletin.NombreDemiJourneesApresMidi(_bulletin, code, dateDebut, dateFin);
        }

        /// <summary>
        /// Retourne le nombre d'heures de l'événement identifié par le code sur la période. Le résultat sera en heures si le numéro d ela variable est 1, il sera en minutes si le numéro de variable est 2 ou si la valeur partie est utilisée.
        /// </summary>
        /// <param name="code">Code de l'événement.</param>
        /// <param name="dateDebut">Date de début de la période à considérer.</param>
        /// <param name="dateFin">Date de fin de la période à considérer.</param>
        /// <returns>Nombre d'heures de l'événement sur la période.</returns>
        /// <example>
        /// <ul>
        ///   <li>
        ///     <b>SommePeriodeEvenementHeures(CongesPaye,DebutPeriode,FinPeriode)</b>
        ///     renvoie le nombre d'heures d'absence pour cause de congés payés
        ///     sur les mois sélectionnés.
        ///   </li>
        /// </ul>
        /// </example>
        public decimal SommePeriodeEvenementHeures(string code, UbiDate dateDebut, UbiDate dateFin)
        {
            if ( _demandeur == _salarie )
                return FonctionsPaieSalarie.SommePeriodeEvenement(_salarie, TypeValeurEvenementEnum.Heures, code, dateDebut, dateFin);
            
            return FonctionsPaieBulletin.SommePeriodeEvenement(_bulletin, TypeValeurEvenementEnum.Heures, code, dateDebut, dateFin);
        }

        /// <summary>
        /// Retourne le montant d’un événement identifié par son code sur la période, le résultat de la fonction correspond à l’association saisie pour l’événement en consultation détail (par exemple le montant de frais professionnels associé à l’événement).
        /// </summary>
        /// <remarks>à la différence de la fonction SommePeriodeEvenementMontant, la date de début de période prise en compte est la date de début du bulletin en cours, et non une date de début différente passée en paramètre. Cela permet d’utiliser cette fonction dans un libellé d’affichage par exemple, et ainsi d’afficher même un événement dont la période souhaitée se trouverait à cheval sur le bulletin.</remarks>
        /// <param name="code">Code de l'événement.</param>
        /// <returns>Montant de l'événement sur la période.</returns>
        public decimal SommePeriodeEvenementMontantDuBulletin(string code)
        {
            // The bounds come from the bulletin itself, not from _dateDebut or _dateFin. This
            // requires a bulletin even when the demandeur is a salarié.
            return FonctionsPaieBulletin.SommePeriodeEvenement(_bulletin, TypeValeurEvenementEnum.Valeur, code, _bulletin.DateDebut, _bulletin.DateFin);
        }

        /// <summary>
        /// Retourne le nombre de jours de l'événement identifié par le code du bulletin en cours.
        /// </summary>
        /// <param name="code">Code de l'événement.</param>
        /// <returns>Nombre de jours de l'événement sur la période.</returns>
        public decimal SommePeriodeEvenementJoursDuBulletin(string code)
        {
            // The count covers the current bulletin's own period only.
            return FonctionsPaieBulletin.SommePeriodeEvenement(_bulletin, TypeValeurEvenementEnum.Jours, code, _bulletin.DateDebut, _bulletin.DateFin);
        }

        /// <summary>
        /// Retourne le nombre d'heures de l'événement identifié par le code sur la période. Le résultat sera en heures si le numéro d ela variable est 1, il sera en minutes si le numéro de variable est 2 ou si la valeur partie est utilisée.
        /// </summary>
        /// <param name="code">Code de l'événement.</param>
        /// <returns>Nombre d'heures de l'événement sur la période.</returns>
        public decimal SommePeriodeEvenementHeuresDuBulletin(string code)
        {
            // The event value type is Heures, over the bulletin's own DateDebut to DateFin.
            return FonctionsPaieBulletin.SommePeriodeEvenement(_bulletin, TypeValeurEvenementEnum.Heures, code, _bulletin.DateDebut, _bulletin.DateFin);
        }

        /// <summary>
        /// Retourne la différence en jours ouverts entre les deux dates passées en paramètre.
        /// </summary>
        /// <param name="dateDebut">Date de début.</param>
        /// <param name="dateFin">Date de fin.</param>
        /// <returns>Nombre de jours d’absence pour cause de congés payés sur les mois sélectionnés (jours ouvrés).</returns>
        /// <example>
        /// Calendrier, Date = 12/01/2011 (Mercredi), Date2 = 17/01/2011 (Lundi)
        /// <b>NbJoursOuvres(Date, Date 2)</b> renvoie 4.
        /// </example>
        public int NbJoursOuvres( UbiDate dateDebut, UbiDate dateFin )
        {
            // The calendar is the salarié's working-day calendar, so the same dates can count
            // differently for another salarié.
            return PaieCalendrierHelper.NbJours(FonctionsPaieSalarie.CalendrierJoursOuvres(_salarie), dateDebut, dateFin);
        }

        /// <summary>
        /// Retourne la différence en jours ouvrables entre les deux dates passées en paramètre.
        /// </summary>
        /// <param name="dateDebut">Date de début.</param>
        /// <param name="dateFin">Date de fin.</param>
        /// <returns>Nombre de jours d’absence pour cause de congés payés sur les mois sélectionnés (jours ouvrables).</returns>
        /// <example>
        /// Calendrier, Date = 12/01/2011 (Mercredi), Date2 = 17/01/2011 (Lundi)
        /// <b>NbJoursOuvrables(Date, Date2)</b> renvoie 5.
        /// </example>
        public int NbJoursOuvrables( UbiDate dateDebut, UbiDate dateFin )
        {
            return PaieCalendrierHelper.NbJours(FonctionsPaieSalarie.CalendrierJoursOuvrables(_salarie), dateDebut, dateFin);
        }

        /// <summary>
        /// Retourne la différence en jours calendaires entre les deux dates passées en paramètre.
        /// </summary>
        /// <param name="dateDebut">Date de début.</param>
        /// <param name="dateFin">Date de fin.</param>
        /// <returns>Nombre de jours d’absence pour cause de congés payés sur les mois sélectionnés (jours calendaires).</returns>
        /// <example>
        /// Calendrier, Date = 12/01/2011 (Mercredi), Date2 = 17/01/2011 (Lundi)
        /// <b>NbJoursCalendaires(Date, Date2)</b> renvoie 5.
        /// </example>
        public int NbJoursCalendaires( UbiDate dateDebut, UbiDate dateFin )
        {
            // Without a calendar argument, every day counts.
            return PaieCalendrierHelper.NbJours(dateDebut, dateFin);
        }
        
        /// <summary>
        /// Retourne la différence en jours ouverts de la société entre les deux dates passées en paramètre.
        /// </summary>
        /// <param name="dateDebut">Date de début.</param>
        /// <param name="dateFin">Date de fin.</param>
        /// <returns>Nombre de jours d’absence pour cause de congés payés sur les mois sélectionnés (jours ouvrés).</returns>
        /// <example>
        /// Calendrier, Date = 12/01/2011 (Mercredi), Date2 = 17/01/2011 (Lundi)
        /// <b>NbJoursOuvresSociete(Date, Date 2)</b> renvoie 4.
        /// </example>
        public int NbJoursOuvresSociete( UbiDate dateDebut, UbiDate dateFin )
        {
            // The société calendar is used, independent of any salarié.
            return PaieCalendrierHelper.NbJours(FonctionsPaieSociete.CalendrierJoursOuvres(_societe), dateDebut, dateFin);
        }

        /// <summary>
        /// Retourne la différence en jours ouvrables entre les deux dates passées en paramètre.
        /// </summary>
        /// <param name="dateDebut">Date de début.</param>
        /// <param name="dateFin">Date de fin.</param>
        /// <returns>Nombre de jours d’absence pour cause de congés payés sur les mois sélectionnés (jours ouvrables).</returns>
        /// <example>
        /// Calendrier, Date = 12/01/2011 (Mercredi), Date2 = 17/01/2011 (Lundi)
        /// <b>NbJoursOuvrablesSociete(Date, Date2)</b> renvoie 5.
        /// </example>
        public int NbJoursOuvrablesSociete( UbiDate dateDebut, UbiDate dateFin )
        {
            return PaieCalendrierHelper.NbJours(FonctionsPaieSociete.CalendrierJoursOuvrables(_societe), dateDebut, dateFin);
        }

        /// <summary>
        /// Retourne la différence en jours ouverts de l'établissement entre les deux dates passées en paramètre.
        /// </summary>
        /// <param name="dateDebut">Date de début.</param>
        /// <param name="dateFin">Date de fin.</param>
        /// <returns>Nombre de jours d’absence pour cause de congés payés sur les mois sélectionnés (jours ouvrés).</returns>
        /// <example>
        /// Calendrier, Date = 12/01/2011 (Mercredi), Date2 = 17/01/2011 (Lundi)
        /// <b>NbJoursOuvresEtablissement(Date, Date 2)</b> renvoie 4.
        /// </example>
        public int NbJoursOuvresEtablissement( UbiDate dateDebut, UbiDate dateFin )
        {
            // The établissement calendar is used here, which may differ from both the société and
            // the salarié calendars.
            return PaieCalendrierHelper.NbJours(FonctionsPaieEtablissement.CalendrierJoursOuvres(_etablissement), dateDebut, dateFin);
        }

        /// <summary>
        /// Retourne la différence en jours ouvrables entre les deux dates passées en paramètre.
        /// </summary>
        /// <param name="dateDebut">Date de début.</param>
        /// <param name="dateFin">Date de fin.</param>
        /// <returns>Nombre de jours d’absence pour cause de congés payés sur les mois sélectionnés (jours ouvrables).</returns>
        /// <example>
        /// Calendrier, Date = 12/01/2011 (Mercredi), Date2 = 17/01/2011 (Lundi)
        /// <b>NbJoursOuvrablesEtablissement(Date, Date2)</b> renvoie 5.
        /// </example>
        public int NbJoursOuvrablesEtablissement( UbiDate dateDebut, UbiDate dateFin )
        {
            return PaieCalendrierHelper.NbJours(FonctionsPaieEtablissement.CalendrierJoursOuvrables(_etablissement), dateDebut, dateFin);
        }

        /// <summary>
        /// Retourne la différence en semaines entre les deux dates passées en paramètre.
        /// </summary>
        /// <param name="dateDebut">Date de début.</param>
        /// <param name="dateFin">Date de fin.</param>
        /// <returns>Nombre de semaines commencées sur les mois sélectionnés (semaines).</returns>
        /// <example>
        /// <ul>
        /// <li>
        /// <b>NbSemaines(09/01/2011,12/01/2011)</b> renvoie 1
        ///  </li>
        ///  <li>
        /// <b>NbSemaines(09/01/2011,13/01/2011)</b> renvoie 2
        ///  </li>
        /// </ul>
        /// </example>
        public int NbSemaines(UbiDate dateDebut, UbiDate dateFin)
        {
            return PaieCalendrierHelper.NbSemaines(dateDebut, dateFin);
        }

        /// <summary>
        /// Retourne le nombre de semaines échues entre deux dates.
        /// </summary>
        /// <param name="dateDebut">Date de début.</param>
        /// <param name="dateFin">Date de fin.</param>
        /// <returns>Nombre de semaines échues dans la période.</returns>
        /// <example>
        /// <b>NbSemainesEchues(09/01/2011,12/01/2011)</b> renvoie 0<br/>
        /// <b>NbSemainesEchues(09/01/2011,18/01/2011)</b> renvoie 1
        /// </example>
        public int NbSemainesEchues(UbiDate dateDebut, UbiDate dateFin)
        {
            return PaieCalendrierHelper.NbSemainesEchues(dateDebut, dateFin);
        }

        /// <summary>
        /// Retourne la différence en années entre les deux dates passées en paramètre
        /// </summary>
        /// <param name="dateDebut">Date de début.</param>
        /// <param name="dateFin">Date de fin.</param>
        /// <returns>Nombre d’années civiles commencées sur les mois sélectionnés (années civiles).</returns>
        public int NbAnnees( UbiDate dateDebut, UbiDate dateFin )
        {
            return PaieCalendrierHelper.NbAnnees(dateDebut, dateFin);
        }

        /// <summary>
        /// Retourne la date au bout de nbjours ouvrés, par exemple si nbJours = 5 ( qui correspond à une semaine dans le cas d’un planning lundi-vendredi), la date obtenue correspond au lundi de la semaine suivante.
        /// </summary>
        /// <param name="date">Date de départ.</param>
        /// <param name="nbJours">Nombre de jours d’absence pour cause de congés payés sur les mois sélectionnés (jours ouvrés).</param>
        /// <returns>Date d'arrivée.</returns>
        /// <example>
        ///  Date = 12/01/2011 (Mercredi)
        /// <b>CalculDateOuvree(Date,4)</b> renvoie 17/01/2011 (Lundi)
        /// </example>
        public UbiDate CalculDateOuvree( UbiDate date, int nbJours )
        {
            // Days are added along the salarié's ouvré calendar, so non-worked days are skipped
            // when reaching the target date.
            return PaieCalendrierHelper.AjouteJours(FonctionsPaieSalarie.CalendrierJoursOuvres(_salarie), date, nbJours);
        }

        /// <summary>
        /// Retourne la date au bout de nbjours ouvrés, par exemple si nbJours = 5 ( qui correspond à une semaine dans le cas d’un planninglundi-vendredi), la date obtenue correspond au lundi de la semaine suivante.
        /// </summary>
        /// <param name="date">Date de départ.</param>
        /// <param name="nbJours">Nombre de jours d’absence pour cause de congés payés sur les mois sélectionnés (jours ouvrables).</param>
        /// <returns>Date d'arrivée.</returns>
        /// <example>
        ///  Date = 12/01/2011 (Mercredi)
        /// <b>CalculDateOuvrable(Date,5)</b> renvoie 17/01/2011 (Lundi)
        /// </example>
        public UbiDate CalculDateOuvrable( UbiDate date, int nbJours )
        {
            return PaieCalendrierHelper.AjouteJours(FonctionsPaieSalarie.CalendrierJoursOuvrables(_salarie), date, nbJours);
        }

        /// <summary>
        /// Retourne la date au bout de nbjours calendaires.
        /// </summary>
        /// <param name="date">Date de départ.</param>
        /// <param name="nbJours">Nombre de jours d’absence pour cause de congés payés sur les mois sélectionnés (jours calendaires).</param>
        /// <returns>Date d'arrivée.</returns>
        /// <example>
        ///  Date = 12/01/2011 (Mercredi)
        /// <b>CalculDateCalendaire(Date,5)</b> renvoie 17/01/2011 (Lundi)
        /// </example>
        public UbiDate CalculDateCalendaire(UbiDate date, int nbJours)
        {
            return PaieCalendrierHelper.AjouteJours(date, nbJours);
        }

        /// <summary>
        /// Retourne la date au bout de nbjours ouvrés, par exemple si nbJours = 5 ( qui correspond à une semaine dans le cas d’un planning lundi-vendredi), la date obtenue correspond au lundi de la semaine suivante.
        /// </summary>
        /// <param name="date">Date de départ.</param>
        /// <param name="nbJours">Nombre de jours d’absence pour cause de congés payés sur les mois sélectionnés (jours ouvrés).</param>
        /// <returns>Date d'arrivée.</returns>
        /// <example>
        /// Premier calendrier prend du lundi au vendredi, deuxième du mercredi au dimanche.
        /// </example>
        public UbiDate CalculDateOuvreeSociete( UbiDate date, int nbJours )
        {
            return PaieCalendrierHelper.AjouteJours(FonctionsPaieSociete.CalendrierJoursOuvres(_societe), date, nbJours);
        }

        /// <summary>
        /// Retourne la date au bout de nbjours ouvrables, par exemple si nbJours = 5 ( qui correspond à une semaine dans le cas d’un planning lundi-vendredi), la date obtenue correspond au lundi de la semaine suivante.
        /// </summary>
        /// <param name="date">Date de départ.</param>
        /// <param name="nbJours">Nombre de jours d’absence pour cause de congés payés sur les mois sélectionnés (jours ouvrables).</param>
        /// <returns>Date d'arrivée.</returns>
        /// <example>
        /// Premier calendrier prend du lundi au vendredi, deuxième du mercredi au dimanche.
        /// </example>
        public UbiDate CalculDateOuvrableSociete( UbiDate date, int nbJours )
        {
            return PaieCalendrierHelper.AjouteJours(FonctionsPaieSociete.CalendrierJoursOuvrables(_societe), date, nbJours);
        }

        /// <summary>
        /// Retourne la date au bout de nbjours ouvrés, par exemple si nbJours = 5 ( qui correspond à une semaine dans le cas d’un planning lundi-vendredi), la date obtenue correspond au lundi de la semaine suivante.
        /// </summary>
        /// <param name="date">Date de départ.</param>
        /// <param name="nbJours">Nombre de jours d’absence pour cause de congés payés sur les mois sélectionnés (jours ouvrés).</param>
        /// <returns>Date d'arrivée.</returns>
        /// <example>
        /// Premier calendrier prend du lundi au vendredi, deuxième du mercredi au dimanche.
        /// </example>
        public UbiDate CalculDateOuvreeEtablissement( UbiDate date, int nbJours )
        {
            return PaieCalendrierHelper.AjouteJours(FonctionsPaieEtablissement.CalendrierJoursOuvres(_etablissement), date, nbJours);
        }

        /// <summary>
        /// Retourne la date au bout de nbjours ouvrables, par exemple si nbJours = 5 ( qui correspond à une semaine dans le cas d’un planning lundi-vendredi), la date obtenue correspond au lundi de la semaine suivante.
        /// </summary>
        /// <param name="date">Date de départ.</param>
        /// <param name="nbJours">Nombre de jours d’absence pour cause de congés payés sur les mois sélectionnés (jours ouvrables).</param>
        /// <returns>Date d'arrivée.</returns>
        /// <example>
        /// Premier calendrier prend du lundi au vendredi, deuxième du mercredi au dimanche.
        /// </example>
        public UbiDate CalculDateOuvrableEtablissement( UbiDate date, int nbJours )
        {
            return PaieCalendrierHelper.AjouteJours(FonctionsPaieEtablissement.CalendrierJoursOuvrables(_etablissement), date, nbJours);
        }

        /// <summary>
        /// Retourne la date au bout de nbMois.
        /// </summary>
        /// <param name="date">Date de départ.</param>
        /// <param name="nbMois">Nombre de mois à ajouter.</param>
        /// <remarks>
        /// ex avec date = 09/01/2011 , CalculDateMois(date,1) renvoie 09/02/2011.
        /// </remarks>
        public UbiDate CalculDateMois(UbiDate date, int nbMois)
        {
            return PaieCalendrierHelper.AjouteMois(date, nbMois);
        }

        /// <summary>
        /// Retourne la date au bout de nbSemaines.
        /// </summary>
        /// <param name="date">Date de départ.</param>
        /// <param name="nbSemaines">Nombre de semaines à ajouter.</param>
        /// <returns>Date d'arrivée.</returns>
        /// <remarks>
        /// ex avec date = 09/01/2011 , CalculDateSemaines(date,1) renvoie 16/01/2011, avec date = 12/01/2011, CalculDateSemaines(12/01/2011,1) renvoie 16/01/2011 (fonction utilisée en interne pour le calcul des indemnités journalières).
        /// </remarks>
        public UbiDate CalculDateSemaines(UbiDate date, int nbSemaines)
        {
            return PaieCalendrierHelper.AjouteSemaines(date, nbSemaines);
        }

        /// <summary>
        /// Retourne la date en additionnant les années.
        /// </summary>
        /// <param name="date">Date de départ.</param>
        /// <param name="nbAnnees">Nombre d'années à ajouter.</param>
        /// <returns>Date d'arrivée.</returns>
        public UbiDate CalculDateAnnees(UbiDate date, int nbAnnees)
        {
            return PaieCalendrierHelper.AjouteAnnees(date, nbAnnees);
        }
        
        /// <summary>
        /// Retourne la date correspondant aux paramètres passés.
        /// </summary>
        /// <param name="jour">Jour de la date.</param>
        /// <param name="mois">Mois de la date.</param>
        /// <param name="annee">Année de la date.</param>
        /// <returns>Date correspondant aux paramètres.</returns>
        public UbiDate Date(int jour, int mois, int annee)
        {
            // The arguments arrive in day, month, year order and are reordered for the year-first
            // UbiDate constructor. An invalid combination is not caught here.
            return new UbiDate(annee, mois, jour);
        }

        /// <summary>
        /// Retourne le nombre de mois couvert entre deux dates.
        /// </summary>
        /// <param name="date1">Première date.</param>
        /// <param name="date2">Deuxième date.</param>
        /// <returns>Nombre de mois.</returns>
        /// <remarks>
        /// Permet de calculer le nombre de périodes mensuelles à récupérer pour une période du 20 novembre au 4 janvier, il y aura trois mois couverts, novembre, décembre, janvier.
        /// </remarks>
        public int NombreDeMoisCouverts(UbiDate date1, UbiDate date2)
        {
            if(date1 == null || date2 == null)
                return 0;

            // Each date is turned into an absolute month index, year × 12 + month. For example,
            // 20/11/2010 gives 24131 and 04/01/2011 gives 24133.
            var numeroMois1 = (date1.ToDateTime().Year * 12) + date1.ToDateTime().Month;
            var numeroMois2 = (date2.ToDateTime().Year * 12) + date2.ToDateTime().Month;

            // The order of the dates does not matter and both end months are counted. 24133 −
            // 24131 + 1 = 3, and two dates in the same month give 1. A null date yields 0.
            if (numeroMois1 <= numeroMois2)
                return numeroMois2 - numeroMois1 + 1;
            else
                return numeroMois1 - numeroMois2 + 1;
        }

        /// <summary>
        /// Permet de calculer la fin du mois à partir d'une date.
        /// </summary>
        /// <param name="date">date de départ</param>
        /// <param name="nbMois">Nombre de mois à ajouter.</param>
        /// <returns>Date de fin de mois par rapport à celle passée en paramètre.</returns>
        /// <remarks>
        /// Permet de déduire les dates de début et de fin du calcul des indemnités journalières à partir de la date de début d'arrêt de travail d'un salarié.
        /// </remarks>
        public UbiDate CalculeFinDeMois(UbiDate date, int nbMois)
        {
            //Protection contre la date null, on renvoi null
            if (date == null)
                return null;

            // The month shift is applied before taking the month end. For example, 15/01/2011 with
            // nbMois = 1 gives 28/02/2011, and nbMois = 0 gives the end of the same month.
            return date.AddMonths(nbMois).EndOfMonth;
        }

        /// <summary>
        /// Plus ou moins l'inverse de la fonction CalculeFinDeMois.
        /// </summary>
        /// <remarks>Retourne le premier jour du mois suivant une date donnée.</remarks>
        /// <param name="date">Date de départ.</param>
        /// <param name="nbMois">Nombre de mois à ajouter.</param>
        /// <returns>Premier jour du mois suivant la date passée en paramètre.</returns>
        public UbiDate CalculeMoisSuivant(UbiDate date, int nbMois)
        {
            // This is the day after the computed month end. For example, 15/01/2011 with nbMois =
            // 0 gives 01/02/2011. A null date propagates as null through the ?. operator.
            return CalculeFinDeMois(date, nbMois)?.AddDays(1);
        }

        /// <summary>
        /// Permet de calculer le nombre de jours calendaires entre deux dates en précisant un jour de la semaine.
        /// </summary>
        /// <param name="jourSemaine">Numéro du jour de la semaine (entre 0 et 6).</param>
        /// <param name="dateDebut">Début de la période à compter.</param>
        /// <param name="dateFin">Fin de la période à compter.</param>
        /// <returns>Nombre de jours de la semaine dans la période.</returns>
        /// <example>
        /// Date = 12/01/2011 (Mercredi), Date2 = 17/01/2011 (Lundi)
        /// <b>NbJoursSemaineCalendaires(3, Date, Date 2)</b> renvoie 3 (mercredi inclus dans la période).
        /// </example>
        public int NbJoursSemaineCalendaires(DayOfWeek jourSemaine, UbiDate dateDebut, UbiDate dateFin)
        {
            return PaieCalendrierHelper.NbJoursSemaine(jourSemaine, dateDebut, dateFin);
        }

        /// <summary>
        /// Permet de calculer le nombre de jours ouvrés entre deux dates en précisant un jour de la semaine.
        /// </summary>
        /// <param name="jourSemaine">Numéro du jour de la semaine (entre 0 et 6).</param>
        /// <param name="dateDebut">Début de la période à compter.</param>
        /// <param name="dateFin">Fin de la période à compter.</param>
        /// <returns>Nombre de jours ouvrés de la semaine dans la période.</returns>
        /// <example>
        /// Date = 12/01/2011 (Mercredi), Date2 = 17/01/2011 (Lundi)<br/>
        /// Si on prend un calendrier lundi, mardi, jeudi, vendredi et samedi travaillés.
        /// <b>NbJoursSemaineOuvres(3, Date, Date 2)</b> renvoie 0 (mercredi non inclus dans le calendrier, mais inclus dans la période).
        /// </example>
        public int NbJoursSemaineOuvres(DayOfWeek jourSemaine, UbiDate dateDebut, UbiDate dateFin)
        {
            // Only occurrences of the given weekday that the salarié's ouvré calendar marks as
            // worked are counted.
            return PaieCalendrierHelper.NbJoursSemaine(FonctionsPaieSalarie.CalendrierJoursOuvres(_salarie), jourSemaine, dateDebut, dateFin);
        }

        /// <summary>
        /// Retourne le nombre de jours calendaires entre deux dates en précisant un jour de la semaine.
        /// </summary>
        /// <param name="jourSemaine">Numéro du jour de la semaine (entre 0 et 6).</param>
        /// <param name="dateDebut">Début de la période à compter.</param>
        /// <param name="dateFin">Fin de la période à compter.</param>
        /// <returns>Nombre de jours ouvrables de la semaine dans la période.</returns>
        /// <example>
        /// Date = 12/01/2011 (Mercredi), Date2 = 17/01/2011 (Lundi)
        /// <b>NbJoursSemaineOuvrables(3, Date, Date 2)</b> renvoie 0 (mercredi non inclus dans l'intervalle).
        /// </example>
        public int NbJoursSemaineOuvrables(DayOfWeek jourSemaine, UbiDate dateDebut, UbiDate dateFin)
        {
            return PaieCalendrierHelper.NbJoursSemaine(FonctionsPaieSalarie.CalendrierJoursOuvrables(_salarie), jourSemaine, dateDebut, dateFin);
        }

        /// <summary>
        /// Retourne le nombre de jours fériés calendaires entre deux dates.
        /// </summary>
        /// <param name="dateDebut">Début de la période à compter.</param>
        /// <param name="dateFin">Fin de la période à compter.</param>
        /// <returns>Nombre de jours ouvrables de la semaine dans la période.</returns>
        public int NbJoursFeriesOuverts( UbiDate dateDebut, UbiDate dateFin )
        {
            return FonctionsPaieSalarie.NbJoursFeriesOuverts(_salarie, dateDebut, dateFin);
        }

        /// <summary>
        /// Retourne le nombre de jours fériés calendaires de la société entre deux dates.
        /// </summary>
        /// <param name="dateDebut">Début de la période à compter.</param>
        /// <param name="dateFin">Fin de la période à compter.</param>
        /// <returns>Nombre de jours ouvrables de la semaine dans la période.</returns>
        public int NbJoursFeriesOuvertsSociete( UbiDate dateDebut, UbiDate dateFin )
        {
            return FonctionsPaieSociete.NbJoursFeriesOuverts(_societe, dateDebut, dateFin);
        }

        /// <summary>
        /// Retourne le nombre de jours fériés calendaires de l'établissement entre deux dates.
        /// </summary>
        /// <param name="dateDebut">Début de la période à compter.</param>
        /// <param name="dateFin">Fin de la période à compter.</param>
        /// <returns>Nombre de jours ouvrables de la semaine dans la période.</returns>
        public int NbJoursFeriesOuvertsEtablissement( UbiDate dateDebut, UbiDate dateFin )
        {
            return FonctionsPaieEtablissement.NbJoursFeriesOuverts(_etablissement, dateDebut, dateFin);
        }

        /// <summary>
        /// Retourne le nombre de mois entre deux dates, un mois est considéré comme complet dès qu’il est entamé.
        /// </summary>
        /// <param name="dateDebut">Date de début.</param>
        /// <param name="dateFin">Date de fin.</param>
        /// <returns>Nombre de mois commencés sur les mois sélectionnés (mois).</returns>
        /// <example>
        /// Date = 12/01/2011 (Mercredi), Date2 = 17/01/2011 (Lundi)
        /// <b>NbMois(Date, Date2)</b> renvoie 1.
        /// </example>
        public int NbMois(UbiDate dateDebut, UbiDate dateFin)
        {
            // A null bound returns 0 rather than throwing. Otherwise the count is delegated on
            // plain DateTime values.
            if (dateDebut == null || dateFin == null)
                return 0;

            return DateTimeHelper.MonthsBetween(dateDebut.ToDateTime(), dateFin.ToDateTime());
        }

        /// <summary>
        /// Retourne le numéro du jour de la semaine à partir d'une date de référence.
        /// </summary>
        /// <param name="date">Date de référence.</param>
        /// <returns>Numéro du jour de la semaine (entre 0 et 6).</returns>
        /// <remarks>
        /// Pour le calendrier international.
        /// </remarks>
        public int JourSemaine(UbiDate date)
        {
            // A null date returns 0, which is also the value for Sunday, so callers cannot tell
            // the two apart.
            if (date == null)
                return 0;

            // This is the .NET DayOfWeek numbering, where Sunday is 0 and Saturday is 6. For
            // example, 12/01/2011, a Wednesday, gives 3.
            return (Int32) date.ToDateTime().DayOfWeek;
        }

        /// <summary>
        /// Retourne le numéro du jour à partir d’une date de référence.
        /// </summary>
        /// <param name="date">Date de référence.</param>
        /// <returns>Numéro du jour dans le mois.</returns>
        /// <remarks>
        /// Pour le calendrier international.
        /// </remarks>
        public int Jour(UbiDate date)
        {
            // A null date yields 0, a value no real day or month can take.
            if (date == null)
                return 0;

            return date.Day;
        }

        /// <summary>
        /// Retourne le numéro du mois à partir d’une date de référence.
        /// </summary>
        /// <param name="date">Date de référence.</param>
        /// <returns>Numéro du mois (entre 1 et 12).</returns>
        /// <remarks>
        /// Pour le calendrier international.
        /// </remarks>
        public int Mois(UbiDate date)
        {
            if (date == null)
                return 0;

            return date.Month;
        }

        /// <summary>
        /// Retourne l'année à partir d’une date de référence.
        /// </summary>
        /// <param name="date">Date de référence.</param>
        /// <returns>Année à partir de la date de référence.</returns>
        /// <remarks>
        /// Pour le calendrier international.
        /// </remarks>
        public int Annee(UbiDate date)
        {
            // A null date yields year 0.
            if (date == null)
                return 0;

            return date.Year;
        }

        /// <summary>
        /// Retourne l'année sur deux caractères à partir d’une date de référence.
        /// </summary>
        /// <param name="date">Date de référence.</param>
        /// <returns>Année à partir de la date de référence.</returns>
        /// <remarks>
        /// Pour le calendrier international.
        /// </remarks>
        public int AnneeSur2(UbiDate date)
        {
            if (date == null)
                return 0;

            // Only the last two digits are kept, as a number, so 2005 gives 5 and not "05".
            return date.Year % 100;
        }

        /// <summary>
        ///  Retourne le numéro de la semaine par rapport à la date passée en paramètre.
        /// </summary>
        /// <param name="date">Date du jour.</param>
        /// <returns>Numéro de la semaine par rapport à l’année en cours (1 à 52).</returns>
        /// <remarks>
        /// Pour le calendrier international.
        /// </remarks>
        public int NumeroSemaine(UbiDate date)
        {
            return 0;
        }

        /// <summary>
        /// Retourne le numéro de la semaine à partir de la date du jour.
        /// </summary>
        /// <param name="date">Date du jour.</param>
        /// <returns>Numéro de la semaine par rapport à l’année en cours (1 à 52).</returns>
        /// <remarks>
        /// Pour le calendrier civil.
        /// </remarks>
        public int NumeroSemaineCivil(UbiDate date)
        {
            return 0;
        }

       #endregion

        #region Fonctions de recherche de valeur

        /// <summary>
        /// Construit la table contenant l'identifiant du profil passé en paramètre.
        /// </summary>
        /// <returns>Table des identifiants de profil.</returns>
        private UbiHashtable _makeHashtable(AlteTra.Model.PlanPaie.IProfil profil)
        {
          // The table holds at most one entry, the profil's InstanceId used as both key and value.
          // With no profil it stays empty.
          UbiHashtable ht = new UbiHashtable();
          if (profil != null)
            ht.Add(profil.InstanceId, profil.InstanceId);
          return ht;
        }


        /// <summary>
        /// Retourne la valeur d'un paramètre salarié identifiée par son alias.
        /// </summary>
        /// <param name="aliasUnique">Alias du paramètre dont on souhaite la valeur.</param>
        /// <returns>Valeur formatée du paramètre salarié.</returns>
        public UbiVariant ParametresSalarie( string aliasUnique )
        {
          // When called on behalf of a bulletin, the value comes from the bulletin's variables
          // rather than from the salarié's parameter table.
          if (_demandeur == _bulletin)
            return protegeNull(FonctionsPaieBulletin.ValeurVariable(_bulletin, aliasUnique));
          return protegeNull(FonctionsPaieSalarie.ValeurParametre(_salarie, _makeHashtable(_profil), aliasUnique));
        }

        /// <summary>
        /// Permet d'obtenir la valeur d'un paramètre salarié en direct comme si l'utilisateur
        /// s'en servait sur la table des paramètres salariés.
        /// </summary>
        /// <remarks>Cette fonction permet de ne pas avoir à remplir le salariéprofil pour pouvoir utiliser une variable paramètre salarié.<br/>Utilisation réservée aux développeurs.</remarks>
        /// <param name="aliasUnique">Alias du paramètre dont on souhaite la valeur.</param>
        /// <returns>Valeur formatée du paramètre salarié.</returns>
        public UbiVariant ParametresSalarieDirect(string aliasUnique)
        {
          // Unlike ParametresSalarie, this always reads the salarié parameter table, even when the
          // demandeur is a bulletin.
          return protegeNull(FonctionsPaieSalarie.ValeurParametre(_salarie, _makeHashtable(_profil), aliasUnique));
        }

        /// <summary>
        /// Retourne la valeur d'un paramètre d’établissement identifiée par son alias.
        /// </summary>
        /// <param name="aliasUnique">Alias du paramètre dont on souhaite la valeur.</param>
        /// <returns>Valeur formatée du paramètre d’établissement.</returns>
        public UbiVariant ParametresEtablissement( string aliasUnique )
        {
          // A bulletin demandeur reads the bulletin variable with the same alias. Every other
          // demandeur reads the établissement table, filtered by the profil.
          if (_demandeur == _bulletin)
            return protegeNull(FonctionsPaieBulletin.ValeurVariable(_bulletin, aliasUnique));
            return protegeNull(FonctionsPaieEtablissement.ValeurParametre(_etablissement, _makeHashtable(_profil), aliasUnique));
        }

        /// <summary>
        /// Retourne la valeur d'un paramètre de société identifiée par son alias.
        /// </summary>
        /// <param name="aliasUnique">Alias du paramètre dont on souhaite la valeur.</param>
        /// <returns>Valeur formatée du paramètre de société.</returns>
        public UbiVariant ParametresSociete( string aliasUnique )
        {
          // The same routing as ParametresEtablissement, applied to the société table.
          if (_demandeur == _bulletin)
            return protegeNull(FonctionsPaieBulletin.ValeurVariable(_bulletin, aliasUnique));
            return protegeNull(FonctionsPaieSociete.ValeurParametre(_societe, _makeHashtable(_profil), aliasUnique));
        }

        #endregion

        #region Fonctions liées aux déclarations

        /// <summary>
        /// Retourne le montant 1 passé en paramètre de l'appelant à la fonction.
        /// </summary>
        /// <returns>le montant 1</returns>
        /// <example>
        /// Montant1() met dans le rapport le montant1 envoyé par la bibliothèque des fonctions.
        /// </example>
        /// <remarks>
        /// utilisé dans les déclarations DUCS
        /// </remarks>
        public decimal? Montant1()
        {
            // This is null unless the caller supplied a montant when building the instance.
            return _montant1;
        }

        /// <summary>
        /// Retourne le montant 2 passé en paramètre de l'appelant à la fonction.
        /// </summary>
        /// <returns>le montant 2</returns>
        /// <example>
        /// Montant2() met dans le rapport le montant2 envoyé par la bibliothèque des fonctions.
        /// </example>
        /// <remarks>
        /// utilisé dans les déclarations DUCS.
        /// </remarks>
        public decimal? Montant2()
        {
            return _montant2;
        }

        /// <summary>
        /// Retourne le pourcentage passé en paramètre de l'appelant à la fonction.
        /// </summary>
        /// <returns>le pourcentage de taux</returns>
        /// <example>
        /// PourcentageTaux() met dans le rapport le pourcentageTaux envoyé par la bibliothèque des fonctions.
        /// </example>
        /// <remarks>
        /// utilisé dans les déclarations DUCS
        /// </remarks>
        public decimal? PourcentageTaux()
        {
            return _pourcentageTaux;
        }

        /// <summary>
        /// Retourne la date début de la période de l'appelant à la fonction.
        /// </summary>
        /// <returns>la date de début sélectionnée au départ de la déclaration</returns>
        /// <example>
        /// DateDebutPeriodeDUCS() met dans le rapport la date de début envoyé par la bibliothèque des fonctions.
        /// </example>
        /// <remarks>
        /// from DucsEmetClassique date de début de deux rubriques
        /// </remarks>
        public UbiDate DateDebutPeriodeDUCS()
        {
            // The date is returned whatever the declaration type, unlike DateDebutDSN.
            return _dateDebut;
        }

        /// <summary>
        /// Retourne la date fin de la période de l'appelant à la fonction.
        /// </summary>
        /// <returns>la date de fin sélectionnée au départ de la déclaration.</returns>
        /// <example>
        /// DateFinPeriodeDUCS() met dans le rapport la date de fin envoyé par la bibliothèque des fonctions.
        /// </example>
        /// <remarks>
        /// from DucsEmetClassique date de début de deux rubriques.
        /// </remarks>
        public UbiDate DateFinPeriodeDUCS()
        {
            return _dateFin;
        }

        /// <summary>
        /// Retourne la date début de la période de DSN lors de l'appelant à la fonction.
        /// </summary>
        /// <returns>la date de début sélectionnée au départ de la déclaration</returns>
        /// <example>
        /// DateDebutDSN() met dans le rapport la date de début envoyé par la bibliothèque des fonctions lors d'une déclaration DSN.
        /// </example>
        public UbiDate DateDebutDSN()
        {
          // The dates are exposed only in a DSN context. Other declaration types, and None, get
          // null even though _dateDebut is set.
          if(_declarationType != FonctionsPaieDeclarationType.DSN)
            return null;
          return _dateDebut;
        }

        /// <summary>
        /// Retourne la date fin de la période de l'appelant à la fonction lors d'une déclaration DSN
        /// </summary>
        /// <returns>la date de fin sélectionnée au départ de la déclaration.</returns>
        /// <example>
        /// DateFinDSN() met dans le rapport la date de fin envoyé par la bibliothèque des fonctions lors d'une déclaration DSN.
        /// </example>
        public UbiDate DateFinDSN()
        {
          // This mirrors DateDebutDSN: the fin date is returned only for a DSN declaration.
          if (_declarationType != FonctionsPaieDeclarationType.DSN)
            return null;
          return _dateFin;
        }

        #endregion
    }
}
