namespace AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;
using System.Xml;
using System.Collections.Generic;
using System;

/// <devdoc>
/// &lt;component>
/// &lt;description>S48.G55.00 - NATURE DU CONTRAT DE TRAVAIL    &lt;/description>
/// &lt;longueur>1/1&lt;/longueur>
/// &lt;type>Groupe&lt;/type>
/// &lt;obligatoire>Conditionnel&lt;/obligatoire>
/// &lt;repetable min="1" max="1" />
/// &lt;format>&lt;/format>
/// &lt;info>&lt;/info>
/// &lt;calcul>S48.G55.00
///Obligatoire si S48.G47.06.003.003 = 008, 010, 012, 014, 134, 136 ou 138.
///Interdit si S48.G47.06.003.003 non renseigné ou S48.G47.06.003.003 = tout autre code&lt;/calcul>
/// &lt;/component>
/// </devdoc>
[Serializable]
public class S48_G55_00 : SxxGroupe
{
    public S48_G55_00(SxxGroupe parent, XmlElement element)
        :
        base(parent, element)
    {
    }

    /// <summary>
    /// The group is required only when the activity period's end reason is one of 008, 010, 012,
    /// 014, 134, 136 or 138. With no activity period found, or any other reason, it is not
    /// required.
    /// </summary>
    protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
    {
        FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
        return periodeActivite != null && (periodeActivite.MotifFin == "008" ||
                                           periodeActivite.MotifFin == "010" ||
                                           periodeActivite.MotifFin == "012" ||
                                           periodeActivite.MotifFin == "014" ||
                                           periodeActivite.MotifFin == "134" ||
                                           periodeActivite.MotifFin == "136" ||
                                           periodeActivite.MotifFin == "138");
    }
}
