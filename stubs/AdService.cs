// Plain stand-in for the phone's ad service (Java class com.sdkcallsep.UnityCallOnline). It shows no
// ads: it records what the game asked for (Asked, also written to standard output), plays every
// rewarded video as watched ("1" to the handle on the next frame), and keeps the shown video icon and
// its rectangle (screen pixels) for the touch check.
using System;
using System.Collections.Generic;

namespace com.sdkcallsep
{
    public static class UnityCallOnline
    {
        public static readonly List<string> Asked = new List<string>();
        public static object activity;
        public static string handleName;
        public static string iconShown;
        public static int iconX, iconY, iconWidth, iconHeight;

        static void Ask(string what)
        {
            Asked.Add(what);
            Console.WriteLine("[ad service] " + what);
        }

        public static void init(object currentActivity) => activity = currentActivity;
        public static void setHandleName(object currentActivity, string name) => handleName = name;
        public static void showFullAd(object currentActivity, string type) => Ask("showFullAd " + type);
        public static void shareFb(object currentActivity) => Ask("shareFb");
        public static void showExitDialog(object currentActivity, string message) => Ask("showExitDialog " + message);
        public static void toast(string message) => Ask("toast " + message);
        public static void showAlertDialog(string message) => Ask("showAlertDialog " + message);

        public static void showVideo(object currentActivity, string type)
        {
            Ask("showVideo " + type);
            com.unity3d.player.UnityPlayer.UnitySendMessage(handleName, "handleResult", "1");
        }

        public static void showVideoIcon(string imageName, string position, int x, int y, int width, int height, bool animation)
        {
            iconShown = imageName;
            iconX = x; iconY = y; iconWidth = width; iconHeight = height;
        }

        public static void hiddenVideoIcon() => iconShown = null;

        public static bool checkVideoIconClickAttention(float x, float y, string name) =>
            iconShown != null && x >= iconX && x <= iconX + iconWidth && y >= iconY && y <= iconY + iconHeight;
    }
}
