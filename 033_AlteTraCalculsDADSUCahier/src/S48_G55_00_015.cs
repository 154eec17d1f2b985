using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    #region S48.G55.00.015
    /// <summary>
    /// Classe de normalisation de la donnée S48.G55.00.015
    /// </summary>
    [Serializable]
    public class S48_G55_00_015 : SxxDonnee
    {
        #region Constructeur

        public S48_G55_00_015(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            Controles.Add(new CCH12(this));
        }

        #endregion

        #region EstObligatoireConditionnel
        /// <summary>
        /// Mandatory only for reason codes "43", "102" and "103". A missing employee makes it
        /// optional.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique,
            MessageDADSU_Cahier message,
            List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action,
            bool pourEclatement)
        {
            var salarie = rubrique.Dadsu.FindSalarie(rubrique);

            return salarie != null &&
                   (
                        salarie.AEDMotifRuptureContratTravail == "43" ||
                           //Rupture lors de la conclusion d’un CDI en fin de CPPA
                        salarie.AEDMotifRuptureContratTravail == "102" ||
                           //Rupture lors de la conclusion d’un CDI en fin de mission d’intérim dans la même
                           //entreprise
                        salarie.AEDMotifRuptureContratTravail == "103"
                           //Rupture lors de la conclusion d’un CDI en fin d’exécution du contrat de travail à durée
                           //déterminée dans la même entreprise
                   );
        }
        #endregion

        #region Contrôles

        #region Version V01X02
        /// <summary>
        /// S48.G55.00.015 doit être inférieur ou égal à S48.G55.00.002.002 Date fin droit à indemnisation
        /// </summary>
        [Serializable]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique) : base(rubrique) { }

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 2;

            /// <summary>
            /// Skipped before V01X02. The value must lie between the start and end of the right to
            /// compensation, both ends included.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) >= 2007)
                {
                    // D.Pos 11
                    var thisDebIndemnisationAssedic = DADSUDateHelper.StringToNullableDateTime(valeur);
                    if (thisDebIndemnisationAssedic != null)
                    {
                        DateTime? dDebDroit = rubrique.FindValeurDonneeSoeur_AsDateTime("S48.G55.00.002.001", message, InitRubriquesFiltrees(rubrique), action);
                        if (thisDebIndemnisationAssedic < dDebDroit)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }

                        DateTime? dFinDroit = rubrique.FindValeurDonneeSoeur_AsDateTime("S48.G55.00.002.002", message, InitRubriquesFiltrees(rubrique), action);
                        if (thisDebIndemnisationAssedic > dFinDroit)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }

                return true;
            }
        }
        #endregion

        #endregion
    }
    #endregion
}
