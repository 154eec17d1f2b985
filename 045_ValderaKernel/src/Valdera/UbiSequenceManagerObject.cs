/*
 * Manages named sequences. Its factory declares a "Sequences" collection keyed on the sequence
 * primary key and owns the UbiSequenceObject factory. CreateSequence builds a sequence inside a
 * transaction scope and throws if the commit is not accepted. Modified sequences are tracked in a
 * list guarded by the cache's MemorySyncRoot. AddModifiedSequence records each one once and marks
 * it dirty. PopModifiedSequences takes and clears a batch, CommitModifiedSequences writes a batch
 * through a connection and resets the dirty marks, and PushModifiedSequences returns a batch to
 * the list.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Sql;
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.OleDb;

namespace Valdera {
	namespace Kernel {
		namespace Meta {
            [Serializable]
			public sealed class UbiSequenceManagerObject : UbiManagerObject {                
                [Serializable]
                public class Factory : UbiManagerObject.Factory {

                    /// <summary>
                    /// Built once in this factory's constructor with this factory as owner; the
                    /// instance property SequenceFactory reaches it through Model().
                    /// </summary>
                    internal readonly UbiSequenceObject.Factory SequenceFactory;

                    public readonly UbiProperty ColSequencesProperty;
                    
					public Factory (UbiBaseWorld world)
                    : base(world, typeof(UbiSequenceManagerObject), "SequenceManager") {
                        SequenceFactory = new UbiSequenceObject.Factory(this);
                        // Collection over all sequences, indexed by UbiSequence.IdxPrimaryKey, the
                        // key that UbiSequenceObject.Factory creates on Name.
                        ColSequencesProperty = new UbiProperty(this, "Sequences", UbiCollection.DefaultDomain, 
							"UbiSequence.IdxPrimaryKey(*)");
					}
					public override UbiBaseObject NewInstance (UbiMainManager mainMng) {
						return new UbiSequenceManagerObject(this, mainMng);
					}
				}

                private readonly UbiArrayList _modifiedSequences;

                /// <summary>
                /// mainMng must be an SbfBaseMainManager or the cast throws. The list shares the
                /// cache's MemorySyncRoot, the same object the locks below take.
                /// </summary>
                private UbiSequenceManagerObject(Factory factory, UbiMainManager mainMng) : base(factory, mainMng) {
                    SbfBaseMainManager sbfMng = (SbfBaseMainManager)mainMng;
                    _modifiedSequences = new UbiArrayList(sbfMng.Cache.MemorySyncRoot);
                }

                public UbiCollection GetAllSequences() {
                    return CollectionPropertyValue(Model().ColSequencesProperty);
                }

                public UbiSequenceObject GetSequenceByName(string name) {
                    // Looked up by its key, the name: a sequence created a moment ago (by a sister class
                    // sharing its name) is found before the next one is made.
                    return (UbiSequenceObject) GetInstanceFromIndex(SequenceFactory.PrimaryKey, name);
                }

                public UbiSequenceObject CreateSequence(UbiSequenceObject.SequenceContext context, long initialValue) {
                    UbiSequenceObject sequence;
                    // The scope is disposed even when the commit reports errors. A rejected commit
                    // is rethrown as the container's exception, so a sequence is returned only
                    // after an accepted commit.
                    using (UbiTransactionScope tx = new UbiTransactionScope(MainManager, true)) {
                        sequence = SequenceFactory.CreateObject(VelnefenContext.Cache, context, initialValue);
                        UbiErrorContainer e = new UbiErrorContainer();
                        tx.Commit(e, false);
                        if (!e.IsAccepted(false)) {
                            throw e.ToException();
                        }
                        
                    }
                    return sequence;
                }

                public UbiSequenceObject CreateSequence(string name, long initialValue) {
                    // Single-name context: no prefix, suffix or pad, minimum 0, maximum -1 (no
                    // wrap) and numeric output.
                    return CreateSequence(new UbiSequenceObject.SequenceContext(name), initialValue);
                }

                public UbiSequenceObject CreateSequence(string name, long initialValue, 
                    string prefix, string suffix, string pad, long minValue, long maxValue, bool isNum) {
                    return CreateSequence(new UbiSequenceObject.SequenceContext(name, 
                        prefix, suffix, pad, minValue, maxValue, isNum), initialValue);
                }

                public UbiSequenceObject.Factory SequenceFactory {
                    get {
                        return Model().SequenceFactory;
                    }
                }

                /// <summary>
                /// The Contains check keeps each sequence once, and MarkDirty runs only on its
                /// first addition.
                /// </summary>
                internal void AddModifiedSequence(UbiSequenceObject sequence) {
                    using (new SbfLocker(VelnefenContext.Cache.MemorySyncRoot, VelnefenContext.Cache.ShouldSetDistributedLock)) {
                        if (!_modifiedSequences.Contains(sequence)) {
                            _modifiedSequences.Add(sequence);
                            sequence.VelnefenContext.MarkDirty();
                        }
                    }
                }

                /// <summary>
                /// Hands the caller a copy and empties the shared list under the lock, so sequences
                /// modified afterwards go into a new batch.
                /// </summary>
                internal UbiArrayList PopModifiedSequences() {
                    using (new SbfLocker(VelnefenContext.Cache.MemorySyncRoot, false)) {
                        UbiArrayList modifiedSequences = new UbiArrayList(_modifiedSequences);
                        _modifiedSequences.Clear();
                        return modifiedSequences;
                    }
                }

                /// <summary>
                /// Puts a batch back by appending every entry, without the duplicate check or
                /// MarkDirty that AddModifiedSequence applies.
                /// </summary>
                internal void PushModifiedSequences(UbiArrayList modifiedSequences) {
                    using (new SbfLocker(VelnefenContext.Cache.MemorySyncRoot, false)) {
                        foreach (UbiSequenceObject seq in modifiedSequences) {
                            _modifiedSequences.Add(seq);
                        }
                    }
                }

                /// <summary>
                /// Writes each sequence through the connection in list order and clears its dirty
                /// mark. If Update throws, the rest of the batch stays dirty.
                /// </summary>
                internal void CommitModifiedSequences (UbiSqlConnection cnx, UbiArrayList modifiedSequences) {
                    using (new SbfLocker(VelnefenContext.Cache.MemorySyncRoot, VelnefenContext.Cache.ShouldSetDistributedLock)) {
                        for (int i = 0; i < modifiedSequences.Count; ++i) {
                            UbiSequenceObject seq = (UbiSequenceObject)modifiedSequences[i];
                            cnx.Update(seq);
                            seq.VelnefenContext.ResetDirty();
                        }
                    }
                }

                private Factory Model() {
                    return (Factory)GetFactory();
                }
			}
        }
    }
}
