// Stand-in for the Android notification plugin's class, which can't run here: keeps each
// notification and writes to the console what would show and when. No device is rebuilt.
using System.Collections.Generic;
using UnityEngine;

namespace com.zeljkosassets.notifications
{
    public class Notifier
    {
        public static readonly List<string> notifications = new List<string>();

        public static void sendNotification(string name, string title, string label, int delaySeconds)
        {
            string notification = title + ": " + label + " (" + name + ")";
            notifications.Add(notification);
            Debug.Log("Notification \"" + notification + "\" will show in " + delaySeconds + " s, at " + (Time.time + delaySeconds).ToString("0.00") + " s");
        }
    }
}
