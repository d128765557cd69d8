/// <summary>
/// Adds no members; in the hunt its source holds the Hunt Cleared clip.
/// </summary>
public class SoundGOWin : SoundEffect
{
}
