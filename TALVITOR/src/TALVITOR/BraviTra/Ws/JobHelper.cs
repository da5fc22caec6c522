/*
 * Sends, lists and deletes jobs on the scale. Each method builds the URL from ScaleUrl and an
 * endpoint name, serializes the body with JsonUtils, calls WsClientHelper and reads the reply as a
 * ResponseStatus. Null or empty input is answered locally with STATUS_INVALID_INPUT_DATA, without
 * any network call.
 */
using System.Collections.Generic;
using TALVITOR.BraviTra.Models;

namespace TALVITOR.BraviTra.Ws
{
    public class JobHelper : BaseHelper
    {
        public JobHelper(string scaleUrl) : base(scaleUrl) { }

        /// <summary>
        /// Posts to the same endpoint as SendFullJob. The result is null when the reply is empty or
        /// cannot be read as a JSON object.
        /// </summary>
        public ResponseStatus SendReducedJob(ReducedJob job)
        {
            if (job == null)
                return new ResponseStatus() { Status = ResponseStatus.STATUS_INVALID_INPUT_DATA };

            var url = ScaleUrl + UrlConstants.SEND_A_JOB;
            var body = JsonUtils.ConvertObj2Json(job);
            var ret = WsClientHelper.CallPostMethod(url, body);
            return WsClientHelper.CheckResponseStatus(ret);
        }

        public ResponseStatus SendFullJob(FullJob job)
        {
            if (job == null)
                return new ResponseStatus() { Status = ResponseStatus.STATUS_INVALID_INPUT_DATA };

            var url = ScaleUrl + UrlConstants.SEND_A_JOB;
            var body = JsonUtils.ConvertObj2Json(job);
            var ret = WsClientHelper.CallPostMethod(url, body);
            return WsClientHelper.CheckResponseStatus(ret);
        }

        public List<JobId> GetJobsList()
        {
            var url = ScaleUrl + UrlConstants.GET_JOBS_LST;
            var ret = WsClientHelper.CallGetMethod(url);
            // This method could fail and the response could be 
            // {"Status": "Internal Server Error"}
            // So we try to get an object response status before return the empty list
            var status = WsClientHelper.CheckResponseStatus(ret);
            // An array reply fails the ResponseStatus read and reaches the list parse. An empty
            // reply reaches it too, and then returns null rather than an empty list.
            return status != null ? new List<JobId>() : JsonUtils.ConvertJson2ObjList<JobId>(ret);
        }

        public ResponseStatus DeleteJob(JobId job)
        {
            if (job == null)
                return new ResponseStatus() { Status = ResponseStatus.STATUS_INVALID_INPUT_DATA };

            // Wrapped in a one-item list, so single and batch deletes send the same request shape.
            var lst = new List<JobId>();
            lst.Add(job);
            return DeleteJobs(lst);
        }

        public ResponseStatus DeleteJobs(List<JobId> lst)
        {
            if (lst == null || lst.Count == 0)
                return new ResponseStatus() { Status = ResponseStatus.STATUS_INVALID_INPUT_DATA };

            var url = ScaleUrl + UrlConstants.DEL_JOBS;
            // The body is a JSON array of objects carrying Id, posted to DeleteJob.
            var body = JsonUtils.ConvertObj2Json(lst);
            var ret = WsClientHelper.CallPostMethod(url, body);
            return WsClientHelper.CheckResponseStatus(ret);
        }


    }

}
