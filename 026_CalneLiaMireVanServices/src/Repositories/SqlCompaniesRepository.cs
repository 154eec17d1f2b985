/*
 * Reads company rows from the viewDossiersEdmx01 view through an Entity Framework context and maps
 * them to Company models with the mapper's internal AutoMapper configuration. It then keeps only
 * companies whose LogicalPath SosCompaniesRepository.Exists accepts. Each query method first
 * excludes rows whose dosCabinetEntite equals 1 and applies any Company-level predicate in the
 * database. It then loads the results and runs the Exists check in memory, once per loaded row.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.EntityClient;
using System.Data.SqlClient;
using System.Linq;
using AutoMapper.Extensions.ExpressionMapping;
using CalneLia.MireVan.Services.Entities;
using CalneLia.MireVan.Services.Mappers;
using CalneLia.MireVan.Services.Models;
using CalneLia.Kernel.Core.Common;

namespace CalneLia.MireVan.Services.Repositories
{
    public class SqlCompaniesRepository : ICompaniesRepository
    {
        /// <summary>
        /// Created once per repository and shared by every query method for the repository's
        /// lifetime.
        /// </summary>
        private MireVanEntities Context { get; }
        private SqlCompanyMapper Mapper { get; }
        private SosCompaniesRepository SosCompaniesRepository { get; }

        /// <summary>
        /// The connection is built here from ConfigurerCoala's SQL Server settings, so those
        /// settings must be available before the repository is constructed.
        /// </summary>
        public SqlCompaniesRepository(SosCompaniesRepository sosCompaniesRepository)
        {
            Context = new MireVanEntities(GetDbConnection(), true);
            Mapper = new SqlCompanyMapper();
            SosCompaniesRepository = sosCompaniesRepository;
        }

        public List<Company> GetAll()
        {
            // Only the view filter runs in SQL; the whole remaining set is mapped in memory before
            // the Exists check.
            var all = Context.viewDossiersEdmx01.Where(d => d.dosCabinetEntite != 1).ToList();

            return Mapper.GetInternalMapper().Map<List<viewDossiersEdmx01>, List<Company>>(all)
                         .Where(c => SosCompaniesRepository.Exists(c.LogicalPath))
                         .ToList();
        }

        public List<Company> FindBy(System.Linq.Expressions.Expression<Func<Company, bool>> predicate)
        {
            // UseAsDataSource rewrites the Company predicate against the view entity so it runs in
            // SQL. ToList has to come before the Exists filter, because that repository call runs
            // in memory and cannot be translated into the query.
            return Context.viewDossiersEdmx01.Where(d => d.dosCabinetEntite != 1)
                          .UseAsDataSource(Mapper.GetInternalMapper())
                          .For<Company>()
                          .Where(predicate)
                          .ToList()
                          .Where(c => SosCompaniesRepository.Exists(c.LogicalPath))
                          .ToList();
        }

        public List<Company> FindOrderedBy<TKey>(System.Linq.Expressions.Expression<Func<Company, bool>> predicate, System.Linq.Expressions.Expression<Func<Company, TKey>> orderByExpression)
        {
            // Ordering is applied in SQL, and the in-memory Where afterwards keeps element order,
            // so results stay sorted after the Exists filter.
            return Context.viewDossiersEdmx01.Where(d => d.dosCabinetEntite != 1)
                          .UseAsDataSource(Mapper.GetInternalMapper())
                          .For<Company>()
                          .Where(predicate)
                          .OrderBy(orderByExpression)
                          .ToList()
                          .Where(c => SosCompaniesRepository.Exists(c.LogicalPath))
                          .ToList();
        }

        public Company GetFirstOrDefault(System.Linq.Expressions.Expression<Func<Company, bool>> predicate)
        {
            // Every matching row is loaded before picking the first that passes Exists, and with
            // no ordering the database's return order decides the winner. For example, if three
            // rows match and the first fails Exists, the second is returned; if none pass, the
            // result is null.
            var queryToExecute = Context.viewDossiersEdmx01.Where(d => d.dosCabinetEntite != 1)
                                        .UseAsDataSource(Mapper.GetInternalMapper())
                                        .For<Company>()
                                        .Where(predicate)
                                        .ToList()
                                        .FirstOrDefault(c => SosCompaniesRepository.Exists(c.LogicalPath));

            return queryToExecute;
        }

        private string GetEntityFrameworkConnectionString()
        {
            return new EntityConnectionStringBuilder
            {
                Provider = "System.Data.SqlClient",
                ProviderConnectionString = ConfigurerCoala.configurerCoalaClass.SqlServerConfig.ConnectionStringWithoutPassword,
                Metadata = "res://*/Entities.MireVanEntities.csdl|res://*/Entities.MireVanEntities.ssdl|res://*/Entities.MireVanEntities.msl"
            }.ToString();
        }

        /// <summary>
        /// The user id and password reach the server separately, through the SqlCredential built in
        /// GetDbConnection.
        /// </summary>
        private string GetSimpleConnectionString()
        {
            return ConfigurerCoala.configurerCoalaClass.SqlServerConfig.ConnectionStringWithoutPassword;
        }

        /// <summary>
        /// Loads the conceptual, storage and mapping metadata from resources in the executing
        /// assembly and wraps a SqlConnection in it. The final true makes the EntityConnection own
        /// that SqlConnection, so disposing one also disposes the other.
        /// </summary>
        private DbConnection GetDbConnection()
        {
            return new EntityConnection(new System.Data.Entity.Core.Metadata.Edm.MetadataWorkspace(new List<string>
                                                                                                   {
                                                                                                       "res://*/Entities.MireVanEntities.csdl",
                                                                                                       "res://*/Entities.MireVanEntities.ssdl",
                                                                                                       "res://*/Entities.MireVanEntities.msl"
                                                                                                   }, new List<System.Reflection.Assembly>
                                                                                                      {
                                                                                                          System.Reflection.Assembly.GetExecutingAssembly()
                                                                                                      }),
                new SqlConnection(GetSimpleConnectionString(),
                                  new SqlCredential(ConfigurerCoala.configurerCoalaClass.SqlServerConfig.UserId,
                                                    ConfigurerCoala.configurerCoalaClass.SqlServerConfig.Password)), true);
        }
    }
}
