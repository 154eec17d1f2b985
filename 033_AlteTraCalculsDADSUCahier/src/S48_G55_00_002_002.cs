/*
 * Registers one check on the effective end date S48.G55.00.002.002. The check has two branches,
 * chosen by whether the value parses to a date. A parsed value is compared with the sibling
 * S48.G55.00.003. A value that yields null is checked against the employee's
 * AEDMotifRuptureContratTravail.
 */
namespace AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;
using System.Xml;
using System;

/// <devdoc>
/// &lt;component>
/// &lt;description>S48.G55.00.002.002 - DATE EFFECTIVE DE FIN &lt;/description>
/// &lt;longueur>8&lt;/longueur>
/// &lt;type>Date&lt;/type>
/// &lt;obligatoire>Conditionnel&lt;/obligatoire>
/// &lt;format>AAAAMMJJ&lt;/format>
/// &lt;info>code format date&lt;/info>
/// &lt;calcul>
/// S48.G55.00.002.002 &gt;= ou &lt;= S48.G55.00.003
/// 
/// Si S48.G55.01 = '01', S48.G55.00.002.002 non renseigné
/// Sinon obligatoire.&lt;/calcul>
/// &lt;/component>
/// </devdoc>
[Serializable]
public class S48_G55_00_002_002 : SxxDonnee
{
    public S48_G55_00_002_002(SxxGroupe parent, XmlElement element)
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
        protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
        {
            DateTime? dateFin = DADSUDateHelper.StringToNullableDateTime(valeur);
            if (dateFin != null)
            {
                DateTime? dateDebut = rubrique.FindValeurDonneeSoeur_AsDateTime("S48.G55.00.003", message, InitRubriquesFiltrees(rubrique), action);
                if (dateDebut != null)
                {
                    // An end date earlier than the sibling date fails, and an equal or later one
                    // passes. If the sibling date is missing, the value passes.
                    if (dateFin < dateDebut)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
            }
            else
            {
                // This branch applies only from 2005 on, and passes when no employee is found.
                if (!rubrique.Dadsu.IsVersionAvant2005)
                {
                    FSalarie salarie = rubrique.Dadsu.FindSalarie(rubrique);
                    if (salarie != null)
                    {
                        string motifRupture = salarie.AEDMotifRuptureContratTravail;
                        // A missing date is reported only when the motif is filled and is not 01.
                        // For example, motif 01 or an empty motif passes, while any other filled
                        // motif fails.
                        if (!String.IsNullOrEmpty(motifRupture) && motifRupture != "01")
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
            }
            return true;
        }
    }

}
