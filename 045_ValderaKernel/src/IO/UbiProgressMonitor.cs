/*
 * Callback that receives a message for each file operation reported during progress.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;


namespace Valdera.Kernel.IO
{
    public interface UbiProgressMonitor
    {
        void DoFileOperation(String message);
    }

}
