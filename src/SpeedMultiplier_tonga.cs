/// <summary>
/// The Tonga scene's SpeedMultiplier; it stops and resumes the layers the same way.
/// </summary>
public class SpeedMultiplier_tonga : SpeedMultiplier
{
}
