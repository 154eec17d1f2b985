/*
 * Reads and writes a member of the object produced by a target expression, either through a
 * reflected field or through a getter method. With a getter, the setter is looked up lazily by
 * name and cached, and both IsAssignable and SetValue rely on that lookup. A null target yields
 * null on read but throws on write. Edit constraints are taken from the result domain.
 */
using System;
using System.Reflection;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Reflection;

namespace Valdera.Kernel.Expressions
{
	public sealed class UbiJavaFieldExpression : UbiExpression
	{
		private readonly string _fieldName;
		private readonly FieldInfo _field;
		private readonly MethodInfo _getMethod;
		/// <summary>
		/// Not readonly because InitSetMethod fills it on first use; it stays null when no setter
		/// is found, so the lookup is repeated on later calls.
		/// </summary>
		private MethodInfo _setMethod;

		public UbiJavaFieldExpression (UbiExpression target, string fieldName, FieldInfo field, UbiDomain domain)
		{
			Target = target;
			_fieldName = fieldName;
			_field = field;
			Domain = domain;
		}

		public UbiJavaFieldExpression (UbiExpression target, string fieldName, MethodInfo getMethod, UbiDomain domain)
		{
			Target = target;
			_fieldName = fieldName;
			_getMethod = getMethod;
			Domain = domain;
		}

		public override UbiDomain Domain { get; }

		internal override System.Collections.Generic.IEnumerable<UbiExpression> GetSubExpressions ()
		{
			if (Target != null)
				yield return Target;
		}

		public override UbiDomain ThisDomain
		{
			get {return Target?.ThisDomain;}
		}

		protected internal override object GetValue (SbfContext context, object thisObj)
		{
			object target = Target.GetValue (context, thisObj);
			if (target == null)
				return null;
			if (_field != null)
			{
				return UbiReflect.EvalField (target, _field);
			}
			else
			{
				return UbiReflect.EvalMethod (target, _getMethod, UbiArray.Empty);
			}
		}

		private void InitSetMethod ()
		{
			if (_setMethod != null)
				return;
			// Three names are tried in order, each with one parameter of the getter's return type:
			// the capitalized field name prefixed by set, then by set_, then by Set.
			string name = "set" + UbiString.Capitalize (_fieldName);
			_setMethod = UbiReflect.LookupMethod (_getMethod.DeclaringType, name, new Type[] {_getMethod.ReturnType});
			if (_setMethod != null)
				return;
			name = "set_" + UbiString.Capitalize (_fieldName);
			_setMethod = UbiReflect.LookupMethod (_getMethod.DeclaringType, name, new Type[] {_getMethod.ReturnType});
			if (_setMethod != null)
				return;
			name = "Set" + UbiString.Capitalize (_fieldName);
			_setMethod = UbiReflect.LookupMethod (_getMethod.DeclaringType, name, new Type[] {_getMethod.ReturnType});
		}

		protected internal override void SetValue (SbfContext context, object thisObj, object val)
		{
			object target = Target.GetValue (context, thisObj);
			if (target == null)
				throw new UbiException ("cannot assign value to null." + _fieldName);
			if (_field != null)
			{
				UbiReflect.AssignField (target, _field, val);
			}
			else
			{
				InitSetMethod ();
				// A missing setter is reported only when a write is attempted.
				if (_setMethod == null)
					throw new UbiException ("cannot assign field " + _fieldName + ": set method missing or inaccessible");
				UbiReflect.EvalMethod (target, _setMethod, new object [] {val});
			}
		}

		public override bool IsAssignable
		{
			get
			{
				if (_field != null)
				{
					// Read-only and constant fields cannot be assigned; for a getter-based member,
					// assignability depends on whether a setter is found.
					return !_field.IsInitOnly && !_field.IsLiteral;
				}
				else
				{
					InitSetMethod ();
					return _setMethod != null;
				}
			}
		}

		public override string Format (bool exact)
		{
			return Target.Format (exact) + "." + _fieldName;
		}

		public override bool PropagateOperation (UbiOperation operation, UbiOperationParameter parameter)
		{
			return operation.ApplyTo (Target, parameter);
		}

		public override void AddEditConstraints (UbiEvaluationContext evalContext, object thisObj, string bindingName, UbiValidateConstraints constraints)
		{
			// The result domain supplies the constraints, with this expression passed as the
			// property being edited.
			Domain.AddPropertyConstraints (evalContext, thisObj, this, bindingName, constraints);
		}

		public UbiExpression Target {get;}
	}
}
