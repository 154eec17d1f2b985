/*
 * Holds the dialog editor's class-level state: a static icon shared by every EditeurDeDialogue,
 * cleared by _Reset and reported as the product icon, plus the instance factory.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using System.Drawing;

namespace CalneLia.Kernel.Gui.Editors
{
  public class EditeurDeDialogueClass : EditeurGOOClass
  {
    public static Icon ImageCoala;

    public void _Reset()
    {
      EditeurDeDialogueClass.ImageCoala = (Icon) null;
    }

    public override Icon _IconeProduit()
    {
      return EditeurDeDialogueClass.ImageCoala;
    }

    public override object NewInstance()
    {
      return (object) new EditeurDeDialogue();
    }
  }
}
