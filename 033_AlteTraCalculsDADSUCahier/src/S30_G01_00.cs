/*
 * Group whose fiche creation hands it to dadsu.AddSalarie; its helpers query the group's
 * descendants. Cardinality drops to (0, 0) for an annulled AttestationEmployeur, as in S20_G10_05.
 * During splitting the group is kept only if it has an S40.G01.00 descendant.
 * FindActivitesPourPeriode and FindInactivitesPourPeriode share one overlap test on start and end
 * dates, read from S40.G01.00 and S60.G05.00 groups respectively. ReleveCNRACL looks for an
 * S40.G01.00 holding "01" in S43.G05.05.001.001.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Collections.Generic;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S30_G01_00 : SxxGroupe
    {
        #region creation

        public S30_G01_00(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #endregion

        #region controle

        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            dadsu.AddSalarie(groupe);
        }

        /// <summary>
        /// gestion cardinalité dynamique : aucune occurrence pour une attestation employeur annulée
        /// </summary>
        internal override SxxCardinalite GetCardinaliteAvecCodePopulation(RubriqueGroupe groupe, MessageDADSU_Cahier message, TypeDeclarationDADSU_Cahier typeDeclaration, List<RubriqueBase> rubriquesFiltrees, Action action)
        {
            // Both conditions must hold. An annulled declaration of another message, or a
            // non-annulled attestation, gets the base rule with its population-code handling.
            if (message == MessageDADSU_Cahier.AttestationEmployeur && typeDeclaration == TypeDeclarationDADSU_Cahier.Annule)
                return new SxxCardinalite(0, 0);
            else
                return base.GetCardinaliteAvecCodePopulation(groupe, message, typeDeclaration, rubriquesFiltrees, action);

        }

        protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            // Outside splitting the group always belongs in the message. With pourEclatement it
            // needs an S40.G01.00 descendant under the same message and filters; a group without
            // one is left out of the split message.
            return !pourEclatement || rubrique.ExistsGroupeDescendant("S40.G01.00", message, rubriquesFiltrees, action);
        }

        #endregion

        #region methodes

        /// <summary>
        /// Indique s'il existe au moins un relevé d'activité pour le régime CNRACL
        /// </summary>
        internal bool ReleveCNRACL(RubriqueGroupe salarie, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
        {
            return salarie.ExistsGroupeDescendantContenantValeur("S40.G01.00", "S43.G05.05.001.001", "01", message, rubriquesFiltrees, action);
        }

        /// <summary>
        /// Recherche les groupes d'inactivité affectés à un salarié comprises dans une période donnée
        /// </summary>
        internal List<RubriqueGroupe> FindInactivitesPourPeriode(RubriqueGroupe salarie, DateTime debutPeriode, DateTime finPeriode, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
        {
            List<RubriqueGroupe> groupes = new List<RubriqueGroupe>();

            foreach (RubriqueGroupe groupe in salarie.FindGroupesDescendants("S60.G05.00", message, rubriquesFiltrees, action))
            {
                DateTime? debutActivite = groupe.FindValeurDonneeDescendant_AsDateTime("S60.G05.00.002", message, rubriquesFiltrees, action);
                DateTime? finActivite = groupe.FindValeurDonneeDescendant_AsDateTime("S60.G05.00.003", message, rubriquesFiltrees, action);

                // A group is kept only when both dates are present and its span overlaps the
                // period, bounds included. Example: an inactivity from 10 to 20 March overlaps a
                // period from 20 March to 30 April, since 10 March <= 30 April and 20 March >= 20
                // March. A group missing either date is skipped.
                if (debutActivite.HasValue && finActivite.HasValue)
                    if (debutActivite <= finPeriode && finActivite >= debutPeriode)
                        groupes.Add(groupe);
            }

            return groupes;
        }

        /// <summary>
        /// Recherche les groupes d'activité affectés à un salarié comprises dans une période donnée
        /// </summary>
        internal List<RubriqueGroupe> FindActivitesPourPeriode(RubriqueGroupe salarie, DateTime debutPeriode, DateTime finPeriode, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
        {
            List<RubriqueGroupe> groupes = new List<RubriqueGroupe>();
            foreach (RubriqueGroupe groupe in salarie.FindGroupesDescendants("S40.G01.00", message, rubriquesFiltrees, action))
            {
                DateTime? debutActivite = groupe.FindValeurDonneeDescendant_AsDateTime("S40.G01.00.001", message, rubriquesFiltrees, action);
                DateTime? finActivite = groupe.FindValeurDonneeDescendant_AsDateTime("S40.G01.00.003", message, rubriquesFiltrees, action);

                // Same overlap test as FindInactivitesPourPeriode, with dates read from
                // S40.G01.00.001 and S40.G01.00.003. Partial overlaps count, and an empty list
                // comes back when nothing matches.
                if (debutActivite.HasValue && finActivite.HasValue)
                    if (debutActivite <= finPeriode && finActivite >= debutPeriode)
                        groupes.Add(groupe);
            }

            return groupes;
        }

        #endregion
    }

}
