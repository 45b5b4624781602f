/// <summary>
/// Records a queued action kind, only JUMP here, with its arrival time.
/// </summary>
public class QueueableAction
{
    public QueueableActionType Type;
    public float TimeOfArrival;

    public enum QueueableActionType
    {
        JUMP
    }
}
