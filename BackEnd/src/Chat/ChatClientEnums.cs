using System.Net.Sockets;

namespace BackEnd.Chat
{
    enum ChatClientState
    {
        Cleaned = 0,
        Connecting,
        Connected,
        Disconnecting,
        Disconnected,
    }

    enum ContentProtocol : sbyte
    {
        Raw = 1,
        Chat = 2,
    }

    /// <summary>
    /// Values after C2S_Authenticate are numbered in sequence, so adding or reordering members
    /// changes their wire values.
    /// </summary>
    enum InternalProtocol : sbyte
    {
        Reserve = 0, // 시작을 Reserve 로

        C2S_Authenticate = 1, // 고객측에서 인증 이벤트를 보낸다
        S2C_NotifyEnvironment, // 인증 이후 서버에서 고객에게 주는 정보
        S2C_AuthenticateFailed, // 인증 실패

        C2S_ToSession,
        C2S_ToChannel, // 채널로 보내기
        S2C_Relay, // 해당 채널의 사용자가 보냄

        S2C_GracefulShutdown, // 서버가 연결을 끊기 직전 별도 타입의 메시지 주기

        S2C_SessionListInChannel, // 이름은 session list in channel 이지만 해당 이벤트가 발생가능한 구조는 다음이 전부이다, 채널 입장에 의한 세션 리스트, 채널 퇴장에 의한 세션 리스트
        S2C_SessionJoinedChannel, // add or update single session
        S2C_SessionLeaveChannel, // delete single session
    };
}
