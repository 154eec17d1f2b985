using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;

using Valdera.Kernel;
using Valdera.Kernel.Reflection;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

	// <UbiForm>
	[UbiDataBindingFactoryName(@"IRubriqueImport")]
	[UbiDataBindingManagerType(typeof(RubriqueImportBindingManager))]
	// </UbiForm>
    public sealed partial class RubriqueImportBindingObject : DonneeImportBindingObject
	{
		public RubriqueImportBindingObject() : base() {}
		private AlteTra.Model.ImportPaie.IRubriqueImport _rubriqueImport { get { return this.Transactable as AlteTra.Model.ImportPaie.IRubriqueImport; } }

		public AlteTra.Model.ImportPaie.IRubriqueImport RubriqueImportInstance { get { return this.Transactable as AlteTra.Model.ImportPaie.IRubriqueImport; } }

		public string CodeRubrique { get
		{
			#region CodeRubrique : user code
			if (_rubriqueImport == null)
				return "";
			#endregion
			
			return _rubriqueImport.CodeRubrique;
		}
		set
		{
			#region CodeRubrique : user code
			#endregion
			
			_rubriqueImport.CodeRubrique = value;
		} }

		public string LibelleRubrique { get
		{
			#region LibelleRubrique : user code
			if (_rubriqueImport == null)
				return "";
			#endregion
			
			return _rubriqueImport.LibelleRubrique;
		}
		set
		{
			#region LibelleRubrique : user code
			#endregion
			
			_rubriqueImport.LibelleRubrique = value;
		} }

		public AlteTra.Model.PlanPaie.SensEnum SensRubrique { get
		{
			#region SensRubrique : user code
			if (_rubriqueImport == null)
				return AlteTra.Model.PlanPaie.SensEnum.Gain;
			#endregion
			
			return _rubriqueImport.SensRubrique;
		}
		set
		{
			#region SensRubrique : user code
			#endregion
			
			_rubriqueImport.SensRubrique = value;
		} }

		public String SensRubriqueLocalizedLabel { get
		{
			return UbiCSharpEnum.Domain.GetEnumLabel(this.SensRubrique);
		} }
		public AlteTra.Model.PlanPaie.TypeRubriqueEnum TypeRubrique { get
		{
			#region TypeRubrique : user code
			if (_rubriqueImport == null)
				return default(AlteTra.Model.PlanPaie.TypeRubriqueEnum);
			#endregion
			
			return _rubriqueImport.TypeRubrique;
		}
		set
		{
			#region TypeRubrique : user code
			#endregion
			
			_rubriqueImport.TypeRubrique = value;
		} }

		public String TypeRubriqueLocalizedLabel { get
		{
			return UbiCSharpEnum.Domain.GetEnumLabel(this.TypeRubrique);
		} }
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			#region SelectObject : user code
            if (keys.Contains("InstanceId") == false) return null; Guid _InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.ImportPaieManager.GetRubriqueImport(_InstanceId);
            #endregion
		}
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			#region IsPrimaryKeyInValues : user code
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;            
            #endregion
		}
		public override UbiTransactable CreateObject()
		{
			#region CreateObject : user code
            return PaieMainManager.ImportPaieManager.CreateRubriqueImport();
            #endregion
		}

	}
