using UnityEngine;
using Xunit;

// The scripts run on the engine stand-in: a build's colour saved by buildmain comes back on the rack.
[Collection("engine")]
public class EngineTests
{
	[Fact]
	public void SavedColourIsRestoredOnTheRack()
	{
		Engine.Reset();
		gunrackm4 rack = null; m4control builder = null;
		Engine.Build(() => { rack = Host.Add<gunrackm4>(new GameObject("rack")); builder = Host.Add<m4control>(new GameObject("builder")); });
		builder.savecolor("3body", new Color(0.5f, 0.25f, 1f));
		rack.assigncolors("3");
		Assert.Equal(new Color(0.5f, 0.25f, 1f), rack.bodymaterial[2].GetComponent<Renderer>().material.color);
		Assert.Equal(Color.white, rack.buttstockmaterial[0].GetComponent<Renderer>().material.color);
	}
}
