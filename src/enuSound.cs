// Numbers of the SoundManager clips that the menu buttons play.
public enum enuSound {
    /// <summary>
    /// Passed as int to SoundManager.PlaySound, so changing a value changes which sound plays.
    /// </summary>
    ButtonClick = 0,
    buyCoinsWindowOpen = 2,
    FGSwitching = 5
}

// Build indexes of the scenes that the menu buttons load.
public enum enuScenes {
    level1 = 0
}

public partial class MenueMain {
    // languages whose terms are not written in lower case (SystemLanguage numbers)
    public enum enuTermLanguage {
        Japanese = 22,
        ChineseSimplified = 40
    }
}
