/*
 * Asks the user for a file to open, a file to save or a folder, through the standard Windows Forms
 * dialogs, and returns the choice as CoalaFilename objects. Callers set up filters, an initial
 * answer, a title and a mode, then call Open, either directly or through GetOpenFilename,
 * GetSaveFilename or GetOpenDirectory. Open resets the field filename, runs the dialog that
 * matches EditMode, and the dialog writes its result into that field. Open then moves Directory to
 * the chosen folder, or to the folder of the chosen file, so the next call starts there. Calling
 * BeMultiple beforehand turns filename into a collection and enables multi-selection in the open
 * dialog.
 */
using System.Collections;
using System.IO;
using System.Text;

using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.IO;

using Rect = CalneLia.Kernel.Core.CoalaType.CoalaRectangle;
using Directory = CalneLia.Kernel.Core.IO.CoalaFilename;
using Win32Window = System.Windows.Forms.IWin32Window;
namespace CalneLia.Kernel.Gui.Dialog
{
  /** 
   * CDFileNavigator
   */
  public sealed class CDFileNavigator: CDCommonDialog
  {
    /// <summary>
    /// Shared metaclass object that ThisClass returns for every instance.
    /// </summary>
    public static CDFileNavigatorClass cDFileNavigatorClass = new CDFileNavigatorClass();

    /// <summary>
    /// Holds either one CoalaFilename or, after BeMultiple, a CoalaCollection of them; it stays
    /// null, or empty, when the dialog is cancelled.
    /// </summary>
    private object filename;
    private string initialAnswer;
    /// <summary>
    /// Filter entries added by the AddFilter methods: each association maps a display label to a
    /// wildcard pattern.
    /// </summary>
    private CalneLia.Kernel.Core.CoalaType.CoalaCollection filters;

    public object Directory
    {
      get;
      set;
    }

    public CalneLia.Kernel.Core.IO.CoalaFilename _Filename
    {
      get
      {
        // Directory here is the using alias for CoalaFilename, not the property of the same name.
        return (Directory)filename;
      }
    }

    public int FilterIndex
    {
      get;
      private set;
    }

    public object InitialAnswer
    {
      set {
        // An association sets both the initial file name (its key) and the selected filter (its
        // value, an int); any other value must be a string.
        if (value is CoalaAssociation) {
          CoalaAssociation a = (CoalaAssociation)value;
          initialAnswer = a.Key;
          FilterIndex = ((int)a.Value);
        } else {
          initialAnswer = (string)value;
        }
      }
    }


    /// <summary>
    /// Defaults: filter index 1, which is the first entry because the Windows Forms index starts at
    /// 1; start in the current directory; open mode; no filters.
    /// </summary>
    public override void Initialize()
    {
      FilterIndex = 1;
      Directory = new CalneLia.Kernel.Core.IO.CoalaFilename(".");
        EditMode = "open" ;
      filters = new CalneLia.Kernel.Core.CoalaType.CoalaCollection() ;
    }
    

    /// <summary>
    /// Prepends a star to the suffix, so aName "Text" with aSuffix ".txt" gives the pattern
    /// "*.txt", labelled with the name, a space and the pattern passed through NextPutInParens.
    /// </summary>
    public void AddFilter_suffix_(string aName, string aSuffix)
    {
      CoalaWriteStream a = CoalaString.WriteStreamOn(string.Empty);

      a.NextPut_('*');

      a.NextPutAll_(aSuffix);

      string b = a.Contents();

      // The stream is reused: the pattern is captured first, then the stream is cleared to build
      // the label.
      a.Reset();

      a.NextPutAll_(aName);
      a.Space();

      a.NextPutInParens(b);

      filters.Add(new CoalaAssociation(a.Contents(), b));
    }

    /// <summary>
    /// Must be called before Open for several files to be selectable; afterwards Filenames returns
    /// the selections.
    /// </summary>
    public void BeMultiple()
    {
      filename = new CoalaCollection();
    }
    
    public void BeOpen()
    {
      EditMode = "open";
    }
    
    public void BeSave()
    {
      EditMode = "save";
    }
    
    /// <summary>
    /// Sets open mode and runs Open; the result is null if the user cancels.
    /// </summary>
    public CalneLia.Kernel.Core.IO.CoalaFilename GetOpenFilename()
    {
      BeOpen();
      return (CalneLia.Kernel.Core.IO.CoalaFilename)Open();
    }
    
    public CalneLia.Kernel.Core.IO.CoalaFilename GetSaveFilename()
    {
      BeSave();
      return (CalneLia.Kernel.Core.IO.CoalaFilename)Open();
    }

    /// <summary>
    /// Writes the chosen folder into filename only on OK, so on cancel the null set by Open
    /// remains.
    /// </summary>
    public void GetCSharpDirectory()
    {
      System.Windows.Forms.FolderBrowserDialog ffd = new System.Windows.Forms.FolderBrowserDialog();
      ffd.ShowNewFolderButton = true;
      ffd.Description = Title;
      if ( Directory != null )
      {
        ffd.SelectedPath = Directory.ToString();
      }
      if (ffd.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
        filename = new CalneLia.Kernel.Core.IO.CoalaFilename(ffd.SelectedPath);
      }
    }

