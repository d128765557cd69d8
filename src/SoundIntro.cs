/// <summary>
/// Adds no members; in the hunt its source holds the Intro clip.
/// </summary>
public class SoundIntro : SoundEffect
{
}
