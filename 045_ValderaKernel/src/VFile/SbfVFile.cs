/*
 * Declares the delegate that builds a location string from template arguments.
 */
namespace Valdera.Kernel.VFile
{
	public delegate string SbfVFileLocationTemplateDelegate(SbfVFileLocationTemplateArgs e);
}
