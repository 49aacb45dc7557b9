// The long firing pin: a Schlagbolzen with a running state of its own.
[System.Serializable]
public class SchlagbolzenLONG : Schlagbolzen
{
	[System.NonSerialized]
	new public static bool running = false;
	
	/// <summary>
	/// Points the inherited Update and collision code at this class's own flag, so long pins run
	/// apart from short ones.
	/// </summary>
	protected override bool isRunning { get { return running; } set { running = value; } }
}
