/*
 * Plays the grid's opening animation from Start: panels slide from hidden to shown positions,
 * shown images and number texts fade in, and cells fade from the hide colour to the show colour
 * when any cell is painted. The pause-lock button stays active for the whole run. fEnd fires
 * startAnimationTime plus 0.2 s later, drops the tweens and disables the component, which stops
 * FixedUpdate.
 */
using UnityEngine;
using UnityEngine.UI;

public class GriddleAnimationStart : MonoBehaviour {
	public GriddleAnimation GA;
	ValueOfVector2[] vPanel;
	ValueOfColor vImages;
	ValueOfColor[] vNumbers;
	ValueOfColor vCell;
	/// <summary>
	/// Extra seconds added to startAnimationTime before fEnd drops the tweens.
	/// </summary>
	const float SYNCHRONIZED = 0.2f;
	public GameObject pauseLockButton;
	void Start()
	{
		enabled=true;
		pauseLockButton.SetActive(true);
		fPreparePanel();
		fPrepareImages();
		fPrepareNumbers();
		if(Griddle.gate.paintedCellsCount>0)
		{
			fPrepareCells();
		}
		Invoke("fEnd",GA.startAnimationTime+SYNCHRONIZED);


	}
	void fPreparePanel()
	{
		vPanel = new ValueOfVector2[GA.panels.Length];
		for (int i = 0; i < GA.panels.Length ; ++i)
		{
			GA.panels[i].anchoredPosition = GA.hidePanels[i];
			vPanel[i] = new ValueOfVector2(GA.hidePanels[i], GA.showPanels[i], GA.startAnimationTime);
		}
	}
	void fPrepareImages()
	{
		vImages = new ValueOfColor(GA.hide, GA.show, GA.startAnimationTime);
		for (int i = 0; i < GA.griddleShowedImages.Count ; ++i)
		{
			GA.griddleShowedImages[i].color = GA.hide;
		}
	}
	void fPrepareNumbers()
	{
		// Each number gets its own tween because each fades in to its own current colour, starting
		// from that colour with alpha 0.
		vNumbers = new ValueOfColor[GA.griddleNumbers.Count];
		for (int i = 0; i < GA.griddleNumbers.Count ; ++i)
		{
			var c = GA.griddleNumbers[i].color;
			c = new Color(c.r,c.g,c.b, 0);
			vNumbers[i] = new ValueOfColor(c, GA.griddleNumbers[i].color, GA.startAnimationTime);
			GA.griddleNumbers[i].color = c;
		}
	}
	void fPrepareCells()
	{
		vCell = new ValueOfColor(GA.hide, GA.show, GA.startAnimationTime);
		for (int i = 0; i < Griddle.gate.girdSize[0] ; ++i)
		{
			for (int j = 0; j < Griddle.gate.girdSize[1] ; ++j)
			{							
				Griddle.gate.cellsScript[i,j].cell.color = GA.hide;
				
			}
		}
	}
	void FixedUpdate () {
		fStartPanel();
		fStartImages();		
		fStartNumbers();
		if(Griddle.gate.paintedCellsCount>0)
		{
			fStartCell();
		}
	}
	void fStartPanel()
	{		
		for (int i = 0; i < GA.panels.Length ; ++i)
		{
			GA.panels[i].anchoredPosition = vPanel[i].fMoveTowards(GA.panels[i].anchoredPosition);
		}
	}
	void fStartImages()
	{
		for (int i = 0; i < GA.griddleShowedImages.Count ; ++i)
		GA.griddleShowedImages[i].color = vImages.fMoveTowards(GA.griddleShowedImages[i].color);
	}
	void fStartNumbers()
	{		
		// The Color32 cast rounds every channel to a step of 1/255.
		for (int i = 0; i < GA.griddleNumbers.Count ; ++i)
		GA.griddleNumbers[i].color =  (Color32)vNumbers[i].fMoveTowards(GA.griddleNumbers[i].color);		
	}
	void fStartCell()
	{
		
		for (int i = 0; i < Griddle.gate.girdSize[0] ; ++i)
		{
			for (int j = 0; j < Griddle.gate.girdSize[1] ; ++j)
			{	
				// An exception from any single cell is swallowed, so the rest of the grid keeps
				// fading.
				try
				{
					Griddle.gate.cellsScript[i,j].cell.color = vCell.fMoveTowards(Griddle.gate.cellsScript[i,j].cell.color);
				}
				catch
				{}											
				
			}
		}
	}
	void fEnd()
	{
		vPanel=null;
		vImages=null;
		vNumbers=null;
		vCell=null;
		pauseLockButton.SetActive(false);
		enabled=false;
	}
}
