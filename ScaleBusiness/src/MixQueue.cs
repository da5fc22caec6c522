/*
 * MixQueue pairs a job id with the display name that QueueManager.LoadJobs builds.
 */
namespace ScaleBusiness
{
public class MixQueue  
	{
		public MixQueue()
		{
		}

		public string QueueId = string.Empty;
		public string QueueName = string.Empty;
	}
}
