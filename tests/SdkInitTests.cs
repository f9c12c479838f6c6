using System.Net;
using BackEnd;
using Xunit;

// Backend.Initialize against the stand-in server: the settings check, the tokens restored from PlayerPrefs, the callback.
[Collection("server")]
public class SdkInitTests
{
    readonly ServerFixture fixture;

    public SdkInitTests(ServerFixture fixture)
    {
        this.fixture = fixture;
    }

    [Fact]
    public void InitializeChecksTheSettingsRestoresTheSavedTokenAndCallsBack()
    {
        Assert.True(Backend.IsInitialized);
        Assert.True(fixture.InitializeCalledBack);
        // The first call after Initialize ran on the token saved in PlayerPrefs.
        Assert.True(fixture.UserInfoAfterInitialize.IsSuccess(), fixture.UserInfoAfterInitialize.ToString());
        Assert.Equal(fixture.RestoredGamerInDate, fixture.UserInfoAfterInitialize.GetReturnValuetoJSON()["row"]["inDate"].ToString());
        // The saved refresh token is restored too: logging in with the saved tokens keeps the session.
        Assert.True(fixture.LoginAfterInitialize.IsSuccess(), fixture.LoginAfterInitialize.ToString());
        Assert.Equal(fixture.RestoredGamerInDate, fixture.UserInfoAfterLogin.GetReturnValuetoJSON()["row"]["inDate"].ToString());

        // Initializing again only calls back.
        bool calledBack = false;
        Backend.Initialize(() => calledBack = true);
        Assert.True(calledBack);
        Assert.True(Backend.IsInitialized);
    }

    [Fact]
    public void TheServerRefusesAWrongSigningKeyOrSignature()
    {
        HttpWebRequest check = (HttpWebRequest)WebRequest.Create(fixture.Server.Url + "/game/setting/v1");
        check.Headers.Add("client_app_id", fixture.ClientAppId);
        check.Headers.Add("client_signature_key", "wrong");
        Assert.Equal(HttpStatusCode.Unauthorized, Refused(check));

        HttpWebRequest time = (HttpWebRequest)WebRequest.Create(fixture.Server.Url + "/data/time/v1");
        time.Headers.Add("client_app_id", fixture.ClientAppId);
        time.Headers.Add("signature", "0123456789abcdef");
        Assert.Equal(HttpStatusCode.Unauthorized, Refused(time));
    }

    static HttpStatusCode Refused(HttpWebRequest request)
    {
        WebException refused = Assert.Throws<WebException>(() => request.GetResponse());
        return ((HttpWebResponse)refused.Response).StatusCode;
    }
}
