/// <summary>
/// Adds no members; in the hunt its source holds the Hunt Lost clip.
/// </summary>
public class SoundGOLose : SoundEffect
{
}
