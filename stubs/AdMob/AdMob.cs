// Stand-in for the AdMob ad service plug-in: an interstitial is ready as soon as it is requested,
// and showing it prints a line to standard output in place of the full-screen ad.
using System;
using UnityEngine;

namespace com.lantavik
{
    public static class AdMob
    {
        private static bool interstitialReady;

        public static void init(string bannerId, string interstitialId)
        {
            Debug.Log("AdMob init: " + bannerId);
        }

        public static void requestInterstital(string bannerId, string interstitialId)
        {
            interstitialReady = true;
        }

        public static bool isInterstitalReady()
        {
            return interstitialReady;
        }

        public static void displayInterstital()
        {
            if (!interstitialReady)
            {
                Debug.Log("AdMob: no interstitial ready to show");
                return;
            }
            interstitialReady = false;
            Console.WriteLine("ad: interstitial shown");
        }
    }
}
