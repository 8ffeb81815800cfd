using UnityEngine;
using Xunit;

// The engine stand-in is global state: one test at a time, each from a fresh start.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MissionTests
{
	public MissionTests()
	{
		UnityHost.Reset();
	}

	static void Seconds(float seconds)
	{
		for (int i = 0; i < seconds * 10; i++) UnityHost.Frame(0.1f);
	}

	[Fact]
	public void MarkWidensBy11EveryTenSecondsFromTheTenth()
	{
		var mark = new GameObject("Mark");
		mark.AddComponent<BlinkingMark>();
		Seconds(9.9f);
		Assert.Equal(1, mark.transform.localScale.x);
		Seconds(0.1f);
		Assert.Equal(12, mark.transform.localScale.x);
		Seconds(10);
		Assert.Equal(23, mark.transform.localScale.x);
	}
}
