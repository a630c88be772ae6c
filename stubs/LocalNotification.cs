// Stand-in for the phone's local notification plug-in: there is no phone, so pending
// notifications are kept by id and each change is printed.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class LocalNotification {
    public enum NotificationExecuteMode { Inexact }

    public static Dictionary<int, (string title, string message, DateTime due)> pending = new Dictionary<int, (string, string, DateTime)>();

    public static void SendNotification(int id, long delay, string title, string message, Color32 bgColor, bool sound, bool vibrate, bool lights, string bigIcon, NotificationExecuteMode executeMode)
    {
        pending[id] = (title, message, DateTime.Now.AddSeconds(delay));
        Console.WriteLine("Notification " + id + " set for " + pending[id].due);
    }

    public static void CancelNotification(int id)
    {
        pending.Remove(id);
        Console.WriteLine("Notification " + id + " cancelled");
    }
}
