using UnityEngine;

/// <summary>
/// Specific maths functions
/// </summary>
public class AVMathFunctions
{
	/// <summary>
	/// returns the users number invite with ,',  example 0000000 to 0,000,000
	/// </summary>
	/// <param name="yourNum"></param>
	/// <param name="seperater"></param>
	/// <returns></returns>
	public static string NumberCoder(int yourNum, string seperater)
	{
		// A separator goes before each digit, except the first, when the digits left are a
		// multiple of three. For example, 1234567 with "," gives 1,234,567.
		string numberCode = string.Empty + yourNum;
		int numberLenght = numberCode.Length;
		numberCode = string.Empty;
		for (int i = 0; i < numberLenght; i++)
		{
			if ((numberLenght - i) % 3 == 0 && i != 0)
			{
				numberCode = numberCode + seperater;
			}
			numberCode = numberCode + (string.Empty + yourNum).ToCharArray()[i];
		}
		return numberCode;
	}

	/// <summary>
	/// Rotates the point.
	/// </summary>
	/// <param name="p"></param>
	/// <param name="o"></param>
	/// <param name="d"></param>
	/// <returns></returns>
	public static Vector2 RotatePoint(Vector2 p, Vector2 o, double d)
	{
		// This is pi / 180, which turns d from degrees into radians.
		float f = 0.017453292f;
		Vector2 rotPoint = new Vector2();
		// Shifts p to the origin, rotates it counter-clockwise by d and shifts it back. For
		// example, (1,0) about (0,0) by 90 gives about (0,1). Vector2 is a struct, so the caller's
		// p is not changed.
		p.x = p.x - o.x;
		p.y = p.y - o.y;
		rotPoint.x = (float)(p.x * System.Math.Cos(d * f) - p.y * System.Math.Sin(d * f));
		rotPoint.y = (float)(System.Math.Sin(d * f) * p.x + System.Math.Cos(d * f) * p.y);
		rotPoint.x = rotPoint.x + o.x;
		rotPoint.y = rotPoint.y + o.y;
		return rotPoint;
	}

	/// <summary>
	/// Distances the between points.
	/// </summary>
	/// <returns>The between points.</returns>
	/// <param name="p1">P1.</param>
	/// <param name="p2">P2.</param>
	public static float DistanceBetweenPoints(Vector2 p1, Vector2 p2)
	{
		double xDist = p1.x - p2.x;
		double yDist = p1.y - p2.y;

		return (Mathf.Sqrt((float)((xDist * xDist) + (yDist * yDist))));
	}

	/// <summary>
	/// Distances the between points sqr.
	/// </summary>
	/// <returns>The between points sqr.</returns>
	/// <param name="p1">P1.</param>
	/// <param name="p2">P2.</param>
	public static double DistanceBetweenPointsSqr(Vector2 p1, Vector2 p2)
	{
		// Skips the square root, which is enough for comparing distances.
		double xDist = p1.x - p2.x;
		double yDist = p1.y - p2.y;

		return ((xDist * xDist) + (yDist * yDist));
	}

	/// <summary>
	/// Angles the between two points.
	/// </summary>
	/// <returns>The between two points.</returns>
	/// <param name="p1">P1.</param>
	/// <param name="p2">P2.</param>
	public static double AngleBetweenTwoPoints(Vector2 p1, Vector2 p2)
	{
		// Equal points give 0. Otherwise the result is the direction from p2 to p1 in degrees,
		// from -180 to 180. For example, p1 (0,1) and p2 (0,0) give 90.
		if (p1.x == p2.x && p1.y == p2.y)
		{
			return 0;
		}
		else
		{
			return Mathf.Atan2(p1.y - p2.y, p1.x - p2.x) * 180 / (float)System.Math.PI;
		}

	}

	internal static float RadiansToDegrees(float p)
	{
		return (p / (float)System.Math.PI * 180);
	}

	internal static float DegreesToRadians(float p)
	{
		return p * (float)System.Math.PI / 180;
	}

	/// <summary>
	/// Moves the points along the curve.
	/// </summary>
	/// <returns>The points along the curve.</returns>
	/// <param name="p1">P1.</param>
	/// <param name="p2">P2.</param>
	/// <param name="p3">P3.</param>
	/// <param name="progress">Used for user input of power value. eg from touch position eg drawing an arc using finger.</param>
	/// 
	public static Vector2 bezierCurvePoint(Vector2 p1, Vector2 p2, Vector2 p3, float progress)
	{
		// progress runs from 0 to 100 as t from 0 to 1, so 0 returns p1 and 100 returns p3, with
		// p2 as the control point. Values outside that range go past the ends.
		float t = progress / 100.0f;
		float cx;
		float cy;
		cx = (p2.x - p1.x);
		cy = (p2.y - p1.y);
		Vector2 pos1 = new Vector2(p1.x + (cx * t), p1.y + (cy * t));
		cx = (p3.x - p2.x);
		cy = (p3.y - p2.y);
		Vector2 pos2 = new Vector2(p2.x + (cx * t), p2.y + (cy * t));
		cx = (pos2.x - pos1.x);
		cy = (pos2.y - pos1.y);
		return new Vector2(pos1.x + (cx * t), pos1.y + (cy * t));
	}

}
