using System.Globalization;
using UnityEngine;

/// <summary>
/// Writes a Vector3 as "x,y,z" and reads it back; an empty string, as a new save holds, reads as
/// zero.
/// </summary>
public static class StringToVector
{
	public static string Vector3ToString(Vector3 vector)
	{
		return string.Join(",", vector.x.ToString(CultureInfo.InvariantCulture), vector.y.ToString(CultureInfo.InvariantCulture), vector.z.ToString(CultureInfo.InvariantCulture));
	}

	public static Vector3 StringToVector3(string text)
	{
		if (string.IsNullOrEmpty(text))
		{
			return Vector3.zero;
		}
		string[] parts = text.Split(',');
		return new Vector3(float.Parse(parts[0], CultureInfo.InvariantCulture), float.Parse(parts[1], CultureInfo.InvariantCulture), float.Parse(parts[2], CultureInfo.InvariantCulture));
	}
}
