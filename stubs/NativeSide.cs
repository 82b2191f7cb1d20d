// Stand-in for the phone's native side (ads, store, leaderboards, rating, quit) behind
// ExternalInterfaceHandler: not the real thing. It reaches no ad, store or network; it prints each
// request and answers a frame later, through ExternalInterfaceHandler, those that carry a callback.
using System.Collections.Generic;
using UnityEngine;

public static class NativeSide
{
	/// <summary>
	/// Set by a test to make purchases answer "true" (paid); otherwise they answer "false".
	/// </summary>
	public static bool PayPurchases;
	/// <summary>
	/// The build type reported after Initialize; only a test changes it.
	/// </summary>
	public static eEXTERNAL_Build_Type BuildType = eEXTERNAL_Build_Type.Free;

	class Answer
	{
		public int request;
		public eEXTERNAL_REQ_TYPE reqType;
		public string data;
		public string status;
		public bool buildTypeReport;
		public int dueFrame;
	}

	static List<Answer> sAnswers = new List<Answer>();
	// Frames ended so far, counted by the handler at the end of each frame.
	static int sFrame;

	/// <summary>
	/// A request from ExternalInterfaceHandler; request 0 wants no answer.
	/// </summary>
	internal static void Request(int request, eEXTERNAL_REQ_TYPE reqType, string data)
	{
		Debug.Log(("request " + reqType + " " + data).TrimEnd());
		if(reqType == eEXTERNAL_REQ_TYPE.Initialize)
		{
			Answer report = new Answer();
			report.reqType = reqType;
			report.data = data;
			report.buildTypeReport = true;
			report.dueFrame = sFrame + 1;
			sAnswers.Add(report);
		}
		if(request != 0)
		{
			Answer answer = new Answer();
			answer.request = request;
			answer.reqType = reqType;
			answer.data = data;
			bool purchase = reqType == eEXTERNAL_REQ_TYPE.InAppNonConsumable || reqType == eEXTERNAL_REQ_TYPE.InAppConsumable;
			answer.status = purchase && !PayPurchases ? "false" : "true";
			answer.dueFrame = sFrame + 1;
			sAnswers.Add(answer);
		}
	}

	internal static void FrameEnded()
	{
		sFrame++;
	}

	/// <summary>
	/// Gives the handler the answers whose frame has come (requests of an earlier frame).
	/// </summary>
	internal static void AnswerDue(ExternalInterfaceHandler handler)
	{
		List<Answer> due = new List<Answer>();
		for(int i = 0; i < sAnswers.Count; i++)
		{
			if(sAnswers[i].dueFrame <= sFrame)
				due.Add(sAnswers[i]);
		}
		for(int i = 0; i < due.Count; i++)
		{
			Answer answer = due[i];
			sAnswers.Remove(answer);
			if(answer.buildTypeReport)
			{
				handler.ReceiveBuildType(BuildType);
			}
			else
			{
				Debug.Log("answer " + answer.reqType + (string.IsNullOrEmpty(answer.data) ? "" : " " + answer.data) + " " + answer.status);
				handler.ReceiveAnswer(answer.request, answer.reqType, answer.data, answer.status);
			}
		}
	}

	/// <summary>
	/// Forgets pending answers and the pay flag, and the handler's kept state (between tests).
	/// </summary>
	public static void Reset()
	{
		PayPurchases = false;
		BuildType = eEXTERNAL_Build_Type.Free;
		sAnswers.Clear();
		sFrame = 0;
		ExternalInterfaceHandler.Forget();
	}
}
