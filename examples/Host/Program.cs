// The host's part, as Unity would play it: builds one scene from the game's components with their inspector
// values, runs it in simulated time, feeds a few player inputs and prints what the screen would show.
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the test scene with the stubs' Engine and prints the state each step leaves behind.
/// </summary>
static class Program
{
	/// <summary>
	/// Gives each part its own active GameObject, named after the type unless a name is passed.
	/// Unlike Engine.Load, a MonoBehaviour added this way wakes before the caller sets any field.
	/// </summary>
	static T Part<T>(string name = null) where T : Component, new()
	{
		return new GameObject(name ?? typeof(T).Name).AddComponent<T>();
	}

	/// <summary>
	/// Starts the object inactive, so the shop windows and pages read activeSelf false until the
	/// game's code shows them.
	/// </summary>
	static GameObject Hidden(string name)
	{
		var go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	static void Main()
	{
		var white = new Color(1, 1, 1, 1);

		// LVL is loaded first, and its sizes are set inside the inspector callback, because its
		// Awake sizes the level grids from PackCount and LevelsInPack. A new profile in
		// ProfilerData also reads LVL.gate.
		Engine.Load<LVL>(l =>
		{
			l.Money = 1500; l.Lifes = 3; l.LifesMax = 5; l.PackCount = 2; l.LevelsInPack = 3;
			l.NewLife = DateTime.Now.AddMinutes(4);
			l.NewLifeConst = new[] { TimeSpan.FromMinutes(30), TimeSpan.FromMinutes(20), TimeSpan.FromMinutes(10), TimeSpan.FromMinutes(5), TimeSpan.FromMinutes(5) };
			l.Hints = new int[3]; l.MiniGame = new int[2]; l.Dialogues = new bool[2];
		});
		Engine.Load<Booster>();
		// The single clip sits at index 0, the value of AudioKeys.items. Its name is what
		// Object.ToString prints at the hover line.
		Engine.Load<AudioManager>(a => { a.source = Part<AudioSource>(); a.clips = new[] { new AudioClip { name = "items" } }; });

		// The board: 2 x 2 cells, two painted, one panel, two numbers.
		var griddle = Engine.Load<Griddle>(g => { g.girdSize = new[] { 2, 2 }; g.cellsScript = new Cell[2, 2]; g.coloredCells = new Color[2, 2]; g.paintedCellsCount = 2; });
		// The diagonal cells (0,0) and (1,1) get the red colour and the rest stay white, which
		// matches paintedCellsCount 2.
		for (int i = 0; i < 2; i++)
			for (int j = 0; j < 2; j++)
			{
				griddle.cellsScript[i, j] = Engine.Load<Cell>(c => { c.cell = Part<SpriteRenderer>(); c.paintCell = Part<SpriteRenderer>(); c.blink = Part<SpriteRenderer>(); });
				griddle.coloredCells[i, j] = i == j ? new Color(0.8f, 0.2f, 0.2f, 1) : white;
			}
		var panel = Part<RectTransform>("panel");
		var number = Part<TextMeshPro>("number");
		number.text = "2";
		number.color = new Color(0, 0, 0, 1);
		// The show and hide positions pair with panels by index, so each array holds one entry for
		// the one panel.
		var GA = Engine.Load<GriddleAnimation>(a =>
		{
			a.startAnimationTime = 1; a.finishAnimationTime = 1; a.animationTimeout = 0.5f; a.finishColorAnimationTime = 1;
			a.show = white; a.hide = new Color(1, 1, 1, 0);
			a.panels = new[] { panel };
			a.showPanels = new[] { new Vector2(0, 0) };
			a.hidePanels = new[] { new Vector2(-400, 0) };
			a.griddleShowedImages = new List<SpriteRenderer> { Part<SpriteRenderer>() };
			a.griddleHidedImages = new List<SpriteRenderer> { Part<SpriteRenderer>() };
			a.griddleNumbers = new List<TextMeshPro> { number };
		});
		var pauseLock = new GameObject("pauseLock");
		var gridPanel = new GameObject("gridPanel");
		gridPanel.transform.position = new Vector3(0.3f, 0, 0);
		Engine.Load<GriddleAnimationStart>(s => { s.GA = GA; s.pauseLockButton = pauseLock; });
		Engine.Load<GriddleAnimationFinish>(f => { f.GA = GA; f.gridPanel = gridPanel; });

		var lives = Engine.Load<LifeController>(l => { l.lifes = Part<Text>(); l.time = Part<Text>(); l.lifesObject = new GameObject("lifes"); });

		// The shop: nine items, three pages, its windows and one item button.
		var page = Engine.Load<PageScroll>(p => { p.objToMove = Part<RectTransform>("page"); p.Min = -2000; p.Max = 0; });
		var items = new ShopItem[9];
		for (int i = 0; i < items.Length; i++)
		{
			items[i] = Part<ShopItem>();
			items[i].amount = Part<Text>(); items[i].price = Part<Text>(); items[i].types = new ShopeItemType[0];
			items[i].className = i < 5 ? "Hints" : "Booster";
		}
		var shop = Engine.Load<ShopController>(s =>
		{
			s.shopItems = items; s.PS = page; s.moneyText = new[] { Part<Text>() };
			s.animations = new Animator[items.Length];
			for (int i = 0; i < items.Length; i++) s.animations[i] = Part<Animator>();
			s.shop = Hidden("shop"); s.objAction = new GameObject("action"); s.objOffer = new GameObject("offer"); s.objMoney = new GameObject("money");
			s.ThankYou = Hidden("ThankYou"); s.NoMoney = Hidden("NoMoney"); s.NoCoins = Hidden("NoCoins"); s.NoInternet = Hidden("NoInternet"); s.MaxBooster = Hidden("MaxBooster");
			s.pages = new[] { Hidden("page0"), Hidden("page1"), Hidden("page2") };
		});
		var engine = Engine.Load<Shop_ButtonEngine>(e => e.SC = shop);
		var button = Engine.Load<Shop_Button>(b => { b.buttonImage = Part<Image>(); b.CG = Part<CanvasGroup>(); b.SBE = engine; b.item = Item.hints_1; b.normalImage = new Sprite { name = "normal" }; b.hoveredImage = new Sprite { name = "hovered" }; });
		// The alpha is set after Load, so the hover print shows how far alpha has moved from 0.
		button.CG.alpha = 0;

		var dimmed = Engine.Load<Shadow>();
		var dimmer = Engine.Load<ShadowController>(s => s.shadows = new[] { dimmed });
		var fade = Engine.Load<UIShowHide>(f => { f.image = Part<Image>(); f.show = white; f.hide = new Color(0, 0, 0, 0); f.time = 0.5f; f.runOnStart = true; });

		var play = Engine.Load<GUI_ButtonState>(b => b.buttonImage = Part<Image>("play"));
		Engine.Load<GUI_ButtonState_Localizator>(l =>
		{
			l.GUIB = play;
			// Each sprite's name carries its language code, so the first print shows which entry
			// the play button got for Status.language.
			for (int i = 0; i < 4; i++) l.normal[i] = new Sprite { name = "play_" + new[] { "de", "en", "fr", "ru" }[i] };
		});

		// At the stub's fixed step of 0.02 s this is 25 steps, and Start runs for every active
		// behaviour on the first of them.
		Engine.Run(0.5f);
		Console.WriteLine($"language {Status.language}: play button sprite {play.buttonImage.sprite}");
		Console.WriteLine($"0.5 s: panel {panel.anchoredPosition}, number {number.color}, pause lock {pauseLock.activeSelf}, fade {fade.image.color}");
		// This runs another 50 steps, so the clock stands at 1.5 s.
		Engine.Run(1);
		Console.WriteLine($"1.5 s: panel {panel.anchoredPosition}, pause lock {pauseLock.activeSelf}, lives {lives.lifes.text}, next life in {lives.time.text}, money {shop.moneyText[0].text}");

		shop.fShowShop(0);
		button.OnPointerEnter(null);
		// The button gets 20 steps of hover before its state is read.
		Engine.Run(0.4f);
		Console.WriteLine($"hover the 1-hint button: alpha {button.CG.alpha}, sprite {button.buttonImage.sprite}, sound {AudioManager.gate.source.lastPlayed}");
		button.OnPointerUp(null);
		Console.WriteLine($"click it: money {shop.moneyText[0].text}, hints {LVL.gate.Hints[0]}, animation {shop.animations[0].state}");

		// Three one-step runs make a drag. The first step sees the press at x 1000, the second
		// sees the pointer at 600, and the third sees the release, because Input compares
		// mouseHeld with the previous step's value.
		Input.mouseHeld = true; Input.mousePosition = new Vector3(1000, 300, 0);
		Engine.Run(0.02f);
		Input.mousePosition = new Vector3(600, 300, 0);
		Engine.Run(0.02f);
		Input.mouseHeld = false;
		Engine.Run(0.02f);
		Console.WriteLine($"drag the page 400 px left: page x {page.objToMove.anchoredPosition.x}");

		// Id 4 is Item.hints_50 by the Item enum's order.
		shop.fBuy(4);
		Console.WriteLine($"buy 50 hints for 35000 with {LVL.gate.Money} coins: NoCoins window {shop.NoCoins.activeSelf}, money {shop.moneyText[0].text}");

		var window = Engine.Load<Window>();
		dimmer.fSetShadowOf(0.5f);
		Console.WriteLine($"open a window: paused {Status.OnPause}");
		window.Destroy();
		dimmer.fSetShadowOf(1);
		Console.WriteLine($"close it: paused {Status.OnPause}");

		lives.fDecrementLife();
		Engine.Run(0.3f);
		Console.WriteLine($"lose a life: lives {lives.lifes.text}, next life in {lives.time.text}");

		GriddleAnimationFinish.gate.fFinish();
		// The level end gets 1.5 s and then 1.1 s more (75 and 55 steps) after the finish starts,
		// giving the +1.5 s and +2.6 s prints.
		Engine.Run(1.5f);
		Console.WriteLine($"level end +1.5 s: panel {panel.anchoredPosition}, grid x {gridPanel.transform.position.x}, number shown {number.gameObject.activeSelf}");
		Engine.Run(1.1f);
		Console.WriteLine($"level end +2.6 s: painted cell {griddle.cellsScript[0, 0].paintCell.color}, cell shown {griddle.cellsScript[0, 0].cell.enabled}");
		// In this host, persistentDataPath is a persistentData folder in the system temp
		// directory. ProfilerData keeps its XML files in Profiles under it.
		Console.WriteLine($"saved to {Application.persistentDataPath}/Profiles/");
	}
}