    public void GetCSharpOpenFilename()
    {
      System.Windows.Forms.OpenFileDialog ffd = new System.Windows.Forms.OpenFileDialog();
      if ( Directory != null )
      {
        ffd.InitialDirectory = Directory.ToString();
      }
      if ( initialAnswer != null )
      {
        ffd.FileName = initialAnswer.ToString();
      }      
      ffd.Title = Title;

      // Builds the Windows Forms filter string as label|pattern pairs joined by bars, for example
      // "Text (*.txt)|*.txt|All (*.*)|*.*", with no bar after the last pair.
      if (filters != null && filters.Count > 0)
      {
        System.Text.StringBuilder sb = new StringBuilder();
        for (int index = 0, count = filters.Count; index < count; index++)
        {
          CoalaAssociation ca = ((CoalaAssociation)(filters[index]));
          sb.Append(ca.Key);
          sb.Append("|");
          sb.Append(ca.Value);
          if (index < count-1)
          {
            sb.Append("|");
          }
        }
        ffd.Filter = sb.ToString();
        ffd.FilterIndex = FilterIndex;
      }
      // RestoreDirectory makes the dialog put back the process's current directory after it
      // closes.
      ffd.RestoreDirectory = true;
      ffd.ShowReadOnly = false;
      // Multi-selection is enabled only when BeMultiple has made filename a list.
      ffd.Multiselect = filename is IList;
      if (ffd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        if (ffd.Multiselect)
        {
          // Adds the selections to the collection that Open has just cleared, so the list object
          // itself is kept.
          IList list = filename as IList;
          foreach(string fileName in ffd.FileNames)
          {
            list.Add(new CoalaFilename(fileName));
          }
        }else
        {
          filename = new CalneLia.Kernel.Core.IO.CoalaFilename(ffd.FileName);
        }
      }
    }

    public void GetCSharpSaveFilename()
    {
      System.Windows.Forms.SaveFileDialog ffd = new System.Windows.Forms.SaveFileDialog();
      if ( Directory != null )
      {
        ffd.InitialDirectory = Directory.ToString() ;
      }
      if ( initialAnswer != null )
      {
        ffd.FileName = initialAnswer.ToString() ;
      }
      ffd.Title = Title;

      if (filters != null && filters.Count > 0)
      {
        System.Text.StringBuilder sb = new StringBuilder();
        for (int index = 0, count = filters.Count; index < count; index++)
        {
          CoalaAssociation ca = ((CoalaAssociation)(filters[index]));
          sb.Append(ca.Key);
          sb.Append("|");
          sb.Append(ca.Value);
          if (index < count-1)
          {
            sb.Append("|");
          }
        }
        ffd.Filter = sb.ToString();
        ffd.FilterIndex = FilterIndex;
      }
      // The save dialog asks for confirmation before overwriting an existing file and rejects a
      // folder that does not exist.
      ffd.CheckPathExists = true;
      ffd.OverwritePrompt = true;
      ffd.RestoreDirectory = true;
      if (ffd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        filename = new CalneLia.Kernel.Core.IO.CoalaFilename(ffd.FileName);
      }
    }

    /// <summary>
    /// Valid only after BeMultiple; otherwise the cast fails on a single filename or null.
    /// </summary>
    public CalneLia.Kernel.Core.CoalaType.CoalaCollection Filenames()
    {
      return (CalneLia.Kernel.Core.CoalaType.CoalaCollection)filename;
    }

    /// <summary>
    /// Same as AddFilter_suffix_ except that the suffix is used as given, for example
    /// "*.txt;*.log", without a star added.
    /// </summary>
    public void AddFilter_suffixWithoutStar_(string aName, string aSuffix)
    {
      CoalaWriteStream a = CoalaString.WriteStreamOn(string.Empty);

      a.NextPutAll_(aName) ;
      a.Space() ;
      a.NextPut_(CoalaCharacter.OpenParen);
      a.NextPutAll_(aSuffix);
      a.NextPut_(CoalaCharacter.CloseParen);

      filters.Add(new CoalaAssociation(a.Contents(), aSuffix));
    }

    public void BeDirectory()
    {
      EditMode = "directory";
    }

    public CalneLia.Kernel.Core.IO.CoalaFilename GetOpenDirectory()
    {
      BeDirectory();
      return (CalneLia.Kernel.Core.IO.CoalaFilename)Open();
    }

    /// <summary>
    /// An initial answer, once set, is kept across later calls. Without one, it becomes the first
    /// filter's pattern, or "*.*" when there are no filters, and is shown in the dialog's file name
    /// box.
    /// </summary>
    public override object Open()
    {
      if (initialAnswer == null)
      {
        if (filters.IsEmpty())
        {
          initialAnswer = "*.*";
        }else
        {
          CoalaAssociation ca = ((CoalaAssociation)(filters.First()));
          initialAnswer = (string)ca.Value;
        }
      }

      bool multipleFilesSelection = filename is CoalaCollection;

      // Clears results from an earlier call, so after a cancel the return value is null or an
      // empty collection.
      if (multipleFilesSelection)
      {
        ((CoalaCollection)filename).Clear();
      }else
      {
        filename = null;
      }

      // Any mode other than "directory" or "open" falls through to the save dialog.
      if (EditMode == "directory")
      {
          GetCSharpDirectory();
      }else if (EditMode == "open")
      {
         GetCSharpOpenFilename();
      }else
      {
        GetCSharpSaveFilename();
      }

      // Directory changes only after a successful choice: a chosen folder is used as it is, and a
      // chosen file gives its containing folder, taken from the first file when several were
      // selected.
      if ( EditMode == "directory" ) {
        if ( filename != null ) {
          Directory = filename;
        }
      } else if ( multipleFilesSelection ? !((CoalaCollection) filename).IsEmpty() : filename != null ) {
        Directory aLesDirs = multipleFilesSelection ? (Directory) ((CoalaCollection) filename).First() : (Directory) filename;
        Directory = aLesDirs.Directory();
      }

      return filename;
    }
    

    /// <summary>
    /// Gives the shared metaclass object, whose NewInstance creates new navigators.
    /// </summary>
    public override CoalaClass ThisClass
    {
      get {
        return cDFileNavigatorClass ;
      }
    }
  } /** End of [CDFileNavigator] Class Definition */
}
