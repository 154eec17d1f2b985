// Stands in for CalneLia.BillingCore.Database.SqlServerManager of the billing core library.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace CalneLia.BillingCore.Database
{
    /// <summary>
    /// Runs SQL orders on a base of the SQL server; the errors are kept in AddTreatError.
    /// </summary>
    public class SqlServerManager
    {
        private readonly string serveur;
        private readonly string utilisateur;
        private readonly string motDePasse;

        public SqlServerManager(string serveur, string baseDeDonnees, string utilisateur, string motDePasse)
        {
            this.serveur = serveur;
            this.utilisateur = utilisateur;
            this.motDePasse = motDePasse;
        }

        public List<string> AddTreatError { get; } = new List<string>();

        /// <summary>
        /// Runs the order on the base; false, with the error kept, when it fails.
        /// </summary>
        public bool ExecuteCommandSql(string requete, string baseDeDonnees)
        {
            SqlConnectionStringBuilder cs = new SqlConnectionStringBuilder
            {
                DataSource = serveur,
                InitialCatalog = baseDeDonnees,
                UserID = utilisateur,
                Password = motDePasse
            };
            try
            {
                using (SqlConnection connexion = new SqlConnection(cs.ConnectionString))
                using (SqlCommand commande = new SqlCommand(requete, connexion))
                {
                    connexion.Open();
                    commande.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                AddTreatError.Add(ex.Message);
                return false;
            }
        }
    }
}
