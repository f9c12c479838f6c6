using System.Collections;

namespace BackEnd.Util
{
    /// <summary>
    /// 서버 요청에 대한 데이터 리스트
    /// </summary>
    internal class RequestArgument
    {
		/// <summary>
		/// 요청에 필요한 파라메타 리스트
		/// </summary>
        internal SortedList parameterList { get; set; }

		/// <summary>
		/// 요청할 RequestUrl
		/// </summary>
        internal string RequestUrl { get; set; }
    }
}
