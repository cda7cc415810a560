/*
 * Fetches a comma-separated ad list, picks one entry at random, downloads its image and shows it
 * as a tappable button that opens a store page. Loadfromweb retries until the list's first field
 * is 1, then hands off to loadImage, which picks and downloads a new image every 30 seconds. The
 * coroutines and Update share the field loaded: 1 means an image is ready, Update sets 2 once it
 * is shown, and 3 is set after each wait unless faseMenu is 4.
 */
using UnityEngine;
using System.Collections;
using pumpkin.swf;  

public class loadAd : MonoBehaviour {

	private WWW www;
	
	public int loaded;	
	private Vector3 scale = new Vector3(1,1,0);
	private Vector2 pivotPoint;
	private string[] data;
	private string link;
	public WWW image;
	public string bundleName;
	private Rect rectangulo;
	private WWW imageAux;
	public UIButton adBoton;
	private float factor;

	private int numeroTimesOut;
	
	private Camera cameraAd;
	
	void Start () {
		DontDestroyOnLoad(transform);		
			
		Application.LoadLevelAdditive("UIContenedor");
		
		// The scale is the same on both axes and comes from screen height: at 1280 pixels tall, x
		// and y both become 2.
		scale.y = Screen.height/640f;
		scale.x = scale.y;
		StartCoroutine(Loadfromweb());
	}
	
    IEnumerator Loadfromweb(){ 
    	
		bool ejecutar = false;
		// While an ad is on screen (loaded 2), the download is skipped and the retry path runs.
		if(loaded != 2)
		{
    		www = new WWW("https://s3.amazonaws.com/mobile.lantavik.com/gameHTML/"+bundleName+".html");	
		
        	yield return www;

        	if (www.isDone){
				data = www.text.Split(',');
				
				try{
				if(int.Parse(data[0]) == 1)
				{
					ejecutar = true;	
				}
				}catch (System.FormatException){
					ejecutar = false;
					// After five counted parse failures, the next wait is 30 seconds and the count
					// starts again.
					numeroTimesOut = numeroTimesOut+1;
				}
        	}else{
				ejecutar = false;
			}
		}
		if(!ejecutar)
		{
			if(numeroTimesOut < 5)
			{
				yield return new WaitForSeconds(5);	
			}else{
				numeroTimesOut = 0;
				yield return new WaitForSeconds(30);	
			}
			if(staticVars.faseMenu != 4)
			{
				loaded = 3;
			}
			StartCoroutine(Loadfromweb());	
		}else{
			if(staticVars.faseMenu != 4)
			{
				loaded = 3;
			}
			StartCoroutine(loadImage());					
		}
 	} 
	
	IEnumerator loadImage(){ 
	
    	// data holds triples of flag, image address and store id. With six fields there are two
    	// triples, so random is 0 or 1.
    	int random = (Random.Range(0,data.Length/3));
		Debug.Log("EL LOADED "+loaded+" EL LENGHT "+data.Length/3+" Y EL RANDOM "+random);		
    	if(loaded != 2 )
		{
			if(int.Parse(data[0+random*3]) == 1)
			{
    			image = new WWW(data[1+random*3]);	
			
		        yield return image;
		
				imageAux = image;
				
		        link = "http://play.google.com/store/apps/details?id="+data[2+random*3];
        		loaded = 1;
			}
		}
		yield return new WaitForSeconds(30);	
		if(staticVars.faseMenu != 4)
		{
			loaded = 3;
		}
		StartCoroutine(loadImage());
 	} 
	
	void Update(){
		// A ready image is shown only while faseMenu is neither 0 nor 4 and the menu is marked
		// loaded. Setting loaded to 2 first keeps this block from running again on the next frame.
		if(loaded == 1 && staticVars.faseMenu != 0 && staticVars.menuCargado && staticVars.faseMenu != 4)
		{
			loaded = 2;
			
			Debug.Log(Screen.width);
			
       	 	Texture2D tex = imageAux.texture;
			if(adBoton == null)
			{
				adBoton = UIButton.create("adPic.png", "adPic.png", 0, 0);
				adBoton.onTouchDown += adBoton_onTouchDown;
			
				cameraAd = GameObject.Find("UICamera").GetComponent<Camera>();
			}
			else
			{
				// Each read of imageAux.texture makes a new texture, so the last banner's one is freed.
				Destroy(adBoton.manager.material.mainTexture);
			}
			
				adBoton.scale = scale;
				adBoton.position = new Vector3((Screen.width-(int)adBoton.width),0,0);
			
			adBoton.manager.material.mainTexture = tex;
		}
	}
	void adBoton_onTouchDown (UIButton obj)
	{
		if(staticVars.faseMenu != 4 && cameraAd.enabled)
		{
			Application.OpenURL(link);
		}
	} 
}
