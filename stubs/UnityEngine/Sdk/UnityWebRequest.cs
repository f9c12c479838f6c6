// Stand-in for UnityEngine.Networking.UnityWebRequest: real HTTP on a background task; the frame loop completes the operation on a later frame.
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UnityWebRequest
    {
        private volatile bool done;

        private readonly string url;
        private readonly string method;
        public DownloadHandler downloadHandler { get; private set; }
        public long responseCode { get; private set; }
        public string error { get; private set; }
        public bool isNetworkError { get; private set; }
        public bool isHttpError { get { return !isNetworkError && responseCode >= 400; } }
        public bool isDone { get { return done; } }

        private UnityWebRequest(string url, string method)
        {
            this.url = url;
            this.method = method;
            downloadHandler = new DownloadHandler();
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri, "GET");
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            Task.Run(() => Send());
            return new UnityWebRequestAsyncOperation(this);
        }

        private void Send()
        {
            try
            {
                // No timeout is set, so HttpWebRequest's default of 100 s applies and a slow
                // server ends as a network error; a UnityWebRequest's default timeout of 0 waits
                // without limit.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = method;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    Read(response);
                }
            }
            catch (WebException e)
            {
                HttpWebResponse response = e.Response as HttpWebResponse;
                if (response != null)
                {
                    using (response)
                    {
                        error = "HTTP/1.1 " + (int)response.StatusCode + " " + response.StatusDescription;
                        Read(response);
                    }
                }
                else
                {
                    isNetworkError = true;
                    error = e.Message;
                }
            }
            catch (Exception e)
            {
                isNetworkError = true;
                error = e.Message;
            }
            finally
            {
                done = true;
            }
        }

        private void Read(HttpWebResponse response)
        {
            responseCode = (long)response.StatusCode;
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                downloadHandler.text = reader.ReadToEnd();
            }
        }
    }

    public class DownloadHandler
    {
        public string text { get; internal set; }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        private readonly UnityWebRequest webRequest;

        internal UnityWebRequestAsyncOperation(UnityWebRequest webRequest)
        {
            this.webRequest = webRequest;
        }

        protected internal override bool IsDoneNow()
        {
            return webRequest.isDone;
        }
    }
}
