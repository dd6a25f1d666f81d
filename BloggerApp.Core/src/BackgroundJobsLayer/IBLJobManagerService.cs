/*
 * Contract for running background jobs by type, optionally with string parameters or file bytes;
 * each call returns an integer asynchronously.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BloggerApp.Core.BackgroundJobsLayer
{
    public interface IBLJobManagerService
    {
        Task<int> ExecuteJob(Type jobType);

        Task<int> ExecuteJobWithParm(Type jobType, Dictionary<string, string> param);

        Task<int> ExecuteJobWithFileParm(Type jobType, Dictionary<string, string> param, byte[] filedata);
    }
}
