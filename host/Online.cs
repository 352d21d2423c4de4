// The main menu's online part: sign-in and achievements, the real-money shop with its special offers,
// rewards, the progress backup on the game server, and the ads.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	// The special players sold in the shop, and the prefs MyOpenIABShop saves them under when bought.
	static readonly string[] SpecialSkus = { MyOpenIABShop.SKU10, MyOpenIABShop.SKU11, MyOpenIABShop.SKU12, MyOpenIABShop.SKU13,
		MyOpenIABShop.SKU14, MyOpenIABShop.SKU15, MyOpenIABShop.SKU16, MyOpenIABShop.SKU17 };
	/// <summary>
	/// Each store pref pairs by index with the SKU at the same position in SpecialSkus; the offer
	/// loop below reads both arrays with one index, so they must keep the same length and order.
	/// </summary>
	static readonly string[] SpecialStores = { "DavidsStore", "CarlosStore", "RonaldoStore", "GauchoStore", "BecksStore", "LeoStore", "RemiStore", "IbraStore" };

	// The progress prefs AndroidID backs up on the game server.
	static readonly string[] ProgressPrefs = new[] { "Gold", "Experience", "MyLevel", "HighscoreTimeAttack", "HighscoreTargetMode",
		"HighscoreArcade", "HighscoreExpert", "HighscoreTrashCanChallange", "HighscoreSignChallange", "HighscoreBarelChallange",
		"HighscoreWheels", "TargetScoreStage", "FinishedTargetMode", "MultiPlayerWins", "AllAchievements", "NoCommercial", "FBlike",
		"Cloth19Store" }.Concat(SpecialStores).ToArray();

	/// <summary>
	/// Needs a GlobalGoldScript already in the scene, which is why MainMenu calls MenuMain first;
	/// that gold object and its Text are passed to the shop, the like button and the ad roll.
	/// </summary>
	static void MenuOnline(GameObject canvas, LoadLevel loader)
	{
		GameObject gold = Object.FindObjectOfType<GlobalGoldScript>().gameObject;
		// One avatar Image goes to MainGui, Ingame_Login and UrlScript, so whatever any of them
		// sets shows in the same image.
		Image avatar = Add<Image>(Make("G_Play_Image", canvas));
		Add<MainGui>(Make("MainGui", canvas), m =>
		{
			m.G_Play_Image = avatar;
			m.LoginBtnGO = Make("LoginBtn", canvas, false);
			m.LoadLeveGO = loader.gameObject;
			m.InfoText3 = Label("AchievementsText", canvas);
		});
		Add<Ingame_Login>(Make("Ingame_Login", canvas), l =>
		{
			l.G_Play_Image = avatar;
			l.G_Play_Image3 = Add<Image>(Make("ScoreBoardAvatar", canvas));
			l.PlayerName_Text = Label("PlayerName", canvas);
			l.PlayerScoreBoard_Text = Label("ScoreBoardName", canvas);
		});
		Add<UrlScript>(Make("UrlScript", canvas), u => u.G_Play_Image = avatar);

		// Built before the popup and the shop so that MyOpenIABShop can get the same object as
		// SpecialOfferGO.
		GameObject offer = Make("SpecialOffer", canvas);
		Add<SpecialOfferPopup>(offer, p =>
		{
			p.BorderGameObject = Make("SpecialOfferButton", canvas);
			// The left and right buttons and every offer label are placed under this border, which
			// starts switched off, so they show and hide with it.
			p.ALlSpecialOfferGOBorder = Make("SpecialOfferBorder", offer, false);
			p.BtnLeftGO = Make("SpecialOfferLeft", p.ALlSpecialOfferGOBorder);
			p.BtnRightGO = Make("SpecialOfferRight", p.ALlSpecialOfferGOBorder);
			for (int i = 0; i < SpecialSkus.Length; i++)
			{
				// For i = 0 this makes "Offer_DavidsStore" with the text of SKU10. Both popup
				// lists get their entries at the same index, so a border and its pref stay
				// matched.
				GameObject border = Label("Offer_" + SpecialStores[i], p.ALlSpecialOfferGOBorder, SpecialSkus[i]).gameObject;
				border.SetActive(false);
				p.SpecialOfferBorders.Add(border);
				p.SpecialOffersObscuredPrefs.Add(SpecialStores[i]);
			}
		});
		Add<MyOpenIABShop>(Make("MyOpenIABShop", canvas), s =>
		{
			// The label is placed under the shop's own object, not the canvas.
			s.DebugLogText = Label("ShopText", s.gameObject);
			s.GlobalTextGO = gold.GetComponent<Text>();
			s.ThankYouBorderGO = Make("ThankYouBorder", canvas, false);
			s.SpecialOfferGO = offer;
		});

		Add<MyFBLogin>(Make("MyFBLogin", canvas), f =>
		{
			// LikeBtn is made under MyFBLogin's object and given a Button.
			f.LikeBtn = Make("LikeBtn", f.gameObject);
			Add<Button>(f.LikeBtn);
			f.GlobalGoldGO = gold;
		});
		Add<CheckDownload>(Make("CheckDownload", canvas), c =>
		{
			c.ShowDownloadBannerGO = Make("DownloadBanner", canvas, false);
			c.DontShowItAgainText = Label("DontShowItAgainText", c.ShowDownloadBannerGO);
			c.ShowRewardBannerGO = Make("RewardBanner", canvas, false);
			c.ShowBorderGOSHOW = Make("DownloadBorder", canvas, false);
		});
		Add<AndroidID>(Make("AndroidID", canvas), a =>
		{
			// AddRange appends the 18 named prefs and the 8 store prefs (26 keys) after whatever
			// the list already holds.
			a.PlayerPrefStrings.AddRange(ProgressPrefs);
			a.FullVersionGO = Make("FullVersion", canvas, false);
		});
		// This goes on the loader's own object, not on a new one.
		Add<UnityTestAd>(loader.gameObject, u =>
		{
			u.RollBorderGO = Make("RollBorder", canvas, false);
			u.Gold_Text = Label("RollGoldText", u.RollBorderGO);
			Add<Animator>(u.Gold_Text.gameObject);
			u.GlobalGoldText = gold;
		});

		// The banner component, the CommercialOn switch and the loader all share this one object.
		// CommercialOn is started on and points at it, and the loader's CommercialBool is set to
		// true.
		GameObject ads = Make("Commercial", canvas);
		Add<MyBannerAds>(ads);
		Add<CommercialOn>(ads, c => { c.ComOn = true; c.MyBannerCom = ads; });
		loader.CommercialGO = ads;
		loader.CommercialBool = true;
		Add<RepositionBanner>(Add<Image>(Make("TopBar", canvas)).gameObject);
	}
}
