/*
 * Exception that carries an eError code; ErrorMessage looks up that code's text through
 * DataErrorMessages on every read.
 */
using System;

namespace InventoryManagement.Data
{
    public class DataException : Exception
    {
        eError TheError;
        public DataException(eError Error)
        {
            TheError = Error;
        }
        public eError Error { get { return TheError; } }
        public string ErrorMessage { get { return DataErrorMessages.GetErrorMessage(TheError); } }
    }
}
