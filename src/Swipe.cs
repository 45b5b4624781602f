public class Swipe
{
	public enum SwipeDirection
	{
		Left,
		Right,
		Up,
		Down
	}
}
