using System.Text;
using LitJson;

namespace BackEnd
{
    /// <summary>
    /// The result of one request: the HTTP status as a decimal string, the server's message and
    /// error code, the raw reply body, and the codes and tokens a login reply carries.
    /// </summary>
    public class BackendReturnObject
    {
        private string statusCode;
        private string errorCode;
        private string message;
        private string returnValue;
        private string authorizeCode;
        private string accessToken;
        private string refreshToken;

        internal void SetStatusCode(string statusCode)
        {
            this.statusCode = statusCode;
        }

        public string GetStatusCode()
        {
            return statusCode;
        }

        internal void SetErrorCode(string errorCode)
        {
            this.errorCode = errorCode;
        }

        internal void SetMessage(string message)
        {
            this.message = message;
        }

        internal void SetReturnValue(string returnValue)
        {
            this.returnValue = returnValue;
        }

        public string GetReturnValue()
        {
            return returnValue;
        }

        /// <summary>
        /// The reply body parsed; an object with no body gives an empty JsonData.
        /// </summary>
        public JsonData GetReturnValuetoJSON()
        {
            if (string.IsNullOrEmpty(returnValue))
            {
                return new JsonData();
            }
            return JsonMapper.ToObject(returnValue);
        }

        internal void SetAutohrizeCode(string authorizeCode)
        {
            this.authorizeCode = authorizeCode;
        }

        internal string GetAutorizeCode()
        {
            return authorizeCode;
        }

        internal void SetAccessToken(string accessToken)
        {
            this.accessToken = accessToken;
        }

        internal string GetAccessToken()
        {
            return accessToken;
        }

        internal void SetRefreshToken(string refreshToken)
        {
            this.refreshToken = refreshToken;
        }

        internal string GetRefreshToken()
        {
            return refreshToken;
        }

        /// <summary>
        /// True only when jsonData is an object holding key; any other JsonData (an empty body
        /// parses to one that is not an object) gives false.
        /// </summary>
        internal bool JsonDataContaionsKey(JsonData jsonData, string key)
        {
            return jsonData != null && jsonData.IsObject && jsonData.ContainsKey(key);
        }

        /// <summary>
        /// True for a 2xx status only; an object never given a status is no success.
        /// </summary>
        public bool IsSuccess()
        {
            int code;
            return int.TryParse(statusCode, out code) && code >= 200 && code < 300;
        }

        /// <summary>
        /// The inDate of the row an insert created, as its reply {"inDate": "..."} names it; null
        /// when the reply carries none.
        /// </summary>
        public string GetInDate()
        {
            JsonData json = GetReturnValuetoJSON();
            if (JsonDataContaionsKey(json, "inDate"))
            {
                return json["inDate"].ToString();
            }
            return null;
        }

        public void Clear()
        {
            statusCode = null;
            errorCode = null;
            message = null;
            returnValue = null;
            authorizeCode = null;
            accessToken = null;
            refreshToken = null;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("StatusCode : ").Append(statusCode).Append('\n');
            sb.Append("ErrorCode : ").Append(errorCode).Append('\n');
            sb.Append("Message : ").Append(message).Append('\n');
            sb.Append("ReturnValue : ").Append(returnValue);
            return sb.ToString();
        }
    }
}
