/*
 * Registers one check on the planned end date S48.G55.00.002.001. The check rejects a value later
 * than the start date of the employee's first activity period. The employee comes from
 * Dadsu.FindSalarie, and the start date from PeriodesActivite[0].DateDebut; both dates are parsed
 * by DADSUDateHelper.StringToNullableDateTime.
 */
namespace AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;
using System.Xml;
using System;

/// <devdoc>
/// &lt;component>
/// &lt;description>S48.G55.00.002.001 - DATE PREVUE DE FIN &lt;/description>
/// &lt;longueur>8&lt;/longueur>
/// &lt;type>Date&lt;/type>
/// &lt;obligatoire>Facultative&lt;/obligatoire>
/// &lt;format>AAAAMMJJ&lt;/format>
/// &lt;info>code format date&lt;/info>
/// &lt;calcul>
/// S48.G55.00.002.001 &lt;= S30.G01.00.005
/// &lt;/calcul>
/// &lt;/component>
/// </devdoc>
[Serializable]
public class S48_G55_00_002_001 : SxxDonnee
{
    public S48_G55_00_002_001(SxxGroupe parent, XmlElement element)
        :
        base(parent, element)
    {
        Controles.Add(new CCH11(this));
    }

    [Serializable]
    private class CCH11 : SxxControleDonnee
    {
        internal CCH11(SxxDonnee rubrique)
            : base(rubrique)
        {
        }
        internal override ControleGenerique TypeControle
        {
            get { return ControleGenerique.CCH; }
        }
        internal override int Gravite
        {
            get { return 1; }
        }
        protected override int Indice
        {
            get { return 1; }
        }
        /// <summary>
        /// Every missing piece makes the check pass: a value that parses to null, no employee, an
        /// empty period list, a null first entry, or a start date that parses to null.
        /// </summary>
        protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
        {
            DateTime? dateFin = DADSUDateHelper.StringToNullableDateTime(valeur);
            if (dateFin != null)
            {
                FSalarie salarie = rubrique.Dadsu.FindSalarie(rubrique);
                if (salarie != null)
                {
                    // The Count test guards the [0] index against an empty list. Only the first
                    // entry of the list is consulted.
                    if (salarie.PeriodesActivite.Count > 0)
                    {
                        FSalariePeriodeActivite periodeActivite = salarie.PeriodesActivite[0];
                        if (periodeActivite != null)
                        {
                            DateTime? dateDebut = DADSUDateHelper.StringToNullableDateTime(periodeActivite.DateDebut);
                            if (dateDebut != null)
                            {
                                // Only a strictly later value fails; a value equal to the start
                                // date passes. For example, one day after the start is rejected,
                                // and the same day is accepted.
                                if (dateFin > dateDebut)
                                {
                                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }
    }

}
