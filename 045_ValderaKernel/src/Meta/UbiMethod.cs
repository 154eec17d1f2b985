/*
 * Describes one method of a UbiClass by its name, return domain and argument domains, and attaches
 * itself to that class when constructed. Overloads are chained through NextOverload. Invoke
 * resolves the reflected method lazily from the class type and the argument domains' types, then
 * caches it for later calls.
 */
using System;
using System.Text;
using System.Reflection;
using Valdera.Kernel.Core;
using Valdera.Kernel.Reflection;

namespace Valdera.Kernel.Meta {
	/// <summary>
	/// Valdera base class for methods.
	/// </summary>
	public sealed class UbiMethod : UbiMetaObject {
		public static readonly UbiMethod[] EmptyArray = new UbiMethod[0];
		private readonly UbiClass _clas;
		private readonly string _name;
		private readonly UbiDomain _returnDomain;
		private readonly UbiDomain[] _argDomains;
		private UbiMethod _nextOverload;
		private MethodInfo _javaMethod;

		public UbiMethod(UbiClass clas, string name, UbiDomain returnDomain, UbiDomain[] argDomains) {
			_clas = clas;
			_name = name;
			_returnDomain = returnDomain;
			_argDomains = argDomains;

			// Every UbiMethod is added to its class during construction.
			_clas.AddMethod(this);
		} // EndConstructor - UbiMethod

		public UbiClass UbiClass { get { return _clas; } }
		public string Name { get { return _name; } }
		public UbiDomain ReturnDomain { get { return _returnDomain; } }
		public UbiDomain[] ArgDomains { get { return _argDomains; } }
		public UbiMethod NextOverload { get { return _nextOverload; } }
		internal void SetNextOverload(UbiMethod val) {
			_nextOverload = val;
		} // EndSub - SetNextOverload

		/// <summary>
		/// Example: name Sum with argument signatures a and b and return signature r gives
		/// "Sum(a,b) r".
		/// </summary>
		public string Signature {
			get {
				StringBuilder sb = new StringBuilder(_name);
				sb.Append("(");
				for (int i = 0; i < _argDomains.Length; i++) {
					if (i > 0) {
						sb.Append(",");
					}
					sb.Append(_argDomains[i].Signature);
				}
				sb.Append(") ");
				sb.Append(_returnDomain.Signature);
				return sb.ToString();
			}
		}

		private void InitJavaMethod() {
			if (_javaMethod != null)
				return;
			Type[] argTypes = new Type[_argDomains.Length];
			for (int i = 0; i < argTypes.Length; i++)
				argTypes[i] = _argDomains[i].Type;
			_javaMethod = UbiReflect.GetMethod(_clas.Type, _name, argTypes);
		} // EndSub - InitJavaMethod

		/// <summary>
		/// Forces the reflective lookup early, so the result of resolving the method is known
		/// before the first Invoke.
		/// </summary>
		internal void Verify()
		{
			InitJavaMethod();
		} // EndSub - Verify

		/// <summary>
		/// Compares only the argument count, not the types, and Invoke does not call it.
		/// </summary>
		public void CheckArgs(object[] args) {
			if (args.Length != _argDomains.Length) {
				throw new UbiException("argument count mismatch on: " + this.Signature);
			}
		} // EndSub - CheckArgs

		public object Invoke(object target, object[] argVals) {
			InitJavaMethod();
			return UbiReflect.EvalMethod(target, _javaMethod, argVals);
		} // EndSub - Invoke
	} // EndClass - UbiMethod
} // EndPackage - Valdera.Kernel.Meta
