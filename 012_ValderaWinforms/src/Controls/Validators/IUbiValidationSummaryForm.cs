namespace Valdera.Winforms.Controls.Validators
{
	using System.Collections.Generic;

	using Valdera.Kernel.Core;

	/// <summary>
	/// The i ubi validation summary form.
	/// </summary>
	public interface IUbiValidationSummaryForm
	{
		#region Public Properties

		/// <summary>
		/// Gets or sets the get object label.
		/// </summary>
		UbiValidationSummary.GetObjectLabelDelegate GetObjectLabel { get; set; }

		/// <summary>
		/// Gets or sets the error title.
		/// </summary>
		string ErrorTitle { get; set; }

		/// <summary>
		/// Gets or sets the error message.
		/// </summary>
		string ErrorMessage { get; set; }

		/// <summary>
		/// Gets or sets the error container.
		/// </summary>
		UbiErrorContainer ErrorContainer { get; set; }

		/// <summary>
		/// Gets or sets the errors.
		/// </summary>
		List<UbiBaseValidator> Errors { get; set; }

		#endregion

		#region Public Members

		/// <summary>
		/// The show errors.
		/// </summary>
		void ShowErrors();

		#endregion
	}
}
