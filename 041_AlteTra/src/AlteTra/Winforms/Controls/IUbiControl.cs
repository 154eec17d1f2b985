/*
 * Contract for Ubi controls that exposes their own design-mode flag, Init and Load steps with an
 * AfterLoad event, and the owning UbiForm.
 */
using System;
using AlteTra.Winforms.Controls;
using Valdera.Winforms.Binding;

namespace AlteTra.Winforms.Controls
{
    interface IUbiControl
    {
        bool UbiDesignMode { get; }
        void Init();
        event EventHandler AfterLoad;
        void Load();

        UbiForm ParentForm { get; }
    }
}
