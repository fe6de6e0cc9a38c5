/*
 * Ads, toast and the background service: what ManagerGoogle's calls hand on to the phone.
 */
using Ralvoro.Admob.Banner;
using Ralvoro.Notification.Toast;
using UnityEngine;
using Xunit;

public class ManagerGoogleTests : C_Test
{
	/// <summary>
	/// With no arguments, f_BannerPosition sends 0, 0, 0, the same trailing values as init. The
	/// expected string shows DownCenter going out as 0, followed by the two offsets 5 and 7.
	/// </summary>
	[Fact]
	public void BannerCallsReachThePlugin()
	{
		ManagerGoogle.f_BannerInit();
		ManagerGoogle.f_BannerPosition();
		ManagerGoogle.f_BannerPosition(BannerPosition.PositionType.DownCenter, 5, 7);
		ManagerGoogle.f_BannerShow();
		ManagerGoogle.f_BannerHide();
		ManagerGoogle.f_BannerRefresh();
		Assert.Equal(new[] { "com.ralvoro.admob.Banner.init(activity, ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX, 0, 0, 0)",
			"com.ralvoro.admob.Banner.position(activity, 0, 0, 0)", "com.ralvoro.admob.Banner.position(activity, 0, 5, 7)",
			"com.ralvoro.admob.Banner.show(activity)", "com.ralvoro.admob.Banner.hide(activity)",
			"com.ralvoro.admob.Banner.refresh(activity)" }, f_Calls());
	}

	/// <summary>
	/// The expected call list ends with a single interQuit, so f_InterQuit(0) reaches no plugin and
	/// f_InterQuit(1) calls interQuit. Both quit; s_quit is cleared in between so that the second
	/// check proves the second call quit on its own.
	/// </summary>
	[Fact]
	public void InterstitialCallsReachThePluginAndQuitGoesThroughItWhenNotFree()
	{
		ManagerGoogle.f_InterInit();
		ManagerGoogle.f_InterLoad();
		ManagerGoogle.f_InterShow();
		ManagerGoogle.f_InterLoadAndShow();
		ManagerGoogle.f_InterQuit(0);
		Assert.True(Application.s_quit);
		Application.s_quit = false;
		ManagerGoogle.f_InterQuit(1);
		Assert.True(Application.s_quit);
		Assert.Equal(new[] { "com.ralvoro.admob.Inter.init(activity, ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY)",
			"com.ralvoro.admob.Inter.load(activity)", "com.ralvoro.admob.Inter.show(activity)",
			"com.ralvoro.admob.Inter.loadAndShow(activity)", "com.ralvoro.admob.Inter.interQuit(activity)" }, f_Calls());
	}

	/// <summary>
	/// The duration goes to the plugin as a number: 0 by default, 1 for LENGTH_LONG.
	/// </summary>
	[Fact]
	public void ToastIsShortUnlessToldLong()
	{
		ManagerGoogle.f_ToastShow("hello");
		ManagerGoogle.f_ToastShow("bye", Toast.DurationShow.LENGTH_LONG);
		Assert.Equal(new[] { "com.ralvoro.notifications.Notifications.show(activity, hello, 0)",
			"com.ralvoro.notifications.Notifications.show(activity, bye, 1)" }, f_Calls());
	}

	/// <summary>
	/// The service is registered with the value 61 and then started, in that order.
	/// </summary>
	[Fact]
	public void ServiceIsRegisteredAndStarted()
	{
		ManagerGoogle.f_ServiceInit();
		ManagerGoogle.f_ServiceStart();
		Assert.Equal(new[] { "com.ralvoro.service.StartService.registrationServ(activity, 61)",
			"com.ralvoro.service.StartService.startServ(activity)" }, f_Calls());
	}
}
