using System.Collections.Generic;
using Valdera.Kernel.Core;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// List of payslip lines, one per employee and item pair. FindOrCreate keeps them unique;
    /// Create always appends a new line.
    /// </summary>
    public class ListLigneDetailBulletin : System.Collections.Generic.List<LigneDetailBulletin>
    {
        internal LigneDetailBulletin FindOrCreate(Salarie salarie, Rubrique rubrique)
        {
            LigneDetailBulletin ldb = this.Find(salarie, rubrique);
            if (ldb == null)
            {
                ldb = new LigneDetailBulletin(salarie, rubrique);
                this.Add(ldb);
            }
            return ldb;
        }

        internal LigneDetailBulletin Find(Salarie salarie, Rubrique rubrique)
        {
            // Compares the employee Code and the item Libelle rather than the object references,
            // so equal values held by distinct instances still match.
            return this.Find(delegate(LigneDetailBulletin item) { return item.FSalarie.Code == salarie.Code && item.FRubrique.Libelle == rubrique.Libelle; });
        }

        /// <summary>
        /// Finds a line for this employee and item whose given position is still free in both the
        /// base amounts and the contribution amounts. When none is free, the caller can use Create
        /// to open another line.
        /// </summary>
        internal LigneDetailBulletin Find(Salarie salarie, Rubrique rubrique, int position)
        {
            return this.Find(delegate (LigneDetailBulletin item)
            {
                return item.FSalarie.Code == salarie.Code && item.FRubrique.Libelle == rubrique.Libelle &&
                       LigneDetailBulletin.GetMontant(position, item._montantsAssiettes) == null &&
                       LigneDetailBulletin.GetMontant(position, item._montantsCotisations) == null;
            });
        }

        /// <summary>
        /// Appends without checking, so one employee and item pair can have several lines. This is
        /// how amounts that do not fit in one line's positions are spread over more lines.
        /// </summary>
        internal LigneDetailBulletin Create(Salarie salarie, Rubrique rubrique)
        {
            LigneDetailBulletin ldb = new LigneDetailBulletin(salarie, rubrique);
            this.Add(ldb);
            return ldb;
        }
    }

    /// <summary>
    /// Représente les lignes disponibles pour l'edition du rapport comprenant les rubriques et les montants
    /// </summary>
    public class RubriqueGroupeEdition
    {
        /// <summary>
        /// Indice declaration
        /// </summary>
        public int IndiceDeclaration { get; }
        /// <summary>
        /// libelle declaration
        /// </summary>
        public string LibelleDeclaration { get; }
        /// <summary>
        /// Représente le label associé au numéro de la rubrique
        /// </summary>
        public string Label { get; }
        /// <summary>
        /// Représente une information indiquant si l'unité associée à la rubrique est visible ou non
        /// </summary>
        public bool UniteVisible { get; }

        /// <summary>
        /// Constructeur de la classe RubriqueGroupeEdition
        /// </summary>
        /// <param name="libelleDeclaration">Le libelle du controle de la declaration</param>
        /// <param name="indiceDeclaration">L' indice de declaration</param>
        /// <param name="groupe">Le groupe de rubrique courant</param>
        public RubriqueGroupeEdition(string libelleDeclaration, int indiceDeclaration, AlteTra.CalculsDADSU.Donnees.RubriqueGroupe groupe)
        {
            // The report shows the placeholder text when the group has no label, so the heading
            // never appears empty.
            this.Label = groupe.NumeroEtLabel;

            if (string.IsNullOrEmpty(this.Label))
            {
                this.Label = "Pas de label";
            }

            // The unit is shown only for group S21.G00.53. The comparison is exact and
            // case-sensitive.
            this.UniteVisible = groupe.Numero == "S21.G00.53";
            this.IndiceDeclaration = indiceDeclaration;
            this.LibelleDeclaration = libelleDeclaration;
        }
    }

    /// <summary>
    /// Display row for one nature group, with up to five amounts, their labels and their natures.
    /// NbMontants tells the report how many of the five slots are used.
    /// </summary>
    public class RubriqueGroupeNatureEdition
    {
        /// <summary>
        /// Represente le code nature de la declaration
        /// </summary>
        public string CodeNature { get; }
        /// <summary>
        /// Represente le code unité de la rubrique
        /// </summary>
        public string CodeUnite { get; }
        /// <summary>
        /// Represente le libelle du code unité de la rubrique
        /// </summary>
        public string LibelleCodeUnite { get; }
        /// <summary>
        /// Represente le libelle de montant? de la declaration( de l'élément présent à l’index 0 de MontantN dans la liste)
        /// </summary>
        public string LibelleMontant1 { get; }
        /// <summary>
        /// Represente le libelle de montant? de la declaration( de l'élément présent à l’index 1 de MontantN dans la liste)
        /// </summary>
        public string LibelleMontant2 { get; }
        /// <summary>
        /// Represente le libelle de montant? de la declaration( de l'élément présent à l’index 2 de MontantN dans la liste)
        /// </summary>
        public string LibelleMontant3 { get; }
        /// <summary>
        /// Represente le libelle de montant? de la declaration( de l'élément présent à l’index 3 de MontantN dans la liste)
        /// </summary>
        public string LibelleMontant4 { get; }
        /// <summary>
        /// Represente le libelle de montant? de la declaration( de l'élément présent à l’index 4 de MontantN dans la liste)
        /// </summary>
        public string LibelleMontant5 { get; }
        /// <summary>
        /// Represente le libelle de la nature de la declaration
        /// </summary>
        public string LibelleNature { get; }
        /// <summary>
        /// Represente le nombre de montants
        /// </summary>
        public int NbMontants { get; }
        /// <summary>
        /// Represente le montant? premier de la declaration
        /// </summary>
        public string Montant1 { get; }
        /// <summary>
        /// Represente le montant? deuxieme de la declaration
        /// </summary>
        public string Montant2 { get; }
        /// <summary>
        /// Represente le montant? troisieme de la declaration
        /// </summary>
        public string Montant3 { get; }
        /// <summary>
        /// Represente le montant? quatrieme de la declaration
        /// </summary>
        public string Montant4 { get; }
        /// <summary>
        /// Represente le montant? cinquieme de la declaration
        /// </summary>
        public string Montant5 { get; }
        /// <summary>
        /// Represente la nature du montant1 de la declaration
        /// </summary>
        public AlteTra.CalculsDADSU.Main.TypeNature Nature1 { get; }
        /// <summary>
        /// Represente la nature du montant2 de la declaration
        /// </summary>
        public AlteTra.CalculsDADSU.Main.TypeNature Nature2 { get; }
        /// <summary>
        /// Represente la nature du montant3 de la declaration
        /// </summary>
        public AlteTra.CalculsDADSU.Main.TypeNature Nature3 { get; }
        /// <summary>
        /// Represente la nature du montant4 de la declaration
        /// </summary>
        public AlteTra.CalculsDADSU.Main.TypeNature Nature4 { get; }
        /// <summary>
        /// Represente la nature du montant5 de la declaration
        /// </summary>
        public AlteTra.CalculsDADSU.Main.TypeNature Nature5 { get; }

        public RubriqueGroupeNatureEdition(AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees.DSNRubriqueGroupeNaturePaie groupe)
        {
            this.CodeNature = groupe.CodeNature;
            this.CodeUnite = groupe.CodeUnite;
            // A fixed heading, not taken from the group.
            this.LibelleCodeUnite = "Unité";

            this.LibelleMontant1 = groupe.LibelleMontant1;
            this.LibelleMontant2 = groupe.LibelleMontant2;
            this.LibelleMontant3 = groupe.LibelleMontant3;
            this.LibelleMontant4 = groupe.LibelleMontant4;
            this.LibelleMontant5 = groupe.LibelleMontant5;
            this.LibelleNature = groupe.LibelleNature;

            this.Montant1 = groupe.Montant1;
            this.Montant2 = groupe.Montant2;
            this.Montant3 = groupe.Montant3;
            this.Montant4 = groupe.Montant4;
            this.Montant5 = groupe.Montant5;

            // Indexes 0 to 4 match Montant1 to Montant5. GetNatureMontant is called for all five
            // positions whatever the value of NbMontants.
            this.Nature1 = groupe.GetNatureMontant(0);
            this.Nature2 = groupe.GetNatureMontant(1);
            this.Nature3 = groupe.GetNatureMontant(2);
            this.Nature4 = groupe.GetNatureMontant(3);
            this.Nature5 = groupe.GetNatureMontant(4);

            this.NbMontants = groupe.NbMontants;

        }
    }
}
