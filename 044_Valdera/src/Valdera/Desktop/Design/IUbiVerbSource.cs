using System.ComponentModel;
using System.ComponentModel.Design;

namespace Valdera.Desktop.Design
{
    /// <summary>
    /// A component exposing designer verbs.
    /// </summary>
    public interface IUbiVerbSource : IComponent
    {
        /// <summary>
        /// Read on every access by UbiVerbHelper.Verbs.
        /// </summary>
        DesignerVerbCollection Verbs { get; }
    }
}
