/*
 * Tests drive the board's opening and closing animations and the number-cell animations through
 * simulated frames, checking colours, positions and enabled flags at set times. Scene.Board builds
 * the 2 x 3 board each test reads back through Griddle.gate. Engine.Load runs the component's
 * setup, and Engine.Run advances time.
 */
using TMPro;
using UnityEngine;
using Xunit;

public class BoardTests
{
	static readonly Color red = new Color(1, 0, 0, 1), white = new Color(1, 1, 1, 1);

	[Fact]
	public void OpeningSlidesPanelsInFadesAndUnlocks()
	{
		// Two painted cells; the panels start at their hide positions and move to their show
		// positions over startAnimationTime of 1 s.
		GriddleAnimation ga = Scene.Board(2);
		var pauseLock = new GameObject("lock");
		pauseLock.SetActive(false);
		var start = Engine.Load<GriddleAnimationStart>(s => { s.GA = ga; s.pauseLockButton = pauseLock; });
		// After 0.02 s the panels are 2% of the way: panel 0 x is -300 + 300 * 0.02 = -294, and
		// panel 1 y is 400 - 350 * 0.02 = 393.
		Engine.Run(0.02f);
		Assert.True(pauseLock.activeSelf);
		Assert.Equal(-294f, ga.panels[0].anchoredPosition.x, 3);
		Assert.Equal(393f, ga.panels[1].anchoredPosition.y, 3);
		Assert.Equal(0.02f, ga.griddleShowedImages[0].color.a, 3);
		Assert.True(ga.griddleNumbers[0].color.a < 0.03f);
		Engine.Run(0.5f);
		// At 0.52 s elapsed, cell [1, 2] fades in with an alpha equal to the elapsed time.
		Assert.Equal(0.52f, Griddle.gate.cellsScript[1, 2].cell.color.a, 3);
		// At 1.22 s every fade is past its end, so exact final colours are expected, the pause
		// lock is released and the start component is disabled.
		Engine.Run(0.7f);
		Assert.Equal(new Vector2(100, 50), ga.panels[1].anchoredPosition);
		Assert.Equal(white, ga.griddleShowedImages[0].color);
		Assert.Equal(red, ga.griddleNumbers[4].color);
		Assert.Equal(white, Griddle.gate.cellsScript[1, 2].cell.color);
		Assert.False(pauseLock.activeSelf);
		Assert.False(start.enabled);

		// With zero painted cells, cell [0, 0] is expected to be fully white after only 0.5 s.
		ga = Scene.Board(0);
		Engine.Load<GriddleAnimationStart>(s => { s.GA = ga; s.pauseLockButton = pauseLock; });
		Engine.Run(0.5f);
		Assert.Equal(white, Griddle.gate.cellsScript[0, 0].cell.color);
	}

	[Fact]
	public void EndSlidesPanelsOutAndFadesToThePicture()
	{
		GriddleAnimation ga = Scene.Board(2);
		var grid = new GameObject("grid");
		grid.transform.position = new Vector3(0.2f, 1, 0);
		var finish = Engine.Load<GriddleAnimationFinish>(f => { f.GA = ga; f.gridPanel = grid; });
		// The finish component starts disabled and only runs after fFinish.
		Assert.False(finish.enabled);
		// fColorCell paints one cell with its target colour; for [1, 2] that is (1, 1, 0, 1), from
		// coloredCells = (i, j / 2, 0, 1).
		finish.fColorCell(1, 2);
		Assert.Equal(Griddle.gate.coloredCells[1, 2], Griddle.gate.cellsScript[1, 2].paintCell.color);

		GriddleAnimationFinish.gate.fFinish();
		// At 1.4 s the panels are back at their hide positions, the grid has moved to x <= 0, the
		// numbers are switched off and the hidden image is shown.
		Engine.Run(1.4f);
		Assert.Equal(new Vector2(100, 400), ga.panels[1].anchoredPosition);
		Assert.True(grid.transform.position.x <= 0);
		Assert.False(ga.griddleNumbers[0].gameObject.activeSelf);
		Assert.False(Griddle.gate.cellsScript[0, 1].paintCell.enabled);
		Assert.Equal(white, ga.griddleHidedImages[0].color);
		// At 3.6 s in total every cell shows its paint colour in place of its cell sprite.
		Engine.Run(2.2f);
		for (int i = 0; i < 2; i++)
			for (int j = 0; j < 3; j++)
			{
				Cell cell = Griddle.gate.cellsScript[i, j];
				Assert.Equal(Griddle.gate.coloredCells[i, j], cell.paintCell.color);
				Assert.True(cell.paintCell.enabled);
				Assert.False(cell.cell.enabled);
			}
		Assert.Equal(ga.hide, ga.griddleHidedImages[0].color);
		Assert.False(ga.griddleHidedImages[0].enabled);
		Assert.False(finish.enabled);
	}

