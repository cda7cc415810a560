// Stand-in for the GameThrive push notification service: keeps the game's handler, and the host
// delivers a message through GameThrive.push as the push server would.
using System.Collections.Generic;

public static class GameThrive
{
    public delegate void NotificationReceived(string message, Dictionary<string, object> additionalData);

    private static NotificationReceived handler;

    public static void Init(NotificationReceived notificationHandler)
    {
        handler = notificationHandler;
    }

    /// <summary>
    /// The stand-in's own host entry: hands a message, with optional extra data, to the handler
    /// given to Init. Returns false when no handler has been set.
    /// </summary>
    public static bool push(string message, Dictionary<string, object> additionalData)
    {
        if (handler == null)
        {
            return false;
        }
        handler(message, additionalData);
        return true;
    }
}
