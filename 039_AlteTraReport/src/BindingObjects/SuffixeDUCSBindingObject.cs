/*
 * Base class for binding DUCS suffix settings to reports; the settings are a set of flags stored
 * on the model suffix. Because this type is abstract, each wrapper is built as one of three
 * concrete subclasses, picked from the model object's class. The manager sends both empty and
 * filled wrappers through NewConcreteSuffixeDUCSBindingObject, and attaches the model object
 * afterwards. Lookups go by the "InstanceId" Guid through GetSuffixeDUCS.
 */
namespace AlteTra.Report.BindingObjects
{
using System;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model;
using AlteTra.Model.Dossier;
using Valdera.Kernel.Collections;using System;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model;
using System.Collections;
using AlteTra.Model.Dossier;
using Valdera.Kernel.Domains;
using System.ComponentModel;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.Types;
using System.Reflection;
using static Valdera.Kernel.Domains.UbiCSharpEnum;
using System.Diagnostics.CodeAnalysis;


	/// <summary>
	/// Abstract, with a protected constructor, so instances come only from subclasses. The static
	/// factories at the end of this class choose which subclass to build.
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(SuffixeDUCSBindingManager))]
	[UbiDataBindingFactoryName("ISuffixeDUCS")]
	public abstract class SuffixeDUCSBindingObject : PaieDataBindingObject
	{
		protected SuffixeDUCSBindingObject()
		{
		}
		/// <summary>
		/// Null when nothing is attached or when the attached object is not an ISuffixeDUCS.
		/// </summary>
		public AlteTra.Model.DeclarationDUCS.ISuffixeDUCS SuffixeDUCSInstance
		{
			get
			{
				return this.Transactable as AlteTra.Model.DeclarationDUCS.ISuffixeDUCS;
			}
		}
		public bool TauxAT
		{
			get
			{
				// Each flag getter below returns false when no suffix instance is attached. The
				// setters write straight to the instance and need one attached.
				return SuffixeDUCSInstance!=null?SuffixeDUCSInstance.TauxAT:false;
			}
			set
			{
				SuffixeDUCSInstance.TauxAT = value;
			}
		}
		public bool Base
		{
			get
			{
				return SuffixeDUCSInstance!=null?SuffixeDUCSInstance.Base:false;
			}
			set
			{
				SuffixeDUCSInstance.Base = value;
			}
		}
		public bool BasePlafonnee
		{
			get
			{
				return SuffixeDUCSInstance!=null?SuffixeDUCSInstance.BasePlafonnee:false;
			}
			set
			{
				SuffixeDUCSInstance.BasePlafonnee = value;
			}
		}
		public bool BaseDeplafonnee
		{
			get
			{
				return SuffixeDUCSInstance!=null?SuffixeDUCSInstance.BaseDeplafonnee:false;
			}
			set
			{
				SuffixeDUCSInstance.BaseDeplafonnee = value;
			}
		}
		public bool MontantSalarial
		{
			get
			{
				return SuffixeDUCSInstance!=null?SuffixeDUCSInstance.MontantSalarial:false;
			}
			set
			{
				SuffixeDUCSInstance.MontantSalarial = value;
			}
		}
		public bool MontantPatronal
		{
			get
			{
				return SuffixeDUCSInstance!=null?SuffixeDUCSInstance.MontantPatronal:false;
			}
			set
			{
				SuffixeDUCSInstance.MontantPatronal = value;
			}
		}
		public bool MtsSalarialPatronalPlafonnes
		{
			get
			{
				return SuffixeDUCSInstance!=null?SuffixeDUCSInstance.MtsSalarialPatronalPlafonnes:false;
			}
			set
			{
				SuffixeDUCSInstance.MtsSalarialPatronalPlafonnes = value;
			}
		}
		public bool MtsSalarialPatronalDeplafonnes
		{
			get
			{
				return SuffixeDUCSInstance!=null?SuffixeDUCSInstance.MtsSalarialPatronalDeplafonnes:false;
			}
			set
			{
				SuffixeDUCSInstance.MtsSalarialPatronalDeplafonnes = value;
			}
		}
	
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			if (!keys.Contains("InstanceId")) return null;
			System.Guid PK = (System.Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDUCSManager.GetSuffixeDUCS(PK);
		}
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"] == this.InstanceId);
		}
		
		/// <summary>
		/// Maps a model class to its binding subclass by testing interfaces in order:
		/// ISuffixeFormatCodeDUCS, then ISuffixeRubriqueDUCS, then ISuffixeBulletinRubriqueDUCS.
		/// The first match wins. For example, a type implementing both ISuffixeRubriqueDUCS and
		/// ISuffixeBulletinRubriqueDUCS yields SuffixeRubriqueDUCSBindingObject.
		/// </summary>
		public static SuffixeDUCSBindingObject NewConcreteSuffixeDUCSBindingObject(UbiClass cls)
		{
			
			// IsAssignableFrom is true when cls.Type is the interface itself or a type
			// implementing it.
			if (typeof(AlteTra.Model.DeclarationDUCS.ISuffixeFormatCodeDUCS).IsAssignableFrom(cls.Type))
			{
				return new SuffixeFormatCodeDUCSBindingObject();
			}
			
			if (typeof(AlteTra.Model.DeclarationDUCS.ISuffixeRubriqueDUCS).IsAssignableFrom(cls.Type))
			{
				return new SuffixeRubriqueDUCSBindingObject();
			}
			
			if (typeof(AlteTra.Model.DeclarationDUCS.ISuffixeBulletinRubriqueDUCS).IsAssignableFrom(cls.Type))
			{
				return new SuffixeBulletinRubriqueDUCSBindingObject();
			}
			
			// A class that matches none of the three interfaces is rejected with a UbiException
			// naming it, since no base wrapper can be built.
			throw new UbiException("Invalid type : '" + cls.Name + "', could not create a binding object.");
		}
		
		/// <summary>
		/// Resolves the concrete wrapper from the model object's own factory class. The returned
		/// wrapper has no business object attached yet, and a null argument throws
		/// NullReferenceException.
		/// </summary>
		public static SuffixeDUCSBindingObject NewConcreteBindingObject(AlteTra.Model.DeclarationDUCS.ISuffixeDUCS suffixeDUCS)
		{
			return NewConcreteSuffixeDUCSBindingObject(suffixeDUCS.GetFactory());
		}
	}
	
	public class SuffixeDUCSBindingManager : PaieDataBindingManager
	{
		public SuffixeDUCSBindingManager()
		{
		}
	
		/// <summary>
		/// Overridden so that an empty wrapper requested for a class is built as the matching
		/// concrete subclass.
		/// </summary>
		public override UbiDataBindingObject NewEmptyBindingObject(UbiClass cls)
		{ 
			return SuffixeDUCSBindingObject.NewConcreteSuffixeDUCSBindingObject(cls);
		}
		
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// The cast requires an ISuffixeDUCS; any other transactable throws
			// InvalidCastException before a wrapper is chosen. The model object is attached only
			// after the subclass is picked.
			UbiDataBindingObject returnValue = SuffixeDUCSBindingObject.NewConcreteBindingObject((AlteTra.Model.DeclarationDUCS.ISuffixeDUCS)transactable);
			returnValue.SetBusinessObject(transactable);
			return returnValue;
		}
		public override System.Type DataBindingObjectType
		{
			get
			{
				// Reports the abstract base type, while the actual wrappers are its subclasses.
				return typeof(SuffixeDUCSBindingObject);
			}
		}
	
		
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			if (!keys.Contains("InstanceId")) return null;
			System.Guid PK = (System.Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDUCSManager.GetSuffixeDUCS(PK);
		}
	
		/// <summary>
		/// Unlike the other DUCS managers here, these select methods are not flagged as default.
		/// Results are cast to the abstract base, which every concrete subclass satisfies.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public List<SuffixeDUCSBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll(item=>(SuffixeDUCSBindingObject)item);
		}
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public SuffixeDUCSBindingObject Select(System.Collections.IDictionary keys)
		{
			return (SuffixeDUCSBindingObject)base.Select(keys);
		}
	}
}
