// Plays the engine's part for one run of the game, sending messages in Unity's order.
using System;

var manager = new NotificationManager();
manager.SendMessage("Awake");
manager.SendMessage("OnApplicationPause", false);
manager.SendMessage("Start");
Console.WriteLine("NotifyGift: " + UnityEngine.PlayerPrefs.GetString("NotifyGift"));

// The next scene brings its own copy.
var copy = new NotificationManager();
copy.SendMessage("Awake");
Console.WriteLine("Copy destroyed: " + copy.gameObject.destroyed);

manager.SendMessage("OnApplicationPause", true);
manager.SendMessage("OnApplicationPause", false);
manager.SendMessage("OnApplicationQuit");
