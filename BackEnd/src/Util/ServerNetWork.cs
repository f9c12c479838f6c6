/*
 * Sends signed HTTP requests to the backend and turns each reply into a BackendReturnObject.
 * InitInstance creates one shared instance with the app id, signature key and device details, and
 * GetInstance returns null until that has happened. Each HttpWebRequest method builds its own
 * header set, usually the app id, an OAUTH signature, the client date and the static
 * Token.accessToken. Where needed it writes a JSON body, then blocks in ReturnBROValue for the
 * reply. The methods taking a RequestArgument match FinishChecker.OFO2, so they can run through
 * BeginInvoke. Each of them resets the process-wide certificate callback before sending.
 */
using BackEnd.Value;
using LitJson;
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;

namespace BackEnd.Util
{
    internal class ServerNetWork
    {
		private static string TEMP_SIGNATURE = "TEMP_SIGNATURE_KEY_PLACEHOLDER";

		private string clientAppId;
		private string appSignatureKey;
		private string osVersion;
		private string deviceModel;
		private string packageName;
		private string os;
		private string hashString;
		private string serverStatus;

		private static readonly object syncRoot = new object();
        private static ServerNetWork Instance;

        /// <summary>
        /// Only the first call creates the instance, and later calls return it unchanged and ignore
        /// their arguments. The lock and second null check keep two threads from both constructing
        /// one.
        /// </summary>
        internal static ServerNetWork InitInstance(string clientAppdId, string appSignatureKey, string osVersion, string deviceModel, string packageName, string os, string hashString, string serverStatus)
        {
            if (Instance == null)
            {
                lock (syncRoot)
                {
                    if (Instance == null)
                    {
                        Instance = new ServerNetWork(clientAppdId, appSignatureKey, osVersion, deviceModel, packageName, os, hashString, serverStatus);
                    }
                }
            }
            return Instance;
        }

        internal static ServerNetWork GetInstance()
        {
            if (Instance != null)
            {
                return Instance;
            }
            else
            {
                return null;
            }
        }

        private ServerNetWork(string clientAppdId, string appSignatureKey, string osVersion, string deviceModel, string packageName, string os, string hashString, string serverStatus)
        {
			this.packageName = packageName;
			this.os = os;
			this.hashString = hashString;
			this.serverStatus = serverStatus;

			this.clientAppId = clientAppdId;
            this.appSignatureKey = appSignatureKey;
			this.osVersion = osVersion;
			this.deviceModel = deviceModel;
		}

		/// <summary>
		/// Accepts a server certificate only when the platform's own validation reported no errors.
		/// It is assigned to the global ServicePointManager, so it applies to every HttpWebRequest
		/// in the process.
		/// </summary>
		private static bool TrustCertificate(object sender, X509Certificate x509Certificate, X509Chain x509Chain, SslPolicyErrors sslPolicyErrors)
		{
			return sslPolicyErrors == SslPolicyErrors.None;
		}

		private string GetDateString()
		{
			DateTime datetime = DateTime.UtcNow;
			// Formats the current local time as yyyy-MM-dd HH:mm:ss followed by GMT and the UTC
			// offset, such as +09:00. It is sent as the client_date header.
			return datetime.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss \"GMT\"zzz");
		}

		/// <summary>
		/// 현재 시각을 가져옵니다.
		/// </summary>
		public string CurrentDateString
        {
            get { return GetDateString(); }
        }
		
		public string AppSignatureKey
		{
			get
			{
				return appSignatureKey.Clone() as string;
			}
		}
		
		public void GetTempNotice(FinishChecker.TempNotice action)
		{
			// This URL carries an HMAC of the client app id under the fixed TEMP_SIGNATURE key,
			// lowercased, rather than one made with the app's signature key.
			string signatrue = OAUTH.Encryption(TEMP_SIGNATURE, clientAppId);
			string url = string.Format(URLS.NOTICE_TEMP, signatrue.ToLower());

			UnityWebRequest request = UnityWebRequest.Get(url);
			request.SendWebRequest().completed +=
				(async) =>
				{
					// Runs in Unity's completion callback instead of blocking. The action gets an
					// empty string on an HTTP or network error and the response text otherwise.
					if (request.isDone)
					{
						if (request.isHttpError || request.isNetworkError)
						{
							action.Invoke(string.Empty);
						}
						else
						{
							action.Invoke(request.downloadHandler.text);
						}
					}
				};
		}