	[Fact]
	public void NumberCellsAnimateAndLight()
	{
		Engine.Reset();
		Color normal = new Color(0, 0, 0, 1), selected = new Color(0, 0, 1, 1), done = new Color(0, 1, 0, 1);
		var gna = Engine.Load<GriddleNumberAnimation>(g =>
		{
			g.animSprite = new[] { new Sprite { name = "a" }, new Sprite { name = "b" } };
			// A 1 s animation over two sprites shows each frame for 0.5 s, so "a" turns to "b"
			// after 0.5 s.
			g.animTime = 1;
			g.normal = normal; g.selected = selected; g.done = done;
			g.animImage = new SpriteRenderer[2][][];
			g.numberText = new TextMeshPro[2][][];
			for (int side = 0; side < 2; side++)
			{
				g.animImage[side] = new SpriteRenderer[2][];
				g.numberText[side] = new TextMeshPro[2][];
				for (int line = 0; line < 2; line++)
				{
					g.animImage[side][line] = new[] { Scene.Part<SpriteRenderer>(), Scene.Part<SpriteRenderer>() };
					g.numberText[side][line] = new[] { Scene.Part<TextMeshPro>(), Scene.Part<TextMeshPro>() };
					g.animImage[side][line][0].enabled = g.animImage[side][line][1].enabled = false;
					g.numberText[side][line][0].text = "0";
					g.numberText[side][line][1].text = "3";
				}
			}
		});
		Engine.Run(0.02f);
		SpriteRenderer anim = gna.animImage[0][1][0];
		gna.fStartAnimation(0, 1, 0, true);
		Assert.True(anim.enabled);
		Assert.Equal("a", anim.sprite.name);
		Assert.Equal(done, gna.numberText[0][1][0].color);
		Engine.Run(0.5f);
		Assert.Equal("b", anim.sprite.name);
		// Starting the same cell again while it is running leaves it on its last frame.
		gna.fStartAnimation(0, 1, 0, true);
		Engine.Run(0.6f);
		Assert.Equal("b", anim.sprite.name);
		gna.fClearPaint(0, 1, 0);
		Assert.False(anim.enabled);
		Assert.Null(anim.sprite);
		Assert.Equal(normal, gna.numberText[0][1][0].color);

		// Called without the flag, this only marks the cell ready. The done colour on
		// numberText[1][1][0] survives ResetReady.
		gna.fStartAnimation(1, 0, 1);
		Assert.True(gna.isReady(1, 0, 1));
		gna.ResetReady();
		Assert.False(gna.isReady(1, 0, 1));
		Assert.Equal(done, gna.numberText[1][1][0].color);

		gna.fEnableLight(1, 1);
		Assert.Equal(selected, gna.numberText[1][1][1].color);
		Assert.Equal(normal, gna.numberText[1][0][1].color);
		Assert.Equal(done, gna.numberText[1][1][0].color);
	}
}
