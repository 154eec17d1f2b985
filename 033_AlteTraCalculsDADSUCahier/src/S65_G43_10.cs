using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S65_G43_10 : SxxGroupe
    {
        public S65_G43_10(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }


        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            RubriqueGroupe s30_g01_00 = rubrique.FindAncetre(SxxTools.NODE_PATH_S3001);
            // Without that ancestor there is nothing to search, so the group is not required.
            if (s30_g01_00 == null)
                return false;
            
            List<RubriqueGroupe> rubriquesS40 = s30_g01_00.FindGroupesDescendantsContenantValeur(
                SxxTools.NODE_PATH_S4001, SxxTools.NODE_PATH_S43_G05_05_001_001, "01", message, rubriquesFiltrees, action);

            // Within each group the tests run in this order and the first hit returns true. They
            // mirror the conditions of the CCH11 to CCH14 controls of S65.G43.10.001, but no
            // version is checked here. An empty list yields false.
            foreach (RubriqueGroupe rubriqueS40 in rubriquesS40)
            {
                // test le code conge
                String code_conge = rubriqueS40.FindValeurDonneeDescendant_AsString("S40.G10.10.006", message, rubriquesFiltrees, action);
                if (!String.IsNullOrEmpty(code_conge))
                    return true;
                
                // test le motif de declaration
                String motif_declaration = rubriqueS40.FindValeurDonneeDescendant_AsString("S40.G28.20.001", message, rubriquesFiltrees, action);
                if (motif_declaration == "311")
                    return true;
                if (motif_declaration == "310")
                    return true;

                // test le code prest En espèces 02 ou En nature 03
                String cle_prest = rubriqueS40.FindValeurDonneeDescendant_AsString("S40.G15.10.013.002", message, rubriquesFiltrees, action);
                if (cle_prest == "02" || cle_prest == "03")
                    return true;
            }
            return false;
        }
    }
}
