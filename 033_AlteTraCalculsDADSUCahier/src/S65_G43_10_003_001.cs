using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S65_G43_10_003_001 : SxxDonnee
    {
        public S65_G43_10_003_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // Only the control with index 2 is registered; this item defines no control with index
            // 1.
            this.Controles.Add(new CCH12(this));
        }

        #region Methods
            /// <summary>
            /// True for sister codes "10", "11", "20", "30" and "60". Any other code, including
            /// "40", or a null or empty one, gives false.
            /// </summary>
            private Boolean _estDansMessageEtObligatoire(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
            {
                String s6543_G10_001 = rubrique.FindValeurDonneeSoeur_AsString(SxxTools.NODE_PATH_S65_G43_10_001, message, rubriquesFiltrees, action);
                return s6543_G10_001 == "10" ||
                    s6543_G10_001 == "11" ||
                    s6543_G10_001 == "20" ||
                    s6543_G10_001 == "30" ||
                    s6543_G10_001 == "60";
            }
        #endregion

        #region Surchar ge
            protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
            {
                // Delegating to the shared predicate keeps this answer identical to
                // EstObligatoireConditionnel.
                return _estDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action);
            }

            protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
            {
                return _estDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action);
            }
        #endregion
        
        #region Classes internes

            [Serializable]
            class CCH12 : SxxControleDonnee
            {
                internal CCH12(SxxDonnee rubrique) : base(rubrique) { }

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

                protected override bool Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
                {
                    // référence 4.2.1.2.12 => champ S40.G15.10.013.002 remplacé par le sous-bloc S40.G15.15
                    if ((short)rubrique.Dadsu.Version >= 2)
                        return true;

                    // Reached only below version 2; codes other than "10" pass without further
                    // checks.
                    String s6543_G10_001 = rubrique.FindValeurDonneeSoeur_AsString(SxxTools.NODE_PATH_S65_G43_10_001, message, SxxBase.InitRubriquesFiltrees(rubrique), action);

                    if (s6543_G10_001 == "10")
                    {
                        String s6543_G10_006 = rubrique.FindValeurDonneeSoeur_AsString(SxxTools.NODE_PATH_S65_G43_10_006, message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                        // The conversion happens only for code "10", after the sister
                        // S65.G43.10.006 has been read.
                        decimal? nombre = DADSUDecimalHelper.StringToNullableDecimal(valeur);

                        // A null number always passes, because null == 0 is false; zero always fails,
                        // and with S65.G43.10.006 "03" any non-empty value fails.
                        if ((s6543_G10_006 == "03" && nombre.HasValue) ||
                            nombre == 0)
                        {
                            // For example, code "10" with S65.G43.10.006 "01" and value 3 passes,
                            // the same with value 0 fails, and S65.G43.10.006 "03" with value 3
                            // fails.
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                    return true;
                }
            }

        #endregion
    }
}
