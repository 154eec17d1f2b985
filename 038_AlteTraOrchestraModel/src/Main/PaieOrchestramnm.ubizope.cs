/*
 * Abstract main manager model for the PaieOrchestra world. It adds nothing to
 * SbfBaseMainManager.Factory and passes the world, type and name straight through to it.
 */
using System;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;

namespace AlteTra.Orchestra.Model.Main
{
    /// <summary>
    /// Generated class for manager object AlteTra.Orchestra.Model.Main.PaieOrchestraModel.MainManager .
	/// <para></para>
    /// </summary>
    [Serializable]
    public abstract class PaieOrchestraMainManagerModel : SbfBaseMainManager.Factory
    {
        protected PaieOrchestraMainManagerModel(UbiBaseWorld world, Type type, string name) : base(world, type, name)
        {
        }
    }
}
