/*
 * Compares each factory's declared properties and indices with the live database table, then
 * issues the SQL that adds, alters or drops columns, defaults, nullable flags and indices.
 * ConfigureTable and AutoConfigureTable mark a factory as configured in the cache and create the
 * table when it is absent; otherwise they may run VerifyTable. VerifyTable first sorts every
 * difference into separate lists, then builds commands in a fixed order of batches. Each batch
 * goes to an offline or online launcher delegate, or runs directly through
 * ExecuteAndLogSqlCommands when that launcher is null. Global configuration flags, a forceFix
 * argument and a property's IsSystem flag decide whether a difference is fixed or only logged as a
 * mismatch. CreateTables walks a world and its module and imported worlds recursively, creating
 * only the tables that do not yet exist.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta.Information;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Sql
{
    public static class SbfSqlSchemaUpgrader
    {
        /// <summary>
        /// Pairs a metadata property with its database column so that later passes, which need
        /// both, can build commands from one entry. Column is null for entries made for columns
        /// being added, which have no schema entry.
        /// </summary>
        internal class ColumnFullDefinition
        {
            internal ColumnFullDefinition(UbiProperty property, SbfSqlDialect.ColumnSchema column)
            {
                Property = property;
                Column = column;
            }

            internal UbiProperty Property { get; }

            internal SbfSqlDialect.ColumnSchema Column { get; }
        }


        /// <summary>
        /// Passing null for both launchers makes every batch run directly on the connection through
        /// ExecuteAndLogSqlCommands.
        /// </summary>
        static void VerifyTable(UbiSqlConnection connection, UbiCache cache, UbiBaseObject.Factory factory, bool forceFix, List<UbiProperty> preCreatedColumns)
        {
            VerifyTable(connection, cache, factory, forceFix, preCreatedColumns, null, null);
        }
        /// <summary>
        /// Works in two phases: three passes fill the difference lists without touching the
        /// database, then the migration branch turns them into command batches. preCreatedColumns
        /// lists properties whose columns were already added; they are not reported as missing, but
        /// they raise the change count and still get their nullable flag set in the final pass.
        /// When both launchers are null, every command runs directly.
        /// </summary>
        static void VerifyTable(UbiSqlConnection connection, UbiCache cache, UbiBaseObject.Factory factory, bool forceFix, List<UbiProperty> preCreatedColumns, CommandsLauncherDelegate offLineCommandsLauncher, CommandsLauncherDelegate onLineCommandsLauncher)
        {
            // Views are left untouched: no schema is read and no command is produced.
            if (factory.IsSqlView) return;

            // The same name is the key into the cached database schema and appears in every
            // command and log line below.
            string tableName = connection.GetTableName(factory, connection.Dialect.HasExtraColumns());
            SbfSqlDialect.TableSchema tableSchema = cache.GetDbSchema(connection)[tableName];
            List<SbfSqlDialect.ColumnSchema> droppedColumns = new List<SbfSqlDialect.ColumnSchema>();

            // Keyed by the database column, so a column whose type differs gets at most one ALTER
            // even if both loops below detect it.
            Dictionary<SbfSqlDialect.ColumnSchema, ColumnFullDefinition> fixedColumns = new Dictionary<SbfSqlDialect.ColumnSchema, ColumnFullDefinition>();
            List<ColumnFullDefinition> removedDefaultFixedColumns = new List<ColumnFullDefinition>();
            // Drives two nullable passes: early NOT NULL fixes before any user patch, and the
            // remaining flags after column drops.
            List<ColumnFullDefinition> removedNullableFixedColumns = new List<ColumnFullDefinition>();

            List<UbiProperty> missingColumns = new List<UbiProperty>();

            List<SbfSqlDialect.IndexSchema> droppedIndices = new List<SbfSqlDialect.IndexSchema>();
            List<SbfSqlDialect.IndexSchema> fixedIndices = new List<SbfSqlDialect.IndexSchema>();
            List<UbiIndex> missingIndices = new List<UbiIndex>();

            // Decided before any comparison because a pending user patch forces the migration
            // branch even when no difference is found.
            bool mustRunUserDefinedSchemaPatch = false;
            if (factory is UbiInformationObject.Factory infoObjectFactory)
            {
                mustRunUserDefinedSchemaPatch = infoObjectFactory.DefinesUserDefinedSchemaPatch(cache, connection);
            }
            else if (cache != null && cache.InformationManager != null)
            {
                IUbiInformation velnefenInformation = cache.InformationManager.GetInformation(factory.WorldObject);
                mustRunUserDefinedSchemaPatch = factory.DefinesUserDefinedSchemaPatch(velnefenInformation);
            }




            // Every existing non-computed column matched to a property is recorded here, whether
            // or not its type differs, so the second loop only looks at columns this loop did not
            // reach.
            List<SbfSqlDialect.ColumnSchema> updatedColumns = new List<SbfSqlDialect.ColumnSchema>();
            foreach (UbiProperty property in factory.Properties)
            {
                // On computed columns, there is nothing to do because Velnefen has nothing to say about their definition
                // The columns the table is created with (no result, no variant...).
                if (!UbiBaseObject.SkipColumn(cache, property, null)
                && !property.IsMulticolumn)
                {
                    // A null result means the table has no column with this property's name.
                    SbfSqlDialect.ColumnSchema column = tableSchema[property.ColumnName];
                    if (column == null)
                    {
                        // A property listed in preCreatedColumns is not reported as missing,
                        // because its column has already been added.
                        if (preCreatedColumns == null || !preCreatedColumns.Contains(property))
                        {
                            missingColumns.Add(property);
                        }
                    }
                    else
                    {
                        // Computed columns are not added to updatedColumns, so the second loop
                        // sees them again and skips them there as well.
                        if (!column.IsComputed) // Corner case
                        {
                            // Domain
                            if (connection.Dialect.SupportAlterColumn
                            && !connection.Dialect.VerifyColumnType(column, property.RawDomain.SqlDomain, forceFix)
                            )
                            {
                                // The column is also queued for the nullable passes, so its
                                // nullable flag is set again after the type change.
                                fixedColumns[column] = new ColumnFullDefinition(property, column);

                                removedNullableFixedColumns.Add(fixedColumns[column]);

                                // un changement de type peut induire une perte d'informations pour les prop non nullables
                                if (connection.Dialect.HandlesIndices)
                                {
                                    // RecreateReferencingIndices adds the indices on this column
                                    // to droppedIndices and missingIndices. They are then dropped
                                    // in the first batch before the ALTER and created again in the
                                    // last one.
                                    tableSchema.RecreateReferencingIndices(cache, factory, column, droppedIndices, missingIndices);
                                }
                            }
                            // Added even when the type already matches, so the second loop skips
                            // this column.
                            updatedColumns.Add(column);

                            // auto generated
                            // Rq : si DefinesUserDefinedSchemaPatch, la table sera recopiee
                            // et les valeurs par défaut dans le fine metier de UserDefinedSchemaPatch sont suffisantes
                            if (connection.Dialect.HandlesDefaultValues
                                && column.HasDefaultValue
                                && !cache.World.CompatibleTableFix)
                            {
                                // Any existing default is queued for removal, whatever its value,
                                // unless the world runs in CompatibleTableFix mode.
                                removedDefaultFixedColumns.Add(new ColumnFullDefinition(property, column));
                            }

                            // Nullable
                            if (!column.NullableFlagIsUpToDate(connection.Dialect, property))
                            {
                                if (!cache.World.CompatibleTableFix || property.BelongsToPrimaryKey) // on ne corrige pas les colonnes autres que PK pour préserver le schéma via la moulinette ORA
                                {
                                    // Skipped when the dialect forces the flag itself, or when the
                                    // type change above already queued this column, so that no
                                    // column appears twice in the list.
                                    if (!connection.Dialect.ForceNullableFlag(property) && !fixedColumns.ContainsKey(column))
                                    {
                                        removedNullableFixedColumns.Add(new ColumnFullDefinition(property, column));

                                        if (connection.Dialect.HandlesIndices)
                                        {
                                            // Changing nullability needs the same index drop and
                                            // recreation as a type change.
                                            tableSchema.RecreateReferencingIndices(cache, factory, column, droppedIndices, missingIndices);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Columns db_schema : fixed, detect removed columns
            foreach (SbfSqlDialect.ColumnSchema tmpColumn in tableSchema.Columns)
            {
                // Only columns the first loop did not match reach here: those with no enabled
                // property, and those whose property was passed over there, such as a skipped or
                // multicolumn one.
                if (!updatedColumns.Contains(tmpColumn))
                {
                    if (!tmpColumn.IsComputed)  // Corner case
                    {
                        // Meta
                        UbiProperty property = factory.GetPropertyByColumnName(tmpColumn.Name);
                        // Dropped when no property maps to the column name, or when the property
                        // is disabled or volatile.
                        if (property == null || !property.IsEnabled || property.IsVolatile)
                        {
                            droppedColumns.Add(tmpColumn);
                        }
                        // Domain
                        else if (!connection.Dialect.VerifyColumnType(tmpColumn, property.RawDomain.SqlDomain, forceFix))
                        {
                            if (!fixedColumns.ContainsKey(tmpColumn)) // already computed with Meta
                            {
                                fixedColumns[tmpColumn] = new ColumnFullDefinition(property, tmpColumn);

                                if (connection.Dialect.HandlesIndices)
                                {
                                    tableSchema.RecreateReferencingIndices(cache, factory, tmpColumn, droppedIndices, missingIndices);
                                }
                            }
                        }
                    }
                }
            }

            // Each index ends up in exactly one of four groups: verified, fixed, missing, or
            // dropped.
            if (connection.Dialect.HandlesIndices)
            {
                // Database indices that match their declaration. Any top-level index that is not
                // verified, fixed or already dropped counts as obsolete below.
                List<SbfSqlDialect.IndexSchema> verifiedIndices = new List<SbfSqlDialect.IndexSchema>();

                // Indices
                foreach (UbiIndex index in factory.Indices)
                {
                    if (index.IsSqlIndex)
                    {
                        SbfSqlDialect.IndexSchema indexSchema;
                        // The primary key is read from its own schema slot. Other indices are
                        // found by the name the cache generates, which depends on the dialect's
                        // HasExtraColumns flag.
                        if (index.IsPrimaryKey)
                        {
                            indexSchema = tableSchema.PrimaryKey;
                        }
                        else
                        {
                            string indexName = cache.GetIndexName(index, connection.Dialect.HasExtraColumns());
                            indexSchema = tableSchema.GetIndex(indexName);
                        }
                        if (indexSchema == null)
                        {
                            missingIndices.Add(index);
                        }
                        else
                        {
                            if (!indexSchema.MatchesIndex(connection.Dialect, index))
                            {
                                // A mismatched index already queued for drop by a column change is
                                // not also queued for update; it will be recreated from
                                // missingIndices.
                                if (!droppedIndices.Contains(indexSchema))
                                {
                                    fixedIndices.Add(indexSchema);
                                }
                            }
                            else
                            {
                                verifiedIndices.Add(indexSchema);
                            }
                        }
                    }
                }


                List<SbfSqlDialect.IndexSchema> topLevelIndices = new List<SbfSqlDialect.IndexSchema>();
                topLevelIndices.AddRange(tableSchema.Indices);
                // The primary key is stored apart from Indices, so it is appended to scan both in
                // one loop.
                if (tableSchema.PrimaryKey != null) topLevelIndices.Add(tableSchema.PrimaryKey);

                // Obsolete indices
                foreach (SbfSqlDialect.IndexSchema tmpIndexSchema in topLevelIndices)
                {
                    // DroppedByTableUpdate is set when a drop command is built for an index, so an
                    // index already dropped this way is not queued again.
                    if (!verifiedIndices.Contains(tmpIndexSchema) && !tmpIndexSchema.DroppedByTableUpdate && !fixedIndices.Contains(tmpIndexSchema) && !droppedIndices.Contains(tmpIndexSchema))
                    {
                        droppedIndices.Add(tmpIndexSchema);
                    }
                }
            }
            // The dialect receives every list before the lists are counted and turned into
            // commands.
            connection.Dialect.VerifyTable(cache, factory, tableName, tableSchema, missingColumns, fixedColumns, droppedColumns, removedNullableFixedColumns, missingIndices, fixedIndices, droppedIndices);

            // Example: one missing column and one obsolete index give a count of 2, so the
            // migration runs. A count of 0 with no pending user patch only logs that the table is
            // up to date.
            int count = droppedColumns.Count + fixedColumns.Count + missingColumns.Count + removedNullableFixedColumns.Count + removedDefaultFixedColumns.Count + droppedIndices.Count + fixedIndices.Count + missingIndices.Count;
            if (preCreatedColumns != null)
            {
                // Pre-created columns count as changes so that the final nullable pass still runs
                // for them.
                count += preCreatedColumns.Count;
            }


            if (count == 0 && !mustRunUserDefinedSchemaPatch)
            {
                UbiLog.Info(UbiLog.LogDomains.DataBaseUpgrade, "TABLE_FIX", "The table '" + tableName + "' is up-to-date");
            }
            else
            {
                UbiLog.Warning(UbiLog.LogDomains.DataBaseUpgrade, "TABLE_FIX", ">>>>> Start of migration of table '" + tableName + "'");

                // Supprime les clés primaires, les contraintes, les valeurs par défaut, indexes, ... 
                // Positionne les colonnes NULLABLE
                // Ajoute les nouvelles colonnes
                // Couche utilisateur
                // Supprime les colonnes
                // Positionne les autres colonnes NULLABLE
                // Crée les nouveaux indexes
                var sqlCommandsForAs2 = new List<string>();
                bool atLeastOneColumnIsMissing = false;
                // Add-column commands go first in the shared list. A column that may not be added
                // sets atLeastOneColumnIsMissing, which is only thrown at the end, after every
                // other step has run.
                GetSqlCommandsToCreateMissingColumns(connection, tableName, forceFix, missingColumns, sqlCommandsForAs2, out atLeastOneColumnIsMissing);
                // Indices
                if (connection.Dialect.HandlesIndices)
                {
                    // Index drops are queued before the default, type and nullable commands of the
                    // same batch, so they come before those column changes.
                    foreach (SbfSqlDialect.IndexSchema index in droppedIndices)
                    {
                        if (SbfCacheConfigContainer.FixIndices || forceFix)
                        {
                            if (index.IsPrimaryKey)
                            {
                                UbiLog.Warning(UbiLog.LogDomains.DataBaseUpgrade, "TABLE_FIX", "The PK '" + index.Name + "' of the table '" + tableName + "' has been deleted.");
                                connection.Dialect.AddSqlCommandDropPrimaryKey(tableName, index, sqlCommandsForAs2);
                            }
                            else
                            {
                                UbiLog.Warning(UbiLog.LogDomains.DataBaseUpgrade, "TABLE_FIX", "The Index '" + index.Name + "' of the table '" + tableName + "' has been deleted.");
                                connection.Dialect.AddSqlCommandDropIndex(tableName, index, sqlCommandsForAs2);
                            }
                            // Marks the schema object so that the obsolete-index scan does not
                            // queue it for dropping a second time.
                            index.DroppedByTableUpdate = true;
                        }
                        else
                        {
                            UbiLog.Warning(
                                UbiLog.LogDomains.DataBaseUpgrade,
                                "TABLE_MISMATCH",
                                (index.IsPrimaryKey ? ("The PK '" + index.Name + "' of the table '" + tableName + "' should be deleted.")
                                                                         : ("The Index '" + index.Name + "' of the table '" + tableName + "' should be deleted."))
                                );
                        }
                    }
                }


                // Default
                foreach (var hcc in removedDefaultFixedColumns)
                {
                    UbiProperty p = hcc.Property;
                    SbfSqlDialect.ColumnSchema column = hcc.Column;
                    // p.IsSystem lets system properties lose their default even when neither
                    // global flag nor forceFix is set.
                    if (SbfCacheConfigContainer.FixAllColumns || forceFix || p.IsSystem)
                    {
                        connection.Dialect.AddSqlCommandDeleteDefaultValue(tableName, p, column, sqlCommandsForAs2);
                        UbiLog.Warning(UbiLog.LogDomains.DataBaseUpgrade, "TABLE_FIX", "Default value of the column '" + tableName + "." + p.ColumnName + "' has been deleted.");
                    }
                    else
                    {
                        UbiLog.Warning(UbiLog.LogDomains.DataBaseUpgrade, "TABLE_MISMATCH", "Default value of the column '" + tableName + "." + p.ColumnName + "' should be deleted.");
                    }
                }

                // Corrige les colonnes si besoin
                foreach (var cc in fixedColumns.Values)
                {
                    SbfSqlDialect.ColumnSchema tmpSchema = cc.Column;
                    // Type changes need FixAllColumns or forceFix; unlike defaults and
                    // nullability, IsSystem does not allow them.
                    if (SbfCacheConfigContainer.FixAllColumns || forceFix)
                    {
                        connection.Dialect.AddSqlCommandFixColumn(tableName, cc.Property, tmpSchema, sqlCommandsForAs2);
                        UbiLog.Warning(UbiLog.LogDomains.DataBaseUpgrade, "TABLE_FIX", "column " + tableName + "." + tmpSchema.Name + " has been updated.");
                    }
                    else
                    {
                        UbiLog.Warning(UbiLog.LogDomains.DataBaseUpgrade, "TABLE_MISMATCH", "column " + tableName + "." + tmpSchema.Name + " must be updated!");
                    }
                }

                // Nullable
                List<ColumnFullDefinition> alreadyTaken = new List<ColumnFullDefinition>();
                foreach (var ntud in removedNullableFixedColumns)
                {
                    UbiProperty p = ntud.Property;
                    // Only NOT NULL properties are set in this early pass. Nullable ones, and NOT
                    // NULL ones that may not be fixed now, wait for the final pass.
                    if (!p.SqlColumnIsNullable)
                    {
                        if (!connection.Dialect.ForceNullableFlag(p))
                        {
                            if (SbfCacheConfigContainer.FixAllColumns || forceFix || p.IsSystem)
                            {
                                connection.Dialect.AddSqlCommandSetColumnAsNotNullable(tableName, p, ntud.Column, sqlCommandsForAs2);
                                UbiLog.Warning(UbiLog.LogDomains.DataBaseUpgrade, "TABLE_FIX", "Column '" + tableName + "." + p.ColumnName + "' has been marked as not nullable.");
                                alreadyTaken.Add(ntud);
                            }
                            else
                            {
                                UbiLog.Warning(UbiLog.LogDomains.DataBaseUpgrade, "TABLE_MISMATCH", "Column '" + tableName + "." + p.ColumnName + "' should have been marked as not nullable.");
                            }
                        }
                    }
                }
                // la même colonne ne peut pas etre deux fois
                foreach (var ntud in alreadyTaken)
                {
                    // Removing these entries keeps the final pass from issuing a second NOT NULL
                    // command for the same column.
                    removedNullableFixedColumns.Remove(ntud);
                }

                // Si il reste des commandes ORDINAIRES, il faut les exécuter avant les moulinettes ORA ou les couches utilisateur
                // sinon la mise a jour sera plus fine que la moulinette !!
                // idem si il faut réaliser des mises à jour d'indexes, sinon la représentation des objets et l'accès à la BD en sera perturbé
                if (sqlCommandsForAs2.Count > 0)
                {
                    // Scripts OffLine
                    if (offLineCommandsLauncher == null)
                    {
                        ExecuteAndLogSqlCommands(connection, sqlCommandsForAs2);
                    }
                    else
                    {
                        offLineCommandsLauncher(sqlCommandsForAs2);
                    }
                    // The list is cleared after each batch so the next step starts with an empty
                    // shared list.
                    sqlCommandsForAs2.Clear();
                }

                // Couche utilisateur
                if (mustRunUserDefinedSchemaPatch)
                {
                    // A user patch cannot be combined with an offline launcher. The throw comes
                    // after the first batch has already been handed to that launcher.
                    if (offLineCommandsLauncher != null)
                    {
                        throw new UbiException("OffLine scripts cannot be used with user-defined migration patch (" + tableName + ")");
                    }
                    UbiLog.Info(UbiLog.LogDomains.DataBaseUpgrade, "TABLE_FIX", "Invoking user-defined migration patch");
                    // Information-object factories get null as the information argument; other
                    // factories get the information for their world object.
                    if (factory is UbiInformationObject.Factory)
                    {
                        factory.UserDefinedSchemaPatch(null, connection, cache, tableName, sqlCommandsForAs2);
                    }
                    else
                    {
                        factory.UserDefinedSchemaPatch(cache.InformationManager.GetInformation(factory.WorldObject), connection, cache, tableName, sqlCommandsForAs2);
                    }
                    // Scripts OffLine
                    if (sqlCommandsForAs2.Count > 0)
                    {
                        ExecuteAndLogSqlCommands(connection, sqlCommandsForAs2);
                        sqlCommandsForAs2.Clear();
                    }
                }

                // DropColumn
                foreach (SbfSqlDialect.ColumnSchema tmpSchema in droppedColumns)
                {
                    // Column drops happen only after the user patch has run.
                    if (SbfCacheConfigContainer.FixAllColumns || forceFix)
                    {
                        connection.Dialect.AddSqlCommandRemoveColumn(tableName, tmpSchema, sqlCommandsForAs2);
                        UbiLog.Warning(UbiLog.LogDomains.DataBaseUpgrade, "TABLE_FIX", "column " + tableName + "." + tmpSchema.Name + " has been deleted.");
                    }
                    else
                    {
                        UbiLog.Warning(UbiLog.LogDomains.DataBaseUpgrade, "TABLE_MISMATCH", "column " + tableName + "." + tmpSchema.Name + " must be deleted!");
                    }
                }

                // Positionnement des colonnes non nullables résiduelles et des valeurs par défaut au plus tard
                if (sqlCommandsForAs2.Count > 0)
                {
                    // Scripts OffLine
                    if (onLineCommandsLauncher == null)
                    {
                        ExecuteAndLogSqlCommands(connection, sqlCommandsForAs2);
                    }
                    else
                    {
                        onLineCommandsLauncher(sqlCommandsForAs2);
                    }
                    sqlCommandsForAs2.Clear();
                }

                // Nullable
                foreach (UbiProperty property in missingColumns)
                {
                    removedNullableFixedColumns.Add(new ColumnFullDefinition(property, null));
                }
                // Ne pas retenter les colonnes ajoutées (pre-creation et schema as0!)
                if (preCreatedColumns != null)
                {
                    foreach (UbiProperty property in preCreatedColumns)
                    {
                        removedNullableFixedColumns.Add(new ColumnFullDefinition(property, null));
                    }
                }

                // Every entry that is left gets its flag set explicitly, nullable or NOT NULL,
                // when fixing is allowed. Columns already set NOT NULL in the early pass were
                // removed above.
                foreach (var ntud in removedNullableFixedColumns)
                {
                    UbiProperty p = ntud.Property;
                    if (!connection.Dialect.ForceNullableFlag(p))
                    {
                        if (SbfCacheConfigContainer.FixAllColumns || forceFix || p.IsSystem)
                        {
                            if (p.SqlColumnIsNullable)
                            {
                                connection.Dialect.AddSqlCommandSetColumnAsNullable(tableName, p, ntud.Column, sqlCommandsForAs2);
                            }
                            else
                            {
                                // Colonne explicitement NOT NULL (pas d'historique à prendre en compte)
                                connection.Dialect.AddSqlCommandSetColumnAsNotNullable(tableName, p, ntud.Column, sqlCommandsForAs2);
                            }
                            UbiLog.Warning(UbiLog.LogDomains.DataBaseUpgrade, "TABLE_FIX", "Nullable status of column '" + tableName + "." + p.ColumnName + "' has been updated.");
                        }
                        else
                        {
                            UbiLog.Warning(UbiLog.LogDomains.DataBaseUpgrade, "TABLE_MISMATCH", "Nullable status of column '" + tableName + "." + p.ColumnName + "' is out-of-date.");
                        }
                    }
                }

                // Scripts OffLine
                if (sqlCommandsForAs2.Count > 0)
                {
                    if (offLineCommandsLauncher == null)
                    {
                        ExecuteAndLogSqlCommands(connection, sqlCommandsForAs2);
                    }
                    else
                    {
                        offLineCommandsLauncher(sqlCommandsForAs2);
                    }
                    sqlCommandsForAs2.Clear();
                }
                // Indices
                foreach (UbiIndex index in missingIndices)
                {
                    // Index creation is the last column-independent step, so indices dropped for
                    // column changes come back after the columns are final.
                    if (index != null)
                    {
                        if (SbfCacheConfigContainer.FixIndices || forceFix)
                        {
                            if (index.IsPrimaryKey)
                            {
                                UbiLog.Warning(UbiLog.LogDomains.DataBaseUpgrade, "TABLE_FIX", "The PK of the table '" + tableName + "' has been created.");
                                // The primary key is built from the factory rather than from the
                                // UbiIndex; other indices use their own create string.
                                connection.Dialect.AddSqlCommandCreatePrimaryKey(cache, tableName, factory, sqlCommandsForAs2);
                            }
                            else
                            {
                                UbiLog.Warning(UbiLog.LogDomains.DataBaseUpgrade, "TABLE_FIX", "The index '" + tableName + "." + index.Name + "' has been created.");
                                sqlCommandsForAs2.Add(index.GetSqlCreateString(connection.Dialect, cache));
                            }
                        }
                        else
                        {
                            UbiLog.Warning(
                                UbiLog.LogDomains.DataBaseUpgrade,
                                "TABLE_MISMATCH",
                                (index.IsPrimaryKey ? ("The PK of the table '" + tableName + "' must be created.")
                                                                         : ("The index '" + tableName + "." + index.Name + "' must be created.")));
                        }
                    }
                }
                // Updated indices are added to the same list, so index creation and updates are
                // sent together in the fourth batch.
                foreach (SbfSqlDialect.IndexSchema index in fixedIndices)
                {
                    if (SbfCacheConfigContainer.FixIndices || forceFix)
                    {
                        if (index.IsPrimaryKey)
                        {
                            UbiLog.Warning(UbiLog.LogDomains.DataBaseUpgrade, "TABLE_FIX", "The PK of the table '" + tableName + "' has been updated.");
                            connection.Dialect.AddSqlCommandUpdatePrimaryKey(cache, tableName, factory, index, sqlCommandsForAs2);
                        }
                        else
                        {
                            UbiIndex ind;
                            if (index.IsPrimaryKey)
                            {
                                ind = factory.PrimaryKey;
                            }
                            else
                            {
                                // The declared index is looked up by name, then by the "SK_"
                                // prefix plus the table name for the secondary key, then by the
                                // name without the cache table prefix. Example: with TablePrefix
                                // "T_", the index "T_IDX1" is looked up as "IDX1". ind can still
                                // be null when it is passed on.
                                ind = factory.GetIndexByName(index.Name);
                                if (ind == null && string.Equals(index.Name, "SK_" + connection.GetTableName(tableName), StringComparison.InvariantCultureIgnoreCase))
                                {
                                    ind = factory.SecondaryKey;
                                }
                                if (ind == null && !string.IsNullOrEmpty(cache.TablePrefix) && index.Name.StartsWith(cache.TablePrefix))
                                {
                                    ind = factory.GetIndexByName(index.Name.Substring(cache.TablePrefix.Length));
                                }
                            }
                            UbiLog.Warning(UbiLog.LogDomains.DataBaseUpgrade, "TABLE_FIX", "The index '" + tableName + "." + index.Name + "' has been updated.");
                            connection.Dialect.AddSqlCommandUpdateIndex(tableName, index, ind, cache, sqlCommandsForAs2);
                        }
                    }
                    else
                    {
                        UbiLog.Warning(
                            UbiLog.LogDomains.DataBaseUpgrade,
                            "TABLE_MISMATCH",
                            (index.IsPrimaryKey ? ("The PK of the table '" + tableName + "' is out-of-date.")
                                                                     : ("The index '" + tableName + "." + index.Name + "' is out-of-date.")));
                    }
                }
                // Scripts OffLine
                if (sqlCommandsForAs2.Count > 0)
                {
                    if (onLineCommandsLauncher == null)
                    {
                        ExecuteAndLogSqlCommands(connection, sqlCommandsForAs2);
                    }
                    else
                    {
                        onLineCommandsLauncher(sqlCommandsForAs2);
                    }
                    sqlCommandsForAs2.Clear();
                }

                // Exécution
                // Scripts OffLine
                if (sqlCommandsForAs2.Count > 0)
                {
                    if (offLineCommandsLauncher == null)
                    {
                        ExecuteAndLogSqlCommands(connection, sqlCommandsForAs2);
                    }
                    else
                    {
                        offLineCommandsLauncher(sqlCommandsForAs2);
                    }
                    sqlCommandsForAs2.Clear();
                }

                UbiLog.Info(UbiLog.LogDomains.DataBaseUpgrade, "TABLE_FIX", "<<<<< End of migration of table '" + tableName + "'");

                // Thrown only after every other fix has been built and sent, so a refused column
                // does not stop the rest of the migration.
                if (atLeastOneColumnIsMissing)
                {
                    throw new UbiException("The table '" + tableName + "' is incomplete : at least one column is missing");
                }
            }
        }


        /// <summary>
        /// When a caller supplies one, a batch of SQL command strings is handed to it instead of
        /// being run on the connection by this class.
        /// </summary>
        internal delegate void CommandsLauncherDelegate(IEnumerable<string> sqlCommands);


        /// <summary>
        /// With SQL support, sends the table create statement and then one statement per
        /// non-primary-key SQL index, each as its own one-element batch. Otherwise the dialect
        /// creates the table itself and the launcher is not used. In both branches the table name
        /// is then registered with the connection info, even when the commands only went to the
        /// launcher.
        /// </summary>
        internal static void CreateTable(UbiSqlConnection connection, UbiCache cache, UbiBaseObject.Factory factory, CommandsLauncherDelegate offLineCommandsLauncher)
        {
            string tableName = connection.GetTableName(factory, connection.Dialect.HasExtraColumns());

            // Contournement "create table" natif pour SQLITE
            if (connection.ConnectionInfo.Dialect.HasSqlSupport)
            {
                string sql = factory.SqlGetCreateString(connection.Dialect, cache);
                if (offLineCommandsLauncher == null)
                {
                    connection.ExecuteNonQuery(sql);
                }
                else
                {
                    offLineCommandsLauncher(new string[] { sql });
                }

                // The primary key gets no separate statement here; only non-primary-key SQL
                // indices do.
                foreach (UbiIndex index in factory.Indices)
                {
                    if (!index.IsPrimaryKey && index.IsSqlIndex)
                    {
                        sql = index.GetSqlCreateString(connection.Dialect, cache);
                        if (offLineCommandsLauncher == null)
                        {
                            connection.ExecuteNonQuery(sql);
                        }
                        else
                        {
                            offLineCommandsLauncher(new string[] { sql });
                        }
                    }
                }
            }
            else
            {
                // Appel d'une version spécialisée
                connection.ConnectionInfo.Dialect.CreateTable(connection, tableName);
            }

            connection.ConnectionInfo.AddTableName(connection, tableName);
        }

        /// <summary>
        /// Resolves the table name the same way as creation and verification do, with the dialect's
        /// HasExtraColumns flag.
        /// </summary>
        public static void DropTable(UbiSqlConnection connection, UbiCache cache, UbiBaseObject.Factory factory)
        {
            string tableName = connection.GetTableName(factory, connection.Dialect.HasExtraColumns());
            DropTable(connection, tableName);
        }

        /// <summary>
        /// Runs the drop directly on the connection, then removes the name from the connection
        /// info's table list.
        /// </summary>
        public static void DropTable(UbiSqlConnection connection, string tableName)
        {
            connection.ExecuteNonQuery(
                  "DROP TABLE " + tableName
                  );

            connection.ConnectionInfo.RemoveTableName(connection, tableName);
        }

        /// <summary>
        /// Creates nothing; the drop happens only when HasTable reports the table.
        /// </summary>
        public static void DropTableIfExists(UbiSqlConnection connection, UbiCache cache, UbiBaseObject.Factory factory)
        {
            if (connection.HasTable(cache, factory))
            {
                DropTable(connection, cache, factory);
            }
        }


        /// <summary>
        /// Has no launcher, so creation always runs directly on the connection.
        /// </summary>
        internal static void EnsureTableExists(UbiSqlConnection connection, UbiCache cache, UbiBaseObject.Factory factory)
        {
            if (!connection.HasTable(cache, factory))
            {
                CreateTable(connection, cache, factory);
            }
        }


        /// <summary>
        /// processedWorlds ensures each world is handled once, which also ends recursion when
        /// module and imported worlds refer to each other. Sub-worlds are processed before this
        /// world's own factories.
        /// </summary>
        internal static void CreateTables(UbiBaseWorld world, UbiSqlConnection cnx, UbiCache cache, CommandsLauncherDelegate offLineCommandsLauncher, List<UbiBaseWorld> processedWorlds)
        {
            if (processedWorlds.Contains(world)) return;

            processedWorlds.Add(world);

            foreach (UbiBaseWorld subworld in world.ModuleWorlds)
            {
                CreateTables(subworld, cnx, cache, offLineCommandsLauncher, processedWorlds);
            }

            foreach (UbiBaseWorld subworld in world.ImportedWorlds)
            {
                CreateTables(subworld, cnx, cache, offLineCommandsLauncher, processedWorlds);
            }


            List<UbiBaseObject.Factory> createdFactories = new List<UbiBaseObject.Factory>();

            foreach (UbiDomain dom in world.Domains)
            {
                // The out tableName from HasTable is the name used in both error messages below.
                if (dom is UbiBaseObject.Factory factory && factory.HasTable && !cnx.HasTable(cache, factory, out string tableName))
                {
                    if (factory.IsSqlView)
                    {
                        throw new UbiException("The view '" + tableName + "' does not exist and should be created manually.");
                    }
                    // Existing views and tables pass the check above; a missing view, or a missing
                    // table when creation is disabled, stops the whole walk with an exception.
                    if (!SbfCacheConfigContainer.CreateMissingTables)
                    {
                        throw new UbiException("The table '" + tableName + "' does not exist but the running configuration does not allow to create it.");
                    }
                    CreateTable(cnx, cache, factory, offLineCommandsLauncher);
                    createdFactories.Add(factory);
                }
            }

            // Cascade delete constraints (BEGIN)
            if (cache.UsesSqlCascadeDelete)
            {
                foreach (UbiBaseObject.Factory factory in createdFactories)
                {
                    factory.SqlCreateCascadeDeleteConstraints(cache, cnx, offLineCommandsLauncher);
                }
            }
            // Cascade delete constraints (END)
        }

        public static void CreateTable(UbiSqlConnection connection, UbiCache cache, UbiBaseObject.Factory factory)
        {
            CreateTable(connection, cache, factory, null);
        }


        /// <summary>
        /// Verifies unless told to skip, with no pre-created columns, and runs every command
        /// directly.
        /// </summary>
        internal static bool ConfigureTable(UbiSqlConnection connection, UbiCache cache, UbiBaseObject.Factory factory)
        {
            return ConfigureTable(connection, cache, factory, false, null, null, null);
        }

        /// <summary>
        /// Returns true only when the table had to be created. A verified, skipped or already
        /// configured table returns false. A second call for the same factory and cache returns
        /// false at once.
        /// </summary>
        internal static bool ConfigureTable(UbiSqlConnection connection, UbiCache cache, UbiBaseObject.Factory factory, bool skipSchemaVerification, List<UbiProperty> preCreatedColumns, CommandsLauncherDelegate offLineCommandsLauncher, CommandsLauncherDelegate onLineCommandsLauncher)
        {
            // Check pathological case for a table that has already been verified
            if (cache != null)
            {
                if (cache.HasAlreadyBeenConfigured(factory))
                {
                    return false;
                }
                // The factory is marked before any work, so a repeated call made during creation
                // or verification returns early.
                cache.MarkAsConfigured(factory);
            }

            // A newly created table is not verified.
            if (!connection.HasTable(cache, factory))
            {
                CreateTable(connection, cache, factory, offLineCommandsLauncher);
                return true;
            }

            bool verify;
            // Decision order: system-table fix flag, system-table verify flag, the global
            // VerifyTables flag (which skipSchemaVerification can turn off), then a metadata
            // version comparison.
            if (ShouldForceFix(factory))
            {
                // SystemTables : sur, standardiser, toujours verifier
                verify = true;
            }
            else if (ShouldForceVerify(factory))
            {
                // SystemTables : sur, standardiser, toujours verifier
                verify = true;
            }
            else if (SbfCacheConfigContainer.VerifyTables)
            {
                if (skipSchemaVerification)
                {
                    verify = false;
                }
                else
                {
                    verify = true;
                }
            }
            else
            {
                verify = false;
                // Schema Velnefen as2 - Ne pas vérifier le schéma si il est déjà à jour
                if (cache != null && cache.InformationManager != null)
                {
                    if (!(factory is UbiInformationObject.Factory))
                    {
                        // Example: a world object version of 5 and stored information at version 4
                        // force verification; equal or lower values leave it off.
                        int schemaVersion = factory.WorldObject.VelnefenMetaModelVersion;

                        IUbiInformation velnefenInformation = cache.InformationManager.GetInformation(factory.WorldObject);
                        if (velnefenInformation != null)
                        {
                            int metaVersion = velnefenInformation.VelnefenMetaModelVersion;
                            if (schemaVersion > metaVersion)
                            {
                                verify = true;
                                UbiLog.Info("CACHE_CONFIGURATION", "Velnefen version of schema is out-of-date : verification of factory '" + factory.Name + "' has been forced (meta=" + schemaVersion.ToString() + ", schema=" + metaVersion.ToString() + ")");
                            }
                        }
                        else
                        {
                            UbiLog.Info("CACHE_CONFIGURATION", "cache.InformationManager.Information = NULL");
                        }
                    }
                }
            }

            // VerifyTable reads the schema through the cache, so a null cache skips verification
            // even when verify is true.
            if (verify && cache != null)
            {
                // forceFix is true only for system tables with FixSystemTables set; other tables
                // depend on the global fix flags.
                VerifyTable(connection, cache, factory, ShouldForceFix(factory), preCreatedColumns, offLineCommandsLauncher, onLineCommandsLauncher);
            }

            return false;
        }


        /// <summary>
        /// Runs with direct execution and no launchers.
        /// </summary>
        public static void AutoConfigureTable(UbiSqlConnection connection, UbiCache cache, UbiBaseObject.Factory factory)
        {
            AutoConfigureTable(connection, cache, factory, null, null);
        }

        /// <summary>
        /// Unlike ConfigureTable, cache must not be null here. The table is always verified with
        /// forceFix true, so every difference found is fixed rather than only logged.
        /// </summary>
        internal static void AutoConfigureTable(UbiSqlConnection connection, UbiCache cache, UbiBaseObject.Factory factory, CommandsLauncherDelegate offLineCommandsLauncher, CommandsLauncherDelegate onLineCommandsLauncher)
        {
            // Check pathological case for a table that has already been verified
            if (cache.HasAlreadyBeenConfigured(factory))
            {
                return;
            }
            cache.MarkAsConfigured(factory);

            if (!connection.HasTable(cache, factory))
            {
                CreateTable(connection, cache, factory, offLineCommandsLauncher);
                return;
            }

            VerifyTable(connection, cache, factory, true, null, offLineCommandsLauncher, onLineCommandsLauncher);
        }


        /// <summary>
        /// Finds absent columns the same way as the first VerifyTable loop and adds them in one
        /// batch. The returned list has the shape that ConfigureTable accepts as preCreatedColumns.
        /// </summary>
        internal static List<UbiProperty> CreateMissingColumns(UbiSqlConnection connection, UbiCache cache, UbiBaseObject.Factory factory, CommandsLauncherDelegate commandsLauncher)
        {
            string tableName = connection.GetTableName(factory, connection.Dialect.HasExtraColumns());
            SbfSqlDialect.TableSchema tableSchema = cache.GetDbSchema(connection)[tableName];
            List<UbiProperty> missingColumns = new List<UbiProperty>();

            foreach (UbiProperty property in factory.Properties)
            {
                // On computed columns, there is nothing to do because Velnefen has nothing to say about their definition
                if (!UbiBaseObject.SkipColumn(cache, property, null) && !property.IsMulticolumn)
                {
                    SbfSqlDialect.ColumnSchema column = tableSchema[property.ColumnName];
                    if (column == null)
                    {
                        missingColumns.Add(property);
                    }
                }
            }

            // With nothing missing, it returns the empty list without logging or sending any
            // command.
            if (missingColumns.Count == 0)
            {
                return missingColumns;
            }

            var sqlCommands = new List<string>();

            UbiLog.Warning(UbiLog.LogDomains.DataBaseUpgrade, "TABLE_FIX", ">>>>> Start of migration of table '" + tableName + "', creating missing columns");

            GetSqlCommandsToCreateMissingColumns(connection, tableName, ShouldForceFix(factory), missingColumns, sqlCommands, out bool atLeastOneColumnIsMissing);

            // Thrown before any command is sent, so no column is added when even one is refused.
            if (atLeastOneColumnIsMissing)
            {
                throw new UbiException("The table '" + tableName + "' is incomplete : at least one column is missing");
            }

            if (commandsLauncher == null)
            {
                ExecuteAndLogSqlCommands(connection, sqlCommands);
            }
            else
            {
                commandsLauncher(sqlCommands);
            }

            UbiLog.Warning(UbiLog.LogDomains.DataBaseUpgrade, "TABLE_FIX", "<<<<< End of migration of table '" + tableName + "', missing columns have been created");
            return missingColumns;
        }



        /// <summary>
        /// Adding is allowed by FixMissingColumns, FixAllColumns, forceFix or a system property. A
        /// refused property is logged and sets the out flag, while the others still get their
        /// commands.
        /// </summary>
        private static void GetSqlCommandsToCreateMissingColumns(UbiSqlConnection connection, string tableName, bool forceFix, List<UbiProperty> missingColumns, List<string> sqlCommands, out bool atLeastOneColumnIsMissing)
        {
            atLeastOneColumnIsMissing = false;
            foreach (UbiProperty property in missingColumns)
            {
                if ((SbfCacheConfigContainer.FixMissingColumns || SbfCacheConfigContainer.FixAllColumns) || forceFix || property.IsSystem)
                {
                    connection.Dialect.AddSqlCommandAddColumn(tableName, property, sqlCommands);

                    UbiLog.Warning(
                        UbiLog.LogDomains.DataBaseUpgrade,
                        "TABLE_FIX",
                        "column " + tableName + "." + property.ColumnName + " has been created.");
                }
                else
                {
                    UbiLog.Warning(
                        UbiLog.LogDomains.DataBaseUpgrade,
                        "TABLE_MISMATCH",
                        "column " + tableName + "." + property.ColumnName + " must be added.");
                    atLeastOneColumnIsMissing = true;
                }
            }
        }



        /// <summary>
        /// True only for ISbfSystemFactory tables while FixSystemTables is set.
        /// </summary>
        static bool ShouldForceFix(UbiBaseObject.Factory factory)
        {
            return factory is ISbfSystemFactory && SbfCacheConfigContainer.FixSystemTables;
        }
        /// <summary>
        /// True only for ISbfSystemFactory tables while VerifySystemTables is set.
        /// </summary>
        static bool ShouldForceVerify(UbiBaseObject.Factory factory)
        {
            return factory is ISbfSystemFactory && SbfCacheConfigContainer.VerifySystemTables;
        }

        /// <summary>
        /// Each command is logged before it runs unless HideMigrationCommands is set. The first
        /// failure is wrapped in a UbiException and ends the batch; the commands before it have
        /// already been sent.
        /// </summary>
        private static void ExecuteAndLogSqlCommands(UbiSqlConnection connection, IEnumerable<string> sqlCommands)
        {
            foreach (string commandText in sqlCommands)
            {
                if (!SbfSqlConfigContainer.HideMigrationCommands)
                {
                    UbiLog.Warning(UbiLog.LogDomains.DataBaseUpgrade, "SCHEMA_UPGRADE", commandText);
                }
                try
                {
                    connection.ExecuteNonQuery(commandText);
                }
                catch (Exception e)
                {
                    throw new UbiException(e, "Table fix failed");
                }
            }
        }
    }
}
