/*
 * Sends NotificationManager the engine's messages and checks what it leaves in PlayerPrefs and in
 * the stub's pending notifications. xUnit builds a new instance for each test, so the constructor
 * gives each test no prefs file; pending is static and is never cleared.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class NotificationManagerTests {
    public NotificationManagerTests() { File.Delete("PlayerPrefs.txt"); }

    [Fact]
    public void OnlyTheFirstManagerIsKept()
    {
        var first = new NotificationManager();
        var copy = new NotificationManager();
        first.SendMessage("Awake");
        copy.SendMessage("Awake");
        Assert.True(first.gameObject.kept);
        Assert.False(first.gameObject.destroyed);
        Assert.True(copy.gameObject.destroyed);
    }

    [Theory]
    [InlineData("OnApplicationPause", true)]
    [InlineData("OnApplicationQuit", null)]
    public void LeavingSavesTheTimeAndSchedulesNotification(string message, object value)
    {
        new NotificationManager().SendMessage(message, value);
        // The leave time is stored as DateTime.ToBinary text, so it must parse back to a time
        // within the last minute.
        var saved = DateTime.FromBinary(long.Parse(PlayerPrefs.GetString("sysString")));
        Assert.InRange(DateTime.Now - saved, TimeSpan.Zero, TimeSpan.FromMinutes(1));
        // Id 2 must fall due about a day later; the 23.9-hour lower bound allows for the time the
        // test takes.
        Assert.InRange(LocalNotification.pending[2].due - DateTime.Now, TimeSpan.FromHours(23.9), TimeSpan.FromHours(24));
        Assert.Equal("Come Back & Get More Fun.", LocalNotification.pending[2].message);
    }

    [Theory]
    [InlineData(48, "OneDay")]
    [InlineData(23, "NO")]
    [InlineData(null, "NO")]
    public void ComingBackSetsGiftAndCancelsNotification(int? hoursAway, string gift)
    {
        // Being away 48 hours gives OneDay; 23 hours, or no saved time, gives NO.
        if (hoursAway != null)
            PlayerPrefs.SetString("sysString", DateTime.Now.AddHours(-hoursAway.Value).ToBinary().ToString());
        LocalNotification.pending[2] = ("", "", DateTime.Now);
        new NotificationManager().SendMessage("OnApplicationPause", false);
        Assert.Equal(gift, PlayerPrefs.GetString("NotifyGift"));
        Assert.False(LocalNotification.pending.ContainsKey(2));
    }
}
