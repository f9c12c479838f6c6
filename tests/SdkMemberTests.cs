/*
 * Drives account flows through Backend.BMember against the shared server and checks status codes
 * and the user row of the SDK's current session. The SDK holds one global session, so every
 * assertion reads UserRow right after the call that set that session. The xunit "server"
 * collection keeps these tests from running alongside the other classes that move that same
 * session. Blocking calls and their callback forms are mixed, and the callback ones are awaited
 * through ServerFixture.Wait.
 */
using System;
using BackEnd;
using LitJson;
using Xunit;

// Accounts through Backend.BMember: sign-up, login, tokens, logout, nickname, user info, federation, check user, sign-out.
[Collection("server")]
public class SdkMemberTests
{
    readonly ServerFixture fixture;

    public SdkMemberTests(ServerFixture fixture)
    {
        this.fixture = fixture;
    }

    /// <summary>
    /// Reads the current session's user row. It asserts success first, so a failed call reports its
    /// reply text instead of failing later on a missing key.
    /// </summary>
    static JsonData UserRow()
    {
        BackendReturnObject bro = Backend.BMember.GetUserInfo();
        Assert.True(bro.IsSuccess(), bro.ToString());
        return bro.GetReturnValuetoJSON()["row"];
    }

    [Fact]
    public void SignUpLoginRefreshAndLogout()
    {
        string id = ServerFixture.NewId("member");
        // A new custom id signs up with 201 and is logged in at once, so UserRow reads the new
        // account straight away.
        BackendReturnObject signUp = Backend.BMember.CustomSignUp(id, "pw");
        Assert.Equal("201", signUp.GetStatusCode());
        Assert.Equal(fixture.Server.GamerInDate(id), UserRow()["inDate"].ToString());
        // A new account has no nickname yet, so the row's nickname is JSON null.
        Assert.Null(UserRow()["nickname"]);

        // A repeated sign-up answers 409. A wrong password and an unknown id both answer 404, so
        // the status alone does not tell the two apart.
        Assert.Equal("409", Backend.BMember.CustomSignUp(id, "pw").GetStatusCode());
        Assert.Equal("404", Backend.BMember.CustomLogin(id, "wrong").GetStatusCode());
        Assert.Equal("404", Backend.BMember.CustomLogin(id + "-unknown", "pw").GetStatusCode());

        Assert.Equal("200", Backend.BMember.CustomLogin(id, "pw").GetStatusCode());
        Assert.Equal(fixture.Server.GamerInDate(id), UserRow()["inDate"].ToString());

        // Refreshing and then logging in with the refreshed token must land on the same gamer as
        // before.
        Assert.True(Backend.BMember.RefreshTheBackendToken().IsSuccess());
        Assert.True(Backend.BMember.LoginWithTheBackendToken().IsSuccess());
        Assert.Equal(fixture.Server.GamerInDate(id), UserRow()["inDate"].ToString());

        // After Logout the SDK has no usable token, so an authorized call answers 401.
        Assert.True(Backend.BMember.Logout().IsSuccess());
        BackendReturnObject afterLogout = Backend.BMember.GetUserInfo();
        Assert.Equal("401", afterLogout.GetStatusCode());

        // Callback forms: the login's authorize code is exchanged by the caller's SaveToken.
        BackendReturnObject login = ServerFixture.Wait(cb => Backend.BMember.CustomLogin(id, "pw", cb));
        Assert.Equal("200", login.GetStatusCode());
        // SaveToken on the callback login's reply is what makes the following GetUserInfo read
        // this account.
        Assert.True(Backend.BMember.SaveToken(login).IsSuccess());
        BackendReturnObject info = ServerFixture.Wait(cb => Backend.BMember.GetUserInfo(cb));
        Assert.Equal(fixture.Server.GamerInDate(id), info.GetReturnValuetoJSON()["row"]["inDate"].ToString());
        Assert.True(ServerFixture.Wait(cb => Backend.BMember.RefreshTheBackendToken(cb)).IsSuccess());
        // After the callback refresh, a blocking call is expected to answer 401. The sign-up below
        // shows that a repeat id is still refused through the callback form.
        Assert.Equal("401", Backend.BMember.GetUserInfo().GetStatusCode());
        Assert.True(ServerFixture.Wait(cb => Backend.BMember.CustomSignUp(id, "pw", cb)).GetStatusCode() == "409");
    }

