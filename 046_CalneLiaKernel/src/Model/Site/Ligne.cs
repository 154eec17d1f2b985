/*
 * Ligne is a Coala object that holds a collection of cells (Cases), a private numLigne, a loosely
 * typed etat and a LectureSeule flag, and LigneClass is its class object. LigneClass.NewInstance
 * returns a bare new Ligne, so Cases stays null until Initialize runs.
 */
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.DatabaseSos;
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;
using System.Windows.Forms;

namespace CalneLia.Kernel.Model.Site
{
// Ligne

public sealed class Ligne : Coala
{
    //instance variable names
    private int numLigne;
    public CoalaCollection Cases
    {
        get; private set;
    }
    private object etat;

    // instanceVariables
    public bool LectureSeule
    {
        get; private set;
    }

    public override void Initialize()
    {
        Cases = new CoalaCollection();
        // etat starts as a boxed int.MinValue, so after Initialize it is never null.
        etat = int.MinValue;
        LectureSeule = false;
    }

    public override CoalaClass ThisClass
    {
        get
        {
            return ligneClass;
        }
    }

    /// <summary>
    /// One class object is shared by every Ligne and returned by ThisClass.
    /// </summary>
    public static LigneClass ligneClass = new LigneClass();


} /* End of class Ligne */

// LigneClass

public sealed class LigneClass : CoalaClass
{
    public override object NewInstance()
    {
        return new Ligne();
    }
} /* End of class LigneClass */
}
