/// <summary>
/// Holds the game's audio switches and volumes as statics that only these setters change. They
/// start at false and zero until something sets them.
/// </summary>
static class AudioMgr
{
    public static bool BGMDisabled { get; private set; }
    public static bool SEDisabled { get; private set; }
    public static float BGMVolume { get; private set; }
    public static float SEVolume { get; private set; }

    public static void DisableBGM(bool disable)
    {
        BGMDisabled = disable;
    }

    public static void DisableSE(bool disable)
    {
        SEDisabled = disable;
    }

    public static void SetBGMVolume(float volume)
    {
        BGMVolume = volume;
    }

    public static void SetSEVolume(float volume)
    {
        SEVolume = volume;
    }
}
