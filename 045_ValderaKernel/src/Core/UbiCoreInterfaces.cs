/*
 * Small core contracts used across the kernel: generic arithmetic, domain descriptor lookup,
 * localized strings, paged and sortable data sources, filters, instance creation, linked nodes and
 * string items.
 */
using System;
using System.Collections;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Core
{
    /// <summary>
    /// Arithmetic operations on a value type
    /// </summary>
    public interface IUbiCalculator<T>
    {
        /// <summary>
        /// Lets generic code build values of T from integers, such as zero or one, before combining
        /// them with the other operations.
        /// </summary>
        T FromInt(Int32 v);
        T Add(T v1, T v2);
        T Subtract(T v1, T v2);
        T Multiply(T v1, T v2);
        T Divide(T v1, T v2);
    }

    /// <summary>
    /// Provides access to domain descriptors
    /// </summary>
    public interface IUbiDomainDescriptorManager
    {
        IUbiDomainDescriptor CreateDomainDescriptor(UbiObjectBuilder builder);
        UbiList<IUbiDomainDescriptor> GetAllDomainDescriptors();
        IUbiDomainDescriptor GetDomainDescriptor(Int64 domainId);
        /// <summary>
        /// Descriptors can be fetched either by numeric id or by name.
        /// </summary>
        IUbiDomainDescriptor GetDomainDescriptor(String domainName);
    }

    /// <summary>
    /// Provides localized strings
    /// </summary>
    public interface IUbiLocalProvider
    {
        String GetLocalizedString(String id);
        String GetLocalizedString(String id, Boolean returnNull);
    }

    public interface IUbiObjectContainer
    {
        Boolean AcceptsChildObject(Object children);
    }

    /// <summary>
    /// Three-valued switch. Ignore is 0, so a default-initialised field reads as Ignore.
    /// </summary>
    [Serializable]
    public enum SbfTriState
    {
        No = -1,
        Ignore = 0,
        Yes = 1
    }

    public interface UbiDatasource : IEnumerable
    {
        IEnumerator GetPageIterator(Int32 page, Int32 length, Int32 lastPageLength);
        /// <summary>
        /// Sorting is requested by a string and returns a datasource rather than changing this one.
        /// </summary>
        UbiDatasource SortedBy(String str);
        Int32 Count { get; }
        UbiDomain ElementDomain { get; }
        Int32 MatchObject(UbiExpression exp, UbiEvaluationContext evalContext, String val, Boolean ignoreCase);
    }

    public interface UbiFilterPredicate
    {
        Boolean Accepts(Object obj);
    }

    public interface UbiInstantiator
    {
        Object NewInstance();
    }

    public interface UbiLinkedNode
    {
        /// <summary>
        /// NextNode is read-only; SetNextNode is the only way this interface offers to relink a
        /// node.
        /// </summary>
        UbiLinkedNode NextNode { get; }
        void SetNextNode(UbiLinkedNode node);
    }

    public interface UbiStringItem
    {
        String Id { get; }
        String ToString();
    }

    /// <summary>
    /// Produces a string resource on demand when invoked.
    /// </summary>
    public delegate String UbiStringResourceDelegate();
}
