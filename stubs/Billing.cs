// Stand-in for the phone's billing service (Java class paycom.paysepnew.PayCallOnline). It takes no
// payment: every charge is answered unpaid ("0,payid,payStr") to the handle on the next frame.
namespace paycom.paysepnew
{
    public static class PayCallOnline
    {
        public static object activity;
        public static string handleName;

        public static void onCreate(object currentActivity) => activity = currentActivity;
        public static void setHandleName(string name) => handleName = name;
        public static void doCharge(int payid) => doCharge(payid, "");
        public static void doCharge(int payid, string payStr) =>
            com.unity3d.player.UnityPlayer.UnitySendMessage(handleName, "handleResult", "0," + payid + "," + payStr);
    }
}
