/*
 * Keeps the access and refresh token pair in static properties and builds the requests to the
 * token endpoint. GenerateToken adds an authorization_code grant, and RegenerateToken adds the
 * stored tokens with a refresh_token grant. Both send the request with SIGNPOST to
 * URLS.TOKEN_GENERATE. The other classes parse a Google purchase receipt given as JSON nested
 * three levels deep. The outer object's Payload string is itself JSON, and its json string holds
 * the order fields.
 */
using BackEnd.Util;
using UnityEngine;

namespace BackEnd.Value
{
    /// <summary>
    /// 토큰을 관리함
    /// </summary>
    internal static class Token
    {
        /// <summary>
        /// Both start null and nothing in this class assigns them, so RegenerateToken sends
        /// whatever values were stored elsewhere.
        /// </summary>
        internal static string accessToken { get; set; } = null;
        internal static string refreshToken { get; set; } = null;

        internal static BackendReturnObject GenerateToken(Param param)
        {
            // The grant_type entry is added to the caller's own Param object, not a copy.
            param.Add("grant_type", "authorization_code");

            RequestArgument _ReauestArgument = new RequestArgument()
            {
                RequestUrl = URLS.TOKEN_GENERATE,
                parameterList = param.GetValue()
            };

            return ServerNetWork.GetInstance().SIGNPOST(_ReauestArgument);
        }

        internal static BackendReturnObject RegenerateToken(Param param)
        {
            // The stored tokens are read at call time, so they must already be set for the refresh
            // to carry real values.
            param.Add("access_token", accessToken);
            param.Add("refresh_token", refreshToken);
            param.Add("grant_type", "refresh_token");

            RequestArgument _ReauestArgument = new RequestArgument()
            {
                RequestUrl = URLS.TOKEN_GENERATE,
                parameterList = param.GetValue()
            };

            return ServerNetWork.GetInstance().SIGNPOST(_ReauestArgument);
        }
    }

    /// <summary>
    ///Google 인앱 결제 유효성 체크를 위한 Payload
    /// </summary>
    internal class GooglePurchase
    {
        public PayloadData PayloadData;
        public string Store;
        public string TransactionID;
        public string Payload;

        /// <summary>
        /// Create Store-specific purchase data object properties from json
        /// </summary>
        public static GooglePurchase FromJson(string json)
        {
            GooglePurchase googlePurchase = JsonUtility.FromJson<GooglePurchase>(json);
            // Payload is a JSON string inside the outer JSON, so it needs its own parse pass.
            googlePurchase.PayloadData = BackEnd.Value.PayloadData.FromJson(googlePurchase.Payload);
            return googlePurchase;
        }
    }

    /// <summary>
    ///Google 인앱 결제 유효성 체크를 위한 Payload Data
    /// </summary>
    internal class PayloadData
    {
        public PurchaseData PurchaseData;
        public string signature;
        public string json;

        /// <summary>
        /// Create Google-specific GooglePayload object properties from json
        /// </summary>
        public static PayloadData FromJson(string json)
        {
            PayloadData payload = JsonUtility.FromJson<PayloadData>(json);
            // The json field is a third nested JSON string holding the receipt fields, parsed here
            // into PurchaseData.
            payload.PurchaseData = JsonUtility.FromJson<PurchaseData>(payload.json);
            return payload;
        }
    }

    /// <summary>
    /// Google 인앱 결제 유효성 체크를 위한 Receipt
    /// </summary>
    internal class PurchaseData
    {
        public string orderId;
        public string packageName;
        public string productId;
        /// <summary>
        /// Kept as long because the receipt's time value can exceed the int range.
        /// </summary>
        public long purchaseTime;
        public int purchaseState;
        public string purchaseToken;
    }
}
