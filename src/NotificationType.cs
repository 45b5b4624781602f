/*
 * Names three notification layouts; BigPicStyle is the default value 0.
 */
using UnityEngine;

public enum NotificationType
{
	BigPicStyle,
	MediaStyle,
	BigTextStyle
}
