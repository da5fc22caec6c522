/*
 * Fetches the device status with a GET on ScaleUrl plus Status and deserializes the reply into
 * DeviceStatus. An empty reply yields null, and JSON fields with no matching property are ignored.
 */
using TALVITOR.BraviTra.Models;
using Scale;

namespace TALVITOR.BraviTra.Ws
{
    public class DeviceStatusHelper : BaseHelper
    {
        public DeviceStatusHelper(string scaleUrl) : base(scaleUrl) { }

        public DeviceStatus GetStatus()
        {
            var url = ScaleUrl + UrlConstants.DEVICE_STATUS;
            var ret = WsClientHelper.CallGetMethod(url);
            return (DeviceStatus)JsonUtils.ConvertJson2Obj(ret, typeof(DeviceStatus));
        }
    }
}