		/// <summary>
		/// Signs with an empty parameter list, so the signature covers only method, URL, OS version
		/// and device. Any query string is part of the signed URL.
		/// </summary>
		internal BackendReturnObject GET(RequestArgument argument)
		{
			ServicePointManager.ServerCertificateValidationCallback = TrustCertificate;

			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(argument.RequestUrl);
			request.Method = "GET";
			request.ContentType = "appication/json";

			request.Headers.Add("client_app_id", clientAppId);
			request.Headers.Add("access_token", Token.accessToken);
			request.Headers.Add("signature", OAUTH.GenerateSignature(appSignatureKey, request.Method, argument.RequestUrl, osVersion, deviceModel));
			request.Headers.Add("client_date", GetDateString());
			request.Headers.Add("os_version", osVersion);
			request.Headers.Add("device", deviceModel);

			return ReturnBROValue(request);
		}

		/// <summary>
		/// client secret key 검증을 위한 전송 함수
		/// </summary>
		internal BackendReturnObject VALIDATE_SERVER(string RequestUrl)
		{
			ServicePointManager.ServerCertificateValidationCallback = TrustCertificate;

			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(RequestUrl);
			request.Method = "GET";
			request.ContentType = "appication/json";

			request.Headers.Add("client_app_id", clientAppId);
			// Sends the signature key itself instead of a computed signature, with no access token
			// or client date.
			request.Headers.Add("client_signature_key", appSignatureKey);

			return ReturnBROValue(request);
		}

		internal BackendReturnObject SIGNPOST(RequestArgument argument)
		{
			ServicePointManager.ServerCertificateValidationCallback = TrustCertificate;

			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(argument.RequestUrl);
			request.Method = "POST";
			request.ContentType = "application/json";

			request.Headers.Add("client_app_id", clientAppId);
			// Signs over argument.parameterList, which must not be null here because the signature
			// code enumerates its keys. No access_token header is added to this request.
			request.Headers.Add("signature", OAUTH.GenerateSignature(appSignatureKey, request.Method, argument.RequestUrl, argument.parameterList, osVersion, deviceModel));
			request.Headers.Add("client_date", GetDateString());
			// The serverstatus header is sent only when the configured status is exactly t.
			if(serverStatus == "t")
			{
				request.Headers.Add("serverstatus", serverStatus);
			}

			string strBody = JsonMapper.ToJson(argument.parameterList);         // 파라메타를 JSON으로 변환하여 POST 전송할 변수 strBody에 저장
			byte[] sendData = UTF8Encoding.UTF8.GetBytes(strBody);              // JSON 을 BYTE Array로 변환                                     
			// ContentLength is the UTF-8 byte count, not the string length, so é counts as two
			// bytes. It must be set before GetRequestStream is called.
			request.ContentLength = sendData.Length;                            // 전송할 Data의 크기를 ContentLength에 저장

			using (var requestStream = request.GetRequestStream())
			{
				requestStream.Write(sendData, 0, sendData.Length);
				requestStream.Close();
			}

			return ReturnBROValue(request);
		}

