using System;
using Valdera.Kernel.Collections;

namespace Valdera.Kernel.Core
{
	/// <summary>
	/// Class UbiLoggerFilter
	/// </summary>
	public interface UbiLoggerFilter 
	{
		/// <summary>
		/// Determines whether the specified evt should be filtered.
		/// </summary>
		/// <param name="evt">The evt.</param>
		/// <param name="detail">The detail.</param>
		/// <returns><c>true</c> if should filter the specified evt; otherwise, <c>false</c>.</returns>
		[SbfJavaApi(SbfJavaApiKind.Inherit)]
		bool shouldFilter(string evt, string detail);
		
		/// <summary>
		/// Determines whether the specified message should be filtered.
		/// </summary>
		/// <param name="msg">The MSG.</param>
		/// <returns><c>true</c> if the specified message should be filtered; otherwise, <c>false</c>.</returns>
		[SbfJavaApi(SbfJavaApiKind.Inherit)]
		bool shouldFilter(string msg);
		
		/// <summary>
		/// Determines whether the specified e should be filtered.
		/// </summary>
		/// <param name="e">The e.</param>
		/// <returns><c>true</c> if the specified e is filtered; otherwise, <c>false</c>.</returns>
		[SbfJavaApi(SbfJavaApiKind.Inherit)]
		bool shouldFilter(Exception e);
	}

	/// <summary>
	/// Class UbiBaseLoggerFilter
	/// </summary>
    public class UbiBaseLoggerFilter : UbiLoggerFilter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UbiBaseLoggerFilter" /> class.
        /// </summary>
        public UbiBaseLoggerFilter():base() 
        {
            _definitions = new UbiHashtable();
            InitDefaultException();
        }

        /// <summary>
        /// Inits the default exception.
        /// </summary>
        public void InitDefaultException()
        {
            _definitions.Add("CACHE", true);
            _definitions.Add("CONNECTION_POOL", true);
            _definitions.Add("COLLECTION_REFERENCE", true);
            _definitions.Add("SYSTEM_INFORMATION", true);
            _definitions.Add("TABLE_MISMATCH", true);
            _definitions.Add("SCOPE_COMMIT", true);
            _definitions.Add("CONNECTIONS_DISPOSER", true);
            // The table is read-only after the defaults, so entries cannot be added later,
            // including by a second call to this method.
            _definitions.SetReadOnly();
        }

        // Using a hash of all events/details pair that should be filtered out.
        // Return false if not csontained within.
        /// <summary>
        /// Determines whether the specified evt should be filtered.
        /// </summary>
        /// <param name="evt">The evt.</param>
        /// <param name="detail">The detail.</param>
        /// <returns><c>true</c> if the specified evt is filtered; otherwise, <c>false</c>.</returns>
        public bool shouldFilter(string evt, string detail)
        {
            // Matches on the event name alone; the detail text is not checked.
            return _definitions[evt] != null;
        }

        // Well... dummy.
        /// <summary>
        /// Determines whether the specified MSG should be filtered.
        /// </summary>
        /// <param name="msg">The MSG.</param>
        /// <returns><c>true</c> if the specified MSG is filtered; otherwise, <c>false</c>.</returns>
        public bool shouldFilter(string msg)
        {
            return false;
        }

        /// <summary>
        /// Determines whether the specified e should be filtered.
        /// </summary>
        /// <param name="e">The e.</param>
        /// <returns><c>true</c> if the specified e is filtered; otherwise, <c>false</c>.</returns>
        public virtual bool shouldFilter(Exception e)
        {
            return false;
        }

        private readonly UbiHashtable _definitions;
    }
}
