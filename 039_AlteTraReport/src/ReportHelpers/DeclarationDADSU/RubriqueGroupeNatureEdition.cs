/*
 * Flattens a nature group into fixed fields a report can bind to: nature code and label, five
 * amount labels, five amounts, five amount natures, plus NbMontants. All values are read once in
 * the constructor.
 */
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;

namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
    internal class RubriqueGroupeNatureEdition
    {
        public string CodeNature { get; }

        public string LibelleMontant1 { get; }

        public string LibelleMontant2 { get; }

        public string LibelleMontant3 { get; }

        public string LibelleMontant4 { get; }

        public string LibelleMontant5 { get; }

        public string LibelleNature { get; }

        public int NbMontants { get; }

        public string Montant1 { get; }

        public string Montant2 { get; }

        public string Montant3 { get; }

        public string Montant4 { get; }

        public string Montant5 { get; }

        public TypeNature Nature1 { get; }

        public TypeNature Nature2 { get; }

        public TypeNature Nature3 { get; }

        public TypeNature Nature4 { get; }

        public TypeNature Nature5 { get; }

        public RubriqueGroupeNatureEdition(RubriqueGroupeNaturePaie groupe)
        {
            CodeNature = groupe.CodeNature;
            LibelleMontant1 = groupe.LibelleMontant1;
            LibelleMontant2 = groupe.LibelleMontant2;
            LibelleMontant3 = groupe.LibelleMontant3;
            LibelleMontant4 = groupe.LibelleMontant4;
            LibelleMontant5 = groupe.LibelleMontant5;
            LibelleNature = groupe.LibelleNature;
            Montant1 = groupe.Montant1;
            Montant2 = groupe.Montant2;
            Montant3 = groupe.Montant3;
            Montant4 = groupe.Montant4;
            Montant5 = groupe.Montant5;
            // GetNatureMontant is zero-based, so Nature1 takes index 0 and Nature5 index 4.
            Nature1 = groupe.GetNatureMontant(0);
            Nature2 = groupe.GetNatureMontant(1);
            Nature3 = groupe.GetNatureMontant(2);
            Nature4 = groupe.GetNatureMontant(3);
            Nature5 = groupe.GetNatureMontant(4);
            // NbMontants is copied as given, and all five slots above are filled whatever its
            // value.
            NbMontants = groupe.NbMontants;
        }
    }
}