		internal BackendReturnObject CHECK_USER(RequestArgument argument)
		{
			ServicePointManager.ServerCertificateValidationCallback = TrustCertificate;

			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(argument.RequestUrl);
			request.Method = "GET";
			request.ContentType = "appication/json";
			
			request.Headers.Add("client_app_id", clientAppId);
			request.Headers.Add("signature", OAUTH.GenerateSignature(appSignatureKey, request.Method, argument.RequestUrl, osVersion, deviceModel));
			request.Headers.Add("client_date", GetDateString());
			request.Headers.Add("app_id", packageName);
			request.Headers.Add("os", os);
			request.Headers.Add("os_version", osVersion);
			request.Headers.Add("device", deviceModel);
            // only android 
            if (os == Backend.OSAndroid)
            {
                // google_hash is added only when os equals Backend.OSAndroid.
                request.Headers.Add("google_hash", hashString);
            }
			// Here access_token carries the federation token from the parameters, not
			// Token.accessToken. Both federationToken and federationType must be present, because
			// a missing SortedList key yields null and ToString then throws.
			request.Headers.Add("access_token", argument.parameterList["federationToken"].ToString());
			request.Headers.Add("type", argument.parameterList["federationType"].ToString());

			return ReturnBROValue(request);
		}


		internal BackendReturnObject DeleteToken(RequestArgument argument)
		{
			ServicePointManager.ServerCertificateValidationCallback = TrustCertificate;
			
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(argument.RequestUrl);
			
			request.Method = "DELETE";
			request.ContentType = "application/json";

			request.Headers.Add("client_app_id", clientAppId);
			request.Headers.Add("signature", OAUTH.GenerateSignature(appSignatureKey, request.Method, argument.RequestUrl, osVersion, deviceModel));
			request.Headers.Add("client_date", GetDateString());

			request.Headers.Add("app_id", packageName);
			// Unlike CHECK_USER, this request sends the stored session token along with the app
			// and device headers.
			request.Headers.Add("access_token", Token.accessToken);
			request.Headers.Add("os", os);
			request.Headers.Add("os_version", osVersion);
			request.Headers.Add("device", deviceModel);

			// only android 
			if (os == Backend.OSAndroid)
			{
				request.Headers.Add("google_hash", hashString);
			}

			return ReturnBROValue(request);
		}

		internal BackendReturnObject POST(RequestArgument argument)
		{
			ServicePointManager.ServerCertificateValidationCallback = TrustCertificate;
			
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(argument.RequestUrl);
			
			request.Method = "POST";
			request.ContentType = "application/json";

			request.Headers.Add("client_app_id", clientAppId);
			request.Headers.Add("access_token", Token.accessToken);
			// Parameters are signed only when a list exists. With a null list the parameterless
			// overload is used, which matches the empty body sent below.
			if(argument.parameterList != null)
				request.Headers.Add("signature", OAUTH.GenerateSignature(appSignatureKey, request.Method, argument.RequestUrl, argument.parameterList, osVersion, deviceModel));
			else
				request.Headers.Add("signature", OAUTH.GenerateSignature(appSignatureKey, request.Method, argument.RequestUrl, osVersion, deviceModel));

			request.Headers.Add("client_date", GetDateString());
			request.Headers.Add("os_version", osVersion);
			request.Headers.Add("device", deviceModel);
			
			request.ContentLength = 0; // a POST or PUT without parameters still states its (empty) length
			if (argument.parameterList != null)
			{
				string strBody = JsonMapper.ToJson(argument.parameterList);  // 파라메타를 JSON으로 변환하여 POST 전송할 변수 strBody에 저장
				byte[] sendData = UTF8Encoding.UTF8.GetBytes(strBody);       // JSON 을 BYTE Array로 변환
				
				request.ContentLength = sendData.Length;                     // 전송할 Data의 크기를 ContentLength에 저장
				
				using (var requestStream = request.GetRequestStream())
				{
					requestStream.Write(sendData, 0, sendData.Length);
					requestStream.Close();
				}
			}

			return ReturnBROValue(request);
		}

		internal BackendReturnObject DELETE(RequestArgument argument)
		{
			ServicePointManager.ServerCertificateValidationCallback = TrustCertificate;
			
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(argument.RequestUrl);
			
			request.Method = "DELETE";
			request.ContentType = "application/json; charset=utf-8";
			
			request.Headers.Add("client_app_id", clientAppId);
			request.Headers.Add("access_token", Token.accessToken);
			// DELETE sends no body, so it signs with the parameterless overload even when
			// argument.parameterList is set.
			request.Headers.Add("signature", OAUTH.GenerateSignature(appSignatureKey, request.Method, argument.RequestUrl, osVersion, deviceModel));
			request.Headers.Add("client_date", GetDateString());
			request.Headers.Add("os_version", osVersion);
			request.Headers.Add("device", deviceModel);

			return ReturnBROValue(request);
		}