    [Fact]
    public void NicknamesAreCreatedUpdatedAndUnique()
    {
        // The nickname is the first 12 characters of a new id. The second player reuses the same
        // text to test uniqueness.
        string nick = ServerFixture.NewId("n").Substring(0, 12);
        fixture.NewPlayer("nick-a");
        Assert.True(Backend.BMember.CreateNickname(nick).IsSuccess());
        Assert.Equal(nick, UserRow()["nickname"].ToString());

        fixture.NewPlayer("nick-b");
        // A taken nickname is refused with 409 for both create and update. The second player may
        // still create a different name and then rename it.
        Assert.Equal("409", Backend.BMember.CreateNickname(nick).GetStatusCode());
        Assert.Equal("409", ServerFixture.Wait(cb => Backend.BMember.UpdateNickname(nick, cb)).GetStatusCode());
        Assert.True(ServerFixture.Wait(cb => Backend.BMember.CreateNickname(nick + "b", cb)).IsSuccess());
        Assert.True(Backend.BMember.UpdateNickname(nick + "c").IsSuccess());
        Assert.Equal(nick + "c", UserRow()["nickname"].ToString());
    }

    [Fact]
    public void FederationSignUpCheckUserEmailAndSignOut()
    {
        // A fresh federation token is unknown at first. CheckUserInBackend then answers 204, which
        // IsSuccess still counts as success.
        string google = "google-" + Guid.NewGuid().ToString("N");
        BackendReturnObject unknown = Backend.BMember.CheckUserInBackend(google, FederationType.Google);
        Assert.Equal("204", unknown.GetStatusCode());
        Assert.True(unknown.IsSuccess());

        // The first AuthorizeFederation signs up with 201 and logs in, and the row's
        // subscriptionType records the federation.
        Assert.Equal("201", Backend.BMember.AuthorizeFederation(google, FederationType.Google).GetStatusCode());
        string inDate = UserRow()["inDate"].ToString();
        Assert.Equal("google", UserRow()["subscriptionType"].ToString());
        Assert.Equal("200", ServerFixture.Wait(cb => Backend.BMember.CheckUserInBackend(google, FederationType.Google, cb)).GetStatusCode());
        Assert.True(Backend.BMember.UpdateEmail(google, FederationType.Google).IsSuccess());
        // UpdateEmail succeeds with the account's own token and answers 404 for a token no account
        // holds.
        Assert.Equal("404", Backend.BMember.UpdateEmail(google + "x", FederationType.Google).GetStatusCode());

        // The same federation token logs into the same account.
        Assert.Equal("200", Backend.BMember.AuthorizeFederation(google, FederationType.Google).GetStatusCode());
        Assert.Equal(inDate, UserRow()["inDate"].ToString());

        // After SignOut the session answers 401 and the token checks as unknown again with 204.
        Assert.True(Backend.BMember.SignOut("test").IsSuccess());
        Assert.Equal("401", Backend.BMember.GetUserInfo().GetStatusCode());
        Assert.Equal("204", Backend.BMember.CheckUserInBackend(google, FederationType.Google).GetStatusCode());
    }

    [Fact]
    public void ACustomAccountChangesToFederation()
    {
        string id = fixture.NewPlayer("change");
        string google = "google-" + Guid.NewGuid().ToString("N");
        // NewPlayer leaves a custom account logged in, and ChangeCustomToFederation binds the
        // token to that same account.
        Assert.True(Backend.BMember.ChangeCustomToFederation(google, FederationType.Google).IsSuccess());
        Assert.Equal("200", Backend.BMember.CheckUserInBackend(google, FederationType.Google).GetStatusCode());
        Assert.Equal("google", UserRow()["subscriptionType"].ToString());

        // The session goes on; the federation token now logs into that account.
        string inDate = UserRow()["inDate"].ToString();
        Assert.True(Backend.BMember.AuthorizeFederation(google, FederationType.Google).IsSuccess());
        Assert.Equal(inDate, UserRow()["inDate"].ToString());

        // A federation token already in use is refused.
        fixture.NewPlayer("change-b");
        // A second custom account asking for a token that is already bound gets 409.
        Assert.Equal("409", ServerFixture.Wait(cb => Backend.BMember.ChangeCustomToFederation(google, FederationType.Google, cb)).GetStatusCode());
    }
}
