using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Bridge to the phone's native side (ads, store, leaderboards, rating, quit). It makes itself on
/// first use. A request's callback is kept until the native side answers it, once, on the main
/// thread in a later frame.
/// </summary>
public class ExternalInterfaceHandler : MonoBehaviour {

	public delegate void ReceivedCallBack(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus);

	static ExternalInterfaceHandler sInstance;
	// Static, so they outlive a scene change, after which the handler is made again.
	static Dictionary<int, ReceivedCallBack> sCallbacks = new Dictionary<int, ReceivedCallBack>();
	static int sLastRequest;
	static eEXTERNAL_Build_Type sBuildType = eEXTERNAL_Build_Type.Free;
	// Off until a screen turns it on.
	static eEXTERNAL_BackGround_FullAds sBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate;

	public static ExternalInterfaceHandler Instance
	{
		get
		{
			// A handler destroyed by a scene change equals null, so a new one is made.
			if(sInstance == null)
			{
				GameObject go = new GameObject("ExternalInterfaceHandler");
				sInstance = go.AddComponent<ExternalInterfaceHandler>();
			}
			return sInstance;
		}
	}

	public eEXTERNAL_Build_Type BuildType
	{
		get { return sBuildType; }
	}

	/// <summary>
	/// While Activate, coming back from the background shows a full-screen ad.
	/// </summary>
	public eEXTERNAL_BackGround_FullAds ExternalBackGroundAds
	{
		get { return sBackGroundAds; }
		set { sBackGroundAds = value; }
	}

	void Awake()
	{
		if(sInstance == null)
			sInstance = this;
		StartCoroutine(CountFrames());
	}

	IEnumerator CountFrames()
	{
		while(true)
		{
			yield return new WaitForEndOfFrame();
			NativeSide.FrameEnded();
		}
	}

	void Update()
	{
		NativeSide.AnswerDue(this);
	}

	void OnApplicationPause(bool paused)
	{
		if(!paused && sBackGroundAds == eEXTERNAL_BackGround_FullAds.Activate)
		{
			SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, string.Empty, null);
		}
	}

	public void SendRequest(eEXTERNAL_REQ_TYPE reqType, string data, ReceivedCallBack callback)
	{
		// 0 tells the native side that no answer is wanted.
		int request = 0;
		if(callback != null)
		{
			request = ++sLastRequest;
			sCallbacks[request] = callback;
		}
		NativeSide.Request(request, reqType, data);
	}

	/// <summary>
	/// The native side's answer to request number <paramref name="request"/>: calls its callback once.
	/// </summary>
	internal void ReceiveAnswer(int request, eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
	{
		ReceivedCallBack callback;
		if(!sCallbacks.TryGetValue(request, out callback))
			return;
		sCallbacks.Remove(request);
		callback(reqType, requestedId, receivedStatus);
	}

	/// <summary>
	/// The native side's report, after Initialize, of which build this is.
	/// </summary>
	internal void ReceiveBuildType(eEXTERNAL_Build_Type buildType)
	{
		sBuildType = buildType;
	}

	/// <summary>
	/// Back to the state of a fresh start (for NativeSide.Reset, between tests).
	/// </summary>
	internal static void Forget()
	{
		sInstance = null;
		sCallbacks.Clear();
		sBuildType = eEXTERNAL_Build_Type.Free;
		sBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate;
	}
}
