using AlteTra.Model.DeclarationDSIJ;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

/// <summary>
/// Gestionnaire de liaison de données des donneés de calcul DSIJ <see cref="AlteTra.Model.DeclarationDSIJ.ICalculDSIJ"/>
/// </summary>
/// <content-test>DADSU,IGlg</content-test>
[UbiDataBindingFactoryName("ICalculDSIJ")]
[UbiDataBindingManagerType(typeof(CalculDSIJBindingManager))]
public sealed class CalculDSIJBindingObject : CalculDonneeBindingObject
{
    /// <summary>
    /// Donnée de calcul Dsij courante
    /// </summary>
    private ICalculDSIJ _calculDSIJ
    {
        // Null when the bound Transactable is not an ICalculDSIJ.
        get { return Transactable as ICalculDSIJ; }
    }

    ///<summary>
    /// Retourne un calcul DSIJ sous sa forme stricte <see cref="AlteTra.Model.DeclarationDSIJ.ICalculDSIJ"/>
    /// </summary>
    public ICalculDSIJ CalculDSIJInstance
    {
        get { return Transactable as ICalculDSIJ; }
    }

    /// <summary>
    /// Only the "InstanceId" key is used. Without it the result is null.
    /// </summary>
    public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
    {
        if (!keys.Contains("InstanceId")) return null;

        // Unboxing throws InvalidCastException if the value is not a Guid, and
        // NullReferenceException if it is null.
        var calculDSIJId = (System.Guid)keys["InstanceId"];
        return PaieMainManager.DeclarationDSIJManager.GetCalculDSIJByPK(calculDSIJId);
    }

    public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
    {
        // Contains is checked first, so a missing key returns false instead of failing the cast.
        return (values.Contains("InstanceId") && ((System.Guid)values["InstanceId"] == InstanceId));
    }

    public override UbiTransactable CreateObject()
    {
        return PaieMainManager.DeclarationDSIJManager.CreateCalculDSIJ();
    }
}

#region Manager

/// <summary>
/// Gestionnaire de liaison de données des donneés de calcul DSIJ <see cref="AlteTra.Model.DeclarationDSIJ.ICalculDSIJ"/>
/// </summary>
/// <content-test>DADSU,IGlg</content-test>
public class CalculDSIJBindingManager : CalculDonneeBindingManager
{
    #region Méthodes

    public override UbiCollection AllObjects()
    {
        return PaieMainManager.DeclarationDSIJManager.GetAllCalculDSIJs();
    }

    public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
    {
        // The business object is attached before the binding object is returned.
        var bindingObject = new CalculDSIJBindingObject();
        bindingObject.SetBusinessObject(transactable);
        return bindingObject;
    }

    /// <summary>
    /// Must stay the type that NewBindingObject builds.
    /// </summary>
    public override System.Type DataBindingObjectType
    {
        get { return typeof(CalculDSIJBindingObject); }
    }

    public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
    {
        // The middle filter argument is always empty. Only suchThat and sortExpression are passed
        // on.
        return PaieMainManager.DeclarationDSIJManager.GetCalculDSIJs(suchThat, string.Empty, sortExpression);
    }

    /// <summary>
    /// Same lookup as CalculDSIJBindingObject.SelectObject, with the same key and cast rules.
    /// </summary>
    public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
    {
        if (!keys.Contains("InstanceId")) return null;

        var calculDSIJId = (System.Guid)keys["InstanceId"];
        return PaieMainManager.DeclarationDSIJManager.GetCalculDSIJByPK(calculDSIJId);
    }

    #endregion
    #region DataObject

    ///<summary>
    /// Retourne les données de calcul structurée sous forme objet <see cref="CalculDSIJBindingObject"/>
    /// </summary>
    [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
    public new System.Collections.Generic.List<CalculDSIJBindingObject> SelectObjects()
    {
        // Each item is cast. An item of another binding type throws InvalidCastException.
        return base.SelectObjects().ConvertAll((item) => (CalculDSIJBindingObject)item);
    }

    ///<summary>
    /// Retourne une donnée de calcul structurée sous forme objet <see cref="CalculDSIJBindingObject"/> correspondant
    /// à la clé en paramètres.
    /// </summary>
    /// <param name="keys">clé de la donnée de calcul recherchée</param>
    /// <remarks>La clé attendue est "InstanceId".</remarks>
    [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
    public new CalculDSIJBindingObject Select(System.Collections.IDictionary keys)
    {
        // A null result stays null. An object of another type throws on the cast.
        return (CalculDSIJBindingObject)base.Select(keys);
    }

    ///<summary>
    /// Retourne une liste de donnée de calcul structurée sous forme objet <see cref="CalculDSIJBindingObject"/> correspondant
    /// à la requête.
    /// </summary>
    /// <param name="values">Paramètres de la requête</param>
    /// <param name="sortExpression">Expression de tri</param>
    [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
    public new System.Collections.Generic.List<CalculDSIJBindingObject> SelectObjectsSuchThat(System.Collections.IDictionary values, string sortExpression)
    {
        // Same per-item cast as SelectObjects.
        return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll((item) => (CalculDSIJBindingObject)item);
    }

    #endregion
}

#endregion
