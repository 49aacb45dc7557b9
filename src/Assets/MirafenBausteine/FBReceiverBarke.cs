// A receiver of FBSender: its machine goes when the sender detects the ball (see FBReceiver).
[System.Serializable]
public class FBReceiverBarke : FBReceiver
{
}
