/*
 * Receives purchase results from the native payment layer on a singleton object that survives
 * scene loads. On success it marks ads as removed and hands the item string to a one-shot callback
 * set by SetCallback.
 */
using System;
using UnityEngine;

public class AdPayCallback : MonoBehaviour{ 
    
    private Action<String> callback = null;
    private static AdPayCallback mInstance;
    public static AdPayCallback Instance
    {
        get
        {
            return mInstance;
        }
    }
    void Awake(){
        Debug.Log("+++AdPayCallback Awake: " );
        mInstance = this;
        DontDestroyOnLoad(gameObject);
    }

	// Method called when buy over. e.g. "1,2301,ItemID":1
	public void handleResult(String result){
        Debug.Log("+++AdPayCallback handleResult: " + result);

        if (!string.IsNullOrEmpty(result)) {
			string[] args = result.Split(new char[] { ',' });
		
			if (args [0].Equals("1")) {
                Debug.Log("+++AdPayCallback payid : " + args[1]);
                Debug.Log("+++AdPayCallback payStr : " + args[2]);
                
                // Results that arrive with no registered callback are ignored, including the
                // ad-free flag. Clearing the callback afterwards means each registration is used
                // up by one success, e.g. "1,2301,X" passes X once.
                if (callback != null) {   
                    Evledex4Unity.Instance.SetAdFree();
                    callback(args[2]);
                    callback=null;
                }
			}
		}
	}

    public void SetCallback(Action<String> action)
    {
        callback = action;
        if (Evledex4Unity.Instance.isDebugMode)
        {
            Evledex4Unity.Instance.plusLog("Debug IAP 6000 Golds");
            callback("com.sylevik.zombieobjective_gold_d");
        }
            
    }
}
