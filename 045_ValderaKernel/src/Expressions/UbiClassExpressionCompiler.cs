//------------------------------------------------------------------------------
// Classe	: UbiClassExpressionCompiler
//------------------------------------------------------------------------------
using System;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Reflection;

using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Expressions
{

	/// <summary>
	/// A SBF (Ubiquis) expression compiler context object used for sub-expression
	/// of a SBF class. Use method and attributes' informations.
	/// </summary>
	public sealed class UbiClassExpressionCompiler : UbiExpressionCompiler {
		/// <summary>
		/// World used to resolve imported types, domains and factories, and null-checked at every
		/// use. _class is set only by the class constructor; built from a world alone, it stays
		/// null and the class-scoped lookups are skipped.
		/// </summary>
		private readonly UbiBaseWorld _world;
		private readonly UbiClass _class;

		/// <summary>
		/// Initialize an UbiClassExpressionCompiler on a class instance
		/// </summary>
		/// <param name="clas">
		///  Class instance used for evaluation
		/// </param>
		public UbiClassExpressionCompiler(UbiClass clas) {
			_world = clas.WorldObject;
			_class = clas;
			EndImportedPackage();
		}

		/// <summary>
		/// Initialize an UbiClassExpressionCompiler on a class instance
		/// </summary>
		/// <param name="world">
		///  World containing classes used for evaluation
		/// </param>
		public UbiClassExpressionCompiler(UbiBaseWorld world) {
			_world = world;
			EndImportedPackage();
		}

		/// <inheritdoc />
		public override Type LookupType(string name) {
			Type t = base.LookupType(name);
			if (t != null)
				return t;
			return (_world != null) ? UbiReflect.LookupType(_world.ImportedPackages, name) : null;
		}

		/// <inheritdoc />
		protected internal override UbiDomain GetDomainForType(Type type) {
			// A domain registered in the world under the type's simple Name takes precedence over
			// UbiDomain.ForType.
			UbiDomain domain = _world?.LookupDomain(type.Name);
			return domain ?? UbiDomain.ForType(type);
		}

		/// <summary>
		/// The argument count must equal the index's property count. A null argument marks a star,
		/// and every argument after it must also be null. Non-null arguments are replaced in place
		/// by the matching property domain's assignable form. Example: with three properties, (a,
		/// null, null) is accepted and (a, null, c) throws.
		/// </summary>
		private static void FixIndexArgs(UbiIndex index, UbiExpression[] args) {
			UbiProperty[] props = index.Properties;
			if (props.Length != args.Length) {
				throw new UbiException("bad number of arguments for index: expected " + props.Length + ", got " + args.Length);
			}
			bool seenStar = false;
			for (int ii = 0; ii < args.Length; ii++) {
				UbiExpression arg = args[ii];
				UbiProperty prop = props[ii];
				if (arg == null) {
					seenStar = true;
				}
				else {
					if (seenStar) {
						throw new UbiException("bad argument list for index: * cannot be followed by other arguments");
					}
					args[ii] = prop.Domain.MakeAssignableExpression(arg);
				}
			}
		}

		/// <inheritdoc />
		public override UbiExpression MakeGlobalMethodCall(UbiCompilationContext compileContext, string methodName, UbiExpression[] args) {
			// Resolution order: a method of the current class called on this, then a factory with
			// that name, which becomes a lookup on its primary key index, then the base global
			// call. If all fail it throws, with a message that depends on whether a class is set.
			if (_class != null) {
				UbiExpression thisArg = new UbiThisExpression(_class);
				UbiExpression result = base.MakeMethodCall(compileContext, thisArg, methodName, args);
				if (result != null) {
					return result;
				}
			}
			UbiBaseObject.Factory factory = (_world != null) ? _world.LookupFactory(methodName) : null;
			if (factory != null) {
				UbiIndex index = factory.PrimaryKey;
				FixIndexArgs(index, args);
				return new UbiIndexExpression(index, args);
			}
			UbiExpression globalCall = base.MakeGlobalMethodCall(compileContext, methodName, args);
			if (globalCall != null) {
				return globalCall;
			}
			throw new UbiException((_class != null) ? (methodName + " is neither a class name, nor a public method of " + _class.Name) : (methodName + " is not a valid class name"));
		}

		/// <inheritdoc />
		public override UbiExpression MakeMethodCall(UbiCompilationContext compileContext,  UbiExpression target, string methodName, UbiExpression[] args) {
			// When the target is a factory type constant, the method name selects an index of that
			// factory and the call becomes an index lookup. Otherwise base resolution is tried,
			// and a null result throws.
			UbiDomain targetType = target.TypeConstant;
			UbiBaseObject.Factory factoryType = targetType as UbiBaseObject.Factory;
			if (factoryType != null) {
				UbiIndex index = factoryType.FindIndexByName(methodName);
				FixIndexArgs(index, args);
				return new UbiIndexExpression(index, args);
			}
			UbiExpression result = base.MakeMethodCall(compileContext, target, methodName, args);
			if (result != null) {
				return result;
			}
			throw new UbiException(methodName + " is not a public method of " + ((target.Domain != null) ? target.Domain.ToString() : null));
		}

		/// <inheritdoc />
		public override UbiExpression MakeVariableGet(UbiCompilationContext compileContext, string name) {
			/*@Null@*/
			if (_class != null) {
				// Lookup order: class property by name, then by column name (logged as
				// deprecated), then a base property get on this, then a domain of that name (world
				// first, then LookupDomain) as a type expression, then base variables. If all of
				// these fail it throws.
				UbiProperty property = _class.GetPropertyByName(name);

				if (property != null)
					return property.Expression;

				if (property == null) {
					property = _class.GetPropertyByColName(name);
					if (property != null) {
						UbiLog.Warning("DEPRECATED", "MakeVariableGet return a property using a columnName : " + name);
						return property.Expression;
					}
				}
				UbiExpression thisArg = new UbiThisExpression(_class);
				UbiExpression propertyGet = base.MakePropertyGet(compileContext, thisArg, name);
				if (propertyGet != null) {
					return propertyGet;
				}
			}
			UbiDomain type = _world?.LookupDomain(name) ?? LookupDomain(name);
			if (type != null) {
				return new UbiTypeExpression(type);
			}
			UbiExpression variableGet = base.MakeVariableGet(compileContext, name);
			if (variableGet != null) {
				return variableGet;
			}
			throw new UbiException(name + " is undefined in this context");
		}

		/// <inheritdoc />
		public override UbiExpression MakePropertyGet(UbiCompilationContext compileContext, UbiExpression target, string name) {
			// A property of a class domain, or of a collection's element class, becomes a
			// composition of the target with the property's expression. Anything else goes to the
			// base, and a null result throws.
			if (target.Domain is UbiClass classDomain) {
				UbiProperty property = classDomain.GetPropertyByName(name);
				if (property != null) {
					return new UbiCompositionExpression(target, property.Expression);
				}
			}
			/*@Null@*/
			if (target.Domain is UbiCollection.Domain collDomain) {
				if (collDomain.ElementDomain is UbiClass elementDomain) {
					UbiProperty property = elementDomain.GetPropertyByName(name);
					if (property != null) {
						return new UbiCompositionExpression(target, property.Expression);
					}
				}
			}
			UbiExpression result = base.MakePropertyGet(compileContext, target, name);
			if (result != null) {
				return result;
			}
			throw new UbiException(name + " is not a public property of " + target.Domain.Name);
		}
	}
}
