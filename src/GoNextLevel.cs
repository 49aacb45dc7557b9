/*
 * GoToNextLevel loads the scene at build index currentLevelID + 1; for example, 3 loads scene 4.
 */
using UnityEngine;

[System.Serializable]
public class GoNextLevel : MonoBehaviour
{
    public int currentLevelID;

    public GoNextLevel()
    {
    }

    public virtual void GoToNextLevel()
    {
        Application.LoadLevel(currentLevelID + 1);
    }

    public virtual void Main()
    {
    }
}
