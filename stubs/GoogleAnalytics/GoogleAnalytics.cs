// Stand-in for the Google Analytics plug-in: logging a screen prints its name to standard output.
using System;
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
    public static GoogleAnalytics instance;

    private void Awake()
    {
        instance = this;
    }

    public void LogScreen(string title)
    {
        Console.WriteLine("analytics: " + title);
    }
}
