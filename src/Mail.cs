/*
 * Passes an email's address, subject and body, plus a chooser title, to a static sendMail method
 * of an Android Java plugin class.
 */
using UnityEngine;

public class Mail : MonoBehaviour {

    public static void SendMail(string email, string subject, string body)
    {
        string title = "Send via...";
        // The using block disposes the Java class handle after the single call.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.mycompany.mail.Plugin"))
        {
            jc.CallStatic("sendMail", email, subject, body, title);
        }
    }

    private void OnMailFinished(string result)
    {
        switch (result)
        {
            case "-1":
                break;
            case "2":
                break;
            default:
                break;
        }
    }
}
