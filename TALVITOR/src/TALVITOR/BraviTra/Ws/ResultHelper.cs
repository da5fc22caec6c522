/*
 * Lists and deletes results on the scale, in the same way as JobHelper. It GETs Results and parses
 * them into a list, and it deletes by posting a JSON array of ids to DeleteResult. Null or empty
 * input gets STATUS_INVALID_INPUT_DATA locally.
 */
using System.Collections.Generic;
using TALVITOR.BraviTra.Models;

namespace TALVITOR.BraviTra.Ws
{
    public class ResultHelper : BaseHelper
    {
        public ResultHelper(string scaleUrl) : base(scaleUrl) { }

        public List<Result> GetResultsList()
        {
            var url = ScaleUrl + UrlConstants.GET_RESULTS_LST;
            var ret = WsClientHelper.CallGetMethod(url);
            // This method could fail and the response could be 
            // {"Status": "Internal Server Error"}
            // So we try to get an object response status before return the empty list
            var status = WsClientHelper.CheckResponseStatus(ret);
            // An array reply fails the ResponseStatus read and is parsed as results. An empty
            // reply also reaches the parse and returns null, not an empty list.
            return status != null ? new List<Result>() : JsonUtils.ConvertJson2ObjList<Result>(ret);
        }

        public ResponseStatus DeleteResult(ResultId result)
        {
            if (result == null)
                return new ResponseStatus() { Status = ResponseStatus.STATUS_INVALID_INPUT_DATA };

            // Wrapped in a one-item list, so single and batch deletes share one request.
            var lst = new List<ResultId>();
            lst.Add(result);
            return DeleteResults(lst);
        }

        public ResponseStatus DeleteResults(List<ResultId> lst)
        {
            if (lst == null || lst.Count == 0)
                return new ResponseStatus() { Status = ResponseStatus.STATUS_INVALID_INPUT_DATA };

            var url = ScaleUrl + UrlConstants.DEL_RESULTS;
            // The body is a JSON array of objects carrying Id.
            var body = JsonUtils.ConvertObj2Json(lst);
            var ret = WsClientHelper.CallPostMethod(url, body);
            return WsClientHelper.CheckResponseStatus(ret);
        }
    }
}
