using System;

namespace NPerfAddin
{
	/// <summary>
	/// The datasource attribute holds the connection string of a user-defined
	/// data source for a fixture.
	/// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple=false)]
	public class NPerfDatasourceAttribute : NPerfAttribute
	{
	    /// <summary>
	    /// Stays null when the parameterless constructor is used and the property is never set.
	    /// </summary>
	    string _connectionString; 

		public NPerfDatasourceAttribute() {}

		/// <summary>
		/// Construct a NPerfDatasourceAttribute with a specified connection string
		/// </summary>
		/// <param name="connectionString"></param>
	    public NPerfDatasourceAttribute(string connectionString)
		{
		    _connectionString = connectionString;
		}

	    public string ConnectionString
	    {
	        get { return _connectionString; }
	        set { _connectionString = value; }
	    }
	}
}
