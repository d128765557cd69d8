/// <summary>
/// Adds no members; in the menu its source holds the Map Switch clip.
/// </summary>
public class SoundMapSwitch : SoundEffect
{
}
