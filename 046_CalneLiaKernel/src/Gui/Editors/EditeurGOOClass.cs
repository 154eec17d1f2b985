using System;
using System.Drawing;
using System.IO;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Renderer;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.Kernel.Gui.Editors;

public class EditeurGOOClass : EditorClass
{
    /// <summary>
    /// Each image or string field is filled by its accessor on first request and then reused for
    /// the life of the process. _images caches loaded images under the key built by ImageCacheKey.
    /// </summary>
    public static Bitmap? _cadena;
    public static Bitmap? _cadenaCloture;
    public static Bitmap? _cadenaFerme;
    public static Bitmap? _cadenaOuvert;
    public static Icon? _coala;
    public static Bitmap? _iconeFerme;
    public static Bitmap? _iconeFichier;
    public static Bitmap? _iconeOuvert;
    public static CoalaDictionary? _images;
    public static bool _impressionEnCours;
    public static string? _nomRubriqueCourante;
    public static Bitmap? _rouge;
    public static string? _titreEditeurCourant;
    public static Bitmap? _vert;
    public static string? _copyright;
    public static string? _nomProduit;
    public static string? _version;

    /// <summary>
    /// Inserts the size and the lower-cased color name before the extension, so one file loaded at
    /// different sizes or colors gets separate cache entries. For example, "lock.bmp", 16 and
    /// Color.Red give "lock_16_red.bmp". With no size and no color the key is the file name without
    /// its directory.
    /// </summary>
    string ImageCacheKey(string name, int? expectedSize = null, Color? expectedColor = null)
    {
        var extName = Path.GetExtension(name);
        var baseName = Path.GetFileNameWithoutExtension(name);
        return baseName + (expectedSize ==null? "": "_" + expectedSize)
        + (expectedColor == null ? "" : "_" + expectedColor.Value.Name.ToLower())
        + extName;
    }

    /// <summary>
    /// Returns the cached image when there is one. Otherwise it tries the PNG variant in the
    /// alternate subfolder, but only while the extended renderer type tested below is active.
    /// Failing that it tries the plain images folder. The result is then cached.
    /// </summary>
    public Bitmap _ImageDeNom_(string name, int? expectedSize = null, Color? expectedColor = null)
    {
        if (_images == null)
        {
            _images = new CoalaDictionary(10);
        }

        var key = ImageCacheKey(name, expectedSize, expectedColor);
        
        var result = (Bitmap?)_images.At_(key);

        if (result != null)
        {
            return result;
        }

        // The alternate lookup swaps ".bmp" for ".png", so a request for "x.bmp" looks for "x.png"
        // there.
        CoalaFilename f = new CoalaFilename(ConfigurerCoala.configurerCoalaClass._RepertoireSite() + "\\bin\\images\\sage\\" + name.Replace(".bmp", ".png"));

        bool sageRenderer = RendererManager.Renderer is SageRendererEx;

        if (f.Exists() && sageRenderer)
        {
            result = (Bitmap?) CoalaImage.FromFile(f.ToString(), expectedSize, expectedColor);
        }
        else
        {
            // Falls back to the name as given in the plain images folder when the alternate file
            // is missing or another renderer is active.
            f = new CoalaFilename(ConfigurerCoala.configurerCoalaClass._RepertoireSite() + "\\bin\\images\\" + name);
            if (f.Exists())
            {
                result = (Bitmap?) CoalaImage.FromFile(f.ToString(), expectedSize, expectedColor);
            }
            else
            {
                // When no file is found, a blank 10×10 bitmap is returned and cached too, so later
                // calls for the same key do not look on disk again.
                result = new Bitmap(new Point(10, 10).X, new Point(10, 10).Y);
            }
        }

        _images.AtPut(key,result);
        return result;
    }


    /// <summary>
    /// This accessor and the other bitmap accessors below each load an embedded resource by name
    /// once and keep it in the matching static field.
    /// </summary>
    public Bitmap  _Cadena()
    {
        if (_cadena == null)
        {
            _cadena = CoalaImage.GetResourceFromName2("cadena");
        }

        return _cadena;
    }


    public Bitmap  _CadenaCloture()
    {
        if (_cadenaCloture == null)
        {
            _cadenaCloture = CoalaImage.GetResourceFromName2("cloture");
        }

        return _cadenaCloture;
    }


    public Bitmap  _CadenaFerme()
    {
        if (_cadenaFerme == null)
        {
            _cadenaFerme = CoalaImage.GetResourceFromName2("lockc");
        }

        return _cadenaFerme;
    }


    public Bitmap  _CadenaOuvert()
    {
        if (_cadenaOuvert == null)
        {
            _cadenaOuvert = CoalaImage.GetResourceFromName2("locko");
        }

        return _cadenaOuvert;
    }


