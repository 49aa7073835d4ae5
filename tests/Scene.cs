using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using TMPro;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds scenes as Unity loads them: inspector values first, then Awake and OnEnable.</summary>
static class Scene
{
	/// <summary>A built-in component on a new object.</summary>
	public static T Part<T>() where T : Component, new()
	{
		return new GameObject(typeof(T).Name).AddComponent<T>();
	}

	/// <summary>A new scene with the player's state, saving into a fresh folder, profiles loaded from there.</summary>
	public static LVL Player(Action<LVL> inspector = null)
	{
		Engine.Reset();
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "griddlers-tests", Guid.NewGuid().ToString());
		Directory.CreateDirectory(Application.persistentDataPath + "/Profiles");
		LVL lvl = Engine.Load<LVL>(l =>
		{
			l.PackCount = 2;
			l.LevelsInPack = 3;
			l.Lifes = l.LifesMax = 5;
			l.NewLifeConst = new[] { TimeSpan.FromMinutes(1), TimeSpan.FromMinutes(2), TimeSpan.FromMinutes(3), TimeSpan.FromMinutes(4), TimeSpan.FromMinutes(5) };
			l.Hints = new int[3];
			l.MiniGame = new int[2];
			l.Dialogues = new bool[2];
			inspector?.Invoke(l);
		});
		LoadProfiles();
		return lvl;
	}

	/// <summary>Loads the profiles anew from Application.persistentDataPath, as a new start of the game would.</summary>
	public static void LoadProfiles()
	{
		typeof(ProfilerData).GetMethod("fLoad", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
	}

	public static string SavePath(string name)
	{
		return Application.persistentDataPath + "/Profiles/" + name + ".xml";
	}

	/// <summary>A 2 x 3 board with two panels, one shown and one hidden image, and one number per line of each side.</summary>
	public static GriddleAnimation Board(int paintedCellsCount)
	{
		Player();
		var red = new Color(1, 0, 0, 1);
		Griddle griddle = Engine.Load<Griddle>(g =>
		{
			g.girdSize = new[] { 2, 3 };
			g.cellsScript = new Cell[2, 3];
			g.coloredCells = new Color[2, 3];
			g.paintedCellsCount = paintedCellsCount;
		});
		for (int i = 0; i < 2; i++)
			for (int j = 0; j < 3; j++)
			{
				griddle.cellsScript[i, j] = Engine.Load<Cell>(c =>
				{
					c.cell = Part<SpriteRenderer>();
					c.paintCell = Part<SpriteRenderer>();
					c.blink = Part<SpriteRenderer>();
				});
				griddle.coloredCells[i, j] = new Color(i, j / 2f, 0, 1);
			}
		GriddleAnimation ga = Engine.Load<GriddleAnimation>(a =>
		{
			a.startAnimationTime = 1;
			a.finishAnimationTime = 1;
			a.animationTimeout = 0.5f;
			a.finishColorAnimationTime = 1;
			a.show = new Color(1, 1, 1, 1);
			a.hide = new Color(1, 1, 1, 0);
			a.panels = new[] { Part<RectTransform>(), Part<RectTransform>() };
			a.showPanels = new[] { new Vector2(0, 0), new Vector2(100, 50) };
			a.hidePanels = new[] { new Vector2(-300, 0), new Vector2(100, 400) };
			a.griddleShowedImages = new List<SpriteRenderer> { Part<SpriteRenderer>() };
			a.griddleHidedImages = new List<SpriteRenderer> { Part<SpriteRenderer>() };
			a.griddleNumbers = new List<TextMeshPro>();
			for (int n = 0; n < 5; n++)
			{
				TextMeshPro t = Part<TextMeshPro>();
				t.color = red;
				t.text = (n % 3) + "";
				a.griddleNumbers.Add(t);
			}
		});
		return ga;
	}
}
