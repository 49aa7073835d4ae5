/*
 * Drives the number cells of two boards, addressed as [index][x][y], with index 0 or 1 and x and y
 * below 50 for the done flags. Starting an animation shows a cell's overlay while a coroutine
 * flips through the animSprite frames; fClearPaint hides the overlay again and restores the normal
 * colour.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using TMPro;
public class GriddleNumberAnimation : MonoBehaviour {
	public static GriddleNumberAnimation gate;
	public Sprite transparent;
	public Sprite[] animSprite;
	public float animTime;
	public SpriteRenderer[][][] animImage;
	public TextMeshPro[][][] numberText;	
	public Color fade;
	public Color normal;
	public Color selected;
	public Color ready;
	public Color done;
	public bool[,,] cellDone=new bool[2,50,50];
	void Awake()
	{
		gate = this;
	}
	void Start()
	{
		// Turns the total time into a wait per frame: 1 s over 4 sprites gives 0.25 s per frame.
		animTime = animTime/animSprite.Length;
	}
	public void fStartAnimation(int index,int x,int y,bool isDone)
	{
		// An overlay that is already shown means the animation is running or has run, so repeat
		// calls return without restarting it.
		if(animImage[index][x][y].enabled)		
			return;				
		animImage[index][x][y].enabled = true;
		StartCoroutine(fFade(index,x,y));
		if(isDone)
		{						
			numberText[index][x][y].color = done;
		}
	}
	public bool isReady(int index,int x,int y)
	{		
		return cellDone[index,x,y];
	}
	
	public void ResetReady()
	{		
		// A fresh array clears every flag; numbers reading "0" are then coloured done.
		cellDone = new bool[2,50,50];
		for (int i = 0; i < numberText.Length ; ++i)
			{
				for (int j = 0; j < numberText[i].Length ; ++j)
				{
					for (int k = 0; k < numberText[i][j].Length ; ++k)
				{
					if(numberText[i][j][k] != null && numberText[i][j][k].text=="0")							
						numberText[i][j][k].color = done;
				}
				}
					
			}
	}
	/// <summary>
	/// Marks the cell done without animating, and only while its overlay is hidden.
	/// </summary>
	public void fStartAnimation(int index,int x,int y)
	{
		if(animImage[index][x][y].enabled)		
			return;		
		
		cellDone[index,x,y] = true;		
	}

	
	IEnumerator fFade (int index,int x,int y) {
		for(int i=0;i<animSprite.Length;i++)
		{
			animImage[index][x][y].sprite = animSprite[i];
			yield return new WaitForSeconds(animTime);
		}
	}
	public void fClearPaint(int index,int x,int y)
	{
		animImage[index][x][y].enabled = false;
		animImage[index][x][y].sprite = null;
		numberText[index][x][y].color = normal;
	}
	public void fEnableLight(int index,int x)
	{
		for (int i = 0; i < numberText[index].Length ; ++i)
		{
			for (int j = 0; j < numberText[index][i].Length ; ++j)
			{
				if(numberText[index][i][j]!=null)
				{
					// A number already shown as done keeps its colour.
					if(numberText[index][i][j].color != done)
						numberText[index][i][j].color = i == x ? selected : normal;
				}
			}
		}
		
	}
}