    /// <summary>
    /// The text is computed once and cached. The EstEVTEDOR branch uses a fixed string. The other
    /// branch appends version and revision, taken from the rights object of the site's
    /// GestionDesDroits, so the revision is frozen into the cached text even though _Revision
    /// itself is not cached.
    /// </summary>
    public string  _CopyrightProduit()
    {
        if (_copyright == null)
        {
            string result = null;
            if (SiteCoala.siteCoalaClass._LeSite().EstEVTEDOR())
            {
                result = "Version 4.16.00";
            }
            else
            {
                result = "© Génération Experts Version " + EditeurGOO.editeurGOOClass._Version() + EditeurGOO.editeurGOOClass._Revision();
            }

            _copyright = result;
        }

        return _copyright;
    }


    public virtual Icon  _IconeProduit()
    {
        if (_coala == null)
        {
            _coala = CoalaIcon.GetResourceFromName("coala");
        }

        return _coala;
    }


    /// <summary>
    /// Unlike _CopyrightProduit, this checks _LeSite() for null before calling EstEVTEDOR.
    /// Whichever name is chosen is then cached.
    /// </summary>
    public string  _NomProduit()
    {
        if (_nomProduit == null)
        {
            string result = null;
            if (SiteCoala.siteCoalaClass._LeSite() != null && SiteCoala.siteCoalaClass._LeSite().EstEVTEDOR())
            {
                result = "ComptaGestion - PayeGestion";
            }
            else
            {
                result = "Génération Experts";
            }

            _nomProduit = result;
        }

        return _nomProduit;
    }


    /// <summary>
    /// Returns an empty revision when the rights object reports the "DotNet" application as bought;
    /// otherwise it returns the rights object's Revision(). Nothing is cached, so each call queries
    /// the site.
    /// </summary>
    public string  _Revision()
    {
        if (SiteCoala.siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_("DotNet"))
        {
            return string.Empty;
        }

        return SiteCoala.siteCoalaClass._LeSite().GestionDesDroits.Revision();
    }


    public Bitmap  _Rouge()
    {
        if (_rouge == null)
        {
            _rouge = CoalaImage.GetResourceFromName2("rouge");
        }

        return _rouge;
    }


    /// <summary>
    /// Read once from the rights object and then kept, so later calls return the first value.
    /// </summary>
    public string  _Version()
    {
        if (_version == null)
        {
            _version = SiteCoala.siteCoalaClass._LeSite().GestionDesDroits.Version();
        }

        return _version;
    }


    public Bitmap  _Vert()
    {
        if (_vert == null)
        {
            _vert = CoalaImage.GetResourceFromName2("vert");
        }

        return _vert;
    }


    /// <summary>
    /// Returns true when ErrorHelper.Erreur holds text. With the "-serveur" command-line argument,
    /// the text goes to SignalerErreurServeur instead of a dialog. Otherwise the buffer is cleared
    /// before the message box opens.
    /// </summary>
    public bool  _CheckError()
    {
        bool result = !ErrorHelper.Erreur.IsEmpty();
        if (result)
        {
            if (CommandLineArgsHelper.Getargs().Includes_("-serveur"))
            {
                ErrorHelper.SignalerErreurServeur(ErrorHelper.Erreur.Contents());
                return result;
            }

            var message = CoalaString.WithCRs(ErrorHelper.Erreur.Contents());
            ErrorHelper.Erreur.Reset();
            CoalaCommonDialog.MessageExclam_(message);
        }

        return result;
    }


    /// <summary>
    /// Called from the constructor. Because the printing flag and the two global flags are static,
    /// creating any instance resets them for the whole process.
    /// </summary>
    public virtual void  _Initialize()
    {
        _impressionEnCours = false;
        EditeurGlobalContext.OnEstDedans = false;
        ModelGlobalContext.DansAffichage = false;
    }


    public string  _NomRubriqueCourante()
    {
        return _nomRubriqueCourante;
    }


    /// <summary>
    /// The setter keeps the static copy and GlobalContext.NomRubriqueCourante in step; the getter
    /// reads only the static copy.
    /// </summary>
    public void  _NomRubriqueCourante_(string unNom)
    {
        _nomRubriqueCourante = unNom;
        GlobalContext.NomRubriqueCourante = unNom;
    }


    public string  _TitreEditeurCourant()
    {
        return _titreEditeurCourant;
    }


    /// <summary>
    /// Same pairing as the rubric name: the static field and GlobalContext.TitreEditeurCourant are
    /// set together.
    /// </summary>
    public void  _TitreEditeurCourant_(string unTitre)
    {
        _titreEditeurCourant = unTitre;
        GlobalContext.TitreEditeurCourant = unTitre;
    }


    public override object NewInstance()
    {
        return new EditeurGOO();
    }
    
    /// <summary>
    /// Walks WManager.Default.Windows in order and returns the first EditeurGOO stored under the
    /// "editeurGOO" property whose ObjetRoot passes the filter. Windows without that property, or
    /// holding another type, are skipped. Null means none matched.
    /// </summary>
    public EditeurGOO? ChercherEditeur(Func<object?, bool> filter)
    {
        foreach (IWindow win in WManager.Default.Windows)
        {
            var editeur = win.Properties["editeurGOO"] as EditeurGOO;
            if (editeur != null && filter(editeur.ObjetRoot))
            {
                return editeur;
            }
        }
        return null;
    }


    public EditeurGOOClass()
    {
        _Initialize();
    }
}
