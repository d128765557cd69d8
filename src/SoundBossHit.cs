/// <summary>
/// Adds no members; the hunt has three of these, with clips Boss Hit 1 to 3.
/// </summary>
public class SoundBossHit : SoundEffect
{
}
