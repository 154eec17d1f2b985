// Stand-in for the locally installed directDéclaration client (COM server Eai.Shell.Adaptor.dll, ProgID
// Eai.Shell.Adaptor.EaiAdaptorManager) that AlteTra.LienDirect drives late-bound: the adaptor manager with
// the calling application's and the portal account's details, and its declaration adaptor.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Eai.Services.Declarations.Adaptor;

namespace Eai.Shell.Adaptor
{
    [ComVisible(true)]
    [ProgId("Eai.Shell.Adaptor.EaiAdaptorManager")]
    public class EaiAdaptorManager
    {
        private readonly List<DeclarationAdaptor> _adaptors = new List<DeclarationAdaptor>();

        public EaiAdaptorManager()
        {
            ApplicationInfo = new EaiApplicationInfo();
            PortalInfo = new EaiPortalInfo();
            _adaptors.Add(new DeclarationAdaptor(this));
        }

        public EaiApplicationInfo ApplicationInfo { get; private set; }

        public EaiPortalInfo PortalInfo { get; private set; }

        /// <summary>
        /// The adaptor registered under that id, or null when none is.
        /// </summary>
        public object GetAdaptor(Guid id)
        {
            return _adaptors.Find(a => a.Id == id);
        }
    }

    public class EaiApplicationInfo
    {
        public string Name { get; set; }
        public string Version { get; set; }
        public string ProductId { get; set; }
        public string SerialNumber { get; set; }
    }

    public class EaiPortalInfo
    {
        public string Login { get; set; }
        public string Password { get; set; }
        public string EMail { get; set; }
        public string Phone { get; set; }
    }
}
