/// <summary>
/// Holds one chat message: the sender's nickname and the text. The three-argument constructor also
/// records the sender's session id.
/// </summary>
class ChatItem
{
    internal string Nickname;

    internal BackEnd.Chat.SessionId SessionId;

    internal string Contents;

    internal ChatItem(string nick, string cont)
    {
        this.Nickname = nick;
        this.Contents = cont;
    }

    internal ChatItem(string nick, BackEnd.Chat.SessionId id, string cont)
    {
        this.Nickname = nick;
        this.SessionId = id;
        this.Contents = cont;
    }
}
