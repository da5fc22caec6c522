/*
 * Job holds one row of the external jobs list, as filled by QueueManager.LoadAllJobs.
 */
namespace ScaleBusiness
{
public class Job
	{
		public Job()
		{
		}
		public string JobId
		{
			get;
			set;
		}

		public string RepairOrderNumber
		{
			get;
			set;
		}

		public string VehicleDescription
		{
			get;
			set;
		}

		public string OwnerDescription
		{
			get;
			set;
		}
	}
}
