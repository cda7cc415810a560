// Stand-in for the Prime31 Facebook plug-in for Android: login always opens a session and a share
// dialog always succeeds after printing to standard output the fields it would post. Both answer
// on a later frame, as the real ones do.
using System;
using System.Collections.Generic;

namespace Prime31
{
    public static class FacebookAndroid
    {
        private static bool sessionValid;

        public static bool isSessionValid()
        {
            return sessionValid;
        }

        public static void login()
        {
            FacebookAnswers.Queue(() =>
            {
                sessionValid = true;
                Console.WriteLine("facebook: logged in");
                FacebookManager.RaiseSessionOpened();
            });
        }

        public static void showFacebookShareDialog(Dictionary<string, object> parameters)
        {
            Console.WriteLine("facebook: share dialog");
            foreach (KeyValuePair<string, object> field in parameters)
            {
                Console.WriteLine("  " + field.Key + ": " + field.Value);
            }
            FacebookAnswers.Queue(() => FacebookManager.RaiseShareDialogSucceeded(new Dictionary<string, object>()));
        }
    }
}
