/*
 * Registers HandleNotification with GameThrive at start and keeps this object across scene loads.
 * Received notifications are only logged.
 */
using UnityEngine;
using System.Collections.Generic;

public class PushNotificationsAndroid : MonoBehaviour {

    void Start () {
        GameThrive.Init(HandleNotification);
        DontDestroyOnLoad(transform);
    }

    		
	static void HandleNotification(string message, Dictionary<string, object> additionalData){
		print ("GameControllerExample:HandleNotification");
		print(message);
		if (additionalData != null)
			print("ADITIONAL DATA: " + additionalData);
	}
}
