/*
 * Loads a DLL from the bytes UbiFile.LoadBinary returns when the file exists, then prints the
 * assembly's full name once per exported type; missing files are skipped silently.
 */
using System;
using System.IO;
using System.Reflection;

using Valdera.Kernel.Core;
using Valdera.Kernel.IO;

namespace Valdera.Kernel.Remoting
{
  [Serializable]
  public class Loader
  {
    public void LoadDll(string filename)
    {
      if (File.Exists(filename))
      {
        byte[] data = UbiFile.LoadBinary(filename);
        Assembly assembly = Assembly.Load(data);
        foreach (Type type in assembly.GetExportedTypes())
        {
          Console.Out.WriteLine("ass:" + assembly.FullName);
        }
      }
    }
  }
}
