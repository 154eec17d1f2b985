using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;

namespace AlteTra.Desktop.Forms.Tools.Controls
{
/// <summary>
/// Classe représentant la description d'une colonne pour une liste.
/// </summary>
[TypeConverter(typeof(ColumnDescriptorTypeconverter))]
internal class ColumnDescriptor
{
    /// <summary>
    /// Label shown in designer collection editors; "column" when no property is bound.
    /// </summary>
    public override string ToString()
    {
        if (!string.IsNullOrEmpty(PropertyName))
        {
            return PropertyName;
        }
        return "column";
    }

    [DefaultValue(null)]
    [RefreshProperties(RefreshProperties.Repaint)]
    [AttributeProvider(typeof(IListSource))]
    public object DataSource { get; set; }

    public string DataMember { get; set; }

    /// <summary>
    /// La description de l'objet de la datagridview.
    /// </summary>
    public Type ObjectType { get; set; }
        
    /// <summary>
    /// Opens the designer's data member picker, which lists members of DataSource.
    /// </summary>
    [DefaultValue("")]
    [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
    public string PropertyName { get; set; }

    public ControlTypeEnum ControlType { get; set; }

    /// <summary>
    /// Factory utilisé pour charge la datasource souhaitée.
    /// </summary>
    public LoadDataSourceDelegate LoadDataSource { get; private set; }

    /// <summary>
    /// Kept private so every column is built through a public constructor with all its values
    /// given.
    /// </summary>
    private ColumnDescriptor()
    {
    }

    /// <param name="propertyName">Nom de la propriété.</param>
    /// <param name="dataSource">Source de données.</param>
    /// <param name="dataMember">Propriété à utiliser pour la datasource.</param>
    /// <param name="objectType">Le type de la dataSource.</param>
    /// <param name="controlType">Le type de controlle pour la cellule.</param>
    public ColumnDescriptor(string propertyName, object dataSource, string dataMember, Type objectType, ControlTypeEnum controlType)
        : this(propertyName, dataSource, dataMember, objectType, controlType, null)
    {
    }

    /// <param name="propertyName">Nom de la propriété.</param>
    /// <param name="dataSource">Source de données.</param>
    /// <param name="dataMember">Propriété à utiliser pour la datasource.</param>
    /// <param name="objectType">Le type de la dataSource.</param>
    /// <param name="controlType">Le type de controlle pour la cellule.</param>
    /// <param name="loadDataSource">Delegue pour charger la datasource.</param>
    public ColumnDescriptor(string propertyName, object dataSource, string dataMember, Type objectType, ControlTypeEnum controlType, LoadDataSourceDelegate loadDataSource)
    {
        PropertyName = propertyName;
        DataSource = dataSource;
        DataMember = dataMember;
        ControlType = controlType;
        ObjectType = objectType;
        LoadDataSource = loadDataSource;
    }
    #region Public enum

    public enum ControlTypeEnum
    {
        TextBox,

        ReadOnlyTextBox,

        CBListe,

        CkListe,

        DatePicker,

        None
    }

    /// <summary>
    /// Delegue pour charger la datasource.
    /// </summary>
    /// <param name="liste">La liste dans laquelle on veux charger la datasource.</param>
    public delegate void LoadDataSourceDelegate(Control liste);

    #endregion
    }
}
