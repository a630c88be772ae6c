/*
 * Keeps a single persistent object that records when the player leaves, schedules a 24-hour return
 * notification, and on return decides whether to grant a gift. Pausing or quitting stores the
 * current time in PlayerPrefs under "sysString" as a binary-encoded long and schedules
 * notification 2. Resuming re-runs Start to measure the time since that save, then writes "OneDay"
 * or "NO" to "NotifyGift".
 */
using System;
using UnityEngine;

public class NotificationManager : MonoBehaviour {
    DateTime currentDate;
    DateTime oldDate;
    TimeSpan difference;

    /// <summary>
    /// Static, so the flag outlives scene loads; the first object to wake sets it, and every later
    /// copy destroys itself.
    /// </summary>
    static bool instanceKept=false;

    void Awake()
    {
        if (!instanceKept)
        {
            DontDestroyOnLoad(this.gameObject);
            instanceKept = true;
        }
        else
            Destroy(this.gameObject);
    }

    void Start()
    {
        currentDate = System.DateTime.Now;

        // With no saved time, the default is the current time, so the difference starts at zero.
        oldDate = DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString("sysString", currentDate.ToBinary().ToString())));
        print("oldDate: " + oldDate);

        difference = currentDate.Subtract(oldDate);
        print("Difference: " + difference);
        print("Difference: " + difference.TotalSeconds);
        
    }


    void OnApplicationPause(bool PauseStatus)
    {
        
        
        if (PauseStatus == true) //when user exit game
        {
            PlayerPrefs.SetString("sysString", System.DateTime.Now.ToBinary().ToString());

            LocalNotification.SendNotification(
                                  2, //notification id
                                    86400,//seconds until trigger
                                    "Wildest Police Chase",//title
                                    "Come Back & Get More Fun.",//message
                                    new Color32(0xff, 0x44, 0x44, 255),//color 
                                    true,//sound
                                    true,//vibrate
                                    true,//light
                                    "notify_icon_big",//icon
                                  LocalNotification.NotificationExecuteMode.Inexact//iOS mode
                               );

            
        }
       
       else //while user in game
        {
            // Start re-reads the time saved at pause, so difference is the pause length; e.g. 25
            // hours gives 90000 seconds, at least 86400, so "OneDay" is stored.
            Start();
            if (difference.TotalSeconds >= 86400) //if user has not played the game since 24 hours
            {
                PlayerPrefs.SetString("NotifyGift", "OneDay");
            }
            else
                PlayerPrefs.SetString("NotifyGift", "NO");
            // Removes the reminder scheduled at pause, which shares id 2.
            LocalNotification.CancelNotification(2);
        }
    }

    void OnApplicationQuit()
    {
        PlayerPrefs.SetString("sysString", System.DateTime.Now.ToBinary().ToString());
        print("Quited");
        // Uses the same id 2 as the pause path.
        LocalNotification.SendNotification(
                                  2, //notification id
                                    86400,//seconds until trigger
                                    "Wildest Police Chase",//title
                                    "Come Back & Get More Fun.",//message
                                    new Color32(0xff, 0x44, 0x44, 255),//color 
                                    true,//sound
                                    true,//vibrate
                                    true,//light
                                    "notify_icon_big",//icon
                                  LocalNotification.NotificationExecuteMode.Inexact//iOS mode
                               );

    }
}
