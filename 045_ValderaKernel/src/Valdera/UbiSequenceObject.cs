/*
 * Defines a persistent named counter and how values are drawn from it. The factory declares the
 * stored settings (Name as sole key, Value, Souche, Suffix, Pad, Min, Max, IsNum) and fills a new
 * instance from a SequenceContext. AllocateValue increments Value under a per-object lock, or
 * through the distributed cache's get-and-lock, and wraps to the minimum past the maximum unless
 * the maximum is -1. It returns either the boxed number or a string of prefix, formatted number
 * and suffix. A context passed to AllocateValue overrides the stored settings for that call.
 * FixInitialValue only raises Value and hands the sequence to the manager's modified list for a
 * later commit.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.OleDb;
using System.Xml.Serialization;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta.AppFabric;
using Valdera.Kernel.Sql;

namespace Valdera {
    namespace Kernel {
        namespace Meta {
            [Serializable]
            public sealed class UbiSequenceObject : UbiBaseObject {
                /// <summary>
                /// Mutable settings holder used at creation and, optionally, in AllocateValue,
                /// where each field overrides the matching stored property; Prefix corresponds to
                /// Souche.
                /// </summary>
                [Serializable]
                public sealed class SequenceContext {
                    private string _name;
                    private string _prefix;
                    private string _suffix;
                    private bool _isNumeric;
                    private string _pad;
                    private long _minValue;
                    private long _maxValue;

                    /// <summary>
                    /// Defaults: no prefix, suffix or pad, minimum 0, maximum -1 (unbounded) and
                    /// numeric output.
                    /// </summary>
                    public SequenceContext(string name)
                        : this(name, null, null, null, 0, -1, true) {
                    }

                    public SequenceContext(string name, string prefix, string suffix, string pad, long minValue, long maxValue, bool isNumeric) {
                        _name = name;
                        _prefix = prefix;
                        _suffix = suffix;
                        _pad = pad;
                        _minValue = minValue;
                        _maxValue = maxValue;
                        _isNumeric = isNumeric;
                    }

                    public string Name {
                        get {
                            return _name;
                        }
                        set {
                            _name = value;
                        }
                    }

                    public string Prefix {
                        get {
                            return _prefix;
                        }
                        set {
                            _prefix = value;
                        }
                    }

                    public string Suffix {
                        get {
                            return _suffix;
                        }
                        set {
                            _suffix = value;
                        }
                    }

                    public bool IsNumeric {
                        get {
                            return _isNumeric;
                        }
                        set {
                            _isNumeric = value;
                        }
                    }

                    public string Pad {
                        get {
                            return _pad;
                        }
                        set {
                            _pad = value;
                        }
                    }

                    public long MinValue {
                        get {
                            return _minValue;
                        }
                        set {
                            _minValue = value;
                        }
                    }

                    public long MaxValue {
                        get {
                            return _maxValue;
                        }
                        set {
                            _maxValue = value;
                        }
                    }
                }

                [Serializable]
                public sealed class Factory : UbiBaseObject.Factory, ISbfSystemFactory {
                    internal readonly UbiProperty NameProperty;
                    internal readonly UbiProperty ValueProperty;
                    internal readonly UbiProperty SoucheProperty;
                    internal readonly UbiProperty SuffixProperty;
                    internal readonly UbiProperty MinProperty;
                    internal readonly UbiProperty MaxProperty;
                    internal readonly UbiProperty IsNumProperty;
                    internal readonly UbiProperty PadProperty;

                    internal Factory(UbiSequenceManagerObject.Factory managerFactory)
                        : base(managerFactory.WorldObject, 
                        typeof(UbiSequenceObject), "UbiSequence") {
                        // Name is mandatory and is the only primary-key column, so it identifies
                        // the sequence.
                        NameProperty = new UbiProperty(this, "Name", UbiString.Domain.Make(128, true),
                            UbiProperty.Flags.Mandatory);
                        ValueProperty = new UbiProperty(this, "Value", UbiInteger.Int64Domain);
                        // Souche holds the text placed before the number; CreateObject fills it
                        // from SequenceContext.Prefix.
                        SoucheProperty = new UbiProperty(this, "Souche", UbiString.Domain.Make(64, true));
                        SuffixProperty = new UbiProperty(this, "Suffix", UbiString.Domain.Make(8, true));
                        PadProperty = new UbiProperty(this, "Pad", UbiString.Domain.Make(15, true));
                        MinProperty = new UbiProperty(this, "Min", UbiInteger.Int64Domain);
                        MaxProperty = new UbiProperty(this, "Max", UbiInteger.Int64Domain);
                        IsNumProperty = new UbiProperty(this, "IsNum", UbiBoolean.DefaultDomain);
                        
                        // A Max of -1 turns off the wraparound in AllocateValue, and IsNum true
                        // makes allocation return the raw number.
                        MaxProperty.DefaultValue = -1; // no max value
                        IsNumProperty.DefaultValue = true; // numeric by default

                        // The key name and the factory name "UbiSequence" match the index
                        // expression of the manager's Sequences property.
                        MakePrimaryKey("IdxPrimaryKey", new[] {NameProperty});
                        SetAllowsDirectUpdate();
                    }

                    public override UbiBaseObject NewInstance(UbiMainManager mainMng) {
                        return new UbiSequenceObject(this, mainMng);
                    }

                    internal UbiSequenceObject CreateObject(
                        UbiCache cache, SequenceContext context, long initialValue) {
                        // Created from the cache's root object and initialized before any property
                        // is set.
                        UbiSequenceObject sequence = (UbiSequenceObject)
                            NewInstance(cache.RootObject);
                        sequence.Init(cache, null);
                        sequence.Name = context.Name;
                        // Stores the starting value itself; AllocateValue increments before
                        // returning, so an initialValue of 0 yields 1 on the first allocation.
                        sequence.Value = initialValue;
                        sequence.Souche = context.Prefix;
                        sequence.Suffix = context.Suffix;
                        sequence.Pad = context.Pad;
                        sequence.Min = context.MinValue;
                        sequence.Max = context.MaxValue;
                        sequence.IsNum = context.IsNumeric;
                        // Only this creation path sets the flag, which IsNotInitialized exposes,
                        // and nothing in this class clears it.
                        sequence._notInitialized = true;
                        return sequence;
                    }
                }

                bool _notInitialized = false;
                /// <summary>
                /// Per-instance lock that serializes AllocateValue within this process.
                /// </summary>
                readonly UbiLock _valueLock = new UbiLock();

                private UbiSequenceObject(Factory factory, UbiMainManager mainMng) : base(factory, mainMng) {
                }

                public bool IsNotInitialized {
                    get { return _notInitialized; }
                }

                public string Name {
                    get {
                        return StringPropertyValue(Model().NameProperty);
                    }
                    private set {
                        SetStringPropertyValue(Model().NameProperty, value);
                    }
                }

                public string Souche {
                    get {
                        return StringPropertyValue(Model().SoucheProperty);
                    }
                    private set {
                        SetStringPropertyValue(Model().SoucheProperty, value);
                    }
                }

                public string Suffix {
                    get {
                        return StringPropertyValue(Model().SuffixProperty);
                    }
                    private set {
                        SetStringPropertyValue(Model().SuffixProperty, value);
                    }
                }

                public long Value {
                    get {
                        return LongPropertyValue(Model().ValueProperty);
                    }
                    private set {
                        SetLongPropertyValue(Model().ValueProperty, value);
                    }
                }

                public bool IsNum {
                    get {
                        return BooleanPropertyValue(Model().IsNumProperty);
                    }
                    private set {
                        SetBooleanPropertyValue(Model().IsNumProperty, value);
                    }
                }

                public string Pad {
                    get {
                        return StringPropertyValue(Model().PadProperty);
                    }
                    private set {
                        SetStringPropertyValue(Model().PadProperty, value);
                    }
                }

                public long Min {
                    get {
                        return LongPropertyValue(Model().MinProperty);
                    }
                    private set {
                        SetLongPropertyValue(Model().MinProperty, value);
                    }
                }

                public long Max {
                    get {
                        return LongPropertyValue(Model().MaxProperty);
                    }
                    private set {
                        SetLongPropertyValue(Model().MaxProperty, value);
                    }
                }

                private Factory Model() {
                    return (Factory)GetFactory();
                }

                /// <summary>
                /// Uses the stored settings for range and formatting.
                /// </summary>
                public object AllocateValue() {
                    return AllocateValue(null);
                }

                public object AllocateValue(SequenceContext context) {
                    object boxed_value = null;
                    long value = 0;
                    lock (_valueLock) {
                        object cas = null;
                        try {
                            // With the distributed cache, the current value comes from the driver
                            // under its lock together with a cas token; otherwise it comes from
                            // the local Value property.
                            if (Cache.UseDistributedCache) {
                                value = SbfAppFabricHelper.Driver.GetAndLockSequence( this, out cas ) + 1;
                            }
                            else {
                                value = Value + 1;
                            }
                            // Each bound comes from the context when one is given, ignoring the
                            // stored Min and Max. For example, with Min 1, Max 10 and current 10,
                            // the next value 11 exceeds 10 and becomes 1; with Max -1 the value
                            // keeps growing.
                            long min = context != null ? context.MinValue : Min;
                            long max = context != null ? context.MaxValue : Max;
                            if (value > max && max != -1) {
                                value = min;
                            }
                            boxed_value = UbiInteger.BoxLong(value);
                            // The new value is written into Value before the lock is released, so
                            // the next caller starts from it.
                            VelnefenContext.ModifyProperty(Model().ValueProperty, boxed_value, false);
                        }
                        finally {
                            if (Cache.UseDistributedCache) {
                                // Also runs when the steps above throw, handing back the cas token
                                // obtained from GetAndLockSequence.
                                SbfAppFabricHelper.Driver.PutAndUnlockSequence(this, cas);
                            }
                        }
                    }

                    // Formatting happens outside the lock from the local copy of the value, so
                    // concurrent callers do not wait on it.
                    bool isNum = context != null ? context.IsNumeric : IsNum;
                    if (isNum) {
                        return boxed_value;
                    }
                    else {
                        // For non-numeric output, the prefix, number and suffix are joined,
                        // skipping null parts. With Souche "INV-", Pad "000000" and value 42, the
                        // result is "INV-000042"; Pad is used as a .NET numeric format string for
                        // long.ToString.
                        string _value = "";
                        string souche = context != null ? context.Prefix : Souche;
                        if (souche != null) {
                            _value += souche;
                        }
                        string pad = context != null ? context.Pad : Pad;
                        if (pad != null) {
                            _value += value.ToString(pad);
                        }
                        else {
                            // Without a pad, the boxed value's own ToString is used, for example
                            // "42".
                            _value += boxed_value != null ? boxed_value.ToString() : null;
                        }
                        string suffix = context != null ? context.Suffix : Suffix;
                        if (suffix != null) {
                            _value += suffix;
                        }
                        return _value;
                    }
                }

                /// <summary>
                /// Only raises the stored value. With Value 5, val 3 changes nothing, while val 8
                /// sets Value to 8 and registers the sequence with the manager so that
                /// CommitModifiedSequences later writes it.
                /// </summary>
                internal void FixInitialValue(long val) {
                    if (Value < val) {
                        VelnefenContextClass context = VelnefenContext;
                        context.ModifyProperty(Model().ValueProperty, UbiInteger.BoxLong(val), false);
                        UbiSequenceManagerObject mng = context.Cache.SequenceManager;
                        mng.AddModifiedSequence(this);
                    }
                }
            }
        }
    }
}
