// Stands in for CalneLia.BillingCore.Database.DatasCopyFilesOdbcGI2 of the billing core library.
using System.Collections.Generic;
using CalneLia.BillingCore.FileCopier;

namespace CalneLia.BillingCore.Database
{
    /// <summary>
    /// What a copy or an order of the GI2 tools works with: the action asked, the folders of the
    /// Coala site and of this machine, who runs it and on which SQL server.
    /// </summary>
    public class DatasCopyFilesOdbcGI2
    {
        public string TypeActionFrm;
        public string ActionExpDossCoa;
        public string ActionMP100;
        public string ArgumentApp;
        public bool NoAffichageFormFrm;
        public bool NoMsgBoxOnErrorFrm;
        public bool TraitementFromPlanificateurFrm;
        public string PathCoalaRacineCoalaExeFrm;
        public string PathCoalaRacineCoalaPortable;
        public string PathCoalaRacine;
        public bool PosteEnModeDeconnecte;
        public string PathTemporaryFiles;
        public string PathLocalBases;
        public string UserIDCoala;
        public string NomServeur;
        public string RepertoireTempCoalaFrm;
        public string PathFileNameCoalaIniRacineExeFrm;
        public string NameIniCoalaExeFrm;
        public bool EnDevGIFrm;
        public bool DatasLoaded;

        /// <summary>
        /// The SQL structures read from the site: table name and its creation script.
        /// </summary>
        public Dictionary<string, string> StruTbaSql;

        public ClassBdd ClassBdd;
    }
}
