/*
 * Model for editing a class's properties. It lists and finds Property objects, tracks the current
 * one, offers data, currency and enum type choices, and persists them with Save.
 */
using CalneLia.CoalaScript;
using System;
using System.Collections.Generic;

namespace CalneLia.Kernel.Gui.Forms
{
	public interface IFieldsModel
	{
		void Save();

		string GetName();

		List<Property> GetList();
		Property FindProperty(string name);
		Property CurrentProperty { get; set; }

		List<Tuple<DataType,String>> GetDataTypes();

		List<Tuple<CurrencyType,String>> GetCurrencyTypes();

		List<String> GetEnumItemTypes();

		List<String> GetClassPropertiesNames(String className);

		bool IsValidClassName(String className);

	}
}
