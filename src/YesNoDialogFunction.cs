/// <summary>
/// Dialog callback that takes one bool answer and returns nothing.
/// </summary>
public delegate void YesNoDialogFunction(bool yes);
