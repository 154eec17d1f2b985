using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Renderer;

namespace CalneLia.Kernel.Business.Impl
{
    /// <summary>
    /// Sage rendering is on when the application's renderer is the Sage one.
    /// </summary>
    public class UserInterfaceBusiness : IUserInterfaceBusiness
    {
        private static readonly UserInterfaceBusiness instance = new UserInterfaceBusiness();

        public static UserInterfaceBusiness GetInstance()
        {
            return instance;
        }

        public bool SageRenderingEnabled
        {
            get { return RendererManager.Renderer is SageRendererEx; }
        }
    }
}
