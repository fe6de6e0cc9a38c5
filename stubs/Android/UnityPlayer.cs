/*
 * Stand-in for the phone's side of the Unity player (no phone here): UnityPlayer with the current
 * activity, and on that activity the UI thread, the dialogs and the Google billing store. The store
 * answers the game's "BillingListener" object by message, in its format: fields split by "|",
 * records ended by "endofline". It answers unpaid: the connection succeeds and the products are
 * listed, but a purchase fails and nothing is owned. Only a test may set m_paid; then a purchase
 * succeeds and is owned until it is consumed.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.unity3d.player
{
	public class UnityPlayer
	{
		public static UnityPlayerActivity currentActivity = new UnityPlayerActivity();

		public static void UnitySendMessage(string gameObject, string methodName, string message)
		{
			GameObject receiver = GameObject.Find(gameObject);
			if (receiver == null)
				Debug.Log("UnitySendMessage: no object " + gameObject);
			else
				receiver.SendMessage(methodName, message);
		}
	}

	public class UnityPlayerActivity
	{
		private const string EOF = "|endofline";
		public bool m_paid;
		private string[] m_products = new string[0];
		private readonly List<string> ml_owned = new List<string>();
		private int m_orders;

		public void runOnUiThread(AndroidJavaRunnable runnable) { runnable(); }

		public override string ToString() { return "activity"; }

		public void showDialog(string title, string message, string yes, string no)
		{
			Debug.Log("Dialog: " + title + " / " + message + " [" + yes + "] [" + no + "]");
		}

		public void ShowMessage(string title, string message, string ok)
		{
			Debug.Log("Message: " + title + " / " + message + " [" + ok + "]");
		}

		public void ShowRateDialog(string title, string message, string yes, string later, string no, string url)
		{
			Debug.Log("Rate dialog: " + title + " / " + message + " [" + yes + "] [" + later + "] [" + no + "] " + url);
		}

		public void connectToBilling(string products, string base64EncodedPublicKey)
		{
			m_products = products.Split(',');
			Answer("OnBillingConnected", "0|Billing connected" + EOF);
		}

		/// <summary>The result record holds the number of product records that follow; the owned purchases come last.</summary>
		public void retrieveProducDetails()
		{
			string answer = "0|OK|" + m_products.Length + EOF;
			foreach (string sku in m_products)
				answer += "|" + sku + "|$0.99|" + sku + "|" + sku + "|990000|USD" + EOF;
			foreach (string sku in ml_owned)
				answer += "|" + Purchase(sku, "");
			Answer("OnRetrieveProductsFinished", answer);
		}

		public void purchase(string sku, string developerPayload)
		{
			if (!m_paid)
			{
				Answer("OnPurchaseFinished", "1|User canceled" + EOF);
				return;
			}
			ml_owned.Add(sku);
			Answer("OnPurchaseFinished", "0|OK" + EOF + "|" + Purchase(sku, developerPayload));
		}

		public void consume(string sku)
		{
			if (ml_owned.Remove(sku))
				Answer("OnConsumeFinished", "0|OK" + EOF + "|" + Purchase(sku, ""));
			else
				Answer("OnConsumeFinished", "8|Item not owned" + EOF);
		}

		private string Purchase(string sku, string developerPayload)
		{
			return "GPA.0000-" + ++m_orders + "|com.example.kidsapp|" + sku + "|" + developerPayload + "|signature|token|0" + EOF;
		}

		private static void Answer(string methodName, string message)
		{
			UnityPlayer.UnitySendMessage("BillingListener", methodName, message);
		}
	}
}
