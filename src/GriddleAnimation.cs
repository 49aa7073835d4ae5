/*
 * Holds the shared settings for the grid's start and finish animations: durations, show and hide
 * colours, and the panels with their shown and hidden positions.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using TMPro;
public class GriddleAnimation : MonoBehaviour {
	public float startAnimationTime;
	public float finishAnimationTime;
	public float animationTimeout;
	public float finishColorAnimationTime;
	public Color show;
	public Color hide;
	public Color showNumbers;
	public Color hideNumbers;
	public RectTransform[] panels;

	/// <summary>
	/// Parallel to panels, so entry i is the anchored position for panels[i] and all three arrays
	/// need the same length.
	/// </summary>
	public Vector2[] showPanels;
	public Vector2[] hidePanels;

	public List<SpriteRenderer> griddleShowedImages;
	public List<SpriteRenderer> griddleHidedImages;
	public List<TextMeshPro> griddleNumbers;

}
