// The languages of the game, by the numbers of the engine's SystemLanguage (curLanguage, KEY_LANG).
public enum Language {
    /// <summary>
    /// Stored in KEY_LANG as an int, so changing a value misreads saved choices.
    /// </summary>
    EN = 10,
    FR = 14,
    DE = 15,
    IT = 21,
    KO = 23,
    RU = 30,
    SP = 34
}
