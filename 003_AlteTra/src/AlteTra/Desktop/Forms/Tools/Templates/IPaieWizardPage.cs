namespace AlteTra.Desktop.Forms.Tools.Templates
{
	/// <summary>
	/// <para>
	/// IPaieWizardPage defines all the behaviour required by an object
	/// that wishes to control a PaieWizard.
	/// </para>
	/// 
	/// <para>
	/// This <b>IS NOT</b> for dynamic behaviour, you should do all of your validity checking in
	/// IsValid.  The Allow* methods should be allow only, they should not populate data, calculate
	/// values, or make decisions about what behaviour they're allowing.
	/// </para>
	/// </summary>
	public interface IPaieWizardPage
	{
		bool AllowsPrevious();
		bool AllowsNext();
		bool AllowsFinish();
		bool AllowsCancel();

		bool IsValid();

		/// <summary>
		/// forwardDirection is true when the page is reached with the Next button and false with
		/// Previous.
		/// </summary>
		void PageEnter(bool forwardDirection);
		void PageLeave(bool forwardDirection);

		void DoReset();
	}
}
