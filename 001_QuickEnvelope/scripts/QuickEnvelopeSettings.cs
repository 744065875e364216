// Vegas script: opens the QuickEnvelope settings and applies nothing.
using Sony.Vegas;

public class EntryPoint
{
	public void FromVegas(Vegas vegas)
	{
		new QuickEnvelope.QuickEnvelope(vegas, Script.File, true);
	}
}
