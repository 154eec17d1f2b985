/*
 * Builds the French user-facing error messages for the object persistence layer by overriding the
 * base detailed message provider's hooks for unique-index collisions, mandatory properties and
 * meta-model version mismatch. When it has nothing specific to say, it falls back to the base
 * text. Collision messages come from MessageForUniqueIndexCollision, which picks a sentence from
 * the runtime interface of the colliding object. Mandatory-field messages go through the
 * ChampObligatoireImplementation overloads, which get a field label from GetPropertyDisplayName.
 * The label helpers build quoted descriptions of establishments, employees, payslips,
 * beneficiaries and fee records, which GetPaieObjectLabel exposes to other callers. The class
 * keeps no state.
 */
namespace AlteTra.Velnefen.Main
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Resources;
    using AlteTra.Model.Bulletins;
    using AlteTra.Model.Declarations;
    using AlteTra.Model.DeclarationCICE;
    using AlteTra.Model.DeclarationDADSU;
    using AlteTra.Model.DeclarationDSN;
    using AlteTra.Model.DeclarationMSA;
    using AlteTra.Model.Dossier;
    using AlteTra.Model.Main;
    using AlteTra.Model.Outils;
    using AlteTra.Model.PlanPaie;
    using AlteTra.Model.Salaries;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Meta;

    public class PaieErrorMessageProvider : UbiDetailedMessageProvider
    {
        /// <summary>
        /// Prefers a resource string over DisplayName, but only for properties whose domain is a
        /// factory, meaning the property references another object. The resource key is the
        /// declaring class name without its first character, then "Id", then the property name:
        /// class "XSalarie" with property "Poste" gives "SalarieIdPoste". Remove(0, 1) needs the
        /// class name to have at least one character.
        /// </summary>
        private static string GetPropertyDisplayName(UbiProperty prop)
        {
            if (prop.Domain is UbiBaseObject.Factory && prop.DeclaringClass != null)
            {
                string text = null;
                ResourceManager resourceManager = prop.DeclaringClass.GetResourceManager();
                if (resourceManager != null)
                {
                    text = resourceManager.GetString(prop.DeclaringClass.Name.Remove(0, 1) + "Id" + prop.Name);
                }

                // A missing resource manager, a missing key or an empty resource string all fall
                // through to DisplayName.
                if (!string.IsNullOrEmpty(text))
                {
                    return text;
                }
            }

            return prop.DisplayName;
        }

        /// <summary>
        /// Only instance1 is inspected. Secondary-key indexes are matched by testing interfaces in
        /// a fixed order, and the first match wins, so an object implementing several of them gets
        /// the earliest message. The two association indexes are matched by reference equality with
        /// their static index objects. A null return tells the callers to use the base provider's
        /// message.
        /// </summary>
        private string MessageForUniqueIndexCollision(UbiIndex uniqueIndex, UbiBaseObject instance1)
        {
            if (uniqueIndex.IsSecondaryKey)
            {
                //------ Un Bulletin ------//
                if (instance1 is IBulletin)
                {
                    return "Il existe déjà un bulletin sur la même période pour ce salarié.";
                }

                IBulletinVariable bulletinVariable = instance1 as IBulletinVariable;
                if (bulletinVariable != null)
                {
                    return "Il existe déjà un autre élément " + GetBulletinVariableLabel(bulletinVariable) + ".";
                }

                IRubrique rubrique = instance1 as IRubrique;
                if (rubrique != null)
                {
                    return "La rubrique " + rubrique.Code + " existe déjà.";
                }

                if (instance1 is IDADSU)
                {
                    return "Il existe déjà une déclaration N4DS sur la même période.";
                }

                IDADSUGroupe dadsuGroupe = instance1 as IDADSUGroupe;
                if (dadsuGroupe != null)
                {
                    return "L'élément N4DS " + dadsuGroupe.Numero + "-" + dadsuGroupe.Cle + " est déjà déclaré";
                }

                IDADSURubrique dadsuRubrique = instance1 as IDADSURubrique;
                if (dadsuRubrique != null)
                {
                    return "La ligne N4DS " + dadsuRubrique.Numero + "-" + dadsuRubrique.ValeurInitiale + " est déjà déclarée";
                }

                ISalarieAbsenceDADSU absence = instance1 as ISalarieAbsenceDADSU;
                if (absence != null)
                {
                    // Dates go through string.Format's default formatting here, while the
                    // signalement message below uses PaieOutils.DateCourte.
                    return string.Format("Il existe déjà une absence du {0} au {1}, motif {2} pour le salarié {3}.",
                        absence.DateDebut, absence.DateFin, absence.Motif, absence.SalarieDADSU.CodeSalarie);
                }

                IBeneficiaireDADSU beneficiaire = instance1 as IBeneficiaireDADSU;
                if (beneficiaire != null)
                {
                    return "Il existe déjà un bénéficiaire " + beneficiaire.Code + ".";
                }

                IHonoraireDADSU honoraire = instance1 as IHonoraireDADSU;
                if (honoraire != null)
                {
                    return "Il existe déjà un honoraire pour " + GetHonoraireDadsuSousLabel(honoraire) + ".";
                }

                ICalculDADSU calculDadsu = instance1 as ICalculDADSU;
                if (calculDadsu != null)
                {
                    // The DADSU, DSN, CICE and MSA calculation settings all produce the same
                    // sentence, differing only by their Code.
                    return "Il existe déjà un paramétrage " + calculDadsu.Code;
                }

                ICalculDSN calculDsn = instance1 as ICalculDSN;
                if (calculDsn != null)
                {
                    return "Il existe déjà un paramétrage " + calculDsn.Code;
                }

                ICICE cice = instance1 as ICICE;
                if (cice != null)
                {
                    return string.Format("Il existe déjà un rapport {0} sur l'exercice {1}.", cice.Titre, cice.Exercice);
                }

                ICalculCICE calculCice = instance1 as ICalculCICE;
                if (calculCice != null)
                {
                    return "Il existe déjà un paramétrage " + calculCice.Code;
                }

                ICICESalariePeriode ciceSalariePeriode = instance1 as ICICESalariePeriode;
                if (ciceSalariePeriode != null)
                {
                    return string.Format("Il existe déjà une période du {0} au {1} pour le salarié {2}.",
                        ciceSalariePeriode.DateDebut, ciceSalariePeriode.DateFin, ciceSalariePeriode.CICESalarie.Code);
                }

                IDSNSignalementAncetre signalement = instance1 as IDSNSignalementAncetre;
                if (signalement != null)
                {
                    return "Il existe déjà un signalement " + PaieUbiquisHelper.GetLabelFromEnum(signalement.Nature) + " au " + PaieOutils.DateCourte(signalement.Date) + " pour ce salarié.";
                }

                IMSA msa = instance1 as IMSA;
                if (msa != null)
                {
                    return "Il existe déjà une déclaration DTS-MSA sur la même période pour cette entreprise.";
                }

                ICalculMSA calculMsa = instance1 as ICalculMSA;
                if (calculMsa != null)
                {
                    return "Il existe déjà un paramétrage " + calculMsa.Code;
                }
            }
            else if (uniqueIndex == CstAssociationCalculDonneeRubrique.ByRubriqueIndex)
            {
                // Une association
                IAssociationCalculDonneeRubrique assoc1 = instance1 as IAssociationCalculDonneeRubrique;
                // The message names both the rubrique code and the calculation code, so both
                // references must be loaded on the association.
                if (assoc1 != null)
                {
                    return "La rubrique " + assoc1.Rubrique.Code + " est déjà insérée dans le calcul " + assoc1.CalculDonnee.Code + ".";
                }
            }
            else if (uniqueIndex == CstAssociationCalculDonneeVariable.ByVariableIndex)
            {
                // Une association
                IAssociationCalculDonneeVariable assoc1 = instance1 as IAssociationCalculDonneeVariable;
                if (assoc1 != null)
                {
                    return "La variable " + assoc1.Variable.Alias + " est déjà insérée dans le calcul " + assoc1.CalculDonnee.Code + ".";
                }
            }

            // A null return is reached for an unknown type under a secondary key, for any other
            // index, or when the type test fails inside an association branch.
            return null;
        }

        /// <summary>
        /// Only instance1 is described. instance2 is used only by the base fallback.
        /// </summary>
        protected override string UniqueIndexCollisionBetweenTwoInstances(UbiIndex uniqueIndex, UbiBaseObject instance1, UbiBaseObject instance2)
        {
            string message = this.MessageForUniqueIndexCollision(uniqueIndex, instance1);
            if (!string.IsNullOrEmpty(message))
            {
                return message;
            }

            return base.UniqueIndexCollisionBetweenTwoInstances(uniqueIndex, instance1, instance2);
        }

        protected override string UniqueIndexCollisionBetweenManyInstances(UbiIndex uniqueIndex, IEnumerable instances)
        {
            // Only the first enumerated instance is examined: a message returns at once, and no
            // message breaks the loop, so later instances are never tried. An empty sequence goes
            // straight to the base message.
            foreach (UbiBaseObject instance in instances)
            {
                string message = this.MessageForUniqueIndexCollision(uniqueIndex, instance);
                if (string.IsNullOrEmpty(message))
                {
                    break;
                }
                else
                {
                    return message;
                }
            }

            return base.UniqueIndexCollisionBetweenManyInstances(uniqueIndex, instances);
        }

        /// <summary>
        /// A null or empty table selects the short form. With colonne "Nom" and table null the
        /// result is "La zone Nom est obligatoire."; with table "Salarié" it becomes "La zone Nom
        /// est obligatoire pour la fiche Salarié."
        /// </summary>
        public static string ChampObligatoireImplementation(string table, string colonne)
        {
            string msg = "La zone {0} est obligatoire.";
            string msgAvecTable = "La zone {0} est obligatoire pour la fiche {1}.";

            if (string.IsNullOrEmpty(table))
                return string.Format(msg, colonne);

            return string.Format(msgAvecTable, colonne, table);
        }

        /// <summary>
        /// propertyName is used only when property is null. Records of the SalariePoste class are
        /// reported under the fixed "Salarié" label instead of their class display name.
        /// </summary>
        private static string ChampObligatoireImplementation(UbiClass factory, UbiProperty property, string propertyName)
        {
            string result = property != null ? PaieErrorMessageProvider.GetPropertyDisplayName(property) : propertyName;

            if (factory.Name == CstSalariePoste.InstanceName)
            {
                return PaieErrorMessageProvider.ChampObligatoireImplementation("Salarié", result);
            }
            else
            {
                return PaieErrorMessageProvider.ChampObligatoireImplementation(factory.DisplayName, result);
            }
        }

        public static string ChampObligatoire(string colonne)
        {
            return PaieErrorMessageProvider.ChampObligatoireImplementation(null, colonne);
        }

        /// <summary>
        /// When GetPropertyByName yields no property, the raw propertyName string is shown as the
        /// field label.
        /// </summary>
        public static string ChampObligatoire(UbiClass factory, string propertyName)
        {
            UbiProperty property = factory.GetPropertyByName(propertyName);

            return PaieErrorMessageProvider.ChampObligatoireImplementation(factory, property, propertyName);
        }

        /// <summary>
        /// The record is named after the property's declaring class, not the instance's own class.
        /// propertyName is passed as null because the property itself supplies the label.
        /// </summary>
        protected override string MandatoryPropertyIsNotSet(UbiTransactable instance, UbiProperty mandatoryProperty)
        {
            return ChampObligatoireImplementation(mandatoryProperty.DeclaringClass, mandatoryProperty, null);
        }

        /// <summary>
        /// Both version numbers are ignored, so every mismatch gives the same sentence.
        /// </summary>
        protected override string VelnefenMetaModelVersionMismatch(int databaseVelnefenVersion, int applicationVelnefenVersion)
        {
            return "Vous ne pouvez pas ouvrir ce dossier car il a été ouvert avec une version plus récente.";
        }

        private static string GetEtablissementSousLabel(IEtablissement etablissement)
        {
            return etablissement.Code + " - " + etablissement.RaisonSociale;
        }

        private static string GetEtablissementLabel(IEtablissement etablissement)
        {
            return "Etablissement \"" + GetEtablissementSousLabel(etablissement) + "\"";
        }

        private static string GetSalarieLabel(ISalarie salarie)
        {
            return "Salarié \"" + salarie.Code + " - " + salarie.Nom + " " + salarie.Prenom + "\"";
        }

        /// <summary>
        /// Dates go through PaieOutils.DateCourte. This requires the bulletin's SalariePoste to be
        /// set.
        /// </summary>
        private static string GetBulletinLabel(IBulletin bulletin)
        {
            return string.Format("Bulletin \"salarié {0} - du {1} au {2} n° {3}\"",
                bulletin.SalariePoste.CodeSalarie, PaieOutils.DateCourte(bulletin.DateDebut), PaieOutils.DateCourte(bulletin.DateFin), bulletin.Numero);
        }

        private static string GetBulletinVariableLabel(IBulletinVariable bulletinVariable)
        {
            IBulletin b = bulletinVariable.Bulletin;
            IVariable v = bulletinVariable.Variable;
            // Same bulletin description as GetBulletinLabel, followed by the variable's Alias.
            return string.Format("Bulletin \"salarié {0} - du {1} au {2} n° {3}\"variable {4}\"",
                b.SalariePoste.CodeSalarie, PaieOutils.DateCourte(b.DateDebut), PaieOutils.DateCourte(b.DateFin), b.Numero, v.Alias);
        }

        private static string GetBeneficiaireDadsuSousLabel(IBeneficiaireDADSU beneficiaireDadsu)
        {
            // IsPerson selects the family and given names; otherwise the company name follows the
            // code.
            if (beneficiaireDadsu.IsPerson)
                return beneficiaireDadsu.Code + " - " + beneficiaireDadsu.Nom + " " + beneficiaireDadsu.Prenom;
            return beneficiaireDadsu.Code + " - " + beneficiaireDadsu.RaisonSociale;
        }

        private static string GetBeneficiaireDadsuLabel(IBeneficiaireDADSU beneficiaireDadsu)
        {
            return "Bénéficiaire \"" + GetBeneficiaireDadsuSousLabel(beneficiaireDadsu) + "\"";
        }

        /// <summary>
        /// A missing establishment link or beneficiary leaves its part null, which concatenation
        /// renders as empty text, giving for example: Etablissement "", Bénéficiaire "…", Date ….
        /// </summary>
        private static string GetHonoraireDadsuSousLabel(IHonoraireDADSU honoraireDadsu)
        {
            string etablissement = null;
            IEtablissementDADSU etablissementDADSU = honoraireDadsu.EtablissementDADSU;
            if (etablissementDADSU != null)
            {
                var etabl = etablissementDADSU.Etablissement;
                if (etabl != null)
                    etablissement = GetEtablissementSousLabel(etabl);
            }

            string beneficiaireDadsu = null;
            IBeneficiaireDADSU beneficiaireDADSU = honoraireDadsu.BeneficiaireDADSU;
            if (beneficiaireDADSU != null)
                beneficiaireDadsu = GetBeneficiaireDadsuSousLabel(beneficiaireDADSU);

            return "Etablissement \"" + etablissement + "\", " +
                "Bénéficiaire \"" + beneficiaireDadsu + "\", " +
                "Date " + PaieOutils.DateCourte(honoraireDadsu.Date);
        }

        private static string GetHonoraireDadsuLabel(IHonoraireDADSU honoraireDadsu)
        {
            return "Honoraires : " + GetHonoraireDadsuSousLabel(honoraireDadsu);
        }

        /// <summary>
        /// The type tests run in order and the first match wins. A SalariePoste is labelled through
        /// its Salarie. Any other object falls back to ToString, and null input returns null.
        /// </summary>
        public static string GetPaieObjectLabel(UbiPropertyContainer obj)
        {
            if (obj == null)
                return null;

            IEtablissement etab = obj as IEtablissement;
            if (etab != null)
                return GetEtablissementLabel(etab);

            ISalarie sal = obj as ISalarie;
            if (sal != null)
                return GetSalarieLabel(sal);

            ISalariePoste salPoste = obj as ISalariePoste;
            if (salPoste != null)
                return GetSalarieLabel(salPoste.Salarie);

            IBulletin bulletin = obj as IBulletin;
            if (bulletin != null)
                return GetBulletinLabel(bulletin);

            IBeneficiaireDADSU ben = obj as IBeneficiaireDADSU;
            if (ben != null)
                return GetBeneficiaireDadsuLabel(ben);

            IHonoraireDADSU hon = obj as IHonoraireDADSU;
            if (hon != null)
                return GetHonoraireDadsuLabel(hon);

            return obj.ToString();
        }
    }
}
