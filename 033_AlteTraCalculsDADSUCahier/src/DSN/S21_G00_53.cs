/*
 * Decides whether an S21.G00.53 group is present in a message and registers each created group
 * with the declaration. Record creation passes the group to AddPaiementActivite, but only when the
 * declaration object is a DSNBase. Presence depends on the payment nature S21.G00.51.011, which is
 * read from the enclosing S21.G00.51 block. Nature "002" is always admitted, and so is any code in
 * the DSN's EnumeresBloc53Autorises list.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable()]
    public class S21_G00_53 : SxxGroupe
    {
        public S21_G00_53(SxxGroupe parent, System.Xml.XmlElement element) :
          base(parent, element)
        {
        }

        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            DSNBase dsnn = dadsu as DSNBase;
            if (dsnn != null)
            {
                dsnn.AddPaiementActivite(groupe);
            }
        }

        protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message,
            List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            // Without an enclosing S21.G00.51 block there is no nature to test, so the group is
            // left out of the message.
            RubriqueGroupe bloc51 = rubrique.FindAncetre("S21.G00.51");
            if (bloc51 != null)
            {
                String natureVersement = bloc51.FindValeurDonneeDescendant_AsString("S21.G00.51.011", message,
                    rubriquesFiltrees, action);
                // When the list is null, only "002" admits the group. When a list exists, "002" is
                // still accepted alongside the listed codes. For example, nature "003" passes only
                // if the list contains "003".
                if (rubrique.Dsn.EnumeresBloc53Autorises != null)
                {
                    if (rubrique.Dsn.EnumeresBloc53Autorises.Contains(natureVersement) || natureVersement == "002")
                    {
                        return true;
                    }
                }
                else
                {
                    if (natureVersement == "002")
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
