/*
 * Class-level attribute that records one Type, set only by its constructor and exposed read-only
 * through ExposedType.
 */
#region Using directives

using System;

#endregion

namespace Valdera.Kernel.Sql.Drivers.Interface
{
	/// <summary>
	/// SbfDriverAttribute
	/// </summary>
	/// <remarks>Acronym : SBF -> Sql Driver Factory</remarks>
	[AttributeUsageAttribute(AttributeTargets.Class, Inherited = false)]
	public sealed class SbfDriverAttribute : Attribute
	{
		#region Constructors

		/// <summary>
		/// Because Inherited is false, a subclass of a marked class does not pick up this
		/// attribute.
		/// </summary>
		public SbfDriverAttribute(Type exposedType)
		{
			ExposedType = exposedType;
		}

		#endregion

		#region Properties

		public Type ExposedType { get; }

		#endregion
	}
}
