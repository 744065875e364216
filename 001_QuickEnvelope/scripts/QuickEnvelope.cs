// Vegas script: puts the QuickEnvelope points on the selected audio tracks.
using Sony.Vegas;

public class EntryPoint
{
	public void FromVegas(Vegas vegas)
	{
		new QuickEnvelope.QuickEnvelope(vegas, Script.File, false);
	}
}
