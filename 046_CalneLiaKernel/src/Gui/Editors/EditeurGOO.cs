using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.Gui.Editors;

/// <summary>
/// An editor of Coala objects: the object it was opened on, the one selected in it, and the
/// date its values are shown at.
/// </summary>
public class EditeurGOO : Editor
{
    public static EditeurGOOClass editeurGOOClass = new EditeurGOOClass();

    private object selection;

    public override CoalaClass ThisClass
    {
        get { return editeurGOOClass; }
    }

    /// <summary>
    /// The object the editor was opened on.
    /// </summary>
    public object ObjetRoot { get; set; }

    /// <summary>
    /// The date the values are shown at, today when the editor opens.
    /// </summary>
    public int DateCourante { get; set; } = CoalaDateTime.Aujourdhui();

    /// <summary>
    /// The label the editor shows.
    /// </summary>
    public virtual string Label { get; set; }

    /// <summary>
    /// The object the editor edits: its root one.
    /// </summary>
    public virtual object ObjetEdite()
    {
        return ObjetRoot;
    }

    /// <summary>
    /// The editor's action on the store; none by default.
    /// </summary>
    public virtual void DataBaseAction()
    {
    }

    /// <summary>
    /// The selected object, the root one while nothing else is selected.
    /// </summary>
    public object ObjetGetSelection()
    {
        return selection ?? ObjetRoot;
    }

    public void ObjetSetSelection_(object unObjet)
    {
        selection = unObjet;
    }

    /// <summary>
    /// Runs a named rule returning text on the given object, at the given date, with arguments.
    /// </summary>
    public string ExecuterRubriqueChaineDeNom_pour_au_arguments_types_(string nomRub, CalneLia.Kernel.Model.Common.ObjetGOO pour, int uneDate, ValueStack args)
    {
        return pour.ExecuterRubriqueChaineDeNom_au_arguments_types_(nomRub, uneDate, args);
    }
}
