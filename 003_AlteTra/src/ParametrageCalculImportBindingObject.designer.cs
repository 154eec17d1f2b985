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
	[UbiDataBindingFactoryName(@"IParametrageCalculImport")]
	[UbiDataBindingManagerType(typeof(ParametrageCalculImportBindingManager))]
	// </UbiForm>
    public sealed partial class ParametrageCalculImportBindingObject : DonneeImportBindingObject
	{
		public ParametrageCalculImportBindingObject() : base() {}
		private AlteTra.Model.ImportPaie.IParametrageCalculImport _parametrageCalculImport { get { return this.Transactable as AlteTra.Model.ImportPaie.IParametrageCalculImport; } }

		public AlteTra.Model.ImportPaie.IParametrageCalculImport ParametrageCalculImportInstance { get { return this.Transactable as AlteTra.Model.ImportPaie.IParametrageCalculImport; } }

		public string Code { get
		{
			#region Code : user code
			if (_parametrageCalculImport == null)
				return "";
			#endregion
			
			return _parametrageCalculImport.Code;
		}
		set
		{
			#region Code : user code
			#endregion
			
			_parametrageCalculImport.Code = value;
		} }

		public AlteTra.Model.Declarations.TypeDeclarationEnum TypeDeclaration { get
		{
			#region TypeDeclaration : user code
			if (_parametrageCalculImport == null)
				return AlteTra.Model.Declarations.TypeDeclarationEnum.DADS;
			#endregion
			
			return _parametrageCalculImport.TypeDeclaration;
		}
		set
		{
			#region TypeDeclaration : user code
			#endregion
			
			_parametrageCalculImport.TypeDeclaration = value;
		} }

		public String TypeDeclarationLocalizedLabel { get
		{
			return UbiCSharpEnum.Domain.GetEnumLabel(this.TypeDeclaration);
		} }
		public string Libelle { get
		{
			#region Libelle : user code
			if (_parametrageCalculImport == null)
				return "";
			#endregion
			
			return _parametrageCalculImport.Libelle;
		}
		set
		{
			#region Libelle : user code
			#endregion
			
			_parametrageCalculImport.Libelle = value;
		} }
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			#region SelectObject : user code
            if (keys.Contains("InstanceId") == false) return null; Guid _InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.ImportPaieManager.GetParametrageCalculImport(_InstanceId);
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
            return PaieMainManager.ImportPaieManager.CreateParametrageCalculImport();
            #endregion
		}

	}
