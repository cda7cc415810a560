// Stand-in for the Prime31 Facebook plug-in's event hub. The stand-in never fails, so the two
// failure events are declared for the game's handlers but never raised.
using System;
using System.Collections.Generic;

namespace Prime31
{
    public static class FacebookManager
    {
#pragma warning disable 0067
        public static event Action<P31Error> dialogFailedEvent;
        public static event Action<P31Error> shareDialogFailedEvent;
#pragma warning restore 0067
        public static event Action sessionOpenedEvent;
        public static event Action<Dictionary<string, object>> shareDialogSucceededEvent;

        internal static void RaiseSessionOpened()
        {
            if (sessionOpenedEvent != null)
            {
                sessionOpenedEvent();
            }
        }

        internal static void RaiseShareDialogSucceeded(Dictionary<string, object> result)
        {
            if (shareDialogSucceededEvent != null)
            {
                shareDialogSucceededEvent(result);
            }
        }
    }
}
