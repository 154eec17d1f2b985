/*
 * Serializable abstract base that adds nothing to SbfBaseMainManager.Factory and passes world,
 * type and name straight to its constructor.
 */
using System;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Main
{
    [Serializable]
    public abstract class PaieMainManagerModel : SbfBaseMainManager.Factory
    {
        protected PaieMainManagerModel(UbiBaseWorld world, Type type, String name) : base(world, type, name)
        {
        
        }
    }
}
