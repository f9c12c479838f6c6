/*
 * Holds six string fields for client authentication, each starting as empty rather than null.
 * Clone returns a new instance holding the same string references. Message.Write(AuthClientInfo)
 * sends the fields in declaration order.
 */
using System;
using BackEnd;

namespace BackEnd.Chat
{
    public class AuthClientInfo : ICloneable
    {
        public String ClientAppId = String.Empty;
        public String AccessToken = String.Empty;
        public String OsVersion = String.Empty;
        public String Device = String.Empty;
        public String ClientDate = String.Empty;
        public String Signature = String.Empty;

        public object Clone()
        {
            return new AuthClientInfo()
            {
                ClientAppId = this.ClientAppId,
                AccessToken = this.AccessToken,
                OsVersion = this.OsVersion,
                Device = this.Device,
                ClientDate = this.ClientDate,
                Signature = this.Signature
            };
        }
    }
}
