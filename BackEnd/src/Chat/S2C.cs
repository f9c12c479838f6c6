namespace BackEnd.Chat
{
    /// <summary>
    /// The server-to-client messages ChatClient handles, with the values of the matching
    /// InternalProtocol members.
    /// </summary>
    enum S2C : sbyte
    {
        NotifyEnvironment = InternalProtocol.S2C_NotifyEnvironment,
        AuthenticateFailed = InternalProtocol.S2C_AuthenticateFailed,
        Relay = InternalProtocol.S2C_Relay,
        SessionListInChannel = InternalProtocol.S2C_SessionListInChannel,
        SessionJoinedChannel = InternalProtocol.S2C_SessionJoinedChannel,
        SessionLeaveChannel = InternalProtocol.S2C_SessionLeaveChannel,
    }
}
