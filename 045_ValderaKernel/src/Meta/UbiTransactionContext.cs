/*
 * Holds the working state of one transaction: an object builder bound to a main manager, and the
 * scope that currently owns it. Commit validates the objects modified in a cache mapping context,
 * repeating validation while validation itself adds modifications. It then writes a modification
 * timestamp on versioned objects. Finally it either merges the changes into the parent scope, for
 * a non-isolated nested scope, or hands the builder to the main manager for processing. Nested
 * contexts are produced by Clone and folded back through UpdateFromNestedContext, and the
 * parameterless entry points turn collected errors into exceptions.
 */
namespace Valdera.Kernel.Meta
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Text;

    using Valdera.Kernel.Core;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Remoting;
    using Valdera.Kernel.Expressions;
    using Valdera.Proxy.Main;
    using Valdera.Kernel.Diagnostics;
    using Valdera.Kernel.Collections;

    /// <summary>
    /// Each context gets a sequential id from the static _nextId counter, so the first context
    /// created gets 0; the debugger display shows that id with the builder's count of modified
    /// objects.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("TransactionCtx #{_id}, {ModifiedObjectsCount} modifications")]
    internal class UbiTransactionContext
    {
        private readonly UbiMainManager _mainManager;
        /// <summary>
        /// Not readonly: UbiTransactionScope assigns it when wrapping an existing context, and its
        /// Dispose sets it to null when this context still points at the disposed scope.
        /// </summary>
        private UbiTransactionScope _scope;
        private static int _nextId;
        private readonly int _id;
        private readonly UbiObjectBuilder _builder;

        private UbiTransactionContext(UbiMainManager mainManager, UbiTransactionScope scope, UbiObjectBuilder builder)
        {
            _id = _nextId++;
            _mainManager = mainManager;
            _builder = builder;
            _scope = scope;

            // Points the builder back at this context, so each builder knows its owning context;
            // Clone keeps this true by giving each new context its own cloned builder.
            _builder.SourceContext = this;
        }

        internal int Id { get { return _id; } }

        internal UbiTransactionScope Scope { get { return _scope; } set { _scope = value; } }

        /// <summary>
        /// Starts a context with a fresh builder for the manager; the private constructor above is
        /// what Clone uses to pass in a cloned builder instead.
        /// </summary>
        internal UbiTransactionContext(UbiMainManager mainManager, UbiTransactionScope scope)
            : this(mainManager, scope, new UbiObjectBuilder(mainManager))
        {
        }

        internal UbiMainManager MainManager { get { return _mainManager; } }

        internal UbiObjectBuilder Builder { get { return _builder; } }

        /// <summary>
        /// Folds a nested context's builder changes into this builder; isolatedMode is passed
        /// through unchanged, so the builder decides how isolation affects the merge.
        /// </summary>
        internal void UpdateFromNestedContext(UbiTransactionContext nestedContext, bool isolatedMode)
        {
            _builder.UpdateFromNestedBuilder(nestedContext.Builder, isolatedMode);
        }

        internal UbiTransactionContext Clone(UbiTransactionScope scope)
        {
            // The clone shares the main manager but gets a copy of the builder, so edits made
            // through the new scope stay out of this context's builder until merged back through
            // UpdateFromNestedContext.
            return new UbiTransactionContext(_mainManager, scope, _builder.Clone(_mainManager));
        }

        /// <summary>
        /// Maps a cloned object or collection back through UnClone; any other value, including
        /// null, is returned unchanged because both casts yield null.
        /// </summary>
        internal static object UnCloneValue(object val)
        {
            UbiBaseObject obj = val as UbiBaseObject;
            if (obj != null)
            {
                return obj.UnClone();
            }
            UbiCollection col = val as UbiCollection;
            if (col != null)
            {
                return col.UnClone();
            }
            return val;
        }

        /// <summary>
        /// Finds the transaction-local copy of an instance so its state can be read. With an active
        /// SbfContext scope it looks up an existing edit clone. Otherwise, for an instance from
        /// another builder whose own context is not dirty, it creates an edit clone. When neither
        /// path yields an object, the state of the instance itself is reported.
        /// </summary>
        internal UbiBaseObject.StateEnum GetTransactionState(SbfContext context, UbiBaseObject velnefenInstance)
        {
            UbiBaseObject obj = null;
            if (context.Scope != null)
            {
                obj = (UbiBaseObject)(object)_builder.LookupEditClone(context, velnefenInstance);
            }
            else if (velnefenInstance.ObjectBuilder != _builder && !velnefenInstance.VelnefenContext.IsDirty)
            {
                obj = (UbiBaseObject)(object)_builder.CloneForEdit(velnefenInstance);
            }

            if (obj == null)
            {
                obj = velnefenInstance;
            }

            return obj.VelnefenContext.TransactionState;
        }

        internal int ModifiedObjectsCount { get { return _builder.ModifiedObjectsCount; } }

        /// <summary>
        /// Warnings alone never throw here; only error-severity entries raise a UbiException
        /// carrying the container's global message.
        /// </summary>
        internal void CommitWithoutValidation()
        {
            UbiErrorContainer errors = new UbiErrorContainer();
            this.CommitWithoutValidation(errors, true);
            if (errors.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
            {
                throw new UbiException(errors.GlobalMessage);
            }
        }

        internal void CommitWithoutValidation(UbiErrorContainer errors, bool acceptWarnings)
        {
            // Only cache mapping contexts feed the performance counter, and the count is taken
            // before the builder is processed.
            if (this.Builder.MappingContext is UbiCacheMappingContext)
            {
                UbiCachePerfMonitor.IncrementCommittedCacheObjects(this.Builder.MappingContext.ModifiedObjects.Count);
            }

            _mainManager.ProcessObjectBuilder(Builder, errors, acceptWarnings);
        }

        /// <summary>
        /// Steps run in this order: external scope commit, validation (cache contexts only), system
        /// timestamps, then either a merge into the parent or direct application. A validation
        /// failure returns false before anything is stamped or applied. Otherwise the result is
        /// whether the collected errors are accepted under acceptWarnings.
        /// </summary>
        internal bool Commit(UbiEvaluationContext evalContext, UbiErrorContainer errors, bool acceptWarnings)
        {
            if (this.Scope.ExtTransactionScope != null)
            {
                this.Scope.ExtTransactionScope.Commit(errors);
            }

            UbiCacheMappingContext cacheCtx = this.Builder.MappingContext as UbiCacheMappingContext;
            // Stays empty for non-cache contexts, so the stamping step below only ever runs with a
            // cache context.
            List<UbiBaseObject> versionedObjects = new List<UbiBaseObject>();
            if (cacheCtx != null)
            {
                int validatedCount = 0;
                var byFactory = cacheCtx.ModifiedObjectsByFactory;

                // Builds a single log line naming the factories with their object counts; without
                // the ExtraLogs debug flag only the first three are named. Example: with 5
                // factories, the loop breaks after the third, listedCount is 3, which is below 5,
                // so ", ..." is appended.
                if (SbfCacheConfigContainer.ScopeLogOnCommit)
                {
                    StringBuilder msg = new StringBuilder("Validation (thread=" + UbiCurrentThread.ThreadId + ", " + this.Scope + ") : ");
                    msg.Append(cacheCtx.ModifiedObjects.Count);
                    msg.Append(" objects to validate from ");
                    msg.Append(byFactory.Count);
                    msg.Append(" factories (");
                    int listedCount = 0;

                    foreach (KeyValuePair<UbiBaseObject.Factory, List<UbiBaseObject>> kv in byFactory)
                    {
                        if (listedCount > 0)
                        {
                            msg.Append(", ");
                        }
                        msg.Append(kv.Key.Name);
                        msg.Append("(");
                        msg.Append(kv.Value.Count);
                        msg.Append(")");

                        if ((SbfCacheConfigContainer.DebugAction & SbfCacheConfigContainer.DebugActionEnum.ExtraLogs) == 0)
                        {
                            if (++listedCount >= 3)
                            {
                                break;
                            }
                        }
                    }

                    if (listedCount < byFactory.Count)
                    {
                        msg.Append(", ...");
                    }

                    msg.Append(")");
                    UbiLog.Info("SCOPE_COMMIT", msg.ToString());
                }

                int count;
                // Validation can append more modified objects, so each pass validates only the
                // objects added since the previous pass. Example: 10 objects are modified and
                // validating them adds 3; the next pass covers indexes 10 to 12. The loop ends
                // when a pass adds nothing or after ValidationLoopCount passes.
                for (int iLoop = 0; ; iLoop++)
                {
                    count = cacheCtx.ModifiedObjects.Count;
                    for (int iObj = validatedCount; iObj < count; iObj++)
                    {
                        UbiBaseObject obj = (UbiBaseObject)cacheCtx.ModifiedObjectsAsList[iObj];
                        // TrackClientObject may return a different instance, and the returned one
                        // is what gets validated and, when versioned, stamped.
                        obj = cacheCtx.TrackClientObject(obj);
                        if (obj.GetFactory().SupportsSystemTimestamps)
                        {
                            versionedObjects.Add(obj);
                        }
                        obj.Validate(evalContext, errors);
                    }
                    int validationCount = cacheCtx.ModifiedObjects.Count - count;
                    if (validationCount <= 0)
                    {
                        break;
                    }
                    UbiLog.Info("SCOPE_COMMIT", String.Format("Validation : {0} more modifications to validate", validationCount));
                    validatedCount = count;
                    // Example: with ValidationLoopCount 2, the loop stops after the pass with
                    // iLoop 1 even if that pass appended more objects, and those are not
                    // validated.
                    if (iLoop + 1 >= SbfCacheConfigContainer.ValidationLoopCount)
                    {
                        UbiLog.Info("SCOPE_COMMIT", String.Format("Validation : max loop count reached ({0})", iLoop + 1));
                        break;
                    }
                }

                // A default global message is set only when none was given, so a more specific
                // message from validation is kept.
                if (!errors.IsAccepted(acceptWarnings))
                {
                    if (String.IsNullOrEmpty(errors.GlobalMessage))
                    {
                        errors.GlobalMessage = "Errors occurs during commit";
                    }
                    return false;
                }
            }

            if (versionedObjects.Count > 0)
            {
                // All versioned objects share one timestamp. Only objects in Updated state also
                // have the stamp property registered as a modified property on the cache context.
                UbiTimestamp now = UbiBaseObject.GetNowForSystemStamps();
                foreach (UbiBaseObject obj in versionedObjects)
                {
                    obj.VelnefenContext.WriteBasicValue(obj.GetFactory().ModificationStampProperty, now);
                    if (obj.VelnefenContext.TransactionState == UbiBaseObject.StateEnum.Updated)
                    {
                        cacheCtx.TrackModifiedProperty(obj.GetFactory(), obj.GetFactory().ModificationStampProperty);
                    }
                }
            }

            try
            {
                bool applyChanges;
                // A non-isolated nested scope merges its changes into the parent and applies
                // nothing itself, so only the performance counter is updated. Isolated and
                // top-level scopes apply through CommitWithoutValidation.
                if (_scope.ParentScope != null)
                {
                    if (_scope.IsIsolated == false)
                    {
                        applyChanges = false;
                        _scope.ParentScope.UpdateFromNestedScope(_scope);
                    }
                    else
                    {
                        applyChanges = true;
                    }
                }
                else
                {
                    applyChanges = true;
                }

                if (applyChanges)
                {
                    this.CommitWithoutValidation(errors, acceptWarnings);
                }
                else if (cacheCtx != null)
                {
                    UbiCachePerfMonitor.IncrementCommittedCacheObjects(cacheCtx.ModifiedObjects.Count);
                }
            }
            catch (Exception ex)
            {
                // On failure the builder's post-checks get a chance to report a more specific
                // error; the exception's full message is added only when the post-checks added no
                // error.
                int errCount = errors.ErrorCount;
                _builder.RunPostChecks(errors);

                if (errors.ErrorCount == errCount)
                {
                    errors.AddError(UbiException.GetFullMessage(ex));
                }
            }

            return errors.IsAccepted(acceptWarnings);
        }

        /// <summary>
        /// Validates each modified object once with a new SbfContext from the main manager, without
        /// the repeated passes Commit makes, and never accepts warnings.
        /// </summary>
        internal bool Precheck(UbiErrorContainer errors)
        {
            UbiCacheMappingContext cacheCtx = this.Builder.MappingContext as UbiCacheMappingContext;

            using (SbfContext context = SbfContext.FromMainManager(this.MainManager))
            {
                for (int iObj = 0; iObj < cacheCtx.ModifiedObjects.Count; iObj++)
                {
                    UbiBaseObject obj = (UbiBaseObject)cacheCtx.ModifiedObjectsAsList[iObj];
                    obj.Validate(context.ExpressionContext, errors);
                }
            }

            if (!errors.IsAccepted(false))
            {
                if (String.IsNullOrEmpty(errors.GlobalMessage))
                {
                    errors.GlobalMessage = "Errors durring pre-checking object constraints";
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Passes no evaluation context and throws UbiTransactionException carrying the container
        /// when the result is not accepted.
        /// </summary>
        internal void Commit(bool acceptWarnings)
        {
            UbiErrorContainer errors = new UbiErrorContainer();
            this.Commit(null, errors, acceptWarnings);
            if (!errors.IsAccepted(acceptWarnings))
            {
                throw new UbiTransactionException(errors);
            }
        }

        /// <summary>
        /// Applies the same stamp to each modified object, skipping objects marked deleted.
        /// </summary>
        internal void StampObjects(UbiTimestamp stamp)
        {
            foreach (UbiBaseObject obj in _builder.MappingContext.ModifiedObjects)
            {
                if (obj.IsDeleted)
                {
                    continue;
                }
                obj.StampObject(stamp);
            }
        }
    }
}
