/*
 * Wraps the AdMob banner and interstitial calls and handles the share button. On mobile,
 * compartirFace detaches the button's click listener and builds share parameters for a game over
 * or a finished track. It logs in first when no session is valid and shares once the session
 * opens; each dialog outcome reattaches the listener. On the PC build it logs an analytics screen
 * and opens a web page instead. The parameters field carries the share data from the click to the
 * session handler.
 */
using System.Collections.Generic;
using pumpkin.display;
using pumpkin.events;
using UnityEngine;
using com.lantavik;
using Prime31;

public static partial class staticVars
{
    //iniciar anuncios AdMob
    public static void iniAds()
    {
        AdMob.init("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_BANNER_ID");
    }

    //cargar ad
    public static void preparaInterAd()
    {
        // Call interAdListo before muestraInterAd to check that the requested interstitial has
        // arrived.
        AdMob.requestInterstital("YOUR_ADMOB_INTERSTITIAL_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
    }

    //saber si ya cargo
    public static bool interAdListo()
    {
        // Returns the plug-in's readiness unchanged.
        if (AdMob.isInterstitalReady())
        {
            return true;
        }
        return false;
    }

    //mostrar
    public static void muestraInterAd()
    {
        AdMob.displayInterstital();
    }

    public static void entrarFacebook(Dictionary<string, object> parameters)
    {
        // The dialog opens first, then the outcome handlers are attached; all three restore the
        // share button.
        FacebookAndroid.showFacebookShareDialog(parameters);
        FacebookManager.dialogFailedEvent += FacebookManager_dialogFailedEvent;
        FacebookManager.shareDialogFailedEvent += FacebookManager_shareDialogFailedEvent;
        FacebookManager.shareDialogSucceededEvent += FacebookManager_shareDialogSucceededEvent;
    }

    private static void FacebookManager_shareDialogFailedEvent(P31Error obj)
    {
        // The click listener removed in compartirFace goes back after failure and success alike,
        // so the button works again.
        facebookButton.addEventListener(MouseEvent.CLICK, compartirFace);   
    }

    private static void FacebookManager_shareDialogSucceededEvent(Dictionary<string, object> obj)
    {
        facebookButton.addEventListener(MouseEvent.CLICK, compartirFace); 
    }

    private static void FacebookManager_dialogFailedEvent(P31Error obj)
    {
        facebookButton.addEventListener(MouseEvent.CLICK, compartirFace); 
    }

    public static void compartirFace(CEvent e)
    {
        if (!pcVersion)
        {
            // The listener stays off while the share is pending, so further clicks open nothing.
            facebookButton.removeEventListener(MouseEvent.CLICK, compartirFace);

            // "GAME OVER" picks the playing text. Any other value picks the completion text, with
            // the formatted score and starsAux stars. Both use a picture for currentLevel.
            if (tipoShare == "GAME OVER")
            {
                parameters=new Dictionary<string, object> {{
    "link", "http://play.google.com/store/apps/details?id=com.lantavik.rally_car_drift_racing_3d"},{ 
    "name", "Rally Car Drift Racing 3D"},{ 
    "picture", "https://s3.amazonaws.com/RallyCarDriftRacing3D/bf0"+currentLevel+".png"},{ 
    "caption", "Playing this track"},{ 
    "description", "I'm playing this track on Rally Car Drift Racing 3D, want to join me? just download it and play! "}}; 
            }
            else
            {
                 parameters=new Dictionary<string, object> {{
                     "link", "http://play.google.com/store/apps/details?id=com.lantavik.rally_car_drift_racing_3d"},{ 
                     "name", "Rally Car Drift Racing 3D"},{ 
                     "picture", "https://s3.amazonaws.com/RallyCarDriftRacing3D/bf0"+currentLevel+".png"},{ 
                     "caption", "Just completed this track!"},{ 
                     "description", " I just finish this track on Rally Car Drift Racing 3D with "+configScore(score.ToString())+" points and got "+starsAux+" stars to unlock new cars!, want to join me? just download it and play!"}};            
            }

            // With no valid session it logs in and returns; the share is sent from the
            // session-opened handler with the stored parameters.
            if (!FacebookAndroid.isSessionValid())
            {
                FacebookAndroid.login();
                FacebookManager.sessionOpenedEvent += FacebookManager_sessionOpenedEvent;
                return; 
            }

            entrarFacebook(parameters);         
        }
        else
        {
            //check if GoogleAnalytics package is installed and hit new screen for load
            if (GoogleAnalytics.instance)
            {
                GoogleAnalytics.instance.LogScreen(gameName + "/Get On Google Play Button");
            }

            Application.OpenURL("http://www.gamestudio.example/android.php?utm_campaign="+gameNameLink+"&utm_source=MOBILE");
        }
    }

    private static void FacebookManager_sessionOpenedEvent()
    {
        // Uses the parameters that compartirFace stored before logging in.
        entrarFacebook(parameters);        
    }
}
