/*
 * Adds layer-aware behaviour and typed property access to UbiBaseObject. Validation, constraint
 * gathering, equality, hashing and serialization each branch on _layer and do their real work on
 * the Velnefen and Memory layers (Velnefen and Proxy for equality and serialization). The large
 * accessor section wraps the untyped GetPropertyValue/SetPropertyValue pair. It converts between
 * CLR types and the stored form through the Ubi* Box, Unbox and Convert helpers, and several
 * accessors open their own SbfContext from MainManager and dispose it when the call ends. Variant
 * values are kept as two properties, a domain descriptor id and a formatted value. Indirect
 * collections are built by mapping each link object of a collection property to the object at its
 * far end.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Xml;

using log4net;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.VFile;

namespace Valdera.Kernel.Meta
{
	/// <summary>
	/// Base class for persistent objects. 
	/// All stereotyped factories inherit from UbiBaseObject.Factory
	/// </summary>
	public abstract partial class UbiBaseObject : UbiKernelObject, ISerializable
	{
		#region CompareTo

		/// <summary>
		/// Compares the given object with this object for ordering.
		/// </summary>
		public override int CompareTo(object obj)
		{
			// Ordering is delegated to the layer context; this class adds no comparison rules of
			// its own.
			return Context.CompareTo(obj);
		}

		#endregion CompareTo

		#region Validate

		/// <summary>
		/// Validates this UbiBaseObject, beginning bottom-up.
		/// At each level,
		/// <code>validateRules(errors)</code> will be invoked. 
		/// See <code>validateRules(UbiErrorContainer errors)</code>
		/// and \seealso UbiBase#validate
		/// </summary>
		/// <param name="evalContext"></param>
		/// <param name="errors"></param>
		public void Validate(UbiEvaluationContext evalContext, UbiErrorContainer errors)
		{
			/* VELNEFEN */
			if ((_layer == LayerEnum.Velnefen) || (_layer == LayerEnum.Memory))
			{
				// Stays null for the Memory layer, so property rules receive a null context there.
				// It is created and disposed only on the Velnefen layer.
				SbfContext sbfContext = null;

				// Only the Velnefen layer creates a context and checks conflicts; a Memory object
				// goes straight to the property and object rules below.
				if (_layer == LayerEnum.Velnefen)
				{
					sbfContext = SbfContext.FromMainManager(MainManager);
					// Conflicts are recorded into the same error container as every later rule, so
					// a caller sees all problems from one pass.
					VelnefenContext.CheckConflicts(sbfContext, errors);
					if (!World.UseScopeMode)
					{
						// Slave objects are validated in two passes, with the last argument false
						// here and true after the object's own rules; both passes are skipped when
						// World.UseScopeMode is set.
						GetCacheMappingContext(ObjectBuilder).ValidateSlaveObjects(this, evalContext, errors, false);
					}
				}

				// Every property the factory declares runs its rules, in factory order, against
				// the possibly null sbfContext.
				foreach (UbiProperty UbiProperty in GetFactory().Properties)
				{
					UbiProperty.ValidateRules(sbfContext, this, errors);
				}

				// Object-level rules run after all per-property rules and add to the same
				// container.
				ValidateRules(errors);

				if (_layer == LayerEnum.Velnefen)
				{
					if (!World.UseScopeMode)
					{
						GetCacheMappingContext(ObjectBuilder).ValidateSlaveObjects(this, evalContext, errors, true);
					}

					VelnefenContextClass velnefenContext = VelnefenContext;
					// A Deleted object skips the mandatory-property check; it only gets an error
					// when the object it was cloned from is Deleted as well.
					if (velnefenContext.TransactionState == StateEnum.Deleted)
					{
						if ((velnefenContext.ClonedFrom != null) 
							&& (velnefenContext.ClonedFrom.VelnefenContext.TransactionState == StateEnum.Deleted))
						{
							errors.AddError(this, "", World.ErrorMessageProvider.ObjectDeletedOnServer(this));
						}
					}
					else if (velnefenContext.TransactionState != StateEnum.Forgotten) // Forgotten objects cannot have access to commit manager. Their properties should have been cleared.
					{
						// Mandatory properties are checked for every transaction state other than
						// Deleted and Forgotten.
						CheckMandatoryProperties(sbfContext, errors);
					}
				}

				// The context exists only on the Velnefen layer, so the null test keeps Memory
				// validation from dereferencing it.
				if (sbfContext != null)
				{
					sbfContext.Dispose();
				}
			}
			/* PROXY */
			else if (_layer == LayerEnum.Proxy)
			{
				#region Not implemented
				UbiLog.Warning("NIY", "Validate not implemented");
				#endregion
			}
			/* CACHE */
			else if (_layer == LayerEnum.Azure)
			{
				#region Not implemented
				UbiLog.Warning("NIY", "Validate not implemented");
				#endregion
			}
			else
			{
				// Any layer value outside the four handled ones throws, a pattern repeated by the
				// other layer switches in this file.
				throw new UbiException(UbiMetaStrings.InvalidBaseObjectLayer(_layer));
			}
		}

		/// <summary>
		/// Returns true if this object can be edited
		/// (i.e. it has not been committed and its factory is not closed).
		/// Returns true if layer is LayerEnum.Memory.
		/// </summary>
		public bool IsEditable
		{
			get
			{
				// Memory objects are always editable; on other layers editability rests only on
				// whether an ObjectBuilder is present.
				if (_layer == LayerEnum.Memory)
				{
					return true;
				}
				return ObjectBuilder != null;
			}
		}

		/// <summary>
		/// Return <code>true</code> it the property is editable for a given object 
		/// (i.e. it has not been committed and its factory is not closed, and 
		/// its property is not read-only or metadata or an instance id 
		/// other than <code>UseGuidAsPK == true</code>).
		/// </summary>
		/// <param name="propertyName"></param>
		public bool IsPropertyEditable(string propertyName)
		{
			// Checks run in a fixed order, and the first match decides: Memory gives true, a
			// non-editable object false, a new object whose factory does not use GUIDs as primary
			// key true (even for read-only or key properties), an unknown name true, then
			// read-only or key properties false.
			if (_layer == LayerEnum.Memory)
			{
				return true;
			}
			if (!IsEditable)
			{
				return false;
			}
			// Example: on a new object of a factory with UseGuidAsPK false, a key property is
			// editable; once the object is no longer new, the same property returns false at the
			// key check.
			if (IsNew && !GetFactory().UseGuidAsPK)
			{
				return true;
			}
			// A name the factory does not know is reported as editable rather than rejected.
			UbiProperty thisprop = GetFactory().GetPropertyByName(propertyName);
			if(thisprop == null)
			{
				return true;
			}
			if (thisprop.IsReadOnly)
			{
				return false;
			}
			if (thisprop.BelongsToPrimaryKey)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Gets the property constraints.
		/// </summary>
		/// <param name="context">
		/// Sage Context
		/// </param>
		/// <returns>
		/// Ubiquis Validate Constraints
		/// </returns>
		public UbiValidateConstraints GetPropertyConstraints(SbfContext context)
		{
			UbiValidateConstraints constraints;
			// A fresh container is filled by each property's domain, with no expression passed;
			// context must be non-null since its ExpressionContext is read for every property.
			constraints = new UbiValidateConstraints();

            foreach (UbiProperty UbiProperty in GetFactory().Properties)
			{
				UbiProperty.Domain.AddPropertyConstraints(context.ExpressionContext, this, null, UbiProperty.Name, constraints);
			}

			return constraints;
		}

		/// <summary>
		/// Adds the property constraints.
		/// </summary>
		/// <param name="evalContext">
		/// The evalution context
		/// </param>
		/// <param name="expression">
		/// Ubiquis Expression
		/// </param>
		/// <param name="bindingName">
		/// Binding name
		/// </param>
		/// <param name="constraints">
		/// Ubiquis Domain Validate Constraints
		/// </param>
		public void AddPropertyConstraints(UbiEvaluationContext evalContext, UbiExpression expression, string bindingName, UbiValidateConstraints constraints)
		{
			if ((_layer == LayerEnum.Velnefen) || (_layer == LayerEnum.Memory))
			{
				// Factory-level constraints are added first, then the expression's explicit edit
				// constraints go into the same container.
				UbiBaseObject.Factory itsFactory = GetFactory();
				itsFactory.Freeze();
				if (itsFactory != null)
				{
					itsFactory.AddPropertyConstraints(evalContext, this, expression, bindingName, constraints);
				}

				if (expression != null)
				{
					// Apply explicit constraints.
					expression.AddEditConstraints(evalContext, this, bindingName, constraints);
				}
			}
			else if (_layer == LayerEnum.Proxy)
			{
				#region Not implemented
				UbiLog.Warning("NIY", "AddPropertyConstraints not implemented");
				#endregion
			}
			else if (_layer == LayerEnum.Azure)
			{
				#region Not implemented
				UbiLog.Warning("NIY", "AddPropertyConstraints not implemented");
				#endregion
			}
			else
			{
				throw new UbiException(UbiMetaStrings.InvalidBaseObjectLayer(_layer));
			}
		}

		#endregion Validate

		#region ISerializable implementation

		#region GetObjectData

		/// <summary>
		/// Populates a <see cref="T:System.Runtime.Serialization.SerializationInfo"/> 
		/// with the data needed to serialize the target object.
		/// </summary>
		/// <param name="info">
		/// The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> to populate with data.
		/// </param>
		/// <param name="context">The destination (see <see cref="T:System.Runtime.Serialization.StreamingContext"/>) for this serialization.</param>
		[SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Objects whose factory has StandsForValue set write nothing at all into the
			// serialization info.
			if (GetFactory().StandsForValue)
			{
				// StandsForValue objects are never referenced across machine boundaries.
				return;
			}

			// Every other object first writes its remote reference, built from the context's
			// resolver id and RemoteKey.
			UbiRemoteReference.FillSerializationInfo(info, Context.SerializationResolverId, RemoteKey);

			if (Context is VelnefenContextClass)
			{
				VelnefenContextClass bcontext = VelnefenContext;
				// Changed values are written only for a non-cached Velnefen context that has a
				// clone source; each property's current value is compared with the clone source's
				// through the domain's AreValuesEqual.
				if (!bcontext.IsCached && (bcontext.ClonedFrom != null))
				{ 
					// modified object.

					// Check getReceivedValue() for diffs:
					SbfContext sbfContext = SbfContext.FromScope(null);

					VelnefenContextClass clonedFrom = bcontext.ClonedFrom.VelnefenContext;

					// Offsets of changed properties are gathered so that a reader can tell which
					// "val." keys are present.
					List<int> updatedOffsets = new List<int>();

					foreach (UbiProperty UbiProperty in GetFactory().Properties)
					{
						object val = bcontext.GetPropertyValue(sbfContext, UbiProperty);
						object origVal = clonedFrom.GetPropertyValue(sbfContext, UbiProperty);

						if (!UbiProperty.RawDomain.AreValuesEqual(val, origVal))
						{ 
							// updated property
							updatedOffsets.Add(UbiProperty.ValueOffset);
							// Each changed value is keyed by its property offset; for example,
							// changes at offsets 3 and 7 produce "val.3" and "val.7".
							info.AddValue("val." + UbiProperty.ValueOffset, val);
						}
					}
					// The offsets list is only added when at least one property differs, so an
					// unchanged clone writes just the remote reference.
					if (updatedOffsets.Count > 0)
					{
						info.AddValue("UpdatedOffsets", updatedOffsets);
					}
				}
			}
			/* nothing to do for the PROXY layer */
		}

		#endregion GetObjectData

		#endregion ISerializable implementation

		#region Override

		/// <summary>
		/// <para>
		/// For velnefen objects returns a reference equality.
		/// </para>
		/// <para>
		/// For caches returns a persistent identity equality. 
		/// </para>
		/// <para>
		/// (Be F. careful, the proxy and the real server object do 
		/// contain a reference to the UbiWorldCache, so it is 
		/// <em>logically</em> bijective, even if physically not).
		/// </para>
		/// </summary>
		/// <param name="obj">
		/// The System.Object to compare with the current System.Object.
		/// </param>
		public override bool Equals(object obj)
		{
			// On the Velnefen layer, equality is reference-based. On the Proxy layer, it is
			// identity: the same factory, an equal remote key and the same mapping context
			// instance.
			if (_layer == LayerEnum.Velnefen)
			{
				return base.Equals(obj);
			}
			else if (_layer == LayerEnum.Proxy)
			{
				UbiBaseObject b = obj as UbiBaseObject;
				if (b == null)
				{
					return false;
				}
				// Factories are compared by reference, so objects of different factories are never
				// equal even with matching keys.
				if (b.GetFactory() != this.GetFactory())
				{
					return false;
				}
				if (!UbiCore.AreEqual(b.ProxyContext.RemoteKey, this.ProxyContext.RemoteKey))
				{
					return false;
				}
				// The mapping context is compared by reference, so equal remote keys under two
				// mapping context instances still count as different objects.
				if (this.ProxyContext.MappingContext != b.ProxyContext.MappingContext)
				{
					return false;
				}
				return true;
			}
			else if (_layer == LayerEnum.Memory)
			{
				UbiBaseObject other = obj as UbiBaseObject;
				if (other == null)
				{
					return false;
				}
				if (other.GetFactory() != this.GetFactory())
				{
					return false;
				}
				// After the type and factory checks, Memory equality defers to the context's
				// Equals, handed the other object itself.
				return _context.Equals(obj);
			}
			else if (_layer == LayerEnum.Azure)
			{
				return _context.Equals(obj);
			}
			else
			{
				throw new UbiException(UbiMetaStrings.InvalidBaseObjectLayer(_layer));
			}
		}

		/// <summary>
		/// <para>
		/// For velnefen objects returns a hashcode for unique reference.
		/// </para>
		/// <para>
		/// For caches, returns a hashcode for unique persisten identity.
		/// </para>
		/// </summary>
		public override int GetHashCode()
		{
			if (_layer == LayerEnum.Velnefen)
			{
				return base.GetHashCode();
			}
			else if (_layer == LayerEnum.Proxy)
			{
				// Proxy hashing uses only the remote key, matching the key part of Equals; with no
				// key yet, the inherited hash is used.
				UbiRemoteKey remoteKey = this.ProxyContext.RemoteKey;
				if (remoteKey == null)
				{
					return base.GetHashCode();
				}
				else
				{
					return remoteKey.GetHashCode();
				}
			}
			else if (_layer == LayerEnum.Memory)
			{
				// Memory and Azure hashing both come from the layer context.
				return _context.GetHashCode();
			}
			else if (_layer == LayerEnum.Azure)
			{
				return _context.GetHashCode();
			}
			else
			{
				throw new UbiException(UbiMetaStrings.InvalidBaseObjectLayer(_layer));
			}
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
		/// </returns>
		public override string ToString()
		{
			return Context.ToString();
		}

		#endregion Override

		#region Protected META

		/// <summary>
		/// Returns the main manager of this object.
		/// </summary>
		public UbiMainManager MainManager
		{
			get
			{
				// The public property reads a virtual one, so a subclass can supply a different
				// manager; by default it comes from the context.
				return ProtectedMainManager;
			}
		}

		protected virtual UbiMainManager ProtectedMainManager
		{
			get
			{
				return Context.DefaultMainManager;
			}
		}

		#endregion

		#region Some protected accessors

		protected internal SbfVFile VFilePropertyValue(UbiProperty property, UbiProperty propFilePath, UbiProperty propDateCreate)
		{
			// The file value is created on first read and written back raw, so later reads return
			// the same SbfVFile instance; WriteRawValue is used instead of SetPropertyValue.
			SbfVFile filePropertyValue = _context.ReadRawValue(property) as SbfVFile;
			if (filePropertyValue == null)
			{
				filePropertyValue = SbfVFile.Create(this, property, propFilePath, propDateCreate);
				_context.WriteRawValue(property, filePropertyValue);
			}
			return filePropertyValue;
		}

		protected static bool UnboxBooleanPropertyValue(object valAsObject)
		{
			return UbiBoolean.Unbox(valAsObject);
		}

		protected internal bool? NullableBooleanPropertyValue(UbiProperty prop)
		{
			// The Nullable getters in this file share one shape: a stored null returns null,
			// anything else goes through the type's unbox helper.
			object val = GetPropertyValue(prop);
			if (val == null)
			{
				return null;
			}
			return UnboxBooleanPropertyValue(val);
		}

		protected internal bool BooleanPropertyValue(UbiProperty property)
		{
			object val = GetPropertyValue(property);
			// A stored null is handed straight to UbiBoolean.Unbox; the result is whatever that
			// helper gives for null.
			return UnboxBooleanPropertyValue(val);
		}

		protected internal void SetBooleanPropertyValue(UbiProperty property, bool val)
		{
			SetPropertyValue(property, UbiBoolean.Box(val));
		}

		protected internal void SetBooleanPropertyValue(UbiProperty prop, bool? val)
		{
			// The nullable setters share one shape: a value is routed to the typed setter so its
			// boxing, or rounding for decimals, applies, and null is written directly.
			if (val != null)
			{
				SetBooleanPropertyValue(prop, (bool)val);
				return;
			}
			SetPropertyValue(prop, null);
			return;
		}

		protected internal char CharacterPropertyValue(UbiProperty property)
		{
			object val = GetPropertyValue(property);
			// The stored value is unboxed by a plain cast, so a null throws NullReferenceException
			// and a non-char value throws InvalidCastException.
			return (char)val;
		}

		protected internal void SetCharacterPropertyValue(UbiProperty property, char character)
		{
			SetPropertyValue(property, character);
		}

		protected internal byte[] BytesPropertyValue(UbiProperty property)
		{
			// Casting null to byte[] yields null, so an empty property returns null instead of
			// throwing.
			byte[] bytes = (byte[])GetPropertyValue(property);
			return bytes;
		}

		protected internal void SetBytesPropertyValue(
			UbiProperty property,
			byte[] bytes)
		{
			SetPropertyValue(property, bytes);
		}

		protected internal string StringPropertyValue(UbiProperty property)
		{
			string val = (string)GetPropertyValue(property);
			return val;
		}

		protected internal void SetStringPropertyValue(UbiProperty property, string val)
		{
			SetPropertyValue(property, val);
		}

		private static byte UnboxBytePropertyValue(object valAsObject)
		{
			return UbiInteger.UnboxByte(valAsObject);
		}

		protected internal byte? NullableBytePropertyValue(UbiProperty prop)
		{
			object val = GetPropertyValue(prop);
			if (val == null)
			{
				return null;
			}
			return UnboxBytePropertyValue(val);
		}

		protected internal byte BytePropertyValue(UbiProperty property)
		{
			object val = GetPropertyValue(property);
			return UnboxBytePropertyValue(val);
		}

		protected internal void SetBytePropertyValue(UbiProperty property, byte val)
		{
			// Bytes are stored boxed as integers, and reads convert them back through UnboxByte.
			SetPropertyValue(property, UbiInteger.BoxByteAsInt(val));
		}

		protected internal void SetBytePropertyValue(UbiProperty prop, byte? val)
		{
			if (val != null)
			{
				SetBytePropertyValue(prop, (byte)val);
				return;
			}
			SetPropertyValue(prop, null);
			return;
		}

		private static long UnboxLongPropertyValue(object valAsObject)
		{
			return UbiInteger.UnboxLong(valAsObject);
		}

		protected internal long? NullableLongPropertyValue(UbiProperty prop)
		{
			object val = GetPropertyValue(prop);
			if (val == null)
			{
				return null;
			}
			return UnboxLongPropertyValue(val);
		}

		protected internal long LongPropertyValue(UbiProperty property)
		{
			// This overload opens and disposes its own SbfContext per call; the internal overload
			// below lets a caller share one context across several reads.
			using (SbfContext sbfContext = SbfContext.FromMainManager(MainManager))
			{
				return LongPropertyValue(sbfContext, property);
			}
		}

		internal long LongPropertyValue(SbfContext context, UbiProperty property)
		{
			object val = GetPropertyValue(context, property);
			return UnboxLongPropertyValue(val);
		}

		protected internal void SetLongPropertyValue(UbiProperty property, long val)
		{
			using (SbfContext sbfContext = SbfContext.FromMainManager(MainManager))
			{
				// The value is stored in its UbiInteger boxed form rather than as a raw long.
				SetPropertyValue(sbfContext, property, UbiInteger.BoxLong(val));
			}
		}

		protected internal void SetLongPropertyValue(SbfContext context, UbiProperty property, long val)
		{
			SetPropertyValue(context, property, UbiInteger.BoxLong(val));
		}

		protected internal void SetLongPropertyValue(UbiProperty prop, long? val)
		{
			using (SbfContext sbfContext = SbfContext.FromMainManager(MainManager))
			{
				SetLongPropertyValue(sbfContext, prop, val);
			}
		}
		
		/// <summary>
		/// Used by SetVariantPropertyValue so the domain id and the value are written under one
		/// shared context.
		/// </summary>
		internal void SetLongPropertyValue(SbfContext context, UbiProperty prop, long? val)
		{
			if (val != null)
			{
				SetLongPropertyValue(context, prop, (long)val);
				return;
			}
			SetPropertyValue(context, prop, null);
			return;
		}

		public UbiTimestamp TimestampPropertyValue(UbiProperty property)
		{
			// Date and time accessors are plain casts, so a stored null comes back as null and a
			// value of another type throws InvalidCastException.
			return (UbiTimestamp)GetPropertyValue(property);
		}

		public void SetTimestampPropertyValue(UbiProperty property, UbiTimestamp val)
		{
			SetPropertyValue(property, val);
		}

		protected internal UbiTime TimePropertyValue(UbiProperty property)
		{
			return (UbiTime)GetPropertyValue(property);
		}

		protected internal void SetTimePropertyValue(UbiProperty property, UbiTime val)
		{
			SetPropertyValue(property, val);
		}

		protected internal UbiDate DatePropertyValue(UbiProperty property)
		{
			return (UbiDate)GetPropertyValue(property);
		}

		protected internal void SetDatePropertyValue(UbiProperty property, UbiDate val)
		{
			SetPropertyValue(property, val);
		}

		protected internal UbiDuration DurationPropertyValue(UbiProperty property)
		{
			return (UbiDuration)GetPropertyValue(property);
		}

		protected internal void SetDurationPropertyValue(UbiProperty property, UbiDuration val)
		{
			SetPropertyValue(property, val);
		}

		protected static int UnboxIntPropertyValue(object valAsObject)
		{
			object unboxed;
			// TryConvert runs before unboxing, so any value it can turn into an integer is
			// accepted; anything else throws a UbiException that includes the value in its
			// message.
			if (UbiInteger.TryConvert(valAsObject, out unboxed))
			{
				return UbiInteger.Unbox(unboxed);
			}
			throw new UbiException("unable to unbox int property value:" + valAsObject);
		}

		protected internal int? NullableIntPropertyValue(UbiProperty prop)
		{
			object val = GetPropertyValue(prop);
			if (val == null)
			{
				return null;
			}
			return UnboxIntPropertyValue(val);
		}

		protected internal int IntPropertyValue(UbiProperty property)
		{
			using (SbfContext sbfContext = SbfContext.FromMainManager(MainManager))
			{
				return IntPropertyValue(sbfContext, property);
			}
		}

		/// <summary>
		/// Shares the caller's context instead of opening one, like the long overload.
		/// </summary>
		internal int IntPropertyValue(SbfContext context, UbiProperty property)
		{
			object val = GetPropertyValue(context, property);
			return UnboxIntPropertyValue(val);
		}

		protected internal void SetIntPropertyValue(UbiProperty property, int val)
		{
			SetPropertyValue(property, UbiInteger.Box(val));
		}

		protected internal void SetIntPropertyValue(UbiProperty prop, int? val)
		{
			if (val != null)
			{
				SetIntPropertyValue(prop, (int)val);
				return;
			}
			SetPropertyValue(prop, null);
			return;
		}

		private static short UnboxShortPropertyValue(object valAsObject)
		{
			// The value is unboxed as an int and then narrowed to short.
			return (short)UbiInteger.Unbox(valAsObject);
		}

		protected internal short? NullableShortPropertyValue(UbiProperty prop)
		{
			object val = GetPropertyValue(prop);
			if (val == null)
			{
				return null;
			}
			return UnboxShortPropertyValue(val);
		}

		protected internal short ShortPropertyValue(UbiProperty property)
		{
			object val = GetPropertyValue(property);
			return UnboxShortPropertyValue(val);
		}

		protected internal void SetShortPropertyValue(UbiProperty property, short val)
		{
			// Shorts are stored in the same boxed integer form as ints.
			SetPropertyValue(property, UbiInteger.Box(val));
		}

		protected internal void SetShortPropertyValue(UbiProperty prop, short? val)
		{
			if (val != null)
			{
				SetShortPropertyValue(prop, (short)val);
				return;
			}
			SetPropertyValue(prop, null);
			return;
		}

		private static decimal UnboxDecimalPropertyValue(object valAsObject)
		{
			// The stored value is passed through UbiDecimal.Convert before unboxing.
			return UbiDecimal.Unbox(UbiDecimal.Convert(valAsObject));
		}

		public decimal? NullableDecimalPropertyValue(UbiProperty prop)
		{
			object val = GetPropertyValue(prop);
			if (val == null)
			{
				return null;
			}
			return UnboxDecimalPropertyValue(val);
		}

		public decimal DecimalPropertyValue(UbiProperty property)
		{
			object val = GetPropertyValue(property);
			return UnboxDecimalPropertyValue(val);
		}

		public void SetDecimalPropertyValue(UbiProperty property, decimal val)
		{
			// The value is boxed and cast back, and it is rounded when the domain names a scale
			// parameter, to the decimal count that parameter currently holds.
			val = (decimal)UbiDecimal.Box(val);
			UbiDecimal.Domain domain = property.RawDomain as UbiDecimal.Domain;
			if ((domain != null) && !string.IsNullOrEmpty(domain.ScaleParameterName))
			{
				// decimal.Round rounds half to even; with a scale of 2, 12.345 becomes 12.34 and
				// 12.355 becomes 12.36, before the value is stored.
				val = decimal.Round(val, MainManager.DomainParameterValueManager.GetDomainParameterValue(domain.ScaleParameterName));
			}
			SetPropertyValue(property, val);
		}

		public void SetDecimalPropertyValue(UbiProperty prop, decimal? val)
		{
			if (val != null)
			{
				SetDecimalPropertyValue(prop, (decimal)val);
				return;
			}
			SetPropertyValue(prop, null);
			return;
		}

		protected static double UnboxDoublePropertyValue(object valAsObject)
		{
			// Doubles and floats, like decimals, go through the domain's Convert before unboxing.
			return UbiDouble.Unbox(UbiDouble.Convert(valAsObject));
		}

		protected internal double? NullableDoublePropertyValue(UbiProperty prop)
		{
			object val = GetPropertyValue(prop);
			if (val == null)
			{
				return null;
			}
			return UnboxDoublePropertyValue(val);
		}

		protected internal double DoublePropertyValue(UbiProperty property)
		{
			object val = GetPropertyValue(property);
			return UnboxDoublePropertyValue(val);
		}

		protected internal void SetDoublePropertyValue(UbiProperty property, double val)
		{
			SetPropertyValue(property, UbiDouble.Box(val));
		}

		protected internal void SetDoublePropertyValue(UbiProperty prop, double? val)
		{
			if (val != null)
			{
				SetDoublePropertyValue(prop, (double)val);
				return;
			}
			SetPropertyValue(prop, null);
			return;
		}

		protected static float UnboxFloatPropertyValue(object valAsObject)
		{
			return UbiSingle.Unbox(UbiSingle.Convert(valAsObject));
		}

		protected internal float FloatPropertyValue(UbiProperty property)
		{
			object val = GetPropertyValue(property);
			return UnboxFloatPropertyValue(val);
		}

		protected internal void SetFloatPropertyValue(UbiProperty property, float val)
		{
			SetPropertyValue(property, UbiSingle.Box(val));
		}

		protected internal float? NullableFloatPropertyValue(UbiProperty property)
		{
			object val = GetPropertyValue(property);
			if (val == null)
			{
				return null;
			}
			return UnboxFloatPropertyValue(val);
		}

		protected internal void SetFloatPropertyValue(UbiProperty property, float? val)
		{
			if (val != null)
			{
				SetFloatPropertyValue(property, (float)val);
				return;
			}
			SetPropertyValue(property, null);
			return;
		}

		/// <summary>
		/// Exposes the _instanceId cache that GuidPropertyValue fills for GUID primary keys.
		/// </summary>
		protected Guid? InstanceIdValue { get { return _instanceId; } set { _instanceId = value; } }

		protected internal Guid? NullableGuidPropertyValue(UbiProperty property)
		{
			return (Guid?)GetPropertyValue(property);
		}

		protected internal Guid GuidPropertyValue(
			UbiProperty property)
		{
			using (SbfContext sbfContext = SbfContext.FromMainManager(MainManager))
			{
				return GuidPropertyValue(sbfContext, property);
			}
		}

		internal Guid GuidPropertyValue(SbfContext context, UbiProperty property)
		{
			// For a GUID primary key the first read caches the value in _instanceId, and later
			// reads return the cache without touching the property.
			if (property.BelongsToPrimaryKey && GetFactory().UseGuidAsPK)
			{
				if (_instanceId == null)
				{
					_instanceId = (Guid)GetPropertyValue(context, property);
				}
				return (Guid)_instanceId;
			}

			// The BoxGuids setting decides the stored form; the getter and SetGuidPropertyValue
			// both test it, so reads and writes agree.
			if (SbfCoreConfigContainer.BoxGuids)
			{
				return UbiGuid.Unbox(GetPropertyValue(context, property));
			}
			return (Guid)GetPropertyValue(context, property);
		}

		protected internal void SetGuidPropertyValue(
			UbiProperty property,
			Guid guid)
		{
			if (SbfCoreConfigContainer.BoxGuids)
			{
				SetPropertyValue(property, UbiGuid.Box(guid));
			}
			else
			{
				SetPropertyValue(property, guid);
			}
		}

		protected internal void SetGuidPropertyValue(UbiProperty prop, Guid? guid)
		{
			if (guid != null)
			{
				SetGuidPropertyValue(prop, (Guid)guid);
				return;
			}
			SetPropertyValue(prop, null);
			return;
		}

		protected internal object EnumPropertyValue(UbiProperty property)
		{
			object val = GetPropertyValue(property);
			// A stored null returns the domain's default value rather than null.
			if (val == null) // Do not try to convert if null.
			{
				return property.Domain.DefaultValue;
			}

			// Enum values pass through unchanged; anything else, such as a stored string or
			// number, is parsed by the domain from its ToString text.
			if ((val is UbiEnum) || (val.GetType().IsEnum))
			{
				return val;
			}
			else
			{
				return property.Domain.ParseValue(val.ToString());
			}
		}

		protected internal void SetEnumPropertyValue(UbiProperty property, object val)
		{
			SetPropertyValue(property, val);
		}

		protected internal UbiVariant VariantPropertyValue(long? domainDescriptorId, object value)
		{
			// Without a domain descriptor id there is no variant, so null is returned.
			if (domainDescriptorId == null)
			{
				return null;
			}
			return new UbiVariant(MainManager, (long)domainDescriptorId, value);
		}

		protected internal void SetVariantPropertyValue(
			UbiVariant variant,
			UbiProperty domainProperty,
			UbiProperty valueProperty)
		{
			using (SbfContext sbfContext = SbfContext.FromMainManager(MainManager))
			{
				// A null variant clears both the domain id and the value property under the same
				// context.
				if (variant == null)
				{
					SetLongPropertyValue(sbfContext, domainProperty, null);
					SetPropertyValue(sbfContext, valueProperty, null);
				}
				else
				{
					// The id comes from the variant's descriptor; it is written first and then
					// used to format the value.
					long? domainDescriptorId = ((UbiDomainDescriptorObject)variant.DomainDescriptor).GetId(sbfContext);
					SetLongPropertyValue(sbfContext, domainProperty, domainDescriptorId);
					SetVariantValuePropertyValue(sbfContext, domainDescriptorId, valueProperty, variant.Value);
				}
			}
		}

		/// <summary>
		/// Returns the typed value of a variant: null for a missing id, the raw string when it
		/// looks like a script, null when the domain is nullable and nothing is stored, otherwise
		/// the parsed value.
		/// </summary>
		protected internal object VariantValuePropertyValue(long? domainDescriptorId, UbiProperty valueProperty)
		{
			UbiDomain dom;
			string strVal;

			if (domainDescriptorId == null)
			{
				return null;
			}

			strVal = StringPropertyValue(valueProperty);

			if (UbiVariant.ConsiderAsScript(MainManager, strVal))
			{
				return strVal;
			}

			dom = MainManager.DomainDescriptorManager.GetDomainDescriptor((long)domainDescriptorId).DomainForRawValue;

			if ((strVal == null) && dom.IsNullable)
			{
				return null;
			}

			// Any parse failure is swallowed, and the domain's default value is returned instead.
			try
			{
				return dom.ParseValue(strVal);
			}
			catch
			{
			}
			return dom.DefaultValue;
		}

		internal void SetVariantValuePropertyValue(SbfContext context, long? domainDescriptorId, UbiProperty valueProperty, object value)
		{
			UbiDomain dom;
			object val;

			// The script check comes before the id check, so a script string is stored as-is even
			// without a domain id.
			string strVal = value as String;
			if (UbiVariant.ConsiderAsScript(MainManager, value))
			{
				val = strVal;
			}
			else if (domainDescriptorId == null)
			{
				// With no domain id and no script, the value property is cleared.
				SetPropertyValue(context, valueProperty, null);
				return;
			}
			else
			{
				dom = MainManager.DomainDescriptorManager.GetDomainDescriptor((long)domainDescriptorId).DomainForRawValue;
				if (dom.IsNullable && value == null)
				{
					val = null;
				}
				else
				{
					// A string input is parsed by the domain first; the value is then converted
					// for this object and formatted, and that formatted form is what gets stored.
					if (strVal != null)
					{
						value = dom.ParseValue(strVal);
					}
					val = dom.FormatValue(dom.ConvertValue(this, value));
				}
			}
			SetPropertyValue(context, valueProperty, val);
		}

		protected internal void SetVariantValuePropertyValue(long? domainDescriptorId, UbiProperty valueProperty, object value)
		{
			using (SbfContext sbfContext = SbfContext.FromMainManager(MainManager))
			{
				SetVariantValuePropertyValue(sbfContext, domainDescriptorId, valueProperty, value);
			}
		}

		protected internal long? VariantDomainPropertyValue(UbiProperty domainProperty)
		{
			return NullableLongPropertyValue(domainProperty);
		}

		protected internal void SetVariantDomainPropertyValue(UbiProperty domainProperty, long? domainDescriptorId, UbiProperty valueProperty)
		{
			// The domain id is written first; when a value property is given, it is reset to the
			// new domain's default value, or to null when the id is cleared.
			SetLongPropertyValue(domainProperty, domainDescriptorId);
			if (valueProperty != null)
			{
				object defaultValue;
				if (domainDescriptorId != null)
				{
					UbiDomain dom = MainManager.DomainDescriptorManager.GetDomainDescriptor((long)domainDescriptorId).DomainForRawValue;
					defaultValue = dom.DefaultValue;
				}
				else
				{
					defaultValue = null;
				}
				SetVariantValuePropertyValue(domainDescriptorId, valueProperty, defaultValue);
			}
		}

		public UbiCollection CollectionPropertyValue(
			SbfQueryContext queryContext,
			UbiProperty collectionProperty)
		{
			// The caller's query context supplies the SbfContext, so no context is created or
			// disposed here.
			return Context.CollectionPropertyValue(queryContext.Context, collectionProperty);
		}

		public UbiCollection CollectionPropertyValue(
			SbfQueryContext queryContext,
			UbiProperty collectionProperty,
			string suchThat,
			string distinctOn,
			string sortedBy)
		{
			return Context.CollectionPropertyValue(queryContext.Context, collectionProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiCollection CollectionPropertyValue(
			UbiProperty collectionProperty)
		{
			using (SbfContext context = SbfContext.FromMainManager(MainManager))
			{
				return Context.CollectionPropertyValue(context, collectionProperty);
			}
		}

		public UbiCollection CollectionPropertyValue(
			UbiProperty collectionProperty,
			string suchThat,
			string distinctOn,
			string sortedBy)
		{
			// The casts throw if the property's domain is not a collection domain or its element
			// domain is not a base-object factory.
			UbiCollection.Domain itsDomain = (UbiCollection.Domain)collectionProperty.Domain;
			UbiBaseObject.Factory elementDomain = (UbiBaseObject.Factory)itsDomain.ElementDomain;
			using (SbfContext context = SbfContext.FromMainManager(MainManager))
			{
				// The query's main factory is set to the element factory before the filter,
				// distinct and sort strings are applied.
				context.QueryContext.SetMainFactory(elementDomain);
				return Context.CollectionPropertyValue(context, collectionProperty, suchThat, distinctOn, sortedBy);
			}
		}

		/// <summary>
		/// Gets the indirect collection.
		/// 
		/// Ref: Gateway.GetIndirectCollection(SbfContext context,
		/// UbiProperty prop, bool reverse,
		/// string suchThat,
		/// string distinctOn,
		/// string sortedBy, bool interactive) throws UbiException
		/// </summary>
		/// <returns>
		/// Ubiquis Collection
		/// </returns>
		/// <param name='prop'>
		/// Ubiquis Property
		/// </param>
		/// <param name='reverse'>
		/// Is reverse?
		/// </param>
		/// <param name='suchThat'>
		/// Such That
		/// </param>
		/// <param name='distinctOn'>
		/// Distinct On
		/// </param>
		/// <param name='sortedBy'>
		/// Sorted By
		/// </param>
		/// <param name='interactive'>
		/// Is Interactive?
		/// </param>
		/// <summary>
		/// Gets the indirect collection in the direction whose far end is not this object's own class.
		/// </summary>
		protected internal UbiCollection GetIndirectCollection(UbiProperty prop)
		{
			// Direction is chosen from this object's type: reverse is true when this object is an
			// instance of the type of the forward indirection property, so the other end is
			// collected.
			UbiProperty forward = ((IUbiIndirectionFactory)((UbiCollection.Domain)prop.Domain).ElementDomain).GetIndirectionProperty(false);
			return GetIndirectCollection(prop, forward.Domain.Type.IsInstanceOfType(this));
		}

		protected internal UbiCollection GetIndirectCollection(UbiProperty prop, bool reverse)
		{
			// A limit of -1 disables truncation, as in the other overloads that pass it.
			return GetIndirectCollection(prop, reverse, null, null, null, -1);
		}

		protected internal UbiCollection GetIndirectCollection(UbiProperty prop, bool reverse, string suchThat, string distinctOn, string sortedBy, bool interactive)
		{
			return GetIndirectCollection(prop, reverse, suchThat, distinctOn, sortedBy, -1);
		}

		/// <summary>
		/// Gets the indirect collection.
		/// 
		/// Ref: SbfGateway.GetIndirectCollection(SbfContext context, UbiProperty prop, bool reverse, string suchThat, string distinctOn, string sortedBy) throws UbiException
		/// </summary>
		/// <returns>
		/// Ubiquis Collection
		/// </returns>
		/// <param name='prop'>
		/// Ubiquis Property
		/// </param>
		/// <param name='reverse'>
		/// Is reverse?
		/// </param>
		/// <param name='suchThat'>
		/// Such That
		/// </param>
		/// <param name='distinctOn'>
		/// Distinct On
		/// </param>
		/// <param name='sortedBy'>
		/// Sorted By
		/// </param>
		protected internal UbiCollection GetIndirectCollection(UbiProperty prop, bool reverse, string suchThat, string distinctOn, string sortedBy)
		{
			return GetIndirectCollection(prop, reverse, suchThat, distinctOn, sortedBy, -1);
		}

		/// <summary>
		/// Gets the indirect collection.
		/// 
		/// Ref: Gateway.GetIndirectCollection(SbfContext context,
		/// UbiProperty prop, bool reverse,
		/// string suchThat,
		/// string distinctOn,
		/// string sortedBy,
		/// int limit) throws UbiException
		/// </summary>
		/// <returns>
		/// Ubiquis Collection
		/// </returns>
		/// <param name='prop'>
		/// Ubiquis Property
		/// </param>
		/// <param name='reverse'>
		/// Is reverse?
		/// </param>
		/// <param name='suchThat'>
		/// Such That
		/// </param>
		/// <param name='distinctOn'>
		/// Distinct On
		/// </param>
		/// <param name='sortedBy'>
		/// Sorted By
		/// </param>
		/// <param name='limit'>
		/// Limit
		/// </param>
		protected internal UbiCollection GetIndirectCollection(UbiProperty prop, bool reverse, string suchThat, string distinctOn, string sortedBy, int limit)
		{
			// The full link collection is loaded, and each link is mapped through the indirection
			// property to the object at its far end.
			UbiCollection.Domain collectionDom = (UbiCollection.Domain)prop.Domain;
			IUbiIndirectionFactory indirectionFactory = (IUbiIndirectionFactory)collectionDom.ElementDomain;
			UbiProperty indirectionProperty = indirectionFactory.GetIndirectionProperty(reverse);
			UbiBaseObject.Factory indirectionFactory2 = (UbiBaseObject.Factory)indirectionProperty.Domain;
			// The result collection comes from the far-end factory, so filtering and sorting use
			// that factory's properties.
			UbiCollection temp = indirectionFactory2.NewCollection();
			UbiCollection Ucol;
			foreach (UbiBaseObject item in CollectionPropertyValue(prop))
			{
				UbiBaseObject Uobj = (UbiBaseObject)item.GetPropertyValue(indirectionProperty);
				temp.Add(Uobj);
			}
			// The filter, distinct and sort steps run on the gathered collection in memory, after
			// every link has been read.
			Ucol = (UbiCollection)temp.SuchThat(suchThat).DistinctOn(distinctOn).SortedBy(sortedBy);
			// Truncation happens only when limit is positive and exceeded; with limit 10 and 25
			// results, a writeable copy keeps the first 10 in sorted order and is frozen again.
			if ((limit > 0) && (Ucol.Count > limit))
			{
				Ucol = Ucol.MakeWriteable();
				Ucol.TruncateAt(limit);
				Ucol.Freeze();
			}
			return Ucol;
		}

		protected internal XmlDocument XmlDocumentPropertyValue(UbiProperty property)
		{
			// A plain cast, so a stored null returns null.
			return (XmlDocument)GetPropertyValue(property);
		}

		protected internal void SetXmlDocumentPropertyValue(UbiProperty property, XmlDocument document)
		{
			SetPropertyValue(property, document);
		}

		protected void BulkDeleteRelatedInstances(UbiProperty collectionProperty)
		{
			using (SbfContext context = SbfContext.FromMainManager(MainManager))
			{
				// Bulk deletes each run under their own short-lived context and are carried out by
				// the layer context.
				Context.BulkDeleteRelatedInstances(context, collectionProperty);
			}
		}

		protected void BulkDeleteLinkEntities(UbiProperty collectionProperty, bool reverse)
		{
			using (SbfContext context = SbfContext.FromMainManager(MainManager))
			{
				Context.BulkDeleteLinkEntities(context, collectionProperty, reverse);
			}
		}
		#endregion Some protected accessors
	}
}
