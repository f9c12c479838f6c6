/*
 * Declares the callback signatures for exceptions, chat messages, channel join and leave results,
 * and channel session lists. Also defines ErrorInfo, which pairs a socket error code with a local
 * error category, a numeric code and a reason text. The three-argument From overloads funnel into
 * the four-argument one, which fills in whatever the caller left out.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;

namespace BackEnd.Chat
{
    public delegate void ExceptionEventHandler(Exception e);
    public delegate void ChatEventHandler(SessionInfo from, string message);
    public delegate void JoinChannelEventHandler(ErrorInfo info, SessionInfo session, SessionId channelId);
    public delegate void LeaveChannelEventHandler(ErrorInfo info, SessionInfo session, SessionId channelId);
    public delegate void SessionListInChannelHandler(List<SessionInfo> sessionList, SessionId channelId);

    public class ErrorInfo
    {
        public enum LocalErrorType
        {
            Success = 0,            // 로컬 에러: 없음
            InternalError,          // 로컬 에러: 내부 오류
            OccurException,         // 로컬 에러: 예외 발생
            BrokenReceiveStream,    // 로컬 에러: 수신 스트림 문제 발생
            RequestError,           // 전송이나 수신중 에러
            ConnectFailed,          // 서버 접속 실패
            DisconnectFromRemote,   // 서버에게 연결 끊어짐
            DisconnectFromLocal,    // 클라이언트가 해제함
            SslHandshakeFailed,     // SSL 핸드쉐이크 실패
            AuthenticationFailed,   // 인증 실패
        };

        public LocalErrorType ErrorType { get; set; }
        public SocketError SocketErrorCode { get; set; }
        public int ErrorCode { get; set; }
        public string Reason { get; set; }

        /// <summary>
        /// Shared success result, with every field at its zero or empty value.
        /// </summary>
        public readonly static ErrorInfo Success = new ErrorInfo()
        {
            ErrorType = LocalErrorType.Success,
            SocketErrorCode = SocketError.Success,
            ErrorCode = 0,
            Reason = String.Empty
        };

        /// <summary>
        /// Enum fields print by name. For example, a refused connect prints
        /// "SocketError:ConnectionRefused, ErrorType:ConnectFailed, ErrorCode:0, " followed by the
        /// reason.
        /// </summary>
        public override string ToString()
        {
            return String.Format(
                    "SocketError:{0}, ErrorType:{1}, ErrorCode:{2}, {3}",
                    SocketErrorCode, ErrorType, ErrorCode, Reason
                );
        }

        /// <summary>
        /// For callers with only a category; ErrorCode is left at 0.
        /// </summary>
        public static ErrorInfo From(SocketError sockError, LocalErrorType errorType, String reason)
        {
            return From(sockError, errorType, 0, reason);
        }

        /// <summary>
        /// For callers with only a numeric code; the category is always RequestError.
        /// </summary>
        public static ErrorInfo From(SocketError sockError, int errCode, String reason)
        {
            return From(sockError, LocalErrorType.RequestError, errCode, reason);
        }

        public static ErrorInfo From(SocketError sockError, LocalErrorType errorType, int errCode, String reason)
        {
            return new ErrorInfo()
            {
                SocketErrorCode = sockError,
                ErrorType = errorType,
                ErrorCode = errCode,
                Reason = reason
            };
        }
    }
}
