using System;
using System.Collections.Generic;
using System.ComponentModel;

using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationMSA
{
    /// <summary>
    /// DeclarationDtsMsa.
    /// </summary>
    [Serializable]
    public class DeclarationDtsMsa
    {
        /// <summary>
        /// _listeLignesAPlat : Liste a plat.
        /// </summary>
        private List<DeclarationDtsMsaBase> _listeLignesAPlat;

        /// <summary>
        /// TablesProtocoleMSA : Tables du protocole MSA.
        /// </summary>
        internal TablesProtocoleMSA TablesProtocoleMSA;

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="msa">Declaration MSA.</param>
        /// <param name="mainManager">Manager de DS.</param>
        /// <param name="errorContainer">Conteneur d'erreurs.</param>
        /// <param name="asyncProgress">Progression.</param>
        public DeclarationDtsMsa(IMSA msa, IPaieMainManager mainManager, Valdera.Kernel.Core.UbiErrorContainer errorContainer, byte asyncProgress)
        {
            // Charge runs last because it reads Msa, both directly and through ModeLUCEA, and
            // passes this instance to every line object it builds, so the values set above must
            // already be in place.
            _msa = msa;
            RaisonSocialeEtablissementEmetteur = MSAPaieHelper.GetRaisonSocialeEmetteur(msa, mainManager);
            // Starts empty; Charge adds the enterprise entry on every call, so it always reaches
            // the end and replaces this list through ListeLignesAPlat with the merged result.
            _listeLignesAPlat = new List<DeclarationDtsMsaBase>();
            // SiretLUCEA is get-only, so this constructor line is its only assignment; the value
            // comes from the dossier's company settings, not from the declaration.
            SiretLUCEA = mainManager.DossierManager.Societe.MSASiretPE41;
            // Each declaration gets its own protocol tables instance, which the line objects can
            // reach through the internal field.
            TablesProtocoleMSA = new TablesProtocoleMSA();
            Charge(mainManager, asyncProgress, errorContainer);
        }

        /// <summary>
        /// ListeLignesAPlat : Getter + Setter propertie.
        /// </summary>
        public List<DeclarationDtsMsaBase> ListeLignesAPlat
        {
            get
            {
                return _listeLignesAPlat;
            }

            set
            {
                // The setter swaps the whole list; callers holding the previous reference keep the
                // old list.
                _listeLignesAPlat = value;
            }
        }

        /// <summary>
        /// Source declaration whose raw lines Charge reads; the tree built from it is not rebuilt
        /// when this field is reassigned later.
        /// </summary>
        private IMSA _msa;

        /// <summary>
        /// Msa : Getter = Setter.
        /// </summary>
        public IMSA Msa
        {
            get
            {
                return _msa;
            }

            set
            {
                // Replacing Msa does not reload the tree, but ModeLUCEA, Libelle and
                // GetAllEtablissements read the new value from then on.
                _msa = value;
            }
        }

        /// <summary>
        /// Set by Charge to the establishment whose IdMSAEtablissement equals
        /// Msa.IdentifiantEntreprise, and left null when none matches. In LUCEA mode it acts as the
        /// single establishment line that heads every employee line and supplies the reference
        /// management unit.
        /// </summary>
        private DeclarationDtsMsaEtablissement _ligneMSAEtablissemementEntreprise;

        /// <summary>
        /// LigneMSAEtablissementEntreprise : Getter = Setter.
        /// </summary>
        public DeclarationDtsMsaEtablissement LigneMSAEtablissementEntreprise
        {
            get
            {
                return _ligneMSAEtablissemementEntreprise;
            }

            set
            {
                _ligneMSAEtablissemementEntreprise = value;
            }
        }

        /// <summary>
        /// ModeLUCEA : IsLUCEA.
        /// </summary>
        public bool ModeLUCEA
        {
            get
            {
                // Read from Msa on each access rather than cached, so it follows any later change
                // to Msa; Msa must be set before this is used.
                return Msa.LUCEA;
            }
        }

        /// <summary>
        /// SiretLUCEA : SiretLUCEA.
        /// </summary>
        public bool SiretLUCEA
        {
            // Get-only auto-property, so it can only be assigned in the constructor.
            get;
        }

        /// <summary>
        /// Libelle : Libelle.
        /// </summary>
        public string Libelle
        {
            get
            {
                // Month names come from MSAPaieHelper.GetMoisEnLettre applied to the month numbers
                // of DateDebut and DateFin; a period from month 1 to month 3 passes 1 and then 3.
                return string.Format("Déclaration trimestrielle des salaires de {0} à {1}", Msa != null ? MSAPaieHelper.GetMoisEnLettre(Msa.DateDebut.Month) : string.Empty, Msa != null ? MSAPaieHelper.GetMoisEnLettre(Msa.DateFin.Month) : string.Empty, Msa.DateDebut.Year.ToString());
            }
        }

        /// <summary>
        /// RaisonSocialeEtablissementEmetteur : RaisonSocialeEtablissementEmetteur.
        /// </summary>
        public string RaisonSocialeEtablissementEmetteur
        {
            // Assigned once in the constructor from MSAPaieHelper.GetRaisonSocialeEmetteur, using
            // the declaration and the dossier manager.
            get;
        }

        /// <summary>
        /// Root of the tree; Charge creates it from the first enterprise line, and the lookup and
        /// update methods below walk its MSAEtablissements.
        /// </summary>
        private DeclarationDtsMsaEntreprise _entreprise;

        /// <summary>
        /// Entreprise : Getter = Setter.
        /// </summary>
        public DeclarationDtsMsaEntreprise Entreprise
        {
            get
            {
                return _entreprise;
            }

            set
            {
                _entreprise = value;
            }
        }

        /// <summary>
        /// UniteGestionMSASpecifiqueParSalarie : UtiliseUniteGestionMSASpecifiqueParSalarie.
        /// </summary>
        /// <param name="idEtablissement">Id Etablissement.</param>
        /// <returns>bool</returns>
        public bool UniteGestionMSASpecifiqueParSalarie(string idEtablissement)
        {
            // Returns true when at least one employee in scope has a non-empty management unit
            // that differs from the reference unit. Employees with an empty or null unit never
            // count. Example: reference unit "A" with employee units "" and "B" gives true; units
            // "" and "A" give false. With no matching establishment, or no employees, the result
            // is false.
            bool uniteSpecifique = false;
            string uniteGestionMSA = string.Empty;
            if (ModeLUCEA)
            {
                // In LUCEA mode the reference unit comes from the enterprise-level establishment
                // line, and idEtablissement is ignored, so that line must be set before this is
                // called.
                uniteGestionMSA = LigneMSAEtablissementEntreprise.UniteGestionMSA;
            }

            foreach (DeclarationDtsMsaEtablissement etablissement in Entreprise.MSAEtablissements)
            {
                // In LUCEA mode every establishment is scanned against the one reference unit;
                // otherwise only establishments whose IdMSAEtablissement equals idEtablissement
                // are scanned, each against its own unit.
                if (ModeLUCEA || etablissement.IdMSAEtablissement == idEtablissement)
                {
                    if (!ModeLUCEA)
                    {
                        uniteGestionMSA = etablissement.UniteGestionMSA;
                    }

                    foreach (DeclarationDtsMsaSalarie salarie in etablissement.Salaries)
                    {
                        // An employee's own unit overrides the reference only when it is non-empty
                        // and differs from it.
                        if (!string.IsNullOrEmpty(salarie.UniteGestionMSA) && salarie.UniteGestionMSA != uniteGestionMSA)
                        {
                            uniteSpecifique = true;
                            break;
                        }
                    }

                    // Leaves the establishment loop as soon as one differing employee is found,
                    // because the answer can no longer change.
                    if (uniteSpecifique)
                    {
                        break;
                    }
                }
            }

            return uniteSpecifique;
        }

        /// <summary>
        /// ElementsDeCalculModifier : utilisé pour savoir si la déclaration contient des changement de situation et doit être régénérée.
        /// </summary>
        /// <returns>Flag indiquant si un des élément de calcul a été modifié ou pas.</returns>
        public bool ElementsDeCalculModifies()
        {
            // Scans establishments in order and stops at the first sign of an edit. For each
            // establishment the checks run in this order: the total-salary field, then any
            // assessment element flagged ValeurModifiee, then the calculation elements of the
            // employees' PE31 remunerations. With no establishments the result is false.
            bool elementModifie = false;
            foreach (DeclarationDtsMsaEtablissement etablissement in Entreprise.MSAEtablissements)
            {
                if (etablissement.ChampsMontantTotalSalaires.EstModifie())
                {
                    // A modified total is enough, so that establishment's element and employee
                    // checks are skipped.
                    elementModifie = true;
                }
                else
                {
                    foreach (DeclarationDtsMsaElementCalcul elementCalcul in etablissement.CalculsAssiette)
                    {
                        if (elementCalcul.ValeurModifiee)
                        {
                            elementModifie = true;
                            break;
                        }
                    }

                    // Employee lines are scanned only when the establishment-level checks found no
                    // edit.
                    if (!elementModifie)
                    {
                        foreach (DeclarationDtsMsaSalarie salarie in etablissement.Salaries)
                        {
                            foreach (DeclarationDtsMsaRemuneration remuneration in salarie.Remunerations)
                            {
                                // Only remunerations coded "PE31" that are really
                                // DeclarationDtsMsaRemuneration31 objects are checked; edits on
                                // any other remuneration type never change the result.
                                if (remuneration.CodeArticle == "PE31")
                                {
                                    DeclarationDtsMsaRemuneration31 remuneration31 = remuneration as DeclarationDtsMsaRemuneration31;
                                    if (remuneration31 != null)
                                    {
                                        foreach (DeclarationDtsMsaElementCalcul elementCalcul in remuneration31.ListeRemunerations)
                                        {
                                            if (elementCalcul.ValeurModifiee)
                                            {
                                                elementModifie = true;
                                                break;
                                            }
                                        }
                                    }
                                }

                                // This check, and the one on the employee loop below it, carry the
                                // flag outward so each loop stops once an edit is found.
                                if (elementModifie)
                                {
                                    break;
                                }
                            }

                            if (elementModifie)
                            {
                                break;
                            }
                        }
                    }
                }

                // Stops the establishment loop at the first modified establishment.
                if (elementModifie)
                {
                    break;
                }
            }

            return elementModifie;
        }

        /// <summary>
        /// Reinitialise : Reinitialise.
        /// </summary>
        public void Reinitialise()
        {
            // Does nothing while Entreprise is null; otherwise the reset is handed to the
            // enterprise object, which owns the establishments.
            if (Entreprise != null)
            {
                Entreprise.Reinitialise();
            }
        }

        /// <summary>
        /// FindEtablissement : FindEtablissement.
        /// </summary>
        /// <param name="elementDeclaration">Element de declaration.</param>
        /// <returns>DeclarationDtsMsaEtablissement</returns>
        public DeclarationDtsMsaEtablissement FindEtablissement(DeclarationDtsMsaBase elementDeclaration)
        {
            // Maps a flat line to its establishment. A PE11 line gives null. A PE41 line is cast
            // to itself. Any other line is matched by IdMSAEtablissement against the enterprise's
            // establishments, and the first match wins. The result is null when nothing matches or
            // Entreprise is null.
            DeclarationDtsMsaEtablissement etablissement = null;
            // A PE11 line is not attached to any establishment, so the lookup is skipped and null
            // is returned.
            if (elementDeclaration.CodeArticle != "PE11")
            {
                if (elementDeclaration.CodeArticle == "PE41")
                {
                    // The as-cast gives null, rather than throwing, if a PE41 item is not a
                    // DeclarationDtsMsaEtablissement.
                    etablissement = elementDeclaration as DeclarationDtsMsaEtablissement;
                }
                else if (Entreprise != null)
                {
                    foreach (DeclarationDtsMsaEtablissement etab in Entreprise.MSAEtablissements)
                    {
                        if (etab.IdMSAEtablissement == elementDeclaration.IdMSAEtablissement)
                        {
                            etablissement = etab;
                            break;
                        }
                    }
                }
            }

            return etablissement;
        }

        /// <summary>
        /// FindSalarie : FindSalarie.
        /// </summary>
        /// <param name="LigneEnCours">LigneEnCours.</param>
        /// <returns>DeclarationDtsMsaSalarie</returns>
        public DeclarationDtsMsaSalarie FindSalarie(DeclarationDtsMsaBase LigneEnCours)
        {
            // Only employee-level lines (DeclarationDtsMsaLigneSalarie) can resolve to an
            // employee; any other line, or a line whose establishment cannot be found, gives null.
            DeclarationDtsMsaSalarie theSalarie = null;
            DeclarationDtsMsaLigneSalarie ligneSalarie = LigneEnCours as DeclarationDtsMsaLigneSalarie;
            if (ligneSalarie != null)
            {
                DeclarationDtsMsaEtablissement etablissement = FindEtablissement(LigneEnCours);
                if (etablissement != null)
                {
                    foreach (DeclarationDtsMsaSalarie salarie in etablissement.Salaries)
                    {
                        // Employees are matched on IdMSAEntite with
                        // PaieOutils.CompareNullableProperty returning 0, and the first match in
                        // the establishment's list is returned.
                        if (PaieOutils.CompareNullableProperty(salarie.IdMSAEntite, ligneSalarie.IdMSAEntite) == 0)
                        {
                            theSalarie = salarie;
                            break;
                        }
                    }
                }
            }

            return theSalarie;
        }

        /// <summary>
        /// GetValeurElementPE41 : Getvaleur d'un element de calcul ou d'un total de salaires soumis.
        /// </summary>
        /// <param name="ligne">Ligne declaration.</param>
        /// <param name="indice">Indice.</param>
        /// <param name="typeElement">Type element.</param>
        /// <param name="typeElementInitial">Type element initial.</param>
        /// <param name="libelle">Libelle.</param>
        /// <param name="libelleInitial">Libelle initial.</param>
        /// <param name="valeurElement">Valeur element.</param>
        /// <param name="valeurElementInitiale">Valeur element initiale.</param>
        /// <returns>Vrai si un élément de calcul est valorisé à l'indice donné pour l'article PE41.</returns>
        public bool GetValeurElementPE41(ILigneMSAEtablissement ligne, int indice, ref string typeElement, ref string typeElementInitial, ref string libelle, ref string libelleInitial, ref decimal? valeurElement, ref decimal? valeurElementInitiale)
        {
            // Copies calculation-element slot indice of a PE41 line into the ref arguments:
            // current and initial type, label and value. Example: indice 3 reads
            // TypeElementCalcul3, TypeElementCalcul3Initial, ValeurElementCalcul3 and the rest of
            // slot 3. When ligne is null or indice is above 7, nothing is written and the result
            // is false.
            bool elementValorise = false;
            // Only the upper bound is checked; an indice of 0 or below matches no case, so the ref
            // arguments keep their incoming values and the result is based on the typeElement the
            // caller passed in.
            if (ligne != null && indice <= 7)
            {
                switch (indice)
                {
                    case 1:
                        typeElement = ligne.TypeElementCalcul1;
                        typeElementInitial = ligne.TypeElementCalcul1Initial;
                        valeurElement = ligne.ValeurElementCalcul1;
                        valeurElementInitiale = ligne.ValeurElementCalcul1Initiale;
                        libelle = ligne.LibelleElementCalcul1;
                        libelleInitial = ligne.LibelleElementCalcul1Initial;
                        break;
                    case 2:
                        typeElement = ligne.TypeElementCalcul2;
                        typeElementInitial = ligne.TypeElementCalcul2Initial;
                        valeurElement = ligne.ValeurElementCalcul2;
                        valeurElementInitiale = ligne.ValeurElementCalcul2Initiale;
                        libelle = ligne.LibelleElementCalcul2;
                        libelleInitial = ligne.LibelleElementCalcul2Initial;
                        break;
                    case 3:
                        typeElement = ligne.TypeElementCalcul3;
                        typeElementInitial = ligne.TypeElementCalcul3Initial;
                        valeurElement = ligne.ValeurElementCalcul3;
                        valeurElementInitiale = ligne.ValeurElementCalcul3Initiale;
                        libelle = ligne.LibelleElementCalcul3;
                        libelleInitial = ligne.LibelleElementCalcul3Initial;
                        break;
                    case 4:
                        typeElement = ligne.TypeElementCalcul4;
                        typeElementInitial = ligne.TypeElementCalcul4Initial;
                        valeurElement = ligne.ValeurElementCalcul4;
                        valeurElementInitiale = ligne.ValeurElementCalcul4Initiale;
                        libelle = ligne.LibelleElementCalcul4;
                        libelleInitial = ligne.LibelleElementCalcul4Initial;
                        break;
                    case 5:
                        typeElement = ligne.TypeElementCalcul5;
                        typeElementInitial = ligne.TypeElementCalcul5Initial;
                        valeurElement = ligne.ValeurElementCalcul5;
                        valeurElementInitiale = ligne.ValeurElementCalcul5Initiale;
                        libelle = ligne.LibelleElementCalcul5;
                        libelleInitial = ligne.LibelleElementCalcul5Initial;
                        break;
                    case 6:
                        typeElement = ligne.TypeElementCalcul6;
                        typeElementInitial = ligne.TypeElementCalcul6Initial;
                        valeurElement = ligne.ValeurElementCalcul6;
                        valeurElementInitiale = ligne.ValeurElementCalcul6Initiale;
                        libelle = ligne.LibelleElementCalcul6;
                        libelleInitial = ligne.LibelleElementCalcul6Initial;
                        break;
                    case 7:
                        typeElement = ligne.TypeElementCalcul7;
                        typeElementInitial = ligne.TypeElementCalcul7Initial;
                        valeurElement = ligne.ValeurElementCalcul7;
                        valeurElementInitiale = ligne.ValeurElementCalcul7Initiale;
                        libelle = ligne.LibelleElementCalcul7;
                        libelleInitial = ligne.LibelleElementCalcul7Initial;
                        break;
                }

                // The result depends on the type alone: a slot with a type and a null value counts
                // as valued, and a slot with an empty type gives false even though its other
                // values were still copied.
                elementValorise = !string.IsNullOrEmpty(typeElement);
            }

            return elementValorise;
        }

        /// <summary>
        /// GetNbElementsCalculPE31 : GetNbElementsCalculPE31.
        /// </summary>
        /// <param name="ligne">Ligne.</param>
        /// <returns>int.</returns>
        private int GetNbElementsCalculPE31(ILigneMSARemunerationSalaires1 ligne)
        {
            // Counts the filled calculation slots of a PE31 line from slot 1 upward, stopping at
            // the first slot whose type is empty. Example: slots 1 and 2 filled, slot 3 empty and
            // slot 4 filled gives 2, because slot 4 is never examined. The result ranges from 0 to
            // 5.
            int nbElements = 0;

            if (!string.IsNullOrEmpty(ligne.TypeElementCalcul1))
            {
                nbElements++;
            }
            else
            {
                return nbElements;
            }

            if (!string.IsNullOrEmpty(ligne.TypeElementCalcul2))
            {
                nbElements++;
            }
            else
            {
                return nbElements;
            }

            if (!string.IsNullOrEmpty(ligne.TypeElementCalcul3))
            {
                nbElements++;
            }
            else
            {
                return nbElements;
            }

            if (!string.IsNullOrEmpty(ligne.TypeElementCalcul4))
            {
                nbElements++;
            }
            else
            {
                return nbElements;
            }

            if (!string.IsNullOrEmpty(ligne.TypeElementCalcul5))
            {
                nbElements++;
            }
            else
            {
                return nbElements;
            }

            // Reached only when all five slots have a type, so the count is 5 here.
            return nbElements;
        }

        /// <summary>
        /// Override de la propriété SetValeurElementPE31.
        /// </summary>
        /// <param name="ligne">Ligne Msa Remuneration Salaires 1.</param>
        /// <param name="indice">Indice.</param>
        /// <param name="typeElement">Le type d'élément.</param>
        /// <param name="libelle">le libelle.</param>
        /// <param name="valeurElement">La valeur d'élément.</param>
        /// <returns>Retourne un booléen.</returns>
        public bool SetValeurElementPE31(ILigneMSARemunerationSalaires1 ligne, int indice, string typeElement, string libelle, decimal? valeurElement)
        {
            // Writes type, value and label into slot indice (1 to 5) of a PE31 line; the
            // initial-value fields of the slot are never touched here. Passing an empty type
            // clears the slot's type and gives false. A null ligne, or an indice above 5, writes
            // nothing and gives false.
            bool elementValorise = false;
            // An indice of 0 or below passes this check but matches no case, so nothing is
            // written, yet the result still reflects whether typeElement is non-empty.
            if (ligne != null && indice <= 5)
            {
                switch (indice)
                {
                    case 1:
                        ligne.TypeElementCalcul1 = typeElement;
                        ligne.ValeurElementCalcul1 = valeurElement;
                        ligne.LibelleElementCalcul1 = libelle;
                        break;
                    case 2:
                        ligne.TypeElementCalcul2 = typeElement;
                        ligne.ValeurElementCalcul2 = valeurElement;
                        ligne.LibelleElementCalcul2 = libelle;
                        break;
                    case 3:
                        ligne.TypeElementCalcul3 = typeElement;
                        ligne.ValeurElementCalcul3 = valeurElement;
                        ligne.LibelleElementCalcul3 = libelle;
                        break;
                    case 4:
                        ligne.TypeElementCalcul4 = typeElement;
                        ligne.ValeurElementCalcul4 = valeurElement;
                        ligne.LibelleElementCalcul4 = libelle;
                        break;
                    case 5:
                        ligne.TypeElementCalcul5 = typeElement;
                        ligne.ValeurElementCalcul5 = valeurElement;
                        ligne.LibelleElementCalcul5 = libelle;
                        break;
                }

                elementValorise = !string.IsNullOrEmpty(typeElement);
            }

            return elementValorise;
        }

        /// <summary>
        /// GetValeurElementPE31.
        /// </summary>
        /// <param name="ligne">Ligne MSA Remuneration Salaires 1.</param>
        /// <param name="indice">Indice.</param>
        /// <param name="typeElement">Type element.</param>
        /// <param name="typeElementInitial">Type element initial.</param>
        /// <param name="libelle">Libelle.</param>
        /// <param name="libelleInitial">Libelle initial.</param>
        /// <param name="valeurElement">Valeur element.</param>
        /// <param name="valeurElementInitiale">Valeur element initiale.</param>
        /// <returns>Le bool de GetValeurElementPE31.</returns>
        public bool GetValeurElementPE31(ILigneMSARemunerationSalaires1 ligne, int indice, ref string typeElement, ref string typeElementInitial, ref string libelle, ref string libelleInitial, ref decimal? valeurElement, ref decimal? valeurElementInitiale)
        {
            // Same contract as GetValeurElementPE41, but over the five slots of a PE31 line: null
            // ligne or indice above 5 gives false with the ref arguments untouched.
            bool elementValorise = false;
            if (ligne != null && indice <= 5)
            {
                switch (indice)
                {
                    case 1:
                        typeElement = ligne.TypeElementCalcul1;
                        typeElementInitial = ligne.TypeElementCalcul1Initial;
                        valeurElement = ligne.ValeurElementCalcul1;
                        valeurElementInitiale = ligne.ValeurElementCalcul1Initiale;
                        libelle = ligne.LibelleElementCalcul1;
                        libelleInitial = ligne.LibelleElementCalcul1Initial;
                        break;
                    case 2:
                        typeElement = ligne.TypeElementCalcul2;
                        typeElementInitial = ligne.TypeElementCalcul2Initial;
                        valeurElement = ligne.ValeurElementCalcul2;
                        valeurElementInitiale = ligne.ValeurElementCalcul2Initiale;
                        libelle = ligne.LibelleElementCalcul2;
                        libelleInitial = ligne.LibelleElementCalcul2Initial;
                        break;
                    case 3:
                        typeElement = ligne.TypeElementCalcul3;
                        typeElementInitial = ligne.TypeElementCalcul3Initial;
                        valeurElement = ligne.ValeurElementCalcul3;
                        valeurElementInitiale = ligne.ValeurElementCalcul3Initiale;
                        libelle = ligne.LibelleElementCalcul3;
                        libelleInitial = ligne.LibelleElementCalcul3Initial;
                        break;
                    case 4:
                        typeElement = ligne.TypeElementCalcul4;
                        typeElementInitial = ligne.TypeElementCalcul4Initial;
                        valeurElement = ligne.ValeurElementCalcul4;
                        valeurElementInitiale = ligne.ValeurElementCalcul4Initiale;
                        libelle = ligne.LibelleElementCalcul4;
                        libelleInitial = ligne.LibelleElementCalcul4Initial;
                        break;
                    case 5:
                        typeElement = ligne.TypeElementCalcul5;
                        typeElementInitial = ligne.TypeElementCalcul5Initial;
                        valeurElement = ligne.ValeurElementCalcul5;
                        valeurElementInitiale = ligne.ValeurElementCalcul5Initiale;
                        libelle = ligne.LibelleElementCalcul5;
                        libelleInitial = ligne.LibelleElementCalcul5Initial;
                        break;
                }

                // As for PE41, a slot counts as valued when its current type is non-empty,
                // whatever its value.
                elementValorise = !string.IsNullOrEmpty(typeElement);
            }

            return elementValorise;
        }

        /// <summary>
        /// MiseAJourInfosEnteteEntreprise : MiseAJourInfosEnteteEntreprise.
        /// </summary>
        /// <param name="idEntreprise">Id entreprise.</param>
        /// <param name="uniteGestionMSA">Unitte de gestion MSA.</param>
        public void MiseAJourInfosEnteteEntreprise(string idEntreprise, string uniteGestionMSA)
        {
            // An empty or null idEntreprise makes the whole call do nothing. Otherwise
            // IdMSAEntreprise is stamped on every establishment, and on each employee, situation
            // change and remuneration under it. The management unit is pushed down only when
            // uniteGestionMSA is not null.
            if (!string.IsNullOrEmpty(idEntreprise))
            {
                foreach (DeclarationDtsMsaEtablissement etablissement in Entreprise.MSAEtablissements)
                {
                    etablissement.IdMSAEntreprise = idEntreprise;
                    if (uniteGestionMSA != null)
                    {
                        // Null identifier and activity code mean only the unit is propagated. An
                        // empty string passes this null check but is then skipped by the callee's
                        // IsNullOrEmpty tests. In LUCEA mode the callee also rewrites every
                        // employee's remunerations, once per establishment visited here.
                        MiseAJourInfosEnteteEtablissement(etablissement, null, null, uniteGestionMSA);
                    }

                    foreach (DeclarationDtsMsaSalarie salarie in etablissement.Salaries)
                    {
                        salarie.IdMSAEntreprise = idEntreprise;
                        foreach (DeclarationDtsMsaChangementSituation changementSituation in salarie.ChangementsSituation)
                        {
                            changementSituation.IdMSAEntreprise = idEntreprise;
                        }

                        foreach (DeclarationDtsMsaRemuneration remuneration in salarie.Remunerations)
                        {
                            remuneration.IdMSAEntreprise = idEntreprise;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// MiseAJourInfosEnteteEtablissement : MiseAJourInfosEnteteEtablissement.
        /// </summary>
        /// <param name="etablissement">Etablissement.</param>
        /// <param name="idEtablissement">Identifiant de l'établissement.</param>
        /// <param name="codeActiviteProfessionnelle">Code de l'activité professionnelle.</param>
        /// <param name="uniteGestionMSA">Unité de gestion MSA.</param>
        public void MiseAJourInfosEnteteEtablissement(DeclarationDtsMsaEtablissement etablissement, string idEtablissement, string codeActiviteProfessionnelle, string uniteGestionMSA)
        {
            // A null establishment makes the call do nothing. Each argument is applied only when
            // non-empty, so passing null or "" leaves that field unchanged. The establishment
            // object's own fields are not changed here; only its employees and their lines are.
            if (etablissement != null)
            {
                foreach (DeclarationDtsMsaSalarie salarie in etablissement.Salaries)
                {
                    // The identifier and activity code reach the employee and its situation
                    // changes only when at least one of them is given. The management unit is
                    // never written to employees or situation changes, only to remunerations
                    // below.
                    if (!string.IsNullOrEmpty(idEtablissement) || !string.IsNullOrEmpty(codeActiviteProfessionnelle))
                    {
                        if (!string.IsNullOrEmpty(idEtablissement))
                        {
                            salarie.IdMSAEtablissement = idEtablissement;
                        }

                        if (!string.IsNullOrEmpty(codeActiviteProfessionnelle))
                        {
                            salarie.CodeActiviteProfessionnelle = codeActiviteProfessionnelle;
                        }

                        foreach (DeclarationDtsMsaChangementSituation changementSituation in salarie.ChangementsSituation)
                        {
                            if (!string.IsNullOrEmpty(idEtablissement))
                            {
                                changementSituation.IdMSAEtablissement = idEtablissement;
                            }

                            if (!string.IsNullOrEmpty(codeActiviteProfessionnelle))
                            {
                                changementSituation.CodeActiviteProfessionnelle = codeActiviteProfessionnelle;
                            }
                        }
                    }

                    foreach (DeclarationDtsMsaRemuneration remuneration in salarie.Remunerations)
                    {
                        if (!string.IsNullOrEmpty(uniteGestionMSA))
                        {
                            remuneration.UniteGestionMSA = uniteGestionMSA;
                        }

                        if (!string.IsNullOrEmpty(idEtablissement))
                        {
                            remuneration.IdMSAEtablissement = idEtablissement;
                        }

                        if (!string.IsNullOrEmpty(codeActiviteProfessionnelle))
                        {
                            remuneration.CodeActiviteProfessionnelle = codeActiviteProfessionnelle;
                        }
                    }
                }

                // In LUCEA mode a unit change also reaches the remunerations of every employee in
                // the declaration, not just those of this establishment, through the sorted,
                // deduplicated list from GetAllSalaries.
                if (ModeLUCEA && !string.IsNullOrEmpty(uniteGestionMSA))
                {
                    foreach (DeclarationDtsMsaSalarie salarie in GetAllSalaries())
                    {
                        foreach (DeclarationDtsMsaRemuneration remuneration in salarie.Remunerations)
                        {
                            remuneration.UniteGestionMSA = uniteGestionMSA;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// MiseAJourInfosEnteteSalarie : MiseAJourInfosEnteteSalarie.
        /// </summary>
        /// <param name="salarie">Salarie.</param>
        /// <param name="idSalarie">Identifiant du salarie.</param>
        /// <param name="code">code.</param>
        /// <param name="nom">nom.</param>
        /// <param name="prenom">prenom.</param>
        /// <param name="dateNaissance">date de naissance.</param>
        /// <param name="uniteGestionMSA">unitee de gestion MSA.</param>
        public void MiseAJourInfosEnteteSalarie(DeclarationDtsMsaSalarie salarie, string idSalarie, string code = null, string nom = null, string prenom = null, DateTime? dateNaissance = null, string uniteGestionMSA = null)
        {
            // Changes only the employee's situation-change and remuneration lines, never the
            // employee object itself. Name, first name and identifier are applied only when
            // non-empty, and the birth date only when it has a value; a null salarie makes the
            // call do nothing.
            if (salarie != null)
            {
                // Situation changes receive identity fields only; the management unit goes to
                // remunerations alone.
                foreach (DeclarationDtsMsaChangementSituation changementSituation in salarie.ChangementsSituation)
                {
                    if (!string.IsNullOrEmpty(idSalarie))
                    {
                        changementSituation.IdentifiantSalarie = idSalarie;
                    }

                    if (!string.IsNullOrEmpty(nom))
                    {
                        changementSituation.NomSalarie = nom;
                    }

                    if (!string.IsNullOrEmpty(prenom))
                    {
                        changementSituation.PrenomSalarie = prenom;
                    }

                    if (dateNaissance.HasValue)
                    {
                        changementSituation.DateNaissance = dateNaissance;
                    }
                }

                foreach (DeclarationDtsMsaRemuneration remuneration in salarie.Remunerations)
                {
                    if (!string.IsNullOrEmpty(idSalarie))
                    {
                        remuneration.IdentifiantSalarie = idSalarie;
                    }

                    if (!string.IsNullOrEmpty(nom))
                    {
                        remuneration.NomSalarie = nom;
                    }

                    if (!string.IsNullOrEmpty(prenom))
                    {
                        remuneration.PrenomSalarie = prenom;
                    }

                    if (dateNaissance.HasValue)
                    {
                        remuneration.DateNaissance = dateNaissance;
                    }

                    // This check is for null only, unlike the IsNullOrEmpty checks above it, so
                    // passing "" clears the remunerations' unit while passing null leaves it
                    // alone.
                    if (uniteGestionMSA != null)
                    {
                        remuneration.UniteGestionMSA = uniteGestionMSA;
                    }
                }
            }
        }

        /// <summary>
        /// GetAllSalaries : Renvoi tous les salaries de la déclaration sans les doublons.
        /// </summary>
        /// <returns>Liste des salaries.</returns>
        public List<DeclarationDtsMsaSalarie> GetAllSalaries()
        {
            // Collects employees across all establishments. Repeats are dropped with
            // List.Contains, which uses the employee type's equality, so the same employee listed
            // under two establishments appears once. Each Contains call is a linear scan.
            List<DeclarationDtsMsaSalarie> listeSalaries = new List<DeclarationDtsMsaSalarie>();

            foreach (DeclarationDtsMsaEtablissement etablissement in Entreprise.MSAEtablissements)
            {
                foreach (DeclarationDtsMsaSalarie salarie in etablissement.Salaries)
                {
                    if (!listeSalaries.Contains(salarie))
                    {
                        listeSalaries.Add(salarie);
                    }
                }
            }

            // The result is ordered by employee Code through CompareSalaries; List.Sort is not
            // stable, so employees with equal codes may come out in any order.
            listeSalaries.Sort(CompareSalaries);

            return listeSalaries;
        }

        /// <summary>
        /// CompareSalaries.
        /// </summary>
        /// <param name="x">Cell1.</param>
        /// <param name="y">Cell2.</param>
        /// <returns>le truc.</returns>
        public static int CompareSalaries(DeclarationDtsMsaSalarie x, DeclarationDtsMsaSalarie y)
        {
            // Culture-sensitive string comparison of Code; the first employee's Code must not be
            // null.
            return x.Code.CompareTo(y.Code);
        }

        /// <summary>
        /// GetAllEtablissements : Renvoi tous les établissements de la déclaration sans les doublons.
        /// </summary>
        /// <param name="mainManager">Manager de DS.</param>
        /// <returns>Liste des établissements.</returns>
        public List<IEtablissement> GetAllEtablissements(IPaieMainManager mainManager)
        {
            // Built from the source declaration's establishment list rather than the tree,
            // resolving each IdEtablissement through the dossier manager. Entries whose lookup
            // returns null are skipped, and the order follows Msa.MSAEtablissements.
            List<IEtablissement> listeEtablissements = new List<IEtablissement>();

            foreach (IMSAEtablissement msaEtablissement in Msa.MSAEtablissements)
            {
                IEtablissement etablissement = mainManager.DossierManager.GetEtablissementByPK(msaEtablissement.IdEtablissement);
                if (etablissement != null)
                {
                    listeEtablissements.Add(etablissement);
                }
            }

            return listeEtablissements;
        }

        /// <summary>
        /// UpdateSalarieEtablissementEntreprise : UpdateSalarieEtablissementEntreprise.
        /// </summary>
        /// <param name="salarie">Salarie.</param>
        public void UpdateSalarieEtablissementEntreprise(DeclarationDtsMsaSalarie salarie)
        {
            // Adds the employee to the enterprise-level establishment only when GetSalarie finds
            // no existing entry for the same IdSalarie and IdMSAEtablissement, so repeated calls
            // do not add it twice; nothing happens while that establishment is null.
            if (LigneMSAEtablissementEntreprise != null)
            {
                var ligne = LigneMSAEtablissementEntreprise.GetSalarie(salarie.IdSalarie, salarie.IdMSAEtablissement);
                if (ligne == null)
                {
                    LigneMSAEtablissementEntreprise.Salaries.Add(salarie);
                }
            }
        }

        /// <summary>
        /// CompareAssiettesRemunerations.
        /// </summary>
        /// <param name="x">x.</param>
        /// <param name="y">y.</param>
        /// <returns>le truc.</returns>
        public static int CompareAssiettesRemunerations(DeclarationDtsMsaElementCalcul x, DeclarationDtsMsaElementCalcul y)
        {
            // Orders two calculation elements by the value MSAPaieHelper.GetTypeElementCalcul
            // returns for each type, using that value's own CompareTo, not by the raw type string.
            return MSAPaieHelper.GetTypeElementCalcul(x.TypeElement).CompareTo(MSAPaieHelper.GetTypeElementCalcul(y.TypeElement));
        }

        /// <summary>
        /// GetListeElementsEtablissement.
        /// </summary>
        /// <param name="identifiantEtablissement">identifiantEtablissement.</param>
        /// <param name="listeChangementsSituationRemuneration">listeChangementsSituationRemuneration.</param>
        /// <param name="allEtablissements">allEtablissements.</param>
        /// <returns>la liste.</returns>
        private List<DeclarationDtsMsaBase> GetListeElementsEtablissement(string identifiantEtablissement, List<DeclarationDtsMsaLigneSalarie> listeChangementsSituationRemuneration, bool allEtablissements)
        {
            // Keeps the input order, which Charge has already sorted, and returns the lines as
            // base-type items so they can be appended straight into the flat list.
            List<DeclarationDtsMsaBase> listeCSRemuneration = new List<DeclarationDtsMsaBase>();

            foreach (DeclarationDtsMsaLigneSalarie changementSituationRemuneration in listeChangementsSituationRemuneration)
            {
                // With allEtablissements set, the identifier is ignored and every line is kept;
                // MergeListes uses this in LUCEA mode and passes null as the identifier.
                if (allEtablissements || changementSituationRemuneration.IdMSAEtablissement == identifiantEtablissement)
                {
                    listeCSRemuneration.Add(changementSituationRemuneration);
                }
            }

            return listeCSRemuneration;
        }

        /// <summary>
        /// MergeListes.
        /// </summary>
        /// <param name="listeEntrepriseEtablissements">listeEntrepriseEtablissements.</param>
        /// <param name="listeChangementsSituationRemuneration">listeChangementsSituationRemuneration.</param>
        /// <returns>la liste.</returns>
        private List<DeclarationDtsMsaBase> MergeListes(List<DeclarationDtsMsaBase> listeEntrepriseEtablissements, List<DeclarationDtsMsaLigneSalarie> listeChangementsSituationRemuneration)
        {
            // Builds the flat display list. In LUCEA mode it is the enterprise (when it sorted
            // first), then the enterprise-level establishment, then all employee lines, or an
            // empty list when there are no such lines. Otherwise each entry is copied in sorted
            // order, and each establishment is immediately followed by its own lines. Example:
            // entries [enterprise, A, B] with lines a1 and a2 for A only give [enterprise, A, a1,
            // a2], and B is dropped.
            List<DeclarationDtsMsaBase> listeMerged = new List<DeclarationDtsMsaBase>();

            if (ModeLUCEA)
            {
                List<DeclarationDtsMsaBase> listeElementsEtablissement = GetListeElementsEtablissement(null, listeChangementsSituationRemuneration, true);

                if (listeElementsEtablissement.Count > 0)
                {
                    // Whether index 0 is the enterprise depends on the sort done in Charge; when
                    // it is not, the enterprise is left out of the LUCEA list.
                    if (listeEntrepriseEtablissements[0] is DeclarationDtsMsaEntreprise)
                    {
                        listeMerged.Add(listeEntrepriseEtablissements[0]);
                    }

                    // In LUCEA mode this single establishment line heads every employee line,
                    // whatever establishment each line names.
                    listeMerged.Add(LigneMSAEtablissementEntreprise);
                    listeMerged.AddRange(listeElementsEtablissement);
                }
            }
            else
            {
                foreach (DeclarationDtsMsaBase item in listeEntrepriseEtablissements)
                {
                    if (item is DeclarationDtsMsaEtablissement)
                    {
                        List<DeclarationDtsMsaBase> listeElementsEtablissement = GetListeElementsEtablissement((item as DeclarationDtsMsaEtablissement).IdMSAEtablissement, listeChangementsSituationRemuneration, false);

                        // Establishments with no employee lines are left out of the flat list;
                        // items that are not establishments, such as the enterprise, are always
                        // copied.
                        if (listeElementsEtablissement.Count > 0)
                        {
                            listeMerged.Add(item);
                            listeMerged.AddRange(listeElementsEtablissement);
                        }
                    }
                    else
                    {
                        listeMerged.Add(item);
                    }
                }
            }

            return listeMerged;
        }

        /// <summary>
        /// FindCurrentSalarie.
        /// </summary>
        /// <param name="currentEtablissement">currentEtablissement.</param>
        /// <param name="ligneDeclarationSalarie">ligneDeclarationSalarie.</param>
        /// <param name="msaSalaries">msaSalaries.</param>
        /// <returns>le salarie.</returns>
        private DeclarationDtsMsaSalarie FindCurrentSalarie(DeclarationDtsMsaEtablissement currentEtablissement, ILigneMSASalarie ligneDeclarationSalarie, List<IMSASalarie> msaSalaries)
        {
            // Reuses an employee already attached to this establishment with the same IdMSAEntite,
            // using plain string equality here.
            foreach (DeclarationDtsMsaSalarie salarie in currentEtablissement.Salaries)
            {
                if (salarie.IdMSAEntite == ligneDeclarationSalarie.IdMSAEntite)
                {
                    return salarie;
                }
            }

            // Otherwise looks for the source employee whose InstanceId equals the line's
            // IdMSAEntite; without such a match the result is null and Charge drops the line.
            IMSASalarie msaSalarie = msaSalaries.Find(item => item.InstanceId == ligneDeclarationSalarie.IdMSAEntite);

            if (msaSalarie != null)
            {
                // The new employee gets the source employee's Code and a flag that is true unless
                // Declare is Non. This method does not add it to currentEtablissement.Salaries; it
                // passes the establishment and this declaration to the constructor.
                return new DeclarationDtsMsaSalarie(this, ligneDeclarationSalarie, currentEtablissement, msaSalarie.Code, msaSalarie.Declare != DeclareEnum.Non);
            }

            return null;
        }

        /// <summary>
        /// FindCurrentEtablissement.
        /// </summary>
        /// <param name="ligneDeclarationSalarie">ligneDeclarationSalarie.</param>
        /// <returns>l'établissement.</returns>
        private DeclarationDtsMsaEtablissement FindCurrentEtablissement(ILigneMSASalarie ligneDeclarationSalarie)
        {
            // Matches the line's IdentifiantEtablissement against IdMSAEtablissement in the
            // enterprise's establishments; the first match is returned, or null when none matches.
            return Entreprise.MSAEtablissements.Find(item => item.IdMSAEtablissement == ligneDeclarationSalarie.IdentifiantEtablissement);
        }

        /// <summary>
        /// Charge : Chargement de la déclaration.
        /// </summary>
        /// <param name="mainManager">Manager de DS.</param>
        /// <param name="asyncProgress">Progression.</param>
        /// <param name="errorContainer">Conteneur d'erreurs.</param>
        private void Charge(IPaieMainManager mainManager, byte asyncProgress, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
        {
            // numeroLigne drives the progress percentage, and tailleListeLignesMSA is its
            // denominator: the total count of raw lines, including lines that are not employee
            // lines.
            int numeroLigne = 1;
            // When there are no lines, the second pass below never runs, so the progress division
            // never sees a zero count.
            int tailleListeLignesMSA = Msa.LignesMSAAncetre.Count;

            List<DeclarationDtsMsaBase> listeEntrepriseEtablissements = new List<DeclarationDtsMsaBase>();
            List<DeclarationDtsMsaLigneSalarie> listeChangementsSituationRemuneration = new List<DeclarationDtsMsaLigneSalarie>();
            // Both passes below enumerate this copy of the source lines.
            List<ILigneMSAAncetre> listeLignesMSARestantes = new List<ILigneMSAAncetre>(Msa.LignesMSAAncetre);

            // #1 Recupère l'entreprise.
            ILigneMSAAncetre ligneDeclaration = listeLignesMSARestantes.Find(item => item is ILigneMSAEntreprise);
            // Find returns the first enterprise line, or null when there is none, and the
            // constructor receives it as is. Because the enterprise is always added, the list
            // below is never empty.
            Entreprise = new DeclarationDtsMsaEntreprise(this, ligneDeclaration);
            listeEntrepriseEtablissements.Add(Entreprise);

            // #2 Recupère les établissement.
            List<ILigneMSAAncetre>.Enumerator enumeratorEtablissements = listeLignesMSARestantes.GetEnumerator();
            ILigneMSAAncetre ligneSource;
            // First pass: only lines implementing ILigneMSAEtablissement are handled; every other
            // line is left for the employee pass.
            while (enumeratorEtablissements.MoveNext())
            {
                ligneSource = enumeratorEtablissements.Current;
                ILigneMSAEtablissement ligneMsaEtablissement = ligneSource as ILigneMSAEtablissement;
                if (ligneMsaEtablissement != null)
                {
                    // The Find lambda on the next line reads ligneDeclaration, so it has to hold
                    // the current line before the search runs.
                    ligneDeclaration = ligneSource;
                    // Several raw lines with the same IdMSAEntite make one establishment: the
                    // first creates it, and each later one only adds its calculation elements
                    // through UpdateElementsCalculAssiette.
                    DeclarationDtsMsaBase etablissement = listeEntrepriseEtablissements.Find(item => item.IdMSAEntite == ligneDeclaration.IdMSAEntite);
                    bool etablissementExistant = etablissement != null;
                    if (etablissementExistant)
                    {
                        (etablissement as DeclarationDtsMsaEtablissement).UpdateElementsCalculAssiette(ligneSource as ILigneMSAEtablissement);
                    }
                    else
                    {
                        DeclarationDtsMsaBase nouvelEtablissement = new DeclarationDtsMsaEtablissement(this, ligneDeclaration);
                        listeEntrepriseEtablissements.Add(nouvelEtablissement);

                        // The new establishment whose IdMSAEtablissement equals the declaration's
                        // enterprise identifier becomes the enterprise-level line; if several
                        // distinct ones match, the last one created is kept.
                        if (nouvelEtablissement.IdMSAEtablissement == Msa.IdentifiantEntreprise)
                        {
                            LigneMSAEtablissementEntreprise = nouvelEtablissement as DeclarationDtsMsaEtablissement;
                        }
                    }
                }
            }

            // Runs only after every establishment line has been merged, so each saved assessment
            // list includes the elements contributed by all of that establishment's lines.
            foreach (DeclarationDtsMsaBase etablissement in listeEntrepriseEtablissements)
            {
                DeclarationDtsMsaEtablissement etablissementDeclaration = etablissement as DeclarationDtsMsaEtablissement;
                if (etablissementDeclaration != null)
                {
                    etablissementDeclaration.SauveListeCalculAssiette();
                }
            }

            // Orders establishments by Code and any other pair by CodeArticle; MergeListes later
            // emits the entries in this order.
            listeEntrepriseEtablissements.Sort(CompareEtablissements);

            // #3 Recupère les salariées.
            List<IMSASalarie> msaSalaries = new List<IMSASalarie>(Msa.MSASalaries);
            // Always true, because the enterprise entry was added above.
            if (listeEntrepriseEtablissements.Count > 0)
            {
                List<ILigneMSAAncetre>.Enumerator enumeratorSalaries = listeLignesMSARestantes.GetEnumerator();
                // Second pass: employee-level lines, identified by ILigneMSASalarie, are turned
                // into line objects tied to their establishment and employee.
                while (enumeratorSalaries.MoveNext())
                {
                    ligneSource = enumeratorSalaries.Current;
                    // These are declared inside the loop, so each line starts with no current
                    // establishment or employee, and both are looked up afresh for every line.
                    DeclarationDtsMsaEtablissement currentEtablissement = null;
                    DeclarationDtsMsaSalarie currentSalarie = null;
                    DeclarationDtsMsaLigneSalarie currentLigne = null;
                    ILigneMSASalarie ligneDeclarationSalarie = ligneSource as ILigneMSASalarie;
                    if (ligneDeclarationSalarie != null)
                    {
                        if (currentSalarie == null || currentSalarie.IdMSAEntite != ligneDeclarationSalarie.IdMSAEntite)
                        {
                            if (currentEtablissement == null || currentEtablissement.IdMSAEtablissement != ligneDeclarationSalarie.IdentifiantEtablissement)
                            {
                                currentEtablissement = FindCurrentEtablissement(ligneDeclarationSalarie);
                            }

                            if (currentEtablissement == null)
                            {
                                // Lines naming an unknown establishment are dropped; continue also
                                // skips the progress update below, so such lines do not advance
                                // numeroLigne.
                                continue;
                            }

                            currentSalarie = FindCurrentSalarie(currentEtablissement, ligneDeclarationSalarie, msaSalaries);
                        }

                        if (currentSalarie == null)
                        {
                            // A line whose employee cannot be found or created is dropped, and
                            // progress is not updated for it either.
                            continue;
                        }

                        // The checks below go in order and the first matching interface decides
                        // the line type; a line matching none of them leaves currentLigne null and
                        // nothing is added to the list.
                        ILigneMSARemunerationSalaires1 remuneration31 = ligneSource as ILigneMSARemunerationSalaires1;
                        if (remuneration31 != null)
                        {
                            // Raw PE31 lines are merged when an earlier PE31 object matches on all
                            // of: the same establishment, the same employee entity, and a
                            // DateFinPeriode equal to this line's end date after ToDateTime.
                            // Example: two raw PE31 lines for one employee, establishment and end
                            // date give one object, and the second only feeds
                            // UpdateElementsRemuneration. Objects without an end date never match.
                            DeclarationDtsMsaBase remuneration31que = listeChangementsSituationRemuneration.Find(item => item is DeclarationDtsMsaRemuneration31 && (item as DeclarationDtsMsaRemuneration31).IdMSAEtablissement == (ligneSource as ILigneMSARemunerationSalaires1).IdentifiantEtablissement && PaieOutils.CompareNullableProperty((item as DeclarationDtsMsaRemuneration31).IdMSAEntite, (ligneSource as ILigneMSARemunerationSalaires1).IdMSAEntite) == 0 && (item as DeclarationDtsMsaRemuneration31).DateFinPeriode.HasValue && (item as DeclarationDtsMsaRemuneration31).DateFinPeriode == remuneration31.DateFinPeriode.ToDateTime());
                            bool remuneration31Existante = remuneration31que != null;
                            if (remuneration31Existante)
                            {
                                (remuneration31que as DeclarationDtsMsaRemuneration31).UpdateElementsRemuneration(ligneSource as ILigneMSARemunerationSalaires1);
                            }
                            else
                            {
                                // Each line constructor receives this declaration, the raw line
                                // and the employee it belongs to.
                                currentLigne = new DeclarationDtsMsaRemuneration31(this, ligneSource, currentSalarie);
                            }
                        }
                        else if (ligneSource is ILigneMSARemunerationSalaires2)
                        {
                            currentLigne = new DeclarationDtsMsaRemuneration32(this, ligneSource, currentSalarie);
                        }
                        else if (ligneSource is ILigneMSASituationDatesActivite)
                        {
                            currentLigne = new DeclarationDtsMsaChgtSitu_DatesActivite(this, ligneSource, currentSalarie);
                        }
                        else if (ligneSource is ILigneMSASituationSuspensionContrat)
                        {
                            currentLigne = new DeclarationDtsMsaChgtSitu_SuspensionContrat(this, ligneSource, currentSalarie);
                        }
                        else if (ligneSource is ILigneMSASituationEltsContrat)
                        {
                            currentLigne = new DeclarationDtsMsaChgtSitu_ElementsContrat(this, ligneSource, currentSalarie);
                        }
                        else if (ligneSource is ILigneMSASituationEltsComplementaires)
                        {
                            currentLigne = new DeclarationDtsMsaChgtSitu_ElementsComplementaires(this, ligneSource, currentSalarie);
                        }
                        else if (ligneSource is ILigneMSAFacteurRisquePenibilite)
                        {
                            currentLigne = new DeclarationDtsMsaRisquesFacteursPenibilite(this, ligneSource, currentSalarie);
                        }

                        // A merged PE31 line leaves currentLigne null, so the object it merged
                        // into is not added a second time.
                        if (currentLigne != null)
                        {
                            listeChangementsSituationRemuneration.Add(currentLigne);
                        }
                    }

                    if (asyncProgress == 1)
                    {
                        int taux = (int)Math.Truncate((decimal)(numeroLigne++ * 100 / tailleListeLignesMSA));
                        PaieOutils.AffichageProgression.Progression_SetInfosAvancement(asyncProgress, "Chargement de la déclaration...", taux);
                    }
                }

                // Each employee's Remunerations list is sorted with the non-LUCEA comparer, which
                // groups by establishment first, whatever the mode.
                foreach (DeclarationDtsMsaBase itemEtablissement in listeEntrepriseEtablissements)
                {
                    if (itemEtablissement is DeclarationDtsMsaEtablissement)
                    {
                        foreach (DeclarationDtsMsaSalarie salarie in (itemEtablissement as DeclarationDtsMsaEtablissement).Salaries)
                        {
                            salarie.Remunerations.Sort(CompareChangementsSituationRemunerations);
                        }
                    }
                }

                if (ModeLUCEA)
                {
                    // The LUCEA ordering ignores the establishment, so one employee's lines from
                    // different establishments sit together, matching the single-header layout
                    // built by MergeListes.
                    listeChangementsSituationRemuneration.Sort(CompareChangementsSituationRemunerationsLUCEA);
                }
                else
                {
                    // Grouping by establishment first keeps each establishment's lines contiguous,
                    // which is the order GetListeElementsEtablissement preserves when MergeListes
                    // pulls them out per establishment.
                    listeChangementsSituationRemuneration.Sort(CompareChangementsSituationRemunerations);
                }

                // Replaces the empty list set in the constructor.
                ListeLignesAPlat = MergeListes(listeEntrepriseEtablissements, listeChangementsSituationRemuneration);
            }
        }

        /// <summary>
        /// AddTypeElement.
        /// </summary>
        /// <param name="listeCalculs">listeCalculs.</param>
        /// <param name="newElt">newElt.</param>
        /// <param name="indice">indice.</param>
        public void AddTypeElement(BindingList<DeclarationDtsMsaElementCalcul> listeCalculs, DeclarationDtsMsaElementCalcul newElt, int indice)
        {
            // Inserts newElt before the first element, from indice onward, whose TypeElement is
            // not lower than newElt's, by string CompareTo. On an equal type the new element goes
            // before the existing one. The list must already be sorted from indice onward, and
            // newElt.TypeElement must not be null. Example: list [A, C], new B, indice 0: B is
            // greater than A, so the call recurses with 1, and B is lower than C, so B is inserted
            // at 1 to give [A, B, C].
            if (listeCalculs.Count > 0)
            {
                // An indice at or past the end appends, which also ends the recursion.
                if (indice >= listeCalculs.Count)
                {
                    listeCalculs.Add(newElt);
                }
                else
                {
                    if (newElt.TypeElement.CompareTo(listeCalculs[indice].TypeElement) > 0)
                    {
                        // Recurses one position at a time, so the depth can reach the list's
                        // length.
                        AddTypeElement(listeCalculs, newElt, indice + 1);
                    }
                    else
                    {
                        listeCalculs.Insert(indice, newElt);
                    }
                }
            }
            else
            {
                listeCalculs.Add(newElt);
            }
        }

        /// <summary>
        /// CompareEtablissements.
        /// </summary>
        /// <param name="x">L'elementnumerique1.</param>
        /// <param name="y">L'elementnumerique2.</param>
        /// <returns>0 Si x est égal à y, 1 si x supèrieur à y, et -1 si x inférieur à y.</returns>
        public static int CompareEtablissements(DeclarationDtsMsaBase x, DeclarationDtsMsaBase y)
        {
            // Two establishments are ordered by their Code; any other pair, such as the enterprise
            // against an establishment, is ordered by CodeArticle. Both comparisons go through the
            // null-tolerant helper.
            if (x is DeclarationDtsMsaEtablissement && y is DeclarationDtsMsaEtablissement)
            {
                return PaieOutils.CompareNullableProperty((x as DeclarationDtsMsaEtablissement).Code, (y as DeclarationDtsMsaEtablissement).Code);
            }

            return PaieOutils.CompareNullableProperty(x.CodeArticle, y.CodeArticle);
        }

        /// <summary>
        /// CompareRemunerations.
        /// </summary>
        /// <param name="x">L'elementnumerique1.</param>
        /// <param name="y">L'elementnumerique2.</param>
        /// <returns>0 Si x est égal à y, 1 si x supèrieur à y, et -1 si x inférieur à y.</returns>
        public static int CompareRemunerations(DeclarationDtsMsaBase x, DeclarationDtsMsaBase y)
        {
            // Two PE31 or two PE32 items are ordered by start date. Never returns 0, and returns 1
            // when either date is missing.
            if (x is DeclarationDtsMsaRemuneration31 && y is DeclarationDtsMsaRemuneration31)
            {
                DateTime? xDate = (x as DeclarationDtsMsaRemuneration31).DateDebutPeriode;
                DateTime? yDate = (y as DeclarationDtsMsaRemuneration31).DateDebutPeriode;

                if (xDate.HasValue && yDate.HasValue && xDate.Value < yDate.Value)
                {
                    return -1;
                }

                return 1;
            }
            else if (x is DeclarationDtsMsaRemuneration32 && y is DeclarationDtsMsaRemuneration32)
            {
                // Here yDate holds x's date and xDate holds y's, so the result is still -1 only
                // when x's start date is earlier, the same rule as for two PE31 items.
                DateTime? yDate = (x as DeclarationDtsMsaRemuneration32).DateDebutPeriode;
                DateTime? xDate = (y as DeclarationDtsMsaRemuneration32).DateDebutPeriode;

                if (yDate.HasValue && xDate.HasValue && yDate.Value < xDate.Value)
                {
                    return -1;
                }

                return 1;
            }
            else if (x is DeclarationDtsMsaRemuneration31 && y is DeclarationDtsMsaRemuneration32)
            {
                // Example: a PE31 and a PE32 both starting on the same day give -1, so the PE31
                // comes first.
                DateTime? xDate = (x as DeclarationDtsMsaRemuneration31).DateDebutPeriode;
                DateTime? yDate = (y as DeclarationDtsMsaRemuneration32).DateDebutPeriode;

                // A PE31 with the same date as a PE32, or both without a date, sorts first; a date
                // present on only one side is ordered by the null-tolerant comparison.
                if (xDate.HasValue == yDate.HasValue && (!xDate.HasValue || (xDate.GetValueOrDefault() == yDate.GetValueOrDefault())))
                {
                    return -1;
                }

                return PaieOutils.CompareNullableProperty(xDate, yDate);
            }
            else
            {
                // Mirror of the previous branch for a PE32 against a PE31: equal dates, or both
                // missing, give 1 so the PE31 still sorts first, and otherwise x's date is
                // compared with y's.
                DateTime? yDate = (x as DeclarationDtsMsaRemuneration32).DateDebutPeriode;
                DateTime? xDate = (y as DeclarationDtsMsaRemuneration31).DateDebutPeriode;

                if (yDate.HasValue == xDate.HasValue && (!yDate.HasValue || (yDate.GetValueOrDefault() == xDate.GetValueOrDefault())))
                {
                    return 1;
                }

                return PaieOutils.CompareNullableProperty(yDate, xDate);
            }
        }

        /// <summary>
        /// GetInfosLigne : GetInfosLigne.
        /// </summary>
        /// <param name="elementDeclaration">Element de declaration.</param>
        /// <param name="identifiantEtablissement">Id etablissement.</param>
        /// <param name="identifiantSalarie">Id salarie.</param>
        /// <param name="nomSalarie">Nom salarie.</param>
        /// <param name="prenomSalarie">Prenom salarie.</param>
        /// <param name="dateNaissance">Date naiss.</param>
        /// <param name="codeArticle">Code article.</param>
        /// <param name="dateSignificative">Date significative.</param>
        private static void GetInfosLigne(DeclarationDtsMsaBase elementDeclaration, ref string identifiantEtablissement, ref string identifiantSalarie, ref string nomSalarie, ref string prenomSalarie, ref DateTime? dateNaissance, ref string codeArticle, ref DateTime? dateSignificative)
        {
            // Reads the sort keys of a line: establishment, employee identity, birth date, an
            // article code and one significant date. The code is chosen from the concrete type,
            // not read from CodeArticle. A type not listed here leaves every ref argument as the
            // caller set it.
            if (elementDeclaration is DeclarationDtsMsaChgtSitu_DatesActivite)
            {
                identifiantEtablissement = (elementDeclaration as DeclarationDtsMsaChgtSitu_DatesActivite).IdMSAEtablissement;
                identifiantSalarie = (elementDeclaration as DeclarationDtsMsaChgtSitu_DatesActivite).IdentifiantSalarie;
                nomSalarie = (elementDeclaration as DeclarationDtsMsaChgtSitu_DatesActivite).NomSalarie;
                prenomSalarie = (elementDeclaration as DeclarationDtsMsaChgtSitu_DatesActivite).PrenomSalarie;
                dateNaissance = (elementDeclaration as DeclarationDtsMsaChgtSitu_DatesActivite).DateNaissance;
                codeArticle = "PE21";

                // A PE21 line uses its new start date, or otherwise its new end date; at least one
                // of the two must have a value.
                if ((elementDeclaration as DeclarationDtsMsaChgtSitu_DatesActivite).NouvelleDateDebut != null)
                {
                    dateSignificative = (elementDeclaration as DeclarationDtsMsaChgtSitu_DatesActivite).NouvelleDateDebut.Value;
                }
                else
                {
                    dateSignificative = (elementDeclaration as DeclarationDtsMsaChgtSitu_DatesActivite).NouvelleDateFin.Value;
                }
            }
            else if (elementDeclaration is DeclarationDtsMsaChgtSitu_SuspensionContrat)
            {
                identifiantEtablissement = (elementDeclaration as DeclarationDtsMsaChgtSitu_SuspensionContrat).IdMSAEtablissement;
                identifiantSalarie = (elementDeclaration as DeclarationDtsMsaChgtSitu_SuspensionContrat).IdentifiantSalarie;
                nomSalarie = (elementDeclaration as DeclarationDtsMsaChgtSitu_SuspensionContrat).NomSalarie;
                prenomSalarie = (elementDeclaration as DeclarationDtsMsaChgtSitu_SuspensionContrat).PrenomSalarie;
                dateNaissance = (elementDeclaration as DeclarationDtsMsaChgtSitu_SuspensionContrat).DateNaissance;
                codeArticle = "PE22";

                // A PE22 line uses its suspension start date, or otherwise its suspension end
                // date; at least one of the two must have a value.
                if ((elementDeclaration as DeclarationDtsMsaChgtSitu_SuspensionContrat).DateDebutSuspension != null)
                {
                    dateSignificative = (elementDeclaration as DeclarationDtsMsaChgtSitu_SuspensionContrat).DateDebutSuspension.Value;
                }
                else
                {
                    dateSignificative = (elementDeclaration as DeclarationDtsMsaChgtSitu_SuspensionContrat).DateFinSuspension.Value;
                }
            }
            else if (elementDeclaration is DeclarationDtsMsaChgtSitu_ElementsComplementaires)
            {
                identifiantEtablissement = (elementDeclaration as DeclarationDtsMsaChgtSitu_ElementsComplementaires).IdMSAEtablissement;
                identifiantSalarie = (elementDeclaration as DeclarationDtsMsaChgtSitu_ElementsComplementaires).IdentifiantSalarie;
                nomSalarie = (elementDeclaration as DeclarationDtsMsaChgtSitu_ElementsComplementaires).NomSalarie;
                prenomSalarie = (elementDeclaration as DeclarationDtsMsaChgtSitu_ElementsComplementaires).PrenomSalarie;
                dateNaissance = (elementDeclaration as DeclarationDtsMsaChgtSitu_ElementsComplementaires).DateNaissance;
                codeArticle = "PE24";

                // A PE24 line without DateEffet leaves dateSignificative as passed in, which is
                // null from the comparers below.
                if ((elementDeclaration as DeclarationDtsMsaChgtSitu_ElementsComplementaires).DateEffet != null)
                {
                    dateSignificative = (elementDeclaration as DeclarationDtsMsaChgtSitu_ElementsComplementaires).DateEffet.Value;
                }
            }
            else if (elementDeclaration is DeclarationDtsMsaChgtSitu_ElementsContrat)
            {
                identifiantEtablissement = (elementDeclaration as DeclarationDtsMsaChgtSitu_ElementsContrat).IdMSAEtablissement;
                identifiantSalarie = (elementDeclaration as DeclarationDtsMsaChgtSitu_ElementsContrat).IdentifiantSalarie;
                nomSalarie = (elementDeclaration as DeclarationDtsMsaChgtSitu_ElementsContrat).NomSalarie;
                prenomSalarie = (elementDeclaration as DeclarationDtsMsaChgtSitu_ElementsContrat).PrenomSalarie;
                dateNaissance = (elementDeclaration as DeclarationDtsMsaChgtSitu_ElementsContrat).DateNaissance;
                codeArticle = "PE23";

                // Like PE24, a PE23 line contributes a date only when DateEffet is set.
                if ((elementDeclaration as DeclarationDtsMsaChgtSitu_ElementsContrat).DateEffet != null)
                {
                    dateSignificative = (elementDeclaration as DeclarationDtsMsaChgtSitu_ElementsContrat).DateEffet.Value;
                }
            }
            else if (elementDeclaration is DeclarationDtsMsaRemuneration31)
            {
                identifiantEtablissement = (elementDeclaration as DeclarationDtsMsaRemuneration31).IdMSAEtablissement;
                identifiantSalarie = (elementDeclaration as DeclarationDtsMsaRemuneration31).IdentifiantSalarie;
                nomSalarie = (elementDeclaration as DeclarationDtsMsaRemuneration31).NomSalarie;
                prenomSalarie = (elementDeclaration as DeclarationDtsMsaRemuneration31).PrenomSalarie;
                dateNaissance = (elementDeclaration as DeclarationDtsMsaRemuneration31).DateNaissance;
                codeArticle = "PE31";

                // Remunerations prefer the start date of their period, fall back to the end date,
                // and leave the date unchanged when both are missing.
                if ((elementDeclaration as DeclarationDtsMsaRemuneration31).DateDebutPeriode != null)
                {
                    dateSignificative = (elementDeclaration as DeclarationDtsMsaRemuneration31).DateDebutPeriode.Value;
                }
                else if ((elementDeclaration as DeclarationDtsMsaRemuneration31).DateFinPeriode != null)
                {
                    dateSignificative = (elementDeclaration as DeclarationDtsMsaRemuneration31).DateFinPeriode.Value;
                }
            }
            else if (elementDeclaration is DeclarationDtsMsaRemuneration32)
            {
                identifiantEtablissement = (elementDeclaration as DeclarationDtsMsaRemuneration32).IdMSAEtablissement;
                identifiantSalarie = (elementDeclaration as DeclarationDtsMsaRemuneration32).IdentifiantSalarie;
                nomSalarie = (elementDeclaration as DeclarationDtsMsaRemuneration32).NomSalarie;
                prenomSalarie = (elementDeclaration as DeclarationDtsMsaRemuneration32).PrenomSalarie;
                dateNaissance = (elementDeclaration as DeclarationDtsMsaRemuneration32).DateNaissance;
                codeArticle = "PE32";
                // PE32 applies the same start-then-end date rule as PE31.
                if ((elementDeclaration as DeclarationDtsMsaRemuneration32).DateDebutPeriode != null)
                {
                    dateSignificative = (elementDeclaration as DeclarationDtsMsaRemuneration32).DateDebutPeriode.Value;
                }
                else if ((elementDeclaration as DeclarationDtsMsaRemuneration32).DateFinPeriode != null)
                {
                    dateSignificative = (elementDeclaration as DeclarationDtsMsaRemuneration32).DateFinPeriode.Value;
                }
            }
            else if (elementDeclaration is DeclarationDtsMsaRisquesFacteursPenibilite)
            {
                identifiantEtablissement = (elementDeclaration as DeclarationDtsMsaRisquesFacteursPenibilite).IdMSAEtablissement;
                identifiantSalarie = (elementDeclaration as DeclarationDtsMsaRisquesFacteursPenibilite).IdentifiantSalarie;
                nomSalarie = (elementDeclaration as DeclarationDtsMsaRisquesFacteursPenibilite).NomSalarie;
                prenomSalarie = (elementDeclaration as DeclarationDtsMsaRisquesFacteursPenibilite).PrenomSalarie;
                dateNaissance = (elementDeclaration as DeclarationDtsMsaRisquesFacteursPenibilite).DateNaissance;
                codeArticle = "PE33";
                // PE33 lines use the same start-then-end date rule as the remuneration lines.
                if ((elementDeclaration as DeclarationDtsMsaRisquesFacteursPenibilite).DateDebutPeriode != null)
                {
                    dateSignificative = (elementDeclaration as DeclarationDtsMsaRisquesFacteursPenibilite).DateDebutPeriode.Value;
                }
                else if ((elementDeclaration as DeclarationDtsMsaRisquesFacteursPenibilite).DateFinPeriode != null)
                {
                    dateSignificative = (elementDeclaration as DeclarationDtsMsaRisquesFacteursPenibilite).DateFinPeriode.Value;
                }
            }
        }

        /// <summary>
        /// EstChangementDeSituation.
        /// </summary>
        /// <param name="codeArticle">codeArticle.</param>
        /// <returns>booléen.</returns>
        private static bool EstChangementDeSituation(string codeArticle)
        {
            // Article codes for situation changes: PE21 to PE24.
            return codeArticle == "PE21" ||
                   codeArticle == "PE22" ||
                   codeArticle == "PE23" ||
                   codeArticle == "PE24";
        }

        /// <summary>
        /// EstRemuneration.
        /// </summary>
        /// <param name="codeArticle">codeArticle.</param>
        /// <returns>booléen.</returns>
        private static bool EstRemuneration(string codeArticle)
        {
            // Article codes for remunerations: PE31 and PE32.
            return codeArticle == "PE31" ||
                   codeArticle == "PE32";
        }

        /// <summary>
        /// CompareSituationRemunerationCommun.
        /// </summary>
        /// <param name="identifiantSalarie1">identifiantSalarie1.</param>
        /// <param name="nomSalarie1">nomSalarie1.</param>
        /// <param name="prenomSalarie1">prenomSalarie1.</param>
        /// <param name="dateNaissance1">dateNaissance1.</param>
        /// <param name="codeArticle1">codeArticle1.</param>
        /// <param name="dateSignificative1">dateSignificative1.</param>
        /// <param name="identifiantSalarie2">identifiantSalarie2.</param>
        /// <param name="nomSalarie2">nomSalarie2.</param>
        /// <param name="prenomSalarie2">prenomSalarie2.</param>
        /// <param name="dateNaissance2">dateNaissance2.</param>
        /// <param name="identifiantEtablissement2">identifiantEtablissement2.</param>
        /// <param name="codeArticle2">codeArticle2.</param>
        /// <param name="dateSignificative2">dateSignificative2.</param>
        /// <returns>le truc.</returns>
        public static int CompareSituationRemunerationCommun(string identifiantSalarie1, string nomSalarie1, string prenomSalarie1, DateTime? dateNaissance1, string codeArticle1, DateTime? dateSignificative1, string identifiantSalarie2, string nomSalarie2, string prenomSalarie2, DateTime? dateNaissance2, string identifiantEtablissement2, string codeArticle2, DateTime? dateSignificative2)
        {
            // Sorts by employee identifier, then last name, then first name, then birth date, and
            // only then applies the article rules. Each key is first tested with plain equality,
            // and when it differs the null-tolerant helper gives the order. The
            // identifiantEtablissement2 parameter does not take part in any comparison here.
            if (identifiantSalarie1 == identifiantSalarie2)
            {
                if (nomSalarie1 == nomSalarie2)
                {
                    if (prenomSalarie1 == prenomSalarie2)
                    {
                        int val = PaieOutils.CompareNullableProperty(dateNaissance1, dateNaissance2);

                        if (val == 0)
                        {
                            // Situation changes sort before remunerations for the same employee,
                            // whatever their dates. Example: a PE22 against a PE31 gives -1.
                            if (EstChangementDeSituation(codeArticle1) && EstRemuneration(codeArticle2))
                            {
                                return -1;
                            }

                            if (EstChangementDeSituation(codeArticle2) && EstRemuneration(codeArticle1))
                            {
                                return 1;
                            }

                            // Les lignes PE33 sont placées après les autres articles.
                            if (codeArticle1 == "PE33" && codeArticle1 != codeArticle2)
                            {
                                return 1;
                            }

                            if (codeArticle2 == "PE33" && codeArticle1 != codeArticle2)
                            {
                                return -1;
                            }

                            // Les 31 et 32 sont triés selon leur date, la 31 passant avant la 32 à date égale.
                            if ((codeArticle1 == "PE31" && codeArticle2 == "PE32") || (codeArticle1 == "PE32" && codeArticle2 == "PE31"))
                            {
                                // A PE31 and a PE32 are ordered by their significant dates, and a
                                // tie goes to the PE31. Example: both dated the same day, with the
                                // PE31 on the left, gives -1.
                                int val2 = PaieOutils.CompareNullableProperty(dateSignificative1, dateSignificative2);

                                if (val2 == 0)
                                {
                                    return codeArticle1 == "PE31" ? -1 : 1;
                                }

                                return val2;
                            }
                            else if (codeArticle1 == "PE31" && codeArticle2 == "PE31")
                            {
                                // Two PE31 lines are ordered by date alone.
                                return PaieOutils.CompareNullableProperty(dateSignificative1, dateSignificative2);
                            }

                            // Every other pair, such as PE21 against PE23 or two PE32 lines, is
                            // ordered by article code, and lines with the same code are ordered by
                            // date.
                            int val1 = PaieOutils.CompareNullableProperty(codeArticle1, codeArticle2);

                            if (val1 == 0)
                            {
                                return PaieOutils.CompareNullableProperty(dateSignificative1, dateSignificative2);
                            }

                            return val1;
                        }

                        return val;
                    }

                    return PaieOutils.CompareNullableProperty(prenomSalarie1, prenomSalarie2);
                }

                return PaieOutils.CompareNullableProperty(nomSalarie1, nomSalarie2);
            }

            return PaieOutils.CompareNullableProperty(identifiantSalarie1, identifiantSalarie2);
        }

        /// <summary>
        /// CompareChangementsSituationRemunerationsLUCEA.
        /// </summary>
        /// <param name="x">L'elementnumerique1.</param>
        /// <param name="y">L'elementnumerique2.</param>
        /// <returns>le tri au sein d'une unité de gestion.</returns>
        public static int CompareChangementsSituationRemunerationsLUCEA(DeclarationDtsMsaBase x, DeclarationDtsMsaBase y)
        {
            // All keys start as empty strings or null, so a line type that GetInfosLigne does not
            // recognise sorts with those empty values.
            string identifiantSalarieX = string.Empty;
            string nomSalarieX = string.Empty;
            string prenomSalarieX = string.Empty;
            DateTime? dateNaissanceX = null;
            string identifiantEtablissementX = string.Empty;
            string codeArticleX = string.Empty;
            DateTime? dateSignificativeX = null;

            string identifiantSalarieY = string.Empty;
            string nomSalarieY = string.Empty;
            string prenomSalarieY = string.Empty;
            DateTime? dateNaissanceY = null;
            string identifiantEtablissementY = string.Empty;
            string codeArticleY = string.Empty;
            DateTime? dateSignificativeY = null;

            GetInfosLigne(x, ref identifiantEtablissementX, ref identifiantSalarieX, ref nomSalarieX, ref prenomSalarieX, ref dateNaissanceX, ref codeArticleX, ref dateSignificativeX);
            GetInfosLigne(y, ref identifiantEtablissementY, ref identifiantSalarieY, ref nomSalarieY, ref prenomSalarieY, ref dateNaissanceY, ref codeArticleY, ref dateSignificativeY);

            // Calls the shared comparison without an establishment step, so in LUCEA mode the
            // establishment never affects the order.
            return CompareSituationRemunerationCommun(identifiantSalarieX, nomSalarieX, prenomSalarieX, dateNaissanceX, codeArticleX, dateSignificativeX, identifiantSalarieY, nomSalarieY, prenomSalarieY, dateNaissanceY, identifiantEtablissementY, codeArticleY, dateSignificativeY);
        }

        /// <summary>
        /// CompareChangementsSituationRemunerations.
        /// </summary>
        /// <param name="x">L'elementnumerique1.</param>
        /// <param name="y">L'elementnumerique2.</param>
        /// <returns>0 Si x est égal à y, 1 si x supèrieur à y, et -1 si x inférieur à y.</returns>
        public static int CompareChangementsSituationRemunerations(DeclarationDtsMsaBase x, DeclarationDtsMsaBase y)
        {
            // Same key gathering as the LUCEA comparer, but lines are grouped by establishment
            // identifier before the shared comparison is applied.
            string identifiantSalarieX = string.Empty;
            string nomSalarieX = string.Empty;
            string prenomSalarieX = string.Empty;
            DateTime? dateNaissanceX = null;
            string identifiantEtablissementX = string.Empty;
            string codeArticleX = string.Empty;
            DateTime? dateSignificativeX = null;

            string identifiantSalarieY = string.Empty;
            string nomSalarieY = string.Empty;
            string prenomSalarieY = string.Empty;
            DateTime? dateNaissanceY = null;
            string identifiantEtablissementY = string.Empty;
            string codeArticleY = string.Empty;
            DateTime? dateSignificativeY = null;

            GetInfosLigne(x, ref identifiantEtablissementX, ref identifiantSalarieX, ref nomSalarieX, ref prenomSalarieX, ref dateNaissanceX, ref codeArticleX, ref dateSignificativeX);
            GetInfosLigne(y, ref identifiantEtablissementY, ref identifiantSalarieY, ref nomSalarieY, ref prenomSalarieY, ref dateNaissanceY, ref codeArticleY, ref dateSignificativeY);

            // Within one establishment the shared employee and article ordering applies; otherwise
            // the establishment identifiers alone decide, through the null-tolerant helper.
            if (identifiantEtablissementX == identifiantEtablissementY)
            {
                return CompareSituationRemunerationCommun(identifiantSalarieX, nomSalarieX, prenomSalarieX, dateNaissanceX, codeArticleX, dateSignificativeX, identifiantSalarieY, nomSalarieY, prenomSalarieY, dateNaissanceY, identifiantEtablissementY, codeArticleY, dateSignificativeY);
            }

            return PaieOutils.CompareNullableProperty(identifiantEtablissementX, identifiantEtablissementY);
        }
    }
}
