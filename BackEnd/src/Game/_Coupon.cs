/*
 * Lists coupons and redeems a coupon code against the server, using the shared ServerNetWork
 * instance. Each call has a blocking form that returns a BackendReturnObject and a callback form
 * that starts the request through BeginInvoke and routes completion to FinishChecker.resultCheck2
 * with the caller's isCompleted delegate. One lazily created instance is shared through
 * InitInstance.
 */
using BackEnd.Util;
using BackEnd.Value;

namespace BackEnd.Game
{
    public class _Coupon
    {
        private static _Coupon Instance;
        private static readonly object syncRoot = new object();

        /// <summary>
        /// Creates the shared instance once with a check–lock–recheck sequence, so concurrent first
        /// calls construct only one object.
        /// </summary>
        internal static _Coupon InitInstance()
        {
            if (Instance == null)
            {
                lock (syncRoot)
                {
                    if (Instance == null)
                    {
                        Instance = new _Coupon();
                    }
                }
            }

            return Instance;
        }

        /// <summary>
        /// 쿠폰 리스트
        /// </summary>
        /// <returns>
        /// 사용가능한 쿠폰 리스트 리턴 && 이미 사용했던 쿠폰도 리턴
        /// </returns>
        public BackendReturnObject CouponList()
        {
            // The list URL is a fixed constant, so the request takes no arguments.
            string requestUrl = URLS.COUPON_LIST_V2;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };

            return ServerNetWork.GetInstance().GET(requestArgument);
        }

        /// <summary>
        /// 쿠폰 사용하기
        /// </summary>
        /// <returns>
        /// 해당 보상, 오퍼링투 경로 리턴
        /// </returns>
        public BackendReturnObject UseCoupon(string couponCode)
        {
            // Redemption is a PUT to a fixed URL, and the code itself travels in the body.
            string requestUrl = URLS.COUPON_USE_V2;

            Param param = new Param();
            // The coupon code is sent as the "id" field rather than being appended to the URL.
            param.Add("id", couponCode);

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl,
                parameterList = param.GetValue()
            };

            return ServerNetWork.GetInstance().PUT(requestArgument);
        }

        /// <summary>
        /// 쿠폰 리스트
        /// </summary>
        /// <returns>
        /// 사용가능한 쿠폰 리스트 리턴 && 이미 사용했던 쿠폰도 리턴
        /// </returns>
        public void CouponList(FinishChecker.isCompleted isfinish)
        {
            string requestUrl = URLS.COUPON_LIST_V2;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };

            // Binds GET as an OFO2 delegate so it can be started without blocking the caller.
            FinishChecker.OFO2 OFO = ServerNetWork.GetInstance().GET;
            OFO.BeginInvoke(requestArgument, ar =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            }, null);
        }

        /// <summary>
        /// 쿠폰 사용하기
        /// </summary>
        /// <returns>
        /// 해당 보상, 오퍼링투 경로 리턴
        /// </returns>
        public void UseCoupon(string couponCode, FinishChecker.isCompleted isfinish)
        {
            string requestUrl = URLS.COUPON_USE_V2;

            Param param = new Param();
            param.Add("id", couponCode);

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl,
                parameterList = param.GetValue()
            };

            FinishChecker.OFO2 OFO = ServerNetWork.GetInstance().PUT;
            // BeginInvoke returns at once. When the PUT completes, the callback hands the result
            // to resultCheck2, which is the only way isfinish learns the outcome.
            OFO.BeginInvoke(requestArgument, ar =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            }, null);
        }


    }
}
