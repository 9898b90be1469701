/*
 * Wraps an operation outcome as a success flag plus an error message, convertible to and from bool
 * so it can be tested directly in conditions. A separate class holds a bare integer status code.
 */
namespace RalbeRex.Result
{
    public class JPReturn
    {
        bool _isSuccess;
        string _errorMsg;

        /// <summary>
        /// Defaults to failure with an empty message.
        /// </summary>
        public JPReturn()
        {
            this._isSuccess = false;
            this._errorMsg = string.Empty;
        }

        public JPReturn(string errorMsg)
        {
            this._isSuccess = false;
            this._errorMsg = errorMsg;
        }

        public JPReturn(bool isSuccess, string errorMsg)
        {
            this._isSuccess = isSuccess;
            this._errorMsg = errorMsg;
        }

        public static implicit operator bool(JPReturn result)
        {
            // A null reference converts to false rather than throwing.
            return ReferenceEquals(result, null) ? false : result.IsSuccess;
        }

        public static implicit operator JPReturn(bool result)
        {
            // Converting from bool always yields an empty message, so a false converted this way
            // carries no error text.
            return result ? new JPReturn(true, string.Empty) : new JPReturn(false, string.Empty);
        }

        public bool IsSuccess
        {
            get
            {
                return this._isSuccess;
            }

            set
            {
                this._isSuccess = value;
            }
        }

        public string ErrorMsg
        {
            get
            {
                return this._errorMsg;
            }

            set
            {
                this._errorMsg = value;
            }
        }
    }

    public class JpStatus
    {
        int _statusCode;

        public int StatusCode
        {
            get
            {
                return this._statusCode;
            }

            set
            {
                this._statusCode = value;
            }
        }
    }
}
