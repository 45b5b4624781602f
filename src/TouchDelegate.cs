/*
 * Event-handler signatures for touch input: tap, double tap, swipe, touch begin, move and end.
 */
using UnityEngine;

public delegate void TouchTapEventHandler(object sender, Touch t);


public delegate void TouchDoubleTapEventHandler(object sender, Touch t);

/// <summary>
/// Swipe handlers get only the Swipe.SwipeDirection value, not the Touch itself.
/// </summary>
public delegate void TouchSwipeEventHandler(object sender, Swipe.SwipeDirection s);

public delegate void TouchBeginEventHandler(object sender, Touch t);

public delegate void TouchMovedEventHandler(object sender, Touch t);

public delegate void TouchEndedEventHandler(object sender, Touch t);
