/*
 * Tests cover the connection check against a local HTTP server and the shop's buy flows for hints,
 * boosters and coin packs. They also cover the shop buttons' hover fade. Shop builds a shop of ten
 * items over the player scene and runs one frame so Start has filled in amounts and prices.
 * Store.paid and Status.isMobile are static switches, and each test sets them back after use.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests
{
	/// <summary>A local server: /ok answers 200 with text, anything else 404.</summary>
	static string Server()
	{
		// Binding to port 0 lets the OS pick a free port. The listener is stopped so HttpListener
		// can take that port.
		var free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
		free.Stop();
		var listener = new HttpListener();
		listener.Prefixes.Add(url);
		listener.Start();
		// A background thread keeps serving requests and does not keep the test process alive.
		new Thread(() =>
		{
			while (listener.IsListening)
			{
				HttpListenerContext c = listener.GetContext();
				// Every reply has the same body, so only the status code tells /ok from other
				// paths.
				c.Response.StatusCode = c.Request.Url.AbsolutePath == "/ok" ? 200 : 404;
				byte[] body = Encoding.UTF8.GetBytes("hello");
				c.Response.OutputStream.Write(body, 0, body.Length);
				c.Response.Close();
			}
		}) { IsBackground = true }.Start();
		return url;
	}

	static GameObject Hidden(string name)
	{
		var go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	/// <summary>The shop with ten items (the tenth a 5000-coin pack) and three pages, after Start.</summary>
	static ShopController Shop(int money)
	{
		Scene.Player(l => l.Money = money);
		Status.isMobile = false;
		Engine.Load<Booster>();
		Engine.Load<AudioManager>(a => { a.source = Scene.Part<AudioSource>(); a.clips = new[] { new AudioClip { name = "items" } }; });
		var items = new ShopItem[10];
		for (int i = 0; i < items.Length; i++)
		{
			items[i] = Scene.Part<ShopItem>();
			items[i].amount = Scene.Part<Text>();
			items[i].price = Scene.Part<Text>();
			items[i].types = new[] { new ShopeItemType { Object = new GameObject("default"), key = "default" } };
			// Items 0-4 are hints, 5-8 boosters and 9 coins.
			items[i].className = i < 5 ? "Hints" : i < 9 ? "Booster" : "Money";
		}
		// The coin pack grants 5000 coins, which CoinPacksArePaidThroughTheStore checks.
		items[9]._amount = 5000;
		var shop = Engine.Load<ShopController>(s =>
		{
			s.shopItems = items;
			s.PS = Engine.Load<PageScroll>(p => { p.objToMove = Scene.Part<RectTransform>(); p.Min = -100; });
			s.moneyText = new[] { Scene.Part<Text>() };
			s.animations = new Animator[items.Length];
			for (int i = 0; i < items.Length; i++) s.animations[i] = Scene.Part<Animator>();
			s.shop = Hidden("shop");
			s.objAction = s.objOffer = s.objMoney = new GameObject("banner");
			s.ThankYou = Hidden("ThankYou"); s.NoMoney = Hidden("NoMoney"); s.NoCoins = Hidden("NoCoins");
			s.NoInternet = Hidden("NoInternet"); s.MaxBooster = Hidden("MaxBooster");
			s.pages = new[] { Hidden("page0"), Hidden("page1"), Hidden("page2") };
		});
		Engine.Run(0.02f);
		return shop;
	}

	[Fact]
	public void ConnectionCheckNeedsA2xxReply()
	{
		string url = Server();
		Assert.True(InternetController.fCheckConnection(url + "ok"));
		Assert.False(InternetController.fCheckConnection(url + "missing"));
		// Port 1 on loopback normally refuses connections, so this checks the no-connection path.
		Assert.False(InternetController.fCheckConnection("http://127.0.0.1:1/"));
	}

	[Fact]
	public void ShopSellsHintsAndBoostersForCoins()
	{
		ShopController shop = Shop(2000);
		Assert.Equal("2000", shop.moneyText[0].text);
		// Amount and price texts come from the controller's Start; item 4 shows 50 hints for
		// 35000.
		Assert.Equal(new[] { "50", "35000" }, new[] { shop.shopItems[4].amount.text, shop.shopItems[4].price.text });
		Assert.Equal(100, shop.shopItems[8]._amount);
		shop.fShowShop(1);
		Assert.Equal(new[] { true, false, true, false }, new[] { shop.shop.activeSelf, shop.pages[0].activeSelf, shop.pages[1].activeSelf, shop.pages[2].activeSelf });
		shop.fHideShope();
		Assert.False(shop.shop.activeSelf || shop.pages[1].activeSelf);

		int trophy = TrophiesController.trophies[0].amount;
		// Buying one hint costs 1000 of the 2000 coins, adds a trophy step, plays "BuyText" and
		// saves the new balance.
		shop.fBuy((int)Item.hints_1);
		Assert.Equal(1000, LVL.gate.Money);
		Assert.Equal(1, LVL.gate.Hints[0]);
		Assert.Equal(trophy + 1, TrophiesController.trophies[0].amount);
		Assert.Equal("BuyText", shop.animations[0].state);
		var saved = new System.Xml.XmlDocument();
		saved.Load(Scene.SavePath(ProfilerConstants.defaultProfile));
		Assert.Equal(Encrypter.fEncrypt("1000"), saved.DocumentElement["shop"].GetAttribute("money"));

		// Ten boosters cost the remaining 1000.
		shop.fBuy((int)Item.booster_10);
		Assert.Equal(new[] { 0, 10 }, new[] { LVL.gate.Money, LVL.gate.BoosterAmount });
		LVL.gate.Money = 5000;
		// With ten boosters already held, buying more shows MaxBooster and charges nothing.
		shop.fBuy((int)Item.booster_25);
		Assert.True(shop.MaxBooster.activeSelf);
		Assert.Equal(5000, LVL.gate.Money);

		// Too few coins on PC shows NoCoins; the same case on mobile shows NoMoney.
		shop.fBuy((int)Item.hints_10);
		Assert.True(shop.NoCoins.activeSelf);
		Assert.False(shop.NoMoney.activeSelf);
		Assert.Equal(5000, LVL.gate.Money);
		Status.isMobile = true;
		shop.fBuy((int)Item.hints_10);
		Status.isMobile = false;
		Assert.True(shop.NoMoney.activeSelf);
		// fGetMoney closes NoCoins and opens page 2, the coin page.
		shop.fGetMoney();
		Assert.False(shop.NoCoins.activeSelf);
		Assert.True(shop.pages[2].activeSelf);
	}

	[Fact]
	public void CoinPacksArePaidThroughTheStore()
	{
		ShopController shop = Shop(100);
		shop.connectionURL = Server() + "ok";
		// Store.paid decides whether the store call succeeds. finally resets it so later tests are
		// not affected.
		Store.paid = false;
		shop.fBuy((int)Item.money_1);
		Assert.Equal(100, LVL.gate.Money);
		Assert.False(shop.ThankYou.activeSelf);
		Store.paid = true;
		try { shop.fBuy((int)Item.money_1); }
		finally { Store.paid = false; }
		Assert.EndsWith(".money_1", Store.lastAsked);
		Assert.Equal(5100, LVL.gate.Money);
		Assert.Equal("5100", shop.moneyText[0].text);
		Assert.True(shop.ThankYou.activeSelf);

		// An unreachable connection URL blocks the purchase with NoInternet.
		shop.connectionURL = "http://127.0.0.1:1/";
		shop.fBuy((int)Item.money_1);
		Assert.True(shop.NoInternet.activeSelf);
	}

	[Fact]
	public void ShopButtonsFadeOnPcAndShowOneOnMobile()
	{
		ShopController shop = Shop(1000);
		var engine = Engine.Load<Shop_ButtonEngine>(e => e.SC = shop);
		var buttons = new Shop_Button[2];
		var controller = Engine.Load<Shop_ButtonController>(c => c.SB = buttons);
		for (int i = 0; i < 2; i++)
		{
			Item item = (Item)i;
			buttons[i] = Engine.Load<Shop_Button>(b => { b.buttonImage = Scene.Part<Image>(); b.CG = Scene.Part<CanvasGroup>(); b.CG.alpha = 0; b.SBE = engine; b.SBC = controller; b.item = item; });
		}
		buttons[0].OnPointerEnter(null);
		Assert.True(buttons[0].CG.interactable);
		Assert.Equal("items", AudioManager.gate.source.lastPlayed.name);
		// Alpha rises about 3 per second: 0.6 after 0.2 s and capped at 1 by 0.34 s.
		Engine.Run(0.2f);
		Assert.Equal(0.6f, buttons[0].CG.alpha, 3);
		Engine.Run(0.14f);
		Assert.Equal(1f, buttons[0].CG.alpha);
		buttons[0].OnPointerExit(null);
		Engine.Run(0.34f);
		Assert.Equal(0f, buttons[0].CG.alpha);
		Assert.False(buttons[0].CG.interactable);
		// A release on PC buys item 0 at once, raising Hints[0] to 1.
		buttons[0].OnPointerUp(null);
		Assert.Equal(1, LVL.gate.Hints[0]);

		// On mobile, a release on button 1 leaves Hints[0] at 1, makes button 1 interactable and
		// leaves button 0 off.
		Status.isMobile = true;
		buttons[1].OnPointerUp(null);
		Status.isMobile = false;
		Assert.Equal(1, LVL.gate.Hints[0]);
		Assert.True(buttons[1].CG.interactable);
		Assert.False(buttons[0].CG.interactable);
	}
}
