using UnityEngine;

/// <summary>
/// Moves a colour, taken as one 4-vector, at a fixed speed each FixedUpdate and lands exactly on the target.
/// </summary>
public class Value {
	float speed;
	public void fSetSpeed(Color from, Color to, float time)
	{
		speed = fDistance(from, to) / time;
	}
	public Color fMoveTowards(Color current, Color target)
	{
		float d = fDistance(current, target);
		float step = speed * Time.fixedDeltaTime;
		// The tolerance lands the last step that float rounding would leave a hair short, so a move of time
		// seconds ends after time / fixedDeltaTime steps.
		if (!(d > step * 1.001f))
			return target;
		float k = step / d;
		return new Color(current.r + (target.r - current.r) * k, current.g + (target.g - current.g) * k,
			current.b + (target.b - current.b) * k, current.a + (target.a - current.a) * k);
	}
	static float fDistance(Color a, Color b)
	{
		return Mathf.Sqrt((a.r - b.r) * (a.r - b.r) + (a.g - b.g) * (a.g - b.g) + (a.b - b.b) * (a.b - b.b) + (a.a - b.a) * (a.a - b.a));
	}
}

public class ValueOfColor : Value {
	Color to;
	public ValueOfColor(Color from, Color to, float time)
	{
		fSetSpeed(from, to, time);
		this.to = to;
	}
	public Color fMoveTowards(Color current)
	{
		return fMoveTowards(current, to);
	}
}

public class ValueOfVector2 : Value {
	Color to;
	public ValueOfVector2(Vector2 from, Vector2 to, float time)
	{
		this.to = new Color(to.x, to.y, 0, 0);
		fSetSpeed(new Color(from.x, from.y, 0, 0), this.to, time);
	}
	public Vector2 fMoveTowards(Vector2 current)
	{
		Color c = fMoveTowards(new Color(current.x, current.y, 0, 0), to);
		return new Vector2(c.r, c.g);
	}
}
