namespace AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;
using System.Xml;
using System;

/// <devdoc>
/// &lt;component>
/// &lt;description>S48.G47.06.003.002 - DERNIER JOUR RÉMUNÉRÉ PAR L'EMPLOYEUR !! &lt;/description>
/// &lt;longueur>8&lt;/longueur>
/// &lt;type>Date&lt;/type>
/// &lt;obligatoire>Conditionnel&lt;/obligatoire>
/// &lt;format>AAAAMMJJ&lt;/format>
/// &lt;info>code format date&lt;/info>
/// &lt;/component>
/// </devdoc>
[Serializable]
public class S48_G47_06_003_002 : SxxDonnee
{
    public S48_G47_06_003_002(SxxGroupe parent, XmlElement element)
        :
        base(parent, element)
    {
        Controles.Add(new CCH11(this));
        Controles.Add(new CCH12(this));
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
        /// Each missing input ends the check with success. If this value parses to null, or no
        /// sibling date is found, no error is raised.
        /// </summary>
        protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
        {
            DateTime? dateDebut = DADSUDateHelper.StringToNullableDateTime(valeur);
            if (dateDebut != null)
            {
                DateTime? dateFin = rubrique.FindValeurDonneeSoeur_AsDateTime("S48.G47.06.003.001", message, InitRubriquesFiltrees(rubrique), action);
                if (dateFin != null)
                {
                    // Only a strictly earlier value fails. For example, this value one day before
                    // the sibling date is rejected, while the same day is accepted.
                    if (dateDebut < dateFin)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
            }
            return true;
        }
    }

    [Serializable]
    private class CCH12 : SxxControleDonnee
    {
        internal CCH12(SxxDonnee rubrique)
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
            get { return 2; }
        }
        protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
        {
            // The check is skipped for declarations flagged as before 2005, and for an empty
            // value.
            if (!rubrique.Dadsu.IsVersionAvant2005)
            {
                if (!String.IsNullOrEmpty(valeur))
                {
                    FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    if (periodeActivite != null)
                    {
                        // The helper compares the raw string with the period's DateDebut string.
                        // Any result of zero or more rejects the value. If no period is found, the
                        // value passes.
                        if (DADSUDateHelper.CompareStringDateTime(valeur, periodeActivite.DateDebut) >= 0)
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
