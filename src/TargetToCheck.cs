/*
 * Pairs an index with a value and a check flag that starts false.
 */
using UnityEngine;

public class TargetToCheck  {
	public int index;
	public int value;
	public bool check;
	public TargetToCheck(int _index,int _value)
	{
		index = _index;
		value = _value;
		check =false;
	}	
}
