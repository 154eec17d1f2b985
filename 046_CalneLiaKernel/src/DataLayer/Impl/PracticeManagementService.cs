/*
 * Reads folder groups, active collaborators and access rights from the practice management
 * database. Each method opens its own connection from the config's connection string, which has no
 * password, plus a SqlCredential built from SqlUser and SqlPassword. It then runs one query and
 * disposes the reader, command and connection before the result reaches the caller. Apart from the
 * config, the methods share no state. Queries that take input bind it as typed parameters and
 * never concatenate it into the SQL text.
 */
namespace CalneLia.Kernel.DataLayer.Impl
{
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;


    public class PracticeManagementService : IPracticeManagementService
    {
        private readonly PracticeManagementConfig config;

        public PracticeManagementService(PracticeManagementConfig config)
        {
            this.config = config;
        }

        public List<string> GetAllFolderGroups()
        {
            var result = new List<string>();
            // SqlUser and SqlPassword are read on every call, so changing them on the config
            // affects the next query without rebuilding this service.
            using (var connection = new SqlConnection(this.config.ConnectionStringWithoutPassword, new SqlCredential(this.config.SqlUser, this.config.SqlPassword)))
            {
                connection.Open();
                const string Query = "SELECT distinct dosGroupeDossier FROM Dossiers";

                using (var command = new SqlCommand(Query, connection))
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // NULL groups are skipped, so the list holds distinct non-null values
                        // only. An empty table gives an empty list, not null.
                        if (!reader.IsDBNull(0))
                        {
                            // GetString throws if the column is not a string type, so the schema
                            // must store groups as text.
                            result.Add(reader.GetString(0));
                        }
                    }

                    return result;
                }
            }
        }

        public List<string> GetFolderGroupsForCollaborator(int collaboratorId)
        {
            var result = new List<string>();
            using (var connection = new SqlConnection(this.config.ConnectionStringWithoutPassword, new SqlCredential(this.config.SqlUser, this.config.SqlPassword)))
            {
                connection.Open();
                // Only rows whose access flag is 1 count. A NULL flag is read as 0, so it grants
                // nothing. A collaborator with no matching rows gets an empty list.
                const string Query = @"SELECT distinct Cab01.cabGroupeDossier FROM DroitGroupeDossier As Cab01
                                                  Where IsNull(Cab01.cabDroitAcces, 0) = 1
                                                    And Cab01.cabNoEnregCol = @collaboratorNoEnreg";

                using (var command = new SqlCommand(Query, connection))
                {
                    command.Parameters.Add("@collaboratorNoEnreg", SqlDbType.Int).Value = collaboratorId;

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            if (!reader.IsDBNull(0))
                            {
                                result.Add(reader.GetString(0));
                            }
                        }

                        return result;
                    }
                }
            }
        }

        public List<GeUser> GetActiveCollaborators()
        {
            var result = new List<GeUser>();
            using (var connection = new SqlConnection(this.config.ConnectionStringWithoutPassword, new SqlCredential(this.config.SqlUser, this.config.SqlPassword)))
            {
                connection.Open();
                // Blocked collaborators are left out, and a NULL in colEstBloque counts as not
                // blocked.
                const string Query = @"SELECT Col01.colCodeCollabo, Col01.colNomCollabo, Col01.colPassWordDecrypte, Col01.colEstBloque, Col01.colNoEnreg
                                               FROM viewCollaborateurs02 As Col01
                                                  Where IsNull(Col01.colEstBloque, 0) = 0";

                using (var command = new SqlCommand(Query, connection))
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // A NULL code or password becomes an empty string, and a NULL record
                        // number becomes -1. For example, a row with no colNoEnreg yields a user
                        // whose Id is -1, which matches no real collaborator in the rights
                        // queries.
                        var user = new GeUser
                                              {
                                                  Code = reader.IsDBNull(0) ? string.Empty : reader.GetString(0),
                                                  Password = reader.IsDBNull(2) ? string.Empty : reader.GetString(2),
                                                  Id = reader.IsDBNull(4) ? -1 : reader.GetInt32(4)
                                              };
                        result.Add(user);
                    }

                    return result;
                }
            }
        }

        public bool HasRightOnSubApp(int collaboratorId, string app, string subApp)
        {
            using (var connection = new SqlConnection(this.config.ConnectionStringWithoutPassword, new SqlCredential(this.config.SqlUser, this.config.SqlPassword)))
            {
                connection.Open();
                const string Query = @"SELECT TOP 1 Bvc01.bvcValeurBoolean FROM DroitUtilisateur As Bvc01
                                                Where Bvc01.bvcNoEnregCol = @collaboratorNoEnreg
                                                  And Bvc01.bvcCodeApplication = @appCode
                                                  And Bvc01.bvcCodeSousApplication = @subAppCode";

                using (var command = new SqlCommand(Query, connection))
                {
                    command.Parameters.Add("@collaboratorNoEnreg", SqlDbType.Int).Value = collaboratorId;
                    // A VarChar parameter with no size takes its size from the value passed in.
                    command.Parameters.Add("@appCode", SqlDbType.VarChar).Value = app;
                    command.Parameters.Add("@subAppCode", SqlDbType.VarChar).Value = subApp;

                    // ExecuteScalar returns null when no row matches and DBNull when the matching
                    // value is NULL.
                    var result = command.ExecuteScalar();
                    // Access is granted only when a row exists and its value is non-zero. No row
                    // or a NULL value gives false; for example, 1 gives true and 0 gives false.
                    // Convert.ToInt16 throws if the value does not fit in a short.
                    return result != null && result != System.DBNull.Value && System.Convert.ToInt16(result) != 0;
                }
            }
        }
    }
}
