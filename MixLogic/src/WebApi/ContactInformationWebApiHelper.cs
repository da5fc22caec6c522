/*
 * Posts contact information as JSON to a fixed relative endpoint under the given base URL. It logs
 * in through WebApiHelper first and sends only when a token key was obtained; the response is
 * discarded, and any exception is logged, not thrown.
 */
using MixLogic.Logger;
using MixLogic.WebApi.Models;
using System;

namespace MixLogic.WebApi
{
    public class ContactInformationWebApiHelper
    {
        public static void Send(string baseUrl, ContactInformationModel cim)
        {
            try
            {
                string url = "api/cli/crsactivation/ContactInformation/Send";
                WebApiHelper apiHelper = new WebApiHelper(baseUrl);

                string responeString = apiHelper.Login();
                if (!string.IsNullOrEmpty(apiHelper.TokenKey))
                {
                    responeString = JsonUtils.ConvertObj2Json(cim);
                    responeString = apiHelper.CallPostApi(url, responeString);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
    }
}
