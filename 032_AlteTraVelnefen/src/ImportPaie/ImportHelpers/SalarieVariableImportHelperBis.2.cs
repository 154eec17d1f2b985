using System.Collections.Generic;
using AlteTra.Velnefen.Salaries.Const;
using AlteTra.Model.Common;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.PlanPaie.Const;
using AlteTra.Model.Salaries;
using AlteTra.Model.Salaries.Const;
using Valdera.Kernel.App;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Const;
using AlteTra.Velnefen.Common;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Imports a dated value for an employee, either as a declaration item stored on the employee's
    /// declaration data or as a payroll variable version on the position profile. A name may
    /// qualify as both; a declaration item found first wins.
    /// </summary>
    class SalarieVariableImportHelperBis : DonneeImportHelperBis
    {
        private string _nom
        {
            get
            {
                return FindValueAsString("Nom");
            }
        }

        private UbiDate _dateChangement
        {
            get
            {
                return FindValueAsDate("DateChangement");
            }
        }

        /// <summary>
        /// With no explicit end date, the day before the change date is used. Example: change
        /// 2024-07-01 gives 2024-06-30.
        /// </summary>
        private UbiDate _dateFinValidite
        {
            get
            {
                UbiDate _dateFin = FindValueAsDate("DateFinValidite");
                if (_dateFin != null)
                {
                    return _dateFin;
                }
                else
                {
                    if (_dateChangement != null)
                    {
                        return _dateChangement.AddDays(-1);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        private bool _estVariable
        {
            get
            {
                return RubriqueDonneePeriodeActivite.ListeVariables.Exists(item => item == _nom);
            }
        }

        private bool _estRubriqueDADSU
        {
            get
            {
                return RubriqueDonneeSalarie.AssociationsRubriqueVariable.ContainsValue(_nom) ||
                    RubriqueDonneePeriodeActivite.AssociationsRubriqueVariable.ContainsValue(_nom);
            }
        }

        public SalarieVariableImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
        }

        protected override bool VerifiePrimaryKey()
        {
            return !string.IsNullOrEmpty(_nom);
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            ISalarie salarie = parent as ISalarie;
            if (_estRubriqueDADSU)
            {
                // The declaration record is created on demand when the employee has none yet.
                ISalarieDADSU salarieDADSU = salarie.SalarieDADSU;
                if (salarieDADSU == null)
                {
                    salarieDADSU = MainManager.DeclarationDADSUManager.CreateSalarieDADSU();
                    salarieDADSU.IdSalarie = salarie.InstanceId;
                }
                ISalarieDADSURubrique salarieDADSURubrique =
                    MainManager.DeclarationDADSUManager.CreateSalarieDADSURubrique();
                salarieDADSURubrique.IdSalarieDADSU = salarieDADSU.InstanceId;
                salarieDADSURubrique.Numero = _nom;
                // The end of validity identifies the item, matching the lookup in
                // GetFromSalarieDADSURubriques.
                salarieDADSURubrique.DateFinValidite = _dateFinValidite;
                return salarieDADSURubrique;
            }
            return null;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            ISalarie salarie = parent as ISalarie;
            if (salarie != null)
            {
                if (_estRubriqueDADSU)
                {
                    ISalarieDADSU salarieDADSU = salarie.SalarieDADSU;
                    if (salarieDADSU != null)
                    {
                        return salarieDADSU.GetFromSalarieDADSURubriques(_nom, _dateFinValidite);
                    }
                }
                if (_estVariable)
                {
                    // An unknown variable is created as an amount variable so that the value can
                    // still be imported.
                    IVariable variable = MainManager.PlanPaieManager.GetVariableByAliasUnique(PaieHelperObject.GetAliasUnique(_nom));
                    if (variable == null)
                    {
                        variable = VariableImportHelperBis.CreateVariable(MainManager, _nom, (long)BaseCalcul.Montant);
                    }

                    string valeur = FindValueAsString("Valeur");
                    // A missing "Valeur" gives a null value, clearing the version rather than
                    // leaving it unchanged.
                    UbiVariant valeurVariant = valeur != null ? variable.Valeur.NewVariantFromEditValue(FindValueAsString("Valeur"), new UbiErrorContainer()) : null;

                    // On récupère l'élément profil variable.
                    ISalariePoste salariePoste = salarie.SalariePoste;
                    ISalariePosteProfil salariePosteProfil = salariePoste.SalariePosteProfil;
                    IElementProfilVariable elementVariable = salariePosteProfil.GetElementProfilVariableByVariable(variable.InstanceId);

                    // Si l'element profil variable n'existe pas, on le crée.
                    // Sinon on calcule si il y a une version ou la date de fin est égale à la date fin de validité.
                    if (elementVariable == null)
                    {
                        elementVariable = MainManager.PlanPaieManager.CreateElementProfilVariable();
                        elementVariable.IdProfil = salariePosteProfil.InstanceId;
                        elementVariable.IdVariable = variable.InstanceId;
                        elementVariable.Valeur = valeurVariant;
                    }
                    
                    foreach (IElementProfilVariableVersion elementVariableVersion in elementVariable.Versions)
                    {
                        // A version matches when either its start or its end equals the date; it
                        // is then reset to a single-day version on that date, so a re-import
                        // updates it instead of adding a duplicate.
                        if (PaieOutils.CompareNullableProperty(elementVariableVersion.DateFin, 
                            _dateFinValidite) == 0 || 
                            PaieOutils.CompareNullableProperty(elementVariableVersion.DateDebut,
                            _dateFinValidite) == 0)
                        {
                            elementVariableVersion.Valeur = valeurVariant;
                            elementVariableVersion.DateFin = _dateFinValidite;
                            elementVariableVersion.DateDebut = _dateFinValidite;
                            return elementVariableVersion;
                        }
                    }
                    // Si la version concernée n'existe pas

                    IElementProfilVariableVersion elementProfilVariableVersion =
                        MainManager.PlanPaieManager.CreateElementProfilVariableVersion();
                    elementProfilVariableVersion.IdElementProfilVariable = elementVariable.InstanceId;
                    elementProfilVariableVersion.DateFin = _dateFinValidite;
                    elementProfilVariableVersion.DateDebut = _dateFinValidite;
                    elementProfilVariableVersion.Valeur = valeurVariant;
                    return elementProfilVariableVersion;                    
                }
            }
            return null;
        }

        protected override void RemplitPaieObject()
        {
            if (_estRubriqueDADSU)
            {
                ISalarieDADSURubrique salarieDADSURubrique = (ISalarieDADSURubrique)Transactable;
                salarieDADSURubrique.Valeur = SetString("Valeur", salarieDADSURubrique.Valeur);
            }
        }

        /// <summary>
        /// Deletes declaration items and variable versions dated, plus one day, within debut..fin
        /// inclusive that this import did not produce. SalarieDADSU is read without a null check,
        /// so the employee must already have declaration data.
        /// </summary>
        internal static void Purge(UbiDate debut, UbiDate fin, ISalarie salarie,
          List<ISalarieDADSURubrique> variablesDADSUTraitees,
          List<IElementProfilVariableVersion> elementsVariablesTraites)
        {
            foreach (ISalarieDADSURubrique variableDADSU in salarie.SalarieDADSU.SalarieDADSURubriques)
            {
                if ((variableDADSU.DateFinValidite != null) && 
                    (variableDADSU.DateFinValidite.AddDays(1) >= debut) && 
                    (variableDADSU.DateFinValidite.AddDays(1) <= fin))
                {
                    if (!variablesDADSUTraitees.Exists(item => item.InstanceId == variableDADSU.InstanceId))
                    {
                        variableDADSU.Delete();
                    }
                }
            }

            foreach (IElementProfilVariable elementVariable in salarie.SalariePoste.SalariePosteProfil.ElementsProfilVariable)
            {
                foreach (IElementProfilVariableVersion elementVariableVersion in elementVariable.Versions)
                {
                    // Versions with neither date are open-ended and are never purged.
                    if (elementVariableVersion.DateFin == null && (elementVariableVersion.DateDebut == null))
                        continue;

                    if ((elementVariableVersion.DateFin != null && (elementVariableVersion.DateFin.AddDays(1) >= debut) && 
                        (elementVariableVersion.DateFin.AddDays(1) <= fin)) || (elementVariableVersion.DateDebut != null && 
                        (elementVariableVersion.DateDebut.AddDays(1) >= debut) && 
                        (elementVariableVersion.DateDebut.AddDays(1) <= fin)))
                    {
                        if (!elementsVariablesTraites.Exists(item => item.InstanceId == elementVariableVersion.InstanceId))
                        {
                            elementVariableVersion.Delete();
                        }
                    }
                }
                // A variable left with no versions is deleted too, so no empty profile element
                // stays behind.
                if (elementVariable.Versions.Count == 0)
                {
                    elementVariable.Delete();
                }
            }
        }
    }
}
