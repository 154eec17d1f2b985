/*
 * Records, for a reference from a source object's relation to a target class, the transaction
 * ticks and history validity time in force when it was built. IsValid recomputes those values and
 * reports whether all of them still match, so the reference can be rejected once the source, its
 * class chain or the target class map has moved on.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;

namespace Valdera.Kernel.Meta {
	public sealed class UbiObjectReference : UbiObject {
		private readonly UbiBaseObject.VelnefenContextClass _sourceVelnefenContext;
		private readonly UbiBaseObject.Factory _targetFactory;
		private readonly long _sourceTransactionTick;
		private readonly long _targetTransactionTick;
		private readonly UbiTimestamp _historyValidityTime;
		private readonly UbiProperty _relationProperty;

		/// <summary>
		/// Takes the largest of the source context's tick and the ticks of its class maps, walking
		/// up the parent classes. The walk stops when a class has no class map in the cache or a
		/// parent no longer defines the relation property. Example: own tick 5, class map at 8, and
		/// a parent that has the property with its map at 11 give 11.
		/// </summary>
		internal static long ComputeSourceTransactionTick(UbiBaseObject.VelnefenContextClass sourceVelnefenContext, UbiProperty relationProperty) {
			long res = sourceVelnefenContext.TransactionTick;
			UbiBaseObject.Factory clas = sourceVelnefenContext.Factory;
			while (clas != null) {
				if (sourceVelnefenContext.Cache.HasClassMap(clas) == false) break;
				UbiClassMap cm = sourceVelnefenContext.Cache.GetClassMap(clas);
				res = Math.Max(res, cm.TransactionTick);
				clas = (UbiBaseObject.Factory) clas.ParentClass;
				if (clas == null) break;
				UbiProperty prop = clas.GetPropertyByName(relationProperty.Name);
				if (prop == null) break;
			}
			return res;
		}

		internal UbiObjectReference(UbiBaseObject.VelnefenContextClass sourceVelnefenContext, UbiBaseObject.Factory targetFactory, UbiBaseObject.VelnefenContextClass targetVelnefenContext, long sourceTick, long targetTick, UbiProperty relationProperty) {
			UbiCore.Assert(targetFactory != null);
			_sourceVelnefenContext = sourceVelnefenContext;
			TargetContext = targetVelnefenContext;
			_targetFactory = targetFactory;
			_sourceTransactionTick = sourceTick;
			_targetTransactionTick = targetTick;
			// MinValue when the source does not support historization; IsValid then skips the
			// history check.
			_historyValidityTime = sourceVelnefenContext.SupportsHistorization ? _sourceVelnefenContext.Cache.HistoryValidityTime : UbiTimestamp.MinValue;
			_relationProperty = relationProperty;
		}

		internal bool IsValid {
			get {
				if (_sourceVelnefenContext.SupportsHistorization) {
					if (_historyValidityTime != _sourceVelnefenContext.Cache.HistoryValidityTime) {
						return false;
					}
				}
				// Both ticks are recomputed from the cache on every call, so a change to any of
				// the class maps involved makes the reference invalid.
				if (_sourceTransactionTick != this.ComputeCurrentSourceTransactionTick()) {
					return false;
				}
				if (_targetTransactionTick != this.ComputeCurrentTargetTransactionTick()) {
					return false;
				}
				return true;
			}
		}

		internal UbiBaseObject.VelnefenContextClass TargetContext { get; }

		private long ComputeCurrentTargetTransactionTick() {
			UbiClassMap cm = _sourceVelnefenContext.Cache.GetClassMap(_targetFactory);
			return cm.TransactionTick;
		}

		private long ComputeCurrentSourceTransactionTick() {
			return ComputeSourceTransactionTick(_sourceVelnefenContext, _relationProperty);
		}
	} // EndClass - UbiObjectReference
} // EndPackage - Valdera.Kernel.Meta
