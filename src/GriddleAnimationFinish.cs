/*
 * Plays the end-of-grid animation in two timed phases once fFinish is called. Panels slide from
 * their shown to their hidden positions at once while the grid panel drifts left; after
 * finishAnimationTime plus animationTimeout, the cells and hidden images start fading, and after a
 * further finishColorAnimationTime fEnd hides the cell renderers and switches the component off.
 * With finishAnimationTime 1, animationTimeout 0.5 and finishColorAnimationTime 2, colours start
 * at 1.5 s and everything stops at 3.5 s. Each tween is a ValueOf object built from a start, an
 * end and a duration, then advanced every FixedUpdate through fMoveTowards.
 */
using UnityEngine;
using TMPro;

public class GriddleAnimationFinish : MonoBehaviour {
	public static GriddleAnimationFinish gate;
	public GriddleAnimation GA;
	public GriddleNumberAnimation GNA;
	public GameObject gridPanel;
	ValueOfVector2[] vPanel;
	ValueOfColor vImages;
	ValueOfColor vNumbers;
	ValueOfColor vCell;
	ValueOfColor[,] vCell2;
	bool finishCell;
	void Awake()
	{
		// Keeps FixedUpdate idle until fFinish enables the component; gate lets other code reach
		// this instance.
		enabled=false;
		gate = this;
		
	}
	public void fFinish()
	{
		enabled=true;
		fPreparePanel();
		fPrepareImages();		
		fPrepareNumbers();
		fPrepareCells();
		// Both delays count from this call, so the colour phase always lasts
		// finishColorAnimationTime.
		Invoke("fStartFinishCell",GA.finishAnimationTime+GA.animationTimeout);
		Invoke("fEnd",GA.finishAnimationTime+GA.animationTimeout+GA.finishColorAnimationTime);
	}
	void fPreparePanel()
	{
		vPanel = new ValueOfVector2[GA.panels.Length];
		for (int i = 0; i < GA.panels.Length ; ++i)
		{
			GA.panels[i].anchoredPosition = GA.showPanels[i];
			vPanel[i] = new ValueOfVector2(GA.showPanels[i], GA.hidePanels[i], GA.finishAnimationTime);
		}
	}
	void fPrepareImages()
	{
		vImages = new ValueOfColor(GA.show,GA.hide, GA.finishColorAnimationTime);
		for (int i = 0; i < GA.griddleHidedImages.Count ; ++i)
		{
			GA.griddleHidedImages[i].color = GA.show;
		}
	}
	void fPrepareNumbers()
	{
			for (int i = 0; i < GA.griddleNumbers.Count ; ++i)
		{
			GA.griddleNumbers[i].gameObject.SetActive(false);
		}
	}
	void fPrepareCells()
	{
		vCell2 = new ValueOfColor[Griddle.gate.girdSize[0],Griddle.gate.girdSize[1]];
		vCell = new ValueOfColor(GA.show, GA.hide, GA.finishColorAnimationTime);
		for (int i = 0; i < Griddle.gate.girdSize[0] ; ++i)
		{
			for (int j = 0; j < Griddle.gate.girdSize[1] ; ++j)
			{											
				Griddle.gate.cellsScript[i,j].fFinish();												
				var c = Griddle.gate.coloredCells[i,j];
				// The paint starts fully opaque and fades to the stored colour's own alpha, for
				// example from 1 down to 0.5.
				Griddle.gate.cellsScript[i,j].paintCell.color = new Color(c.r,c.g,c.b, 1);
				vCell2[i,j] = new ValueOfColor(Griddle.gate.cellsScript[i,j].paintCell.color, c, GA.finishColorAnimationTime);
			}
		}
	}
	void FixedUpdate () {
		fFinishPanel();
		if(finishCell)
		{
			fFinishImages();		
			fFinishCell();			
		}
	}
	void fFinishPanel()
	{		
		for (int i = 0; i < GA.panels.Length ; ++i)
		{
			// This check sits inside the panel loop, so the grid panel moves 0.05 per panel each
			// fixed step, 0.15 with three panels, until its x is no longer above 0.
			if (gridPanel.transform.position.x>0)
			{
				gridPanel.transform.position = new Vector2(gridPanel.transform.position.x-0.05f,gridPanel.transform.position.y);
			}
			GA.panels[i].anchoredPosition = vPanel[i].fMoveTowards(GA.panels[i].anchoredPosition);
		}
	}
	void fFinishImages()
	{
		for (int i = 0; i < GA.griddleHidedImages.Count ; ++i)
		GA.griddleHidedImages[i].color = vImages.fMoveTowards(GA.griddleHidedImages[i].color);
	}
	void fFinishNumbers()
	{
		for (int i = 0; i < GA.griddleNumbers.Count ; ++i)
		GA.griddleNumbers[i].color =  (Color32)vNumbers.fMoveTowards(GA.griddleNumbers[i].color);		
	}
	void fStartFinishCell()
	{
		finishCell = true;
		for (int i = 0; i < Griddle.gate.girdSize[0] ; ++i)
		{
			for (int j = 0; j < Griddle.gate.girdSize[1] ; ++j)
			{											
				
				Griddle.gate.cellsScript[i,j].paintCell.enabled = true;
				Griddle.gate.cellsScript[i,j].blink.enabled = true;
			}
		}
	}
	void fFinishCell()
	{

		for (int i = 0; i < Griddle.gate.girdSize[0] ; ++i)
		{
			for (int j = 0; j < Griddle.gate.girdSize[1] ; ++j)
			{											
				
				Griddle.gate.cellsScript[i,j].cell.color = vCell.fMoveTowards(Griddle.gate.cellsScript[i,j].cell.color);
				Griddle.gate.cellsScript[i,j].paintCell.color = vCell2[i,j].fMoveTowards(Griddle.gate.cellsScript[i,j].paintCell.color);
			}
		}
	}
	void fEnd()
	{		
		for (int i = 0; i < GA.griddleHidedImages.Count ; ++i)
		GA.griddleHidedImages[i].enabled=false;
		for (int i = 0; i < Griddle.gate.girdSize[0] ; ++i)
		{
			for (int j = 0; j < Griddle.gate.girdSize[1] ; ++j)			
				Griddle.gate.cellsScript[i,j].cell.enabled = false;			
		}
		
		enabled=false;
		vPanel=null;
		vImages=null;
		vNumbers=null;
		vCell=null;
		vCell2=null;
	}
	/// <summary>
	/// Applies the stored colour at once, without any tween.
	/// </summary>
	public void fColorCell(int i,int j)
	{
		Griddle.gate.cellsScript[i,j].paintCell.color = Griddle.gate.coloredCells[i,j];
	}
}
