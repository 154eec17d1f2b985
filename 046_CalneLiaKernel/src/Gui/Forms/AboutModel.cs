/*
 * Holds the product facts shown in the About dialog as read-only values set once at construction.
 * The presenter builds one on each load and reads them back through the IAboutModel properties.
 */
namespace CalneLia.Kernel.Gui.Forms
{
	public class AboutModel : IAboutModel
	{
		private readonly string productName;
		private readonly string productVersion;
		private readonly string productUpdates;
		private readonly string productIddn;
		private readonly string productDate;
		private readonly string setupDate;

		/// <summary>
		/// The parameters come in a different order from the fields: both dates come before
		/// productUpdates, and iddn comes last. Positional callers must follow this order, because
		/// every argument is a string and a swap would not be caught at compile time.
		/// </summary>
		public AboutModel( string productName, string productVersion, string productDate, string setupDate, string productUpdates, string iddn )
		{
			this.productName = productName;
			this.productVersion = productVersion;
			this.productDate = productDate;
			this.setupDate = setupDate;
			this.productUpdates = productUpdates;
			this.productIddn = iddn;
		}

		#region IAboutModel Members

		public string ProductName
		{
			get { return this.productName; }
		}

		public string ProductVersion
		{
			get { return this.productVersion; }
		}

		public string ProductUpdates
		{
			get { return this.productUpdates; }
		}

		public string ProductInterDepositDigitalNumber
		{
			get { return this.productIddn; }
		}

		public string ProductDate
		{
			get { return this.productDate; }
		}

		public string SetupDate
		{
			get { return this.setupDate; }
		}

		#endregion
	}
}
