/*
 * Reads an entry from a map-valued expression by key, and writes one when the map is a
 * UbiMap.Builder. The constructor takes the key and value domains from the map expression's domain
 * and converts the key expression to the key domain. GetValue evaluates the map first and
 * evaluates the key only when the map is not null, then looks the key up. Only builders can be
 * assigned to: IsAssignable reports this, and SetValue adds the key and value pair to the builder.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using System.Collections;

namespace Valdera.Kernel.Expressions
{
	/// <summary>
	/// Accesses a value stored in a map (UbiMap or UbiMap.Builder)
	/// </summary>
	public sealed class UbiMapExpression : UbiExpression
	{
        private readonly UbiDomain _keyDomain;
        private readonly UbiDomain _valueDomain;
        private readonly bool _isBuilder;

        public UbiMapExpression(UbiExpression mapExp, UbiExpression keyExp) 
        {
            // Throws InvalidCastException when the map expression's domain is not a UbiMap.Domain.
            UbiMap.Domain mapDomain = (UbiMap.Domain)mapExp.Domain;
            _keyDomain = mapDomain.KeyDomain;
            _valueDomain = mapDomain.ValueDomain;
            // Decided once from the map domain's type; it picks the cast used in GetValue and is
            // what IsAssignable returns.
            _isBuilder = mapDomain.Type == typeof (UbiMap.Builder);

            MapExp = mapExp;
            KeyExp = _keyDomain.MakeAssignableExpression(keyExp);
        }
	
		public override UbiDomain ThisDomain
		{
			get
			{
				// The receiver domain comes from the map expression alone.
				return MapExp.ThisDomain;
            }
		}

        public UbiExpression KeyExp { get; }

        public UbiExpression MapExp { get; }

        internal override System.Collections.Generic.IEnumerable<UbiExpression> GetSubExpressions()
        {
            if (MapExp != null) yield return MapExp;
            if (KeyExp != null) yield return KeyExp;
        }

        protected internal override object GetValue(SbfContext context, object thisObj) {
            if (_isBuilder) {
                var mapBuilder = (UbiMap.Builder)MapExp.GetValue(context, thisObj);
                // A null builder yields null rather than an error, and the key expression is then
                // never evaluated.
                if (mapBuilder == null) return null;
                var key = KeyExp.GetValue(context, thisObj);
                return mapBuilder.Lookup(key);
            } //else: value
            var map = (UbiMap)MapExp.GetValue(context, thisObj);
            if (map == null) return null;
            var key1 = KeyExp.GetValue(context, thisObj);
            return map.Lookup(key1);
        }


        /// <summary>
        /// The map is always cast to a builder here; a plain UbiMap fails the cast, which is why
        /// IsAssignable is true only for builder domains.
        /// </summary>
        protected internal override void SetValue(SbfContext context, object thisObj, object val) {
            var mapBuilder = (UbiMap.Builder)MapExp.GetValue(context, thisObj);
            if (mapBuilder == null) {
                throw new UbiException("cannot assign to null map: " + MapExp);
            }
            var key = KeyExp.GetValue(context, thisObj);
            mapBuilder.Add(key, val);
        }

		public override UbiDomain Domain
		{
			get { return _valueDomain; }
		}

        public override string Format(bool exact) {
            // For example, map m and key k format as "m[k]".
            return MapExp.Format(exact) + "[" + KeyExp.Format(exact) + "]";
		}

		public override bool IsAssignable
		{
			get
			{
                return _isBuilder;
			}
		}

		public override bool PropagateOperation(UbiOperation operation, UbiOperationParameter parameter)
		{
			// Short-circuits: when the operation returns false for the map, the key expression is
			// not visited.
			return operation.ApplyTo(MapExp, parameter) && operation.ApplyTo(KeyExp, parameter);
		}
		
		public override void AddEditConstraints(UbiEvaluationContext evalContext, object thisObj, string bindingName, UbiValidateConstraints constraints)
		{
			_valueDomain.AddPropertyConstraints(evalContext, thisObj, this, bindingName, constraints);
		}
	}
}
