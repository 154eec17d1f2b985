using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlteTra.Winforms.Controls;
using Valdera.Kernel.Domains.Validators;

namespace Valdera.Winforms.Binding
{
    interface IBoundControl
    {
        /// <summary>
        /// Propriete DisplayMember d'un controle;
        /// </summary>
        string BoundField { get; }

        /// <summary>
        /// Null when the control is not bound; enum data sources are then not set from it.
        /// </summary>
        System.Windows.Forms.Binding FieldBinding { get; }

        /// <summary>
        /// BindingSource du control
        /// </summary>
        UbiBindingSource BindingSource { get; }


        /// <summary>
        /// Description du champs, à partir du modèle et/ou du propertyDescriptor
        /// </summary>
        UbiGenericDataSourceFieldHelper FieldDescriptor { get; }

        bool IsMandatory { get; set; }

        bool ShouldSerializeIsMandatory();

        string MandatoryMessage();

        /// <summary>
        /// Marks the field as mandatory and sets the message shown when it is left empty.
        /// </summary>
        void SetIsMandatory(string message);

        string ValueAsString { get; set; }

        UbiLabel Label { get; set; }

        string RegularExpression { get; set; }

        bool ShouldSerializeRegularExpression();

        void SetHorizontalAlignment(HorizontalAlignment hAlign);

        IList<IUbiValidator> Validators { get; }

        event EventHandler BindingComplete;
    }
}
