/*
 * Check reports, as a bool, the comparison of the clusters held in OldCluster and NewCluster.
 */
namespace CalneLia.Kernel.Database.Sos
{
	public interface ISosComparer
	{
		string OldCluster { get; set; }
		string NewCluster { get; set; }
		bool Check();
	}
}
