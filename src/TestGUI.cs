/*
 * Draws a test button that calls the static sendNotification method of an Android Java class,
 * passing sample texts and the value 5.
 */
using UnityEngine;

public class TestGUI : MonoBehaviour {


    void OnGUI()
    {
 
        if (GUI.Button(new Rect(5, 5, 300, 100), "Send Notification in 5 seconds"))
        {
            AndroidJavaObject callActivity = new AndroidJavaObject("com.zeljkosassets.notifications.Notifier");
            callActivity.CallStatic("sendNotification", "Test Name", "Test Title", "Test Label", 5);
        }

    }
}
