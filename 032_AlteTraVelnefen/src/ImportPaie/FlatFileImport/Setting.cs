/*
 * A serializable name, value and choice triple that implements ISetting. Clone makes a copy with
 * no parent. SettingFactory registers the three string properties under these names and creates
 * instances while settings are being read.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    public class Setting : UbiSerializableObject, ISetting
    {
        public static readonly UbiSerializableObject.Factory FACTORY = new SettingFactory();

        public Setting(object parent)
            : base(FACTORY, parent)
        {
        }

        public string Name { get; set; }

        public string Value { get; set; }

        public string Choice { get; set; }

        public Setting Clone()
        {
            // The copy is created with a null parent and takes Name, Value and Choice, so it is
            // detached from the source's owner.
            Setting newSetting = new Setting(null);

            newSetting.Name = Name;
            newSetting.Value = Value;
            newSetting.Choice = Choice;

            return newSetting;
        }

        internal class SettingFactory : Factory
        {
            private readonly UbiProperty _nameProperty;
            private readonly UbiProperty _valueProperty;
            private readonly UbiProperty _choiceProperty;

            /// <summary>
            /// Registers Name, Value and Choice as serialized string properties of the Setting
            /// type.
            /// </summary>
            public SettingFactory()
                : base("Setting", typeof(Setting))
            {
                _nameProperty = new UbiProperty(this, "Name", UbiString.DefaultDomain);
                _valueProperty = new UbiProperty(this, "Value", UbiString.DefaultDomain);
                _choiceProperty = new UbiProperty(this, "Choice", UbiString.DefaultDomain);
            }

            public override UbiSerializableObject CreateObject(object parent)
            {
                return new Setting(parent);
            }
        }
    }
}
