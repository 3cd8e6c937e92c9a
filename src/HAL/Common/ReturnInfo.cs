using GARDENOR.MaxSign.HAL.Interface.ErrorCode;
using System;

namespace GARDENOR.MaxSign.HAL.Interface.Common
{
    /// <summary>
    /// The result of a call: success flag, error code, message and exception.
    /// </summary>
    public class ReturnInfo
    {
        public ReturnInfo(bool isSuccess, ErrorCodeKind errorCode, string message = null, Exception exception = null)
        {
            IsSuccess = isSuccess;
            ErrorCode = errorCode;
            Message = message;
            Exception = exception;
        }

        public bool IsSuccess { get; }

        public ErrorCodeKind ErrorCode { get; }

        public string Message { get; }

        public Exception Exception { get; }
    }
}