		internal BackendReturnObject PUT(RequestArgument argument)
		{
			ServicePointManager.ServerCertificateValidationCallback = TrustCertificate;
			
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(argument.RequestUrl);
			
			request.Method = "PUT";
			request.ContentType = "application/json; charset=utf-8";
			
			request.Headers.Add("client_app_id", clientAppId);
			request.Headers.Add("access_token", Token.accessToken);
			// Follows the same signing and body rules as POST. The PUT method is part of the
			// signed base string, so the two signatures differ.
			if (argument.parameterList != null)
				request.Headers.Add("signature", OAUTH.GenerateSignature(appSignatureKey, request.Method, argument.RequestUrl, argument.parameterList, osVersion, deviceModel));
			else
				request.Headers.Add("signature", OAUTH.GenerateSignature(appSignatureKey, request.Method, argument.RequestUrl, osVersion, deviceModel));

			request.Headers.Add("client_date", GetDateString());
			request.Headers.Add("os_version", osVersion);
			request.Headers.Add("device", deviceModel);
			
			request.ContentLength = 0; // a POST or PUT without parameters still states its (empty) length
			if (argument.parameterList != null)
			{
				string strBody = JsonMapper.ToJson(argument.parameterList);  // 파라메타를 JSON으로 변환하여 POST 전송할 변수 strBody에 저장
				byte[] sendData = UTF8Encoding.UTF8.GetBytes(strBody);       // JSON 을 BYTE Array로 변환
				
				request.ContentLength = sendData.Length;                     // 전송할 Data의 크기를 ContentLength에 저장
				
				using (var requestStream = request.GetRequestStream())
				{
					requestStream.Write(sendData, 0, sendData.Length);
					requestStream.Close();
				}
			}
			
			return ReturnBROValue(request);
		}

