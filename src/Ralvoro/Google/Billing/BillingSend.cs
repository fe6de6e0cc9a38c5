/*
 * Sends billing and dialog requests to the current Android activity by method name. Each public
 * wrapper fixes the Java method name and argument list, then hands them to CallActivityFunction,
 * which posts the call onto the activity's UI thread. None of these calls returns a result or
 * waits for the Java side to finish.
 */
using UnityEngine;
using System;

namespace Ralvoro.Google.Billing
{
    public class BillingSend
    {
        public const string DATA_SPLITTER = "|";
        public const string DATA_EOF = "endofline";

        public static void connectToBilling(string _product, string _base64EncodedPublicKey)
        {
            CallActivityFunction("connectToBilling", _product, _base64EncodedPublicKey);
        }

        public static void retrieveProducDetails()
        {
            CallActivityFunction("retrieveProducDetails");
        }

        public static void consume(string _SKU)
        {
            CallActivityFunction("consume", _SKU);
        }

        public static void purchase(string _SKU)
        {
            // Sends an empty payload so the Java purchase method always gets two arguments.
            CallActivityFunction("purchase", _SKU, string.Empty);
        }

        public static void purchase(string _SKU, string _developerPayload)
        {
            CallActivityFunction("purchase", _SKU, _developerPayload);
        }

        public static void showDialog(string title, string message)
        {
            showDialog(title, message, "Yes", "No");
        }

        public static void showDialog(string title, string message, string yes, string no)
        {
            CallActivityFunction("showDialog", title, message, yes, no);
        }

        public static void showMessage(string title, string message)
        {
            showMessage(title, message, "Ok");
        }

        public static void showMessage(string title, string message, string ok)
        {
            CallActivityFunction("ShowMessage", title, message, ok);
        }

        public static void showRateDialog(string title, string message, string yes, string laiter, string no, string url)
        {
            CallActivityFunction("ShowRateDialog", title, message, yes, laiter, no, url);
        }

        /// <summary>
        /// Returns at once on any platform other than Android. The try block covers only finding
        /// the activity and posting the runnable. The named method runs later on the UI thread, so
        /// its failures are not caught here, and the log line prints once the call is queued, not
        /// when it has run.
        /// </summary>
        private static void CallActivityFunction(string _methodName, params object[] _args)
        {
            if (Application.platform != RuntimePlatform.Android)
                return;

            try
            {
                AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject>("currentActivity");

                activity.Call("runOnUiThread", new AndroidJavaRunnable(() => {
                    activity.Call(_methodName, _args);
                }));

                MonoBehaviour.print("BillingSend-->>  " + _methodName);
            }
            catch (Exception e)
            {
                Debug.LogWarning(e.Message);
            }
        }
    }
}
