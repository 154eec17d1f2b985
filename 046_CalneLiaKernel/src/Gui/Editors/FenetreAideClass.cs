/*
 * Creates FenetreAide instances through the EditeurGOOClass NewInstance override.
 */
using CalneLia.Kernel.Gui.Editors;
using System.Windows.Forms;

#nullable disable
namespace CalneLia.Kernel.Gui.Editors;

public sealed class FenetreAideClass : EditeurGOOClass
{
  public override object NewInstance() => new FenetreAide();
}