		/// <summary>
		/// Sends the prepared request synchronously and builds the result. HttpWebRequest reports
		/// 4xx and 5xx replies as WebException, which the catch below turns into an error result.
		/// Other exceptions, such as a success body that is not valid JSON, are not caught here and
		/// reach the caller.
		/// </summary>
		internal BackendReturnObject ReturnBROValue(HttpWebRequest request)
		{
			BackendReturnObject bro = new BackendReturnObject();
			string result = string.Empty;

			HttpWebResponse response = null;
			Stream stream = null;

			try
			{
				using (response = (HttpWebResponse)request.GetResponse())
				{
					stream = response.GetResponseStream();

					using (StreamReader sr = new StreamReader(stream))//responseStream is the raw data recived from server
					{
						result = sr.ReadToEnd();
						sr.Close();
					}

					response.Close();
					stream.Close();

					int statusCode = (int)response.StatusCode;
					JsonData jsonData = JsonMapper.ToObject(result);

					bro.SetStatusCode(statusCode.ToString());

					// OK, CREATED and NO_CONTENT all set the message Success. Any other status
					// that arrives without an exception falls to default, which expects message
					// and errorCode fields in the JSON.
					switch (statusCode)
					{
						case (int)HttpOkType.OK:
							bro.SetMessage("Success");

							// When the body holds authorizeCode, only that code is stored.
							// Otherwise a non-empty body is kept whole as the return value.
							if (bro.JsonDataContaionsKey(jsonData, "authorizeCode"))
							{
								bro.SetAutohrizeCode(jsonData["authorizeCode"].ToString());
							}
							else if (result != string.Empty)
							{
								bro.SetReturnValue(result);
							}

							break;
						case (int)HttpOkType.CREATED:
							bro.SetMessage("Success");

							if (bro.JsonDataContaionsKey(jsonData, "authorizeCode"))
							{
								bro.SetAutohrizeCode(jsonData["authorizeCode"].ToString());
							}
							else if (bro.JsonDataContaionsKey(jsonData, "accessToken"))
							{
								// refreshToken is read unconditionally, so a reply that has
								// accessToken is expected to carry refreshToken too.
								bro.SetAccessToken(jsonData["accessToken"].ToString());
								bro.SetRefreshToken(jsonData["refreshToken"].ToString());
							}
							else if (result != string.Empty)
							{
								bro.SetReturnValue(result);
							}
							break;
						case (int)HttpOkType.NO_CONTENT:
							bro.SetMessage("Success");
							if (result != string.Empty)
							{
								bro.SetReturnValue(result);
							}
							break;
						default:
							bro.SetMessage(jsonData["message"].ToString());
							bro.SetErrorCode(jsonData["errorCode"].ToString());
							break;
					}


					// Address is the final request URI. For these three endpoints a result is also
					// passed on: to update TBC when Backend.TBC exists, to save chart file UUIDs,
					// or to save probability file UUIDs. Results built in the catch below never
					// reach this step.
					if (request.Address.Equals(URLS.TBC_URL))
					{
						if (Backend.TBC != null)
						{
							Backend.TBC.UpdateTBC(bro);
						}
					}
					else if (request.Address.Equals(URLS.GET_CHARTLIST_V2))
					{
						Backend.Chart.SaveChartFileUUid(bro, false);
					}
					else if (request.Address.Equals(URLS.GET_PROBABILITY_CARD_V2))
					{
						Backend.Probability.SaveProbabilityFileUUid(bro);
					}

					return bro;
				}
			}
			catch (WebException e)
			{
				try
				{
					// A failed call to the federation or token-generation endpoint logs the user
					// out when an access token is held. Any exception from that is swallowed so
					// the error result is still built.
					if (request.Address.Equals(URLS.FEDERATION_URL) || request.Address.Equals(URLS.TOKEN_GENERATE))
					{
						if (Token.accessToken.Length > 0)
						{
							Backend.BMember.Logout();
						}
					}
				}
				catch (Exception ex) {}

				HttpWebResponse errorRes = e.Response as HttpWebResponse;

				// With no HTTP response at all, as on a timeout or a connection failure, the
				// result is a made-up 408 with the message timeout error and error code 408.
				if(e.Response == null)
				{
					BackendReturnObject rob = new BackendReturnObject();
					rob.SetStatusCode("408");
					rob.SetMessage("timeout error");
					rob.SetErrorCode("408");
					return rob;
				}
				else
				{
					result = string.Empty;
					using (StreamReader streamReader = new StreamReader(errorRes.GetResponseStream()))
					{
						result = streamReader.ReadToEnd();
					}
				}

				try
				{
					// The error body is first read as JSON with errorCode and message, and the
					// status code comes from the real HTTP response.
					JsonData jsonData = JsonMapper.ToObject(result);
					bro.SetStatusCode(((int)errorRes.StatusCode).ToString());
					bro.SetErrorCode(jsonData["errorCode"].ToString());
					bro.SetMessage(jsonData["message"].ToString());
				}
				catch (Exception ignored)
				{
					// An HTML body has its title split up. <title>503 Service Unavailable</title>
					// gives status 503, error code Service Unavailable, and the whole title as the
					// message. The title must start with three characters and a separator, or the
					// Substring calls throw out of this method.
					string strTitlePrefix = "<title>";
					if (result.Contains(strTitlePrefix))
					{
						string strTitleSufix = "</title>";
						int nStart = result.IndexOf(strTitleSufix) - result.IndexOf(strTitlePrefix) - strTitlePrefix.Length;
						string resultString = result.Substring(result.IndexOf(strTitlePrefix) + strTitlePrefix.Length, nStart);
						bro.SetStatusCode(resultString.Substring(0, 3));
						bro.SetErrorCode(resultString.Substring(4));
						bro.SetMessage(resultString);
					}
					else
					{
						// Any other body is passed through raw as the message, with no status or
						// error code set in this branch.
						bro.SetMessage(result);
					}
				}

				errorRes.Close();

				return bro;
			}
		}
	}
}
