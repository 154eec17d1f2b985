namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// Une ligne de la grille comparative des groupe DSN. Toutes les colones de cette ligne sont (seront) associées à la déclaration _contrat.
    /// </summary>
    public class ComparateurDsnGroupeLigne
    {
        #region Propriétés

        /// <summary>
        /// Null only when the line was built from the employee-level constructor; then
        /// LibelleContrat is null too.
        /// </summary>
        private readonly ComparateurDsnContrat _contrat;

        /// <summary>Liste des colonnes</summary>
        private readonly ComparateurDSNGroupeLigneColonne[] _colonnes;

        /// <summary>Code du salarié de la ligne</summary>
        public string SalarieCode { get; }

        /// <summary>Nom du salarié de la ligne</summary>
        public string SalarieNom { get; }

        /// <summary>Prénom salarié de la ligne</summary>
        public string SalariePrenom { get; }

        /// <summary>
        /// With a null name or first name the concatenation still succeeds, giving e.g. " Jean" or
        /// "Dupont ".
        /// </summary>
        public string SalarieNomPrenom => SalarieNom + " " + SalariePrenom;

        /// <summary>Libelle du _contrat</summary>
        public string LibelleContrat => _contrat?.LibelleContrat;

        /// <summary>Désignation de l'objet comparé de la colonne 1</summary>
        public string TitreColonne1 => TitreColonne(0);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne1 => MontantPaieColonne(0);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne1 => MontantDsnColonne(0);

        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne1 => MontantDsnSaisiColonne(0);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne1 => NbDecimalesColonne(0);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne1 => CelluleCacheColonne(0);


        /// <summary>Désignation de l'objet comparé de la colonne 2</summary>
        public string TitreColonne2 => TitreColonne(1);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne2 => MontantPaieColonne(1);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne2 => MontantDsnColonne(1);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne2 => MontantDsnSaisiColonne(1);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne2 => NbDecimalesColonne(1);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne2 => CelluleCacheColonne(1);



        /// <summary>Désignation de l'objet comparé de la colonne 3</summary>
        public string TitreColonne3 => TitreColonne(2);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne3 => MontantPaieColonne(2);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne3 => MontantDsnColonne(2);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne3 => MontantDsnSaisiColonne(2);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne3 => NbDecimalesColonne(2);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne3 => CelluleCacheColonne(2);



        /// <summary>Désignation de l'objet comparé de la colonne 4</summary>
        public string TitreColonne4 => TitreColonne(3);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne4 => MontantPaieColonne(3);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne4 => MontantDsnColonne(3);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne4 => MontantDsnSaisiColonne(3);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne4 => NbDecimalesColonne(3);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne4 => CelluleCacheColonne(3);



        /// <summary>Désignation de l'objet comparé de la colonne 5</summary>
        public string TitreColonne5 => TitreColonne(4);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne5 => MontantPaieColonne(4);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne5 => MontantDsnColonne(4);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne5 => MontantDsnSaisiColonne(4);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne5 => NbDecimalesColonne(4);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne5 => CelluleCacheColonne(4);



        /// <summary>Désignation de l'objet comparé de la colonne 6</summary>
        public string TitreColonne6 => TitreColonne(5);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne6 => MontantPaieColonne(5);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne6 => MontantDsnColonne(5);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne6 => MontantDsnSaisiColonne(5);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne6 => NbDecimalesColonne(5);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne6 => CelluleCacheColonne(5);



        /// <summary>Désignation de l'objet comparé de la colonne 7</summary>
        public string TitreColonne7 => TitreColonne(6);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne7 => MontantPaieColonne(6);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne7 => MontantDsnColonne(6);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne7 => MontantDsnSaisiColonne(6);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne7 => NbDecimalesColonne(6);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne7 => CelluleCacheColonne(6);



        /// <summary>Désignation de l'objet comparé de la colonne 8</summary>
        public string TitreColonne8 => TitreColonne(7);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne8 => MontantPaieColonne(7);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne8 => MontantDsnColonne(7);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne8 => MontantDsnSaisiColonne(7);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne8 => NbDecimalesColonne(7);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne8 => CelluleCacheColonne(7);



        /// <summary>Désignation de l'objet comparé de la colonne 9</summary>
        public string TitreColonne9 => TitreColonne(8);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne9 => MontantPaieColonne(8);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne9 => MontantDsnColonne(8);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne9 => MontantDsnSaisiColonne(8);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne9 => NbDecimalesColonne(8);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne9 => CelluleCacheColonne(8);



        /// <summary>Désignation de l'objet comparé de la colonne 10</summary>
        public string TitreColonne10 => TitreColonne(9);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne10 => MontantPaieColonne(9);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne10 => MontantDsnColonne(9);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne10 => MontantDsnSaisiColonne(9);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne10 => NbDecimalesColonne(9);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne10 => CelluleCacheColonne(9);



        /// <summary>Désignation de l'objet comparé de la colonne 11</summary>
        public string TitreColonne11 => TitreColonne(10);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne11 => MontantPaieColonne(10);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne11 => MontantDsnColonne(10);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne11 => MontantDsnSaisiColonne(10);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne11 => NbDecimalesColonne(10);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne11 => CelluleCacheColonne(10);



        /// <summary>Désignation de l'objet comparé de la colonne 12</summary>
        public string TitreColonne12 => TitreColonne(11);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne12 => MontantPaieColonne(11);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne12 => MontantDsnColonne(11);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne12 => MontantDsnSaisiColonne(11);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne12 => NbDecimalesColonne(11);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne12 => CelluleCacheColonne(11);



        /// <summary>Désignation de l'objet comparé de la colonne 13</summary>
        public string TitreColonne13 => TitreColonne(12);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne13 => MontantPaieColonne(12);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne13 => MontantDsnColonne(12);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne13 => MontantDsnSaisiColonne(12);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne13 => NbDecimalesColonne(12);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne13 => CelluleCacheColonne(12);



        /// <summary>Désignation de l'objet comparé de la colonne 14</summary>
        public string TitreColonne14 => TitreColonne(13);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne14 => MontantPaieColonne(13);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne14 => MontantDsnColonne(13);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne14 => MontantDsnSaisiColonne(13);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne14 => NbDecimalesColonne(13);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne14 => CelluleCacheColonne(13);



        /// <summary>Désignation de l'objet comparé de la colonne 15</summary>
        public string TitreColonne15 => TitreColonne(14);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne15 => MontantPaieColonne(14);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne15 => MontantDsnColonne(14);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne15 => MontantDsnSaisiColonne(14);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne15 => NbDecimalesColonne(14);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne15 => CelluleCacheColonne(14);



        /// <summary>Désignation de l'objet comparé de la colonne 16</summary>
        public string TitreColonne16 => TitreColonne(15);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne16 => MontantPaieColonne(15);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne16 => MontantDsnColonne(15);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne16 => MontantDsnSaisiColonne(15);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne16 => NbDecimalesColonne(15);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne16 => CelluleCacheColonne(15);



        /// <summary>Désignation de l'objet comparé de la colonne 17</summary>
        public string TitreColonne17 => TitreColonne(16);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne17 => MontantPaieColonne(16);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne17 => MontantDsnColonne(16);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne17 => MontantDsnSaisiColonne(16);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne17 => NbDecimalesColonne(16);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne17 => CelluleCacheColonne(16);



        /// <summary>Désignation de l'objet comparé de la colonne 18</summary>
        public string TitreColonne18 => TitreColonne(17);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne18 => MontantPaieColonne(17);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne18 => MontantDsnColonne(17);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne18 => MontantDsnSaisiColonne(17);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne18 => NbDecimalesColonne(17);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne18 => CelluleCacheColonne(17);



        /// <summary>Désignation de l'objet comparé de la colonne 19</summary>
        public string TitreColonne19 => TitreColonne(18);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne19 => MontantPaieColonne(18);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne19 => MontantDsnColonne(18);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne19 => MontantDsnSaisiColonne(18);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne19 => NbDecimalesColonne(18);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne19 => CelluleCacheColonne(18);



        /// <summary>Désignation de l'objet comparé de la colonne 20</summary>
        public string TitreColonne20 => TitreColonne(19);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne20 => MontantPaieColonne(19);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne20 => MontantDsnColonne(19);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne20 => MontantDsnSaisiColonne(19);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne20 => NbDecimalesColonne(19);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne20 => CelluleCacheColonne(19);



        /// <summary>Désignation de l'objet comparé de la colonne 21</summary>
        public string TitreColonne21 => TitreColonne(20);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne21 => MontantPaieColonne(20);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne21 => MontantDsnColonne(20);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne21 => MontantDsnSaisiColonne(20);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne21 => NbDecimalesColonne(20);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne21 => CelluleCacheColonne(20);



        /// <summary>Désignation de l'objet comparé de la colonne 22</summary>
        public string TitreColonne22 => TitreColonne(21);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne22 => MontantPaieColonne(21);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne22 => MontantDsnColonne(21);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne22 => MontantDsnSaisiColonne(21);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne22 => NbDecimalesColonne(21);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne22 => CelluleCacheColonne(21);



        /// <summary>Désignation de l'objet comparé de la colonne 23</summary>
        public string TitreColonne23 => TitreColonne(22);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne23 => MontantPaieColonne(22);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne23 => MontantDsnColonne(22);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne23 => MontantDsnSaisiColonne(22);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne23 => NbDecimalesColonne(22);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne23 => CelluleCacheColonne(22);



        /// <summary>Désignation de l'objet comparé de la colonne 24</summary>
        public string TitreColonne24 => TitreColonne(23);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne24 => MontantPaieColonne(23);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne24 => MontantDsnColonne(23);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne24 => MontantDsnSaisiColonne(23);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne24 => NbDecimalesColonne(23);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne24 => CelluleCacheColonne(23);



        /// <summary>Désignation de l'objet comparé de la colonne 25</summary>
        public string TitreColonne25 => TitreColonne(24);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne25 => MontantPaieColonne(24);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne25 => MontantDsnColonne(24);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne25 => MontantDsnSaisiColonne(24);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne25 => NbDecimalesColonne(24);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne25 => CelluleCacheColonne(24);



        /// <summary>Désignation de l'objet comparé de la colonne 26</summary>
        public string TitreColonne26 => TitreColonne(25);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne26 => MontantPaieColonne(25);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne26 => MontantDsnColonne(25);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne26 => MontantDsnSaisiColonne(25);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne26 => NbDecimalesColonne(25);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne26 => CelluleCacheColonne(25);



        /// <summary>Désignation de l'objet comparé de la colonne 27</summary>
        public string TitreColonne27 => TitreColonne(26);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne27 => MontantPaieColonne(26);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne27 => MontantDsnColonne(26);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne27 => MontantDsnSaisiColonne(26);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne27 => NbDecimalesColonne(26);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne27 => CelluleCacheColonne(26);



        /// <summary>Désignation de l'objet comparé de la colonne 28</summary>
        public string TitreColonne28 => TitreColonne(27);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne28 => MontantPaieColonne(27);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne28 => MontantDsnColonne(27);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne28 => MontantDsnSaisiColonne(27);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne28 => NbDecimalesColonne(27);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne28 => CelluleCacheColonne(27);



        /// <summary>Désignation de l'objet comparé de la colonne 29</summary>
        public string TitreColonne29 => TitreColonne(28);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne29 => MontantPaieColonne(28);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne29 => MontantDsnColonne(28);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne29 => MontantDsnSaisiColonne(28);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne29 => NbDecimalesColonne(28);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne29 => CelluleCacheColonne(28);



        /// <summary>Désignation de l'objet comparé de la colonne 30</summary>
        public string TitreColonne30 => TitreColonne(29);

        /// <summary>Montant du paie</summary>
        public decimal MontantPaieColonne30 => MontantPaieColonne(29);

        /// <summary>Montant du DSN</summary>
        public decimal MontantDsnColonne30 => MontantDsnColonne(29);
 
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisiColonne30 => MontantDsnSaisiColonne(29);

        /// <summary>Nombres de décimales</summary>
        public int NbDecimalesColonne30 => NbDecimalesColonne(29);

        /// <summary>Cellule cachée ?</summary>
        public bool CelluleCacheColonne30 => CelluleCacheColonne(29);




        /// <summary>Libellé de la déclaration</summary>
        public string LibelleDeclaration { get; }

        #endregion


        /// <summary>
        /// The contract must not be null: its employee code, name and first name are read here, so
        /// a null contract throws a NullReferenceException.
        /// </summary>
        internal ComparateurDsnGroupeLigne(ComparateurDsnContrat contrat, string libelleDeclaration, ComparateurDSNGroupeLigneColonne[] colonnes)
        {
            // Kept so LibelleContrat can be read later; the employee fields are copied once and do
            // not follow later changes to the contract.
            _contrat = contrat;
            SalarieCode = contrat.SalarieCode;
            SalarieNom = contrat.SalarieNom;
            SalariePrenom = contrat.SalariePrenom;
            LibelleDeclaration = libelleDeclaration;
            // The array is stored as given, not copied, so later changes by the caller show in the
            // report. It must not be null, since every column accessor reads its length.
            _colonnes = colonnes;
        }


        /// <summary>
        /// Builds a line for an employee without a contract. LibelleContrat then returns null for
        /// this line.
        /// </summary>
        internal ComparateurDsnGroupeLigne(string codeSalarie, string nomSalarie, string prenomSalarie, string libelleDeclaration, ComparateurDSNGroupeLigneColonne[] colonnes)
        {
            // LibelleContrat relies on this null and uses the null-conditional operator to return
            // null instead of throwing.
            _contrat = null;
            SalarieCode = codeSalarie;
            SalarieNom = nomSalarie;
            SalariePrenom = prenomSalarie;
            LibelleDeclaration = libelleDeclaration;
            // The array may hold fewer than thirty columns. Higher indexes fall back to default
            // values in the accessors below.
            _colonnes = colonnes;
        }



        /// <summary>
        /// Each accessor below maps a fixed report property (Colonne1 to Colonne30) to a zero-based
        /// index. An index past the end of the array yields a neutral value, so a line with 5
        /// columns still answers for columns 6 to 30. A negative index is not guarded and would
        /// throw.
        /// </summary>
        protected string TitreColonne(int idxColonne)
        {
            // An index past the array gives a null title, which the report shows as an empty
            // header.
            return idxColonne >= _colonnes.GetLength(0) ? null : _colonnes[idxColonne].Titre;
        }

        protected decimal MontantPaieColonne(int idxColonne)
        {
            // An absent column gives zero, so it looks like a zero payroll amount unless the cell
            // is hidden by CelluleCacheColonne.
            return idxColonne >= _colonnes.GetLength(0) ? decimal.Zero : _colonnes[idxColonne].MontantPaie;
        }

        protected decimal MontantDsnColonne(int idxColonne)
        {
            // Same fallback to zero as the payroll amount, so an absent column never shows a
            // difference between payroll and DSN.
            return idxColonne >= _colonnes.GetLength(0) ? decimal.Zero : _colonnes[idxColonne].MontantDsn;
        }

        protected int MontantDsnSaisiColonne(int idxColonne)
        {
            // An absent column gives 0, meaning "generated", so it is never flagged as entered by
            // hand.
            return idxColonne >= _colonnes.GetLength(0) ? 0 : _colonnes[idxColonne].MontantDsnSaisi;
        }

        protected int NbDecimalesColonne(int idxColonne)
        {
            // An absent column gives 0 decimals; the column itself defaults to 2 when the rubric
            // gives none.
            return idxColonne >= _colonnes.GetLength(0) ? 0 : _colonnes[idxColonne].NbDecimales;
        }

        /// <summary>
        /// A cell is hidden either when its column is absent or when its rubric's nearest parent is
        /// the employee, so contract lines do not repeat employee-level values. The short-circuit
        /// || makes sure an absent column is never indexed.
        /// </summary>
        protected bool CelluleCacheColonne(int idxColonne)
        {
            // A column with a null Rubrique throws here, so every column must be built with a
            // rubric.
            return idxColonne >= _colonnes.GetLength(0) || _colonnes[idxColonne].Rubrique.ParentProche == ComparateurDsnRubrique.ParentProcheEnum.Salarie;
        }
    }


    /// <summary>
    /// 1 colonne d'une ligne de la grille comparative des groupe DSN
    /// </summary>
    internal class ComparateurDSNGroupeLigneColonne
    {
        /// <summary>Libellé de la colonne (RIB, Contrat CDD, Contrat CDI...)</summary>
        public string Titre { get; }
        /// <summary>Montant du paie</summary>
        public decimal MontantPaie { get; }
        /// <summary>Montant du DSN</summary>
        public decimal MontantDsn { get; }
        /// <summary>Nombre de décimal pour le montant</summary>
        public int NbDecimales { get; }
        /// <summary>(1 = montant DSN saisi en dur / 0 = montant DSN généré herbergé par la solution)</summary>
        public int MontantDsnSaisi { get; }

        /// <summary>
        /// Read by CelluleCacheColonne to decide whether the cell is hidden. It must not be null.
        /// </summary>
        public ComparateurDsnRubrique Rubrique { get; }

        /// <summary>
        /// Entered by hand is turned into 1/0 because the report reads it as an int. Without a
        /// decimal count, 2 is used, e.g. null gives 2 and 0 stays 0.
        /// </summary>
        internal ComparateurDSNGroupeLigneColonne(ComparateurDsnRubrique rubrique, string titre, decimal montantPaie, decimal MontantDsn, bool MontantDsnSaisi, int? nbDecimales)
        {
            Rubrique = rubrique;
            MontantPaie = montantPaie;
            // The parameters MontantDsn and MontantDsnSaisi share their names with the properties,
            // so "this." is needed to assign the properties and not the parameters.
            this.MontantDsn = MontantDsn;
            this.MontantDsnSaisi = MontantDsnSaisi ? 1 : 0;
            NbDecimales = nbDecimales ?? 2;
            Titre = titre;
        }
    }
}
