using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Sql {

	/// <summary>
	/// Iterates on a query object and gives access to each row.
	/// This class implements the IDisposable interface, so that it may be called with the
	/// using statement in newer versions of C#
	/// </summary>
	public sealed class UbiSqlFlatIterator : UbiIterator, IDisposable {
		/// <summary>
		/// Rows are read one at a time; the result set is closed and cleared as soon as the first
		/// MoveNext finds no row.
		/// </summary>
		private UbiCache				_cache;
		private UbiSqlDialect			_dialect;
		private UbiBaseObject.Factory	_factory;
		private UbiSqlResultSet			_rs;
		private	int						_flatI;
		
		internal UbiSqlFlatIterator(UbiSqlDialect dialect, UbiCache cache,
		                            UbiBaseObject.Factory factory, UbiSqlResultSet rs) {
			this._dialect = dialect;
			this._cache = cache;
			this._factory = factory;
			this._rs = rs;
		}
		
		/// <summary>
		/// go to next element. 
		/// </summary>
		/// <returns>true if there is another element</returns>
		public override bool MoveNext() {
			// The first call advances the result set to its single row; later calls only step the
			// flat index up to FlatCount, so the rows that follow are never read.
			_flatI++;
			if(_flatI == 1) {
				bool ok = _rs.MoveNext();
				if(! ok) {
					_rs.Close();
					_rs = null;
				}
				return ok;
			} else 
				return _flatI <= _factory.FlatCount;
		}

		/// <summary>
		/// returns the currently pointed to element
		/// </summary>
		public override object Current {
			// Builds a new instance on every access from the current row and flat index; reading
			// it before MoveNext or after the end is not guarded.
			get { return _factory.CreateNewFlatInstance(_cache, _dialect, _rs, _flatI); }
		}
		/// <summary>
		/// does not work
		/// </summary>
		public override void Reset() {
			throw new UbiException("Reset not supported on SQL readers");
		}
		/// <summary>
		/// makes sure database connection was disposed of.
		/// </summary>
		public void Dispose() {
			// Dispose can be called more than once, since the result set is cleared after the
			// first call.
			if (_rs != null) {
				_rs.Dispose();
				_rs = null;
			}
		}
	}

}
