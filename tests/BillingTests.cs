/*
 * Billing through ManagerGoogle and BillingSend against the phone's store, and the rules it rests on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.unity3d.player;
using Ralvoro.Google.Billing;
using UnityEngine;
using Xunit;

public class BillingTests : C_Test
{
	/// <summary>
	/// The product id the tests buy and consume; it also appears inside the expected call strings.
	/// </summary>
	private const string SKU = "com.example.kidsapp.noads";

	/// <summary>
	/// Read again after each step so the assertions see the inventory as the listener holds it at
	/// that moment.
	/// </summary>
	private static BillingInventory f_Inventory()
	{
		return BillingListener.instance.s_inventory;
	}

	/// <summary>
	/// After init, the test expects Billing.s_isInited to be set and the product list to hold
	/// exactly one entry for SKU, priced at "$0.99".
	/// </summary>
	[Fact]
	public void InitConnectsAndFillsTheProducts()
	{
		ManagerGoogle.f_BillingInit();
		Assert.True(Billing.s_isInited);
		Assert.Equal("$0.99", f_Inventory().ml_products.Single(p => p.m_SKU == SKU).m_price);
	}

	/// <summary>
	/// C_Test clears Billing.s_isInited, so the first purchase must send no call at all. After init
	/// the purchase goes out with an empty second argument. Because the activity's m_paid is left
	/// false, the store's answer must add no purchase and no analytics hit.
	/// </summary>
	[Fact]
	public void PurchaseSendsNothingBeforeInitAndUnpaidOwnsNothing()
	{
		ManagerGoogle.f_BillingPurchase(SKU);
		Assert.Empty(f_Calls());
		ManagerGoogle.f_BillingInit();
		ManagerGoogle.f_BillingPurchase(SKU);
		Assert.Equal("com.unity3d.player.UnityPlayerActivity.purchase(" + SKU + ", )", f_Calls().Last());
		Assert.False(f_Inventory().IsProductPurchased(SKU));
		Assert.Empty(GAB.s_hits);
	}

	/// <summary>
	/// Setting m_paid makes the store answer with a paid purchase. The order id is read back from
	/// the single purchase rather than written into the test, and two hits are expected: a Buy
	/// event, then a transaction line carrying that order id.
	/// </summary>
	[Fact]
	public void PaidPurchaseIsOwnedAndTracked()
	{
		UnityPlayer.currentActivity.m_paid = true;
		ManagerGoogle.f_BillingInit();
		ManagerGoogle.f_BillingPurchase(SKU);
		Assert.True(f_Inventory().IsProductPurchased(SKU));
		string order = f_Inventory().ml_purchases.Single().m_orderId;
		Assert.Equal(new[] { "event Buy " + SKU + " " + order + " 0", "transaction " + order + " " + SKU + " 1.0d 0.1d 0.0d USD" }, GAB.s_hits);
	}

	/// <summary>
	/// Consuming before anything is owned must send no consume call. After a paid purchase, consume
	/// sends one call, empties ml_purchases and raises CONSUME_FINISHED exactly once, with a
	/// successful result that carries the consumed purchase.
	/// </summary>
	[Fact]
	public void ConsumeSendsOnlyWhatIsOwnedAndDropsIt()
	{
		UnityPlayer.currentActivity.m_paid = true;
		ManagerGoogle.f_BillingInit();
		List<BillingResult> consumed = new List<BillingResult>();
		BillingListener.instance.addEventListener(BillingListener.CONSUME_FINISHED, e => consumed.Add((BillingResult)e.m_data));
		ManagerGoogle.f_BillingConsume(SKU);
		Assert.DoesNotContain(f_Calls(), c => c.Contains("consume"));
		ManagerGoogle.f_BillingPurchase(SKU);
		ManagerGoogle.f_BillingConsume(SKU);
		Assert.Equal("com.unity3d.player.UnityPlayerActivity.consume(" + SKU + ")", f_Calls().Last());
		Assert.Empty(f_Inventory().ml_purchases);
		Assert.True(consumed.Single().s_isSuccess);
		Assert.Equal(SKU, consumed.Single().purchase.m_SKU);
	}

	/// <summary>
	/// showDialog and showMessage get no button texts here, so the expected strings show the
	/// defaults they add: Yes and No, and Ok.
	/// </summary>
	[Fact]
	public void DialogsReachTheActivityWithTheirTexts()
	{
		BillingSend.showDialog("Title", "Sure?");
		BillingSend.showMessage("Title", "Done");
		BillingSend.showRateDialog("Rate", "Like it?", "Rate", "Later", "No", "market://x");
		Assert.Equal(new[] { "com.unity3d.player.UnityPlayerActivity.showDialog(Title, Sure?, Yes, No)",
			"com.unity3d.player.UnityPlayerActivity.ShowMessage(Title, Done, Ok)",
			"com.unity3d.player.UnityPlayerActivity.ShowRateDialog(Rate, Like it?, Rate, Later, No, market://x)" }, f_Calls());
	}

	/// <summary>
	/// The store code is parsed as a number, so a word throws FormatException. The state is only
	/// checked after "2", "7" and "0", and each call replaces the previous state.
	/// </summary>
	[Fact]
	public void SetStateMapsTheStoreCodes()
	{
		GooglePurchaseTemplate purchase = new GooglePurchaseTemplate();
		purchase.SetState("2");
		Assert.Equal(GooglePurchaseState.REFUNDED, purchase.me_state);
		purchase.SetState("1");
		purchase.SetState("7");
		Assert.Equal(GooglePurchaseState.CANCELED, purchase.me_state);
		purchase.SetState("0");
		Assert.Equal(GooglePurchaseState.PURCHASED, purchase.me_state);
		Assert.Throws<FormatException>(() => purchase.SetState("paid"));
	}

	/// <summary>
	/// The answer is handed straight to the listener, as the phone would send it: '|'-separated
	/// fields ending in "endofline", with 7 and a message in front. The test expects that answer to
	/// own nothing and to send no analytics hit.
	/// </summary>
	[Fact]
	public void FailedPurchaseAnswerIsNotAPurchase()
	{
		ManagerGoogle.f_BillingInit();
		UnityPlayer.UnitySendMessage("BillingListener", "OnPurchaseFinished",
			"7|Item already owned|endofline|GPA.1|com.example.kidsapp|" + SKU + "||signature|token|0|endofline");
		Assert.False(f_Inventory().IsProductPurchased(SKU));
		Assert.Empty(GAB.s_hits);
	}

	/// <summary>
	/// Listeners under the number 5 and under the string "5" are kept apart, so neither dispatch
	/// reaches the string one. The plain listener is heard only once, because it is removed between
	/// the two dispatches. The event listener receives the id as its name and the payload as its
	/// data.
	/// </summary>
	[Fact]
	public void DispatcherKeepsIdListenersApartAndRemovesThem()
	{
		BillingEventDispatcher dispatcher = new GameObject().AddComponent<BillingEventDispatcher>();
		List<string> heard = new List<string>();
		EventHandlerFunction plain = () => heard.Add("plain");
		dispatcher.addEventListener(5, plain);
		dispatcher.addEventListener(5, e => heard.Add(e.m_name + " " + e.m_data));
		dispatcher.addEventListener("5", plain);
		dispatcher.dispatch(5, "x");
		dispatcher.removeEventListener(5, plain);
		dispatcher.dispatchEvent(5, "y");
		Assert.Equal(new[] { "plain", "5 x", "5 y" }, heard);
	}
}
