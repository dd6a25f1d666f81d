/*
 * Abstract base for background jobs. Subclasses supply GetName and DoJob, and the base holds a
 * string dictionary of parameters and a byte array of file data that callers set before running
 * the job. ExecuteJob only awaits DoJob. The Get and Set methods read and write the same fields as
 * the Param and Filedata properties, so both routes see the same values.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bloggerapp.Core.BackgroundJobsLayer
{
    public abstract class BLJob
    {
        public abstract string GetName();

        public abstract Task DoJob();

        private Dictionary<string, string> _param;
        private byte[] _filedata;

        protected BLJob()
        {
        }

        public Dictionary<string, string> Param
        {
            get
            {
                return _param;
            }
            set
            {
                _param = value;
            }
        }

        public byte[] Filedata
        {
            get
            {
                return _filedata;
            }
            set
            {
                _filedata = value;
            }
        }

        public async Task ExecuteJob()
        {
            await DoJob();
        }

        /// <summary>
        /// Returns the dictionary typed as object.
        /// </summary>
        public virtual object GetParameters()
        {
            return this.Param;
        }

        public virtual void SetParameters(Dictionary<string, string> param)
        {
            this.Param = param;
        }

        public virtual byte[] GetFileParameter()
        {
            return this.Filedata;
        }

        public virtual void SetFileParameters(byte[] param)
        {
            this.Filedata = param;
        }
    }
}
