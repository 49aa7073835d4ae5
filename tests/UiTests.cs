/*
 * Tests check small UI parts: localized button sprites, hover colours, page dragging, scene
 * switching, dimming, fades and pausing windows. Each test resets the engine first so static state
 * from other tests does not leak in. Input and Screen values are set directly and then frames are
 * run.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class UiTests
{
	static readonly Color white = new Color(1, 1, 1, 1), black = new Color(0, 0, 0, 1), clear = new Color(1, 1, 1, 0);

	static GUI_ButtonState Localized(string language)
	{
		Engine.Reset();
		// The language is set before loading, since the localizer reads it during setup.
		Status.language = language;
		var state = Engine.Load<GUI_ButtonState>(s => { s.buttonImage = Scene.Part<Image>(); s.normal = new Sprite { name = "old" }; });
		Engine.Load<GUI_ButtonState_Localizator>(l =>
		{
			l.GUIB = state;
			for (int i = 0; i < 4; i++)
			{
				l.normal[i] = new Sprite { name = "normal" + i };
				l.hover[i] = new Sprite { name = "hover" + i };
				l.pressed[i] = new Sprite { name = "pressed" + i };
				l.disable[i] = new Sprite { name = "disable" + i };
			}
		});
		Engine.Run(0.02f);
		return state;
	}

	[Fact]
	public void LocalizedSpritesFollowTheLanguage()
	{
		GUI_ButtonState fr = Localized("fr");
		Assert.Equal(new[] { "normal2", "normal2", "hover2", "pressed2", "disable2" },
			new[] { fr.buttonImage.sprite.name, fr.normal.name, fr.hover.name, fr.pressed.name, fr.disable.name });
		// A language with no sprite set changes nothing: the image stays empty and normal keeps
		// "old".
		GUI_ButtonState other = Localized("it");
		Assert.Null(other.buttonImage.sprite);
		Assert.Equal("old", other.normal.name);
	}

	[Fact]
	public void LabelTakesTheHoverColours()
	{
		Engine.Reset();
		var label = Engine.Load<GUI_ButtonText>(b => { b.text = Scene.Part<Text>(); b.enter = black; b.exit = white; });
		label.OnPointerEnter(null);
		Assert.Equal(black, label.text.color);
		label.OnPointerExit(null);
		Assert.Equal(white, label.text.color);
	}

	[Fact]
	public void DragMovesThePageScaledAndClamped()
	{
		Engine.Reset();
		Screen.width = 2732;
		var page = Engine.Load<PageScroll>(p => { p.objToMove = Scene.Part<RectTransform>(); p.Min = -1000; p.Max = 0; });
		// A 1000 px drag on a 2732-wide screen moves the page -500.
		Drag(2000, 1000);
		Assert.Equal(-500f, page.objToMove.anchoredPosition.x, 3);
		// A further 2000 px drag would reach -1500, so it is clamped to Min -1000.
		Drag(2000, 0);
		Assert.Equal(-1000f, page.objToMove.anchoredPosition.x, 3);
	}

	/// <summary>
	/// Press, move and release each take their own frame.
	/// </summary>
	static void Drag(float from, float to)
	{
		Input.mousePosition = new Vector3(from, 300, 0);
		Input.mouseHeld = true;
		Engine.Run(0.02f);
		Input.mousePosition = new Vector3(to, 300, 0);
		Engine.Run(0.02f);
		Input.mouseHeld = false;
		Engine.Run(0.02f);
	}

	[Fact]
	public void SceneSwitchRecordsLastAndCurrent()
	{
		Scene.Player();
		// Loading map and then level records "Map" as the last scene.
		SceneManager.fLoadScene(Scenes.map);
		SceneManager.fLoadScene(Scenes.level);
		Assert.True(SceneManager.fActiveSceneIs("Griddle"));
		Assert.Equal("Map", LVL.gate.LastScene);
		Assert.Equal("Griddle", LVL.gate.CurrentLevel);
	}

	[Fact]
	public void DimmingMultipliesTheCapturedColours()
	{
		Engine.Reset();
		var shadow = Engine.Load<Shadow>(s => s.timeout = 0.1f);
		var image = new GameObject("image").AddComponent<Image>();
		image.transform.SetParent(shadow.transform);
		// The child is inactive but is still captured when the 0.1 s timeout runs.
		image.gameObject.SetActive(false);
		image.color = new Color(1, 0.5f, 1, 0.5f);
		Engine.Run(0.1f);
		var dimmer = Engine.Load<ShadowController>(s => s.shadows = new[] { shadow });
		dimmer.fSetShadowOf(0.5f);
		// A repeated factor scales the captured colour again and does not compound: rgb is halved
		// and alpha is kept.
		dimmer.fSetShadowOf(0.5f);
		Assert.Equal(new Color(0.5f, 0.25f, 0.5f, 0.5f), image.color);
		dimmer.fSetShadowOf(1);
		Assert.Equal(new Color(1, 0.5f, 1, 0.5f), image.color);
	}

	[Fact]
	public void FadesReachTheirColourThenStop()
	{
		Engine.Reset();
		var fade = Engine.Load<UIShowHide>(f => { f.image = Scene.Part<Image>(); f.show = white; f.hide = clear; f.time = 0.5f; f.runOnStart = true; });
		var text = Engine.Load<UITextShowHide>(f => { f.text = new[] { Scene.Part<Text>() }; f.text[0].color = white; f.show = white; f.hide = clear; f.time = 0.5f; });
		Assert.False(text.enabled);
		text.fHide();
		// Halfway through 0.5 s fades, 0.24 s gives alpha 0.48 fading in and 1 - 0.48 = 0.52
		// fading out.
		Engine.Run(0.24f);
		Assert.Equal(0.48f, fade.image.color.a, 3);
		Assert.Equal(0.52f, text.text[0].color.a, 3);
		Engine.Run(0.3f);
		Assert.Equal(white, fade.image.color);
		Assert.Equal(clear, text.text[0].color);
		Assert.False(fade.enabled);
		Assert.False(text.enabled);
	}

	[Fact]
	public void WindowPausesWhileOpen()
	{
		Engine.Reset();
		// Pause follows the window: on while it is active, off once it is disabled or destroyed.
		var window = Engine.Load<Window>();
		Assert.True(Status.OnPause);
		window.gameObject.SetActive(false);
		Assert.False(Status.OnPause);
		window.gameObject.SetActive(true);
		Engine.Run(0.02f);
		Assert.True(Status.OnPause);
		window.Destroy();
		Assert.False(Status.OnPause);
	}
}
