/*
 * Endpoint names appended to ScaleUrl. SEND_A_JOB and GET_JOBS_LST are both Jobs, told apart only
 * by POST versus GET.
 */
namespace TALVITOR.BraviTra.Ws
{
    public class UrlConstants
    {
        public const string DEVICE_STATUS   = "Status";
        public const string SEND_A_JOB      = "Jobs";
        public const string GET_JOBS_LST    = "Jobs";
        public const string DEL_JOBS        = "DeleteJob";
        public const string GET_RESULTS_LST = "Results";
        public const string DEL_RESULTS     = "DeleteResult";
    }
}
