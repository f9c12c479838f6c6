/*
 * Checks the server time, server status, latest version and Google hash calls in both their
 * returning and callback forms against the shared test server. Tests that change server state (its
 * clock, a setting, or whether it runs) restore it in a finally block. That matters because every
 * test in the "server" collection uses the same server.
 */
using System;
using System.Globalization;
using BackEnd;
using LitJson;
using Xunit;

// Backend.Utils: server time, server status, latest version, Google hash; and 408 when no server answers.
[Collection("server")]
public class SdkUtilsTests
{
    /// <summary>
    /// The one server instance that is shared by the whole "server" collection.
    /// </summary>
    readonly ServerFixture fixture;

    public SdkUtilsTests(ServerFixture fixture)
    {
        this.fixture = fixture;
    }

    [Fact]
    public void ServerTimeComesFromTheServerClock()
    {
        DateTime fixedTime = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc);
        // A fixed UTC instant lets the test compare exact equality instead of a tolerance.
        fixture.Server.Clock = () => fixedTime;
        try
        {
            JsonData json = Backend.Utils.GetServerTime().GetReturnValuetoJSON();
            // The parsed value is converted to UTC before it is compared with the UTC instant.
            Assert.Equal(fixedTime, DateTime.Parse(json["utcTime"].ToString()).ToUniversalTime());
            // The callback form goes through Wait, which fails if no result arrives within 20
            // seconds.
            BackendReturnObject viaCallback = ServerFixture.Wait(cb => Backend.Utils.GetServerTime(cb));
            Assert.Equal(fixedTime, DateTime.Parse(viaCallback.GetReturnValuetoJSON()["utcTime"].ToString()).ToUniversalTime());
        }
        finally
        {
            fixture.Server.Clock = () => DateTime.UtcNow;
        }
        DateTime now = DateTime.Parse(Backend.Utils.GetServerTime().GetReturnValuetoJSON()["utcTime"].ToString()).ToUniversalTime();
        // With the real clock restored, server time must be within one minute of the local clock.
        Assert.True(Math.Abs((now - DateTime.UtcNow).TotalMinutes) < 1);
    }

    [Fact]
    public void ServerStatusAndLatestVersion()
    {
        Assert.Equal(0, (int)Backend.Utils.GetServerStatus().GetReturnValuetoJSON()["serverStatus"]);
        // The status is restored to 0, the value the first assert expects, so later tests see the
        // default.
        fixture.Server.SetSetting("serverStatus", 2);
        try
        {
            Assert.Equal(2, (int)ServerFixture.Wait(cb => Backend.Utils.GetServerStatus(cb)).GetReturnValuetoJSON()["serverStatus"]);
        }
        finally
        {
            fixture.Server.SetSetting("serverStatus", 0);
        }

        JsonData version = Backend.Utils.GetLatestVersion().GetReturnValuetoJSON();
        Assert.Equal("1.0.0", version["version"].ToString());
        Assert.Equal(1, (int)version["type"]);
        Assert.Equal("1.0.0", ServerFixture.Wait(cb => Backend.Utils.GetLatestVersion(cb)).GetReturnValuetoJSON()["version"].ToString());
    }

    [Fact]
    public void GoogleHashComesFromTheDevice()
    {
        Assert.False(string.IsNullOrEmpty(Backend.Utils.GetGoogleHash()));
    }

    [Fact]
    public void NoServerAnswerGives408()
    {
        fixture.Server.Stop();
        try
        {
            BackendReturnObject bro = Backend.Utils.GetServerTime();
            Assert.Equal("408", bro.GetStatusCode());
            Assert.False(bro.IsSuccess());
            Assert.Equal("408", ServerFixture.Wait(cb => Backend.Utils.GetServerStatus(cb)).GetStatusCode());
        }
        finally
        {
            fixture.Server.Start();
        }
        // A successful call after Start shows the SDK reaches the server again.
        Assert.True(Backend.Utils.GetServerTime().IsSuccess());
    }
}
