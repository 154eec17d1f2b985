/*
 * Reads and writes one property of an object, and also serves as an SQL column reference. GetValue
 * returns null for a null target; when a subexpression is present, it returns that subexpression's
 * value for the same target. Otherwise it tries the target as a UbiBaseObject, a UbiTransactable
 * and a UbiClassInstance, in that order, and throws for any other type. The subexpression also
 * decides Domain, IsAssignable and SetValue when it is present. AddEditConstraints adds a
 * mandatory constraint for required or primary-key properties and then defers to the property's
 * domain.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Expressions
{
	/// <summary>
	/// Accesses a property of an object.
	/// NOTE: the subexpression (if != null) MUST have an object domain
	/// </summary>
	public sealed class UbiPropertyExpression : UbiExpression {
		
        /// <summary>
        /// The subexpression may be null, in which case the property is read directly from the
        /// target.
        /// </summary>
        public UbiPropertyExpression(UbiProperty prop, UbiExpression subExpression)
		{
			Property = prop;
			SubExpression = subExpression;
		}
				
		public override UbiDomain ThisDomain
		{
			get
			{
				return Property.DeclaringClass;
			}
		}
		
		internal override IEnumerable<UbiExpression> GetSubExpressions() {
		    if (SubExpression != null) yield return SubExpression;
        }
		
        public UbiExpression SubExpression { get; }

        public UbiProperty Property { get; }

        public override string Format(bool exact) {
            return Property.Name;
		}
		
		protected internal override object GetValue(SbfContext context, object thisObj)
		{
			// The null check comes before the subexpression, so a null target gives null even when
			// a subexpression exists.
			if (thisObj == null)
			{
				return null;
			}
			
			if (SubExpression != null)
			{
				// The property itself is not applied here: the subexpression's value for the same
				// target is returned as is.
				return SubExpression.GetValue(context, thisObj);
			}

            var classInstance = thisObj as UbiBaseObject;
			if (classInstance != null)
			{
			    //use the guid cache if the property is a primary key
                if (Property.Domain is UbiGuid.Domain && Property.BelongsToPrimaryKey) {
			        return classInstance.GuidPropertyValue(context, Property);					
				}

				//use the normal instance cache access mechanisms
                return Property.GetInstanceValue(context, classInstance);				
			}

			var transactable = thisObj as UbiTransactable;
			if (transactable != null)
			{
			    // Read by reflection using the property's name; the null-conditional makes the
			    // result null when the type has no such public property.
			    return transactable.GetType().GetProperty(Property.Name)?.GetValue(transactable, null);
			}

            var ubiClassInstance = thisObj as UbiClassInstance;
			if (ubiClassInstance != null)
			{
				return Property.GetInstanceValue(ubiClassInstance);
			}
			
			throw UbiCore.InternalError("bad expression target: " + thisObj);
	
        }
		
		protected internal override void SetValue(SbfContext context, object thisObj, object val) {
            if (SubExpression != null) {
                SubExpression.SetValue(context, thisObj, val);
                return;
            }
            // Writes without a subexpression are supported only on UbiClassInstance targets; all
            // other targets, including null, throw.
            var ubiClassInstance = thisObj as UbiClassInstance;
            if (ubiClassInstance != null) {
                Property.SetInstanceValue(ubiClassInstance, val);
                return;
            }
            throw UbiCore.InternalError("bad expression target: " + thisObj);
        }


		public override bool IsAssignable
		{
			get
			{
                // Without a subexpression the property is always assignable.
                return SubExpression == null || SubExpression.IsAssignable;
			}
		}

		public override UbiDomain Domain
		{
			get
			{
				if (SubExpression == null) {
				    return Property.Domain;
				} 
                return SubExpression.Domain;
			}
		}

		public override bool PropagateOperation(UbiOperation operation, UbiOperationParameter parameter)
		{
			return operation.ApplyTo(SubExpression, parameter);
		}
		
		public override void AddEditConstraints(UbiEvaluationContext evalContext, object thisObj, string bindingName, UbiValidateConstraints constraints)
		{
			//on met le Mandatory à vrai ketan on est sur la primary key
			if (Property.IsEditMandatory || Property.BelongsToPrimaryKey) {
                // When the target is not a UbiBaseObject or has no world, the generic meta message
                // is used instead of the world's error provider.
                string message;
                UbiBaseObject obj = thisObj as UbiBaseObject;
                // Il faut permettre de ne pas lever d'exception lorsque l'on a plus de monde (world=null).
                if (obj == null || obj.World == null) { 
                    message = UbiMetaStrings.PropertyIsMandatory(Property);
                }
                else { 
				    message = obj.World.ErrorMessageProvider
					    .MandatoryPropertyIsNotSet(obj, Property).DetailedMessageIfSet;
				}				
				constraints.AddMandatory(bindingName, message);
			}
			Property.Domain.AddPropertyConstraints(evalContext, thisObj, this, bindingName, constraints);
		}

        /// <summary>
        /// Volatile properties have no column, so they cannot be turned into SQL;
        /// IsValidSqlProperty lets callers test for this first.
        /// </summary>
        public override string ToSql(SbfSqlEvaluator sqlEvaluator) {
            if (Property.IsVolatile) {
                throw new UbiException("Cannot convert the volatile property '" + Property.Name + "'");
            }
		    // The SQL name is bracketed by the connection's dialect.
		    return sqlEvaluator.CnxInfo.Dialect.BracketName(sqlEvaluator.GetSqlName(Property));
		}

	    public bool IsValidSqlProperty()
	    {
	        return Property.IsVolatile == false;
	    }
    }
}
