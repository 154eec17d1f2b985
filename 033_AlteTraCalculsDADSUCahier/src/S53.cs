using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using static AlteTra.CalculsDADSU.Cahier.SxxBase;
using static AlteTra.CalculsDADSU.Main.MessageDADSU_Cahier;

namespace AlteTra.CalculsDADSU.Cahier
{
    [System.Serializable]
    public class S53_G01_00_006 : SxxDonnee
    {
        public S53_G01_00_006(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }

    [System.Serializable]
    public class S53_G01_00_007_001 : SxxDonnee
    {
        public S53_G01_00_007_001(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
            // Indice 2 distinguishes this CSL control from any other control on the same field.
            Controles.Add(new CSL12(this));
        }

        [System.Serializable]
        // 3.8.2) Numéro d’identification SIRET de l’établissement:
        // --------------------------------------------------------
        // Contrôle du SIREN figurant dans la sous-rubrique S53.G01.00.007.001 déjà envoyée ;
        // La valeur de la rubrique est le SIRET seulement s’il existe au moins un établissement dans la section III avec ce SIRET. 
        // Cette valeur doit être égale au numéro SIREN du SIRET de la section III. 
        // Sinon, le passage auquel ce contrôle est relié n’est pas créé.
        private class CSL12 : SxxControleSiren
        {
            /// <summary>
            /// The SIREN check itself comes from SxxControleSiren; this class only sets the control
            /// type, severity and index.
            /// </summary>
            internal CSL12(SxxDonnee rubrique)
                : base(rubrique) { }
            #region SxxControleDonnee Membres
            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CSL; }
            }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 2; } }
            #endregion
        }
    }

    [System.Serializable]
    public class S53_G01_00_007_002 : SxxDonnee
    {
        public S53_G01_00_007_002(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
            // The NIC control needs the sibling SIREN field, named by NumeroRubriqueSiren below.
            Controles.Add(new CCH11(this));
        }

        [System.Serializable]
        // 3.3.2)  Numéro d’identification NIC :
        // --------------------------------------
        // Contrôle du NIC figurant dans la sous-rubrique S53.G01.00.007.002 déjà envoyée ;
        // Si la nature de l’établissement est non nulle, la valeur de la rubrique est le NIC seulement s’il existe au moins 
        // un établissement dans la section III qui fait apparaître un SIREN correspondant au SIREN du SIRET figurant dans la 
        // sous-rubrique S53.G01.00.007.001. De plus, ce NIC doit être égal aux 5 derniers chiffres du SIRET de la section III en voie de création.
        // Si la nature de l’établissement est nulle, la valeur de la rubrique doit alors être nulle. Sinon, le passage auquel ce contrôle est relié n’est pas créé.
        private class CCH11 : SxxControleNic
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique) { }
            #region SxxControleDonnee Membres
            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }

            protected override string NumeroRubriqueSiren
            {
                get { return "S53.G01.00.007.001"; }
            }

            #endregion
        }
    }

    [System.Serializable]
    public class S53_G01_00_012 : SxxDonnee
    {
        public S53_G01_00_012(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }

    [System.Serializable]
    public class S53_G01_00_020 : SxxDonnee
    {
        public S53_G01_00_020(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
}
