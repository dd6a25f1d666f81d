using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Bloggerapp.Core.BackgroundJobsLayer;

namespace BloggerApp.Core.BackgroundJobsLayer
{
	/// <summary>
	/// Creates jobs by reflection and runs them; a job that can't be created or throws is not passed
	/// on, and the methods return 1 when the job ran and 0 when it failed.
	/// </summary>
	public class BLJobManagerService : IBLJobManagerService
	{
		private static bool IsDeltaExecutionInProgress { get; set; }

		public BLJobManagerService()
		{
			
		}

		/// <summary>
		/// Ignores the given jobs and returns 1.
		/// </summary>
		public async Task<int> ExecuteAllJobs(IEnumerable<Type> jobs)
		{
			return 1;
		}

		public async Task<int> ExecuteJob(Type jobType)
		{
			try
			{
				// jobType must have a public parameterless constructor and derive from BLJob;
				// otherwise job is null and the call below throws, which is caught and returns 0.
				BLJob job = Activator.CreateInstance(jobType) as BLJob;

				await job.DoJob();
			}
			catch (Exception ex)
			{
				return 0;
			}
			return 1;
		}

		public async Task<int> ExecuteJobWithParm(Type jobType, Dictionary<string, string> param)
		{
			try
			{
				
				BLJob job = Activator.CreateInstance(jobType) as BLJob;
				// Parameters must be set before DoJob, which reads them.
				job.SetParameters(param);
				await job.DoJob();
			}
			catch (Exception ex)
			{
				return 0;
			}
			return 1;
		}

		public async Task<int> ExecuteDeltaJob(Type jobType)
		{
			try
			{
				BLJob job = Activator.CreateInstance(jobType) as BLJob;

				await job.DoJob();
			}
			catch (Exception ex)
			{
				return 0;
			}
			return 1;
		}

		public async Task<int> ExecuteAllDeltaJobs()
		{
			try
			{
				// The lookup returns an empty array, so nothing runs and the result is 1.
				var availableJobsExecutor = GetAllDeltaTypesImplementingInterface(typeof(IBLJobManagerService));
				await ExecuteAllJobs(availableJobsExecutor);
				return 1;
			}
			catch (Exception ex)
			{
				return 0;
			}
		}

		private IEnumerable<Type> GetAllDeltaTypesImplementingInterface(Type desiredType)
		{
			Type[] allTypes = new Type[0];
			return allTypes;
		}

		public async Task<int> ExecuteJobWithFileParm(Type jobType, Dictionary<string, string> param, byte[] filedata)
		{
			try
			{

				BLJob job = Activator.CreateInstance(jobType) as BLJob;
				job.SetParameters(param);
				// Parameters and file data are both set before DoJob runs.
				job.SetFileParameters(filedata);
				await job.DoJob();
			}
			catch (Exception ex)
			{
				return 0;
			}
			return 1;
		}

	}
}
