/// <summary>
/// The office debrief runs the same steps as the garage tutorial.
/// </summary>
public class tutorial_Debrief : tutorial_garage
{
}
