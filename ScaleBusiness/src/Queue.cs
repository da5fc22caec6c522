/*
 * Queue collects the formulas that QueueManager reads for a single job.
 */
using System.Collections.Generic;

namespace ScaleBusiness
{
public class Queue
	{
		public Queue()
		{
		}

		public List<Formula> Formulas = new List<Formula>();
	}
}
