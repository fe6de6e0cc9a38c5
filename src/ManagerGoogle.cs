/*
 * Static entry points the app calls for ads, notices, store links, the background service and
 * billing. Each method passes the fixed IDs and banner settings held here on to the matching
 * plugin class. Billing purchase and consume calls do nothing until Billing.s_isInited is true.
 * f_OnPurchase turns a finished purchase into tracking records.
 */
using Ralvoro.Admob;
using Ralvoro.Notification.Toast;
using Ralvoro.Service;
using Ralvoro.Google.Billing;

using UnityEngine;

public class ManagerGoogle : MonoBehaviour 
{
	#region variables Admob
	
	/*---IDs----*/
	/*---Banner---*/
	private const string M_BANNER_ID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
	/*---Interstitial---*/
	private const string M_INTER_ID = "ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY";
	/*---Banner position---*/
	private static Ralvoro.Admob.Banner.BannerPosition.PositionType M_BANNER_POSITION = Ralvoro.Admob.Banner.BannerPosition.PositionType.DownCenter;

	/*---Offset---*/
	private static float M_OFFSET_WIDTH = 0;
	private static float M_OFFSET_HEIGHT = 0;
	#endregion


	#region variables Service
	/*---service ID---*/
	private const string M_SERVICE_ID = "61";
	#endregion

	#region Admob
	private void Start () {

	}
	
	public static void f_BannerInit(){
		// The plugin takes the banner position as its integer enum value.
		Ralvoro.Admob.Banner.Banner.f_Init(M_BANNER_ID, (int)M_BANNER_POSITION, M_OFFSET_WIDTH, M_OFFSET_HEIGHT);
	}
	
	/// <summary>
	/// Reapplies the stored default position and offsets. The overload below moves the banner
	/// without changing those defaults.
	/// </summary>
	public static void f_BannerPosition(){
		Ralvoro.Admob.Banner.Banner.f_Position((int)M_BANNER_POSITION, M_OFFSET_WIDTH, M_OFFSET_HEIGHT);
	}

	public static void f_BannerPosition(Ralvoro.Admob.Banner.BannerPosition.PositionType _bPos, float _offsetX, float _offsetY){
		Ralvoro.Admob.Banner.Banner.f_Position((int)_bPos, _offsetX, _offsetY);
	}
	
	public static void f_BannerShow(){
		Ralvoro.Admob.Banner.Banner.f_Show();
	}
	
	public static void f_BannerHide(){
		Ralvoro.Admob.Banner.Banner.f_Hide();
	}
	
	public static void f_BannerRefresh(){
		Ralvoro.Admob.Banner.Banner.f_Refresh();
	}
	
	
	
	public static void f_InterInit(){
		Ralvoro.Admob.Inter.Inter.f_Init(M_INTER_ID);
	}
	
	public static void f_InterLoadAndShow(){
		Ralvoro.Admob.Inter.Inter.f_LoadAndShow();
	}
	
	public static void f_InterLoad(){
		Ralvoro.Admob.Inter.Inter.f_Load();
	}
	
	public static void f_InterShow(){
		Ralvoro.Admob.Inter.Inter.f_Show();
	}
	
	/// <summary>
	/// A nonzero _isFree passes control to the interstitial quit routine. Zero quits at once, e.g.
	/// f_InterQuit(0) calls Application.Quit with no ad step.
	/// </summary>
	public static void f_InterQuit(int _isFree){
		if (_isFree != 0) {
			Ralvoro.Admob.Inter.Inter.f_InterQuit();
		} else {
			/*------Quit Game------*/
			Application.Quit();
		}
	}
	#endregion
	
	#region Toast
	public static void f_ToastShow(string _message){
		Toast.f_ToastShow(_message);
	}
	
	public static void f_ToastShow(string _message, Toast.DurationShow _duration){
		Toast.f_ToastShow(_message, _duration);
	}
	#endregion

	#region Rated And Assess
	/// <summary>
	/// Each rating method sends its tracking event first, then opens a market: link, which the
	/// device's store app handles.
	/// </summary>
	public static void f_AssessYourSite(){
		GAB.f_Track_Event(new GAB_Event(GAB_Event.Category.GoTo, GAB_Event.ActionGoTo.AssessSite, "OK", 0f));
		Application.OpenURL("market://search?q=pub:Example+Studio");
	}
	
	public static void f_AssessYourGame(){
		GAB.f_Track_Event(new GAB_Event(GAB_Event.Category.GoTo, GAB_Event.ActionGoTo.AssessGame, "OK", 0f));
		Application.OpenURL("market://search?q=pub:");
	}

	public static void f_AssessYourGoogle(){
		GAB.f_Track_Event(new GAB_Event(GAB_Event.Category.GoTo, GAB_Event.ActionGoTo.AssessGoogle, "RATED", 0f));
		Application.OpenURL("market://details?id=com.example.kidsapp");
	}
	#endregion

	#region Service
	public static void f_ServiceInit(){
		Ralvoro.Service.Service.f_ServiceInit(M_SERVICE_ID);
	}
	
	public static void f_ServiceStart(){
		Ralvoro.Service.Service.f_ServiceStart();
	}
	#endregion

	#region Billing

	public static void f_BillingInit(){
		Billing.init();
	}

	/// <summary>
	/// Does nothing at all before billing is initialised.
	/// </summary>
	public static void f_BillingPurchase(string _SKU){
		if (Billing.s_isInited) {
			BillingListener.instance.purchase(_SKU);
		}
	}

	public static void f_BillingConsume(string _SKU){
		// Consumes only when billing is initialised and the listener's inventory reports the SKU
		// as purchased, so an SKU the user does not own is left alone.
		if (Billing.s_isInited && BillingListener.instance.s_inventory.IsProductPurchased(_SKU)) {
			Billing.consume(_SKU);
		}
	}

	/// <summary>
	/// Records a Buy event keyed by SKU and order ID, then a transaction with constant price, tax,
	/// shipping and currency strings instead of the product's store values.
	/// </summary>
	public static void f_OnPurchase(GooglePurchaseTemplate _purchase){
		GAB.f_Track_Event(new GAB_Event(GAB_Event.Category.Buy, _purchase.m_SKU, _purchase.m_orderId, 0f));
		GAB.f_Track_Transaction(new GAB_Transaction(
			_purchase.m_orderId /* Transaction ID */, 
			_purchase.m_SKU/* Title/item displayed for transaction */, 
			"1.0d"/* Price in any unit of your choice */, 
			"0.1d"/* Tax in any unit of your choice */, 
			"0.0d"/* Shipping in any unit of your choice */, 
			"USD"/* Name of currency for transaction */));
	}

	public static void f_OnConsume(GooglePurchaseTemplate _purchase){
	}

	#endregion

}
