using UnityEngine;

/// <summary>
/// The board. The level that the scene loads fills it.
/// </summary>
public class Griddle : MonoBehaviour {
	public static Griddle gate;
	// Lengths of the two sides.
	public int[] girdSize;
	public Cell[,] cellsScript;
	// The picture.
	public Color[,] coloredCells;
	public int paintedCellsCount;
	void Awake()
	{
		gate = this;
	}
}
