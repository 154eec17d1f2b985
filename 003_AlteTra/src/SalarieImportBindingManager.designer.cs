using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;

using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Reflection;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Desktop.Forms.Import.SalarieImport;

	public partial class SalarieImportBindingManager : DonneeImportBindingManager
	{
		public SalarieImportBindingManager() : base() {}

		public override UbiCollection AllObjects()
		{
			#region Ubi.Inst.1 : user code
            return PaieMainManager.ImportPaieManager.GetAllSalariesImports();                        
            #endregion
		}

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject bindingObj = new SalarieImportBindingObject();
			bindingObj.SetBusinessObject(transactable);
			return bindingObj;
		}

		public override Type DataBindingObjectType
		{
			get { return typeof(SalarieImportBindingObject); }
		}

		public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
		{
			#region Ubi.Inst.4 : user code
			return PaieMainManager.ImportPaieManager.GetSalariesImports(suchThat, String.Empty, sortExpression);
			#endregion
		}

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			#region Ubi.Inst.6 : user code
			throw new UbiException("Invalid call to " + typeof(SalarieImportBindingObject).Name + ".SelectObject() : 'GetByPrimaryKey' manager method is missing.");
			#endregion
		}


		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<SalarieImportBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll<SalarieImportBindingObject>(delegate(DonneeImportBindingObject item)
			{
				return (SalarieImportBindingObject)item;
			});
		}

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new SalarieImportBindingObject Select(IDictionary keys)
		{
			return (SalarieImportBindingObject)base.Select(keys);
		}

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<SalarieImportBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
		{
			return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<SalarieImportBindingObject>(delegate(DonneeImportBindingObject item)
			{
				return (SalarieImportBindingObject)item;
			});
		}


	}
