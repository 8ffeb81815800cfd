using UnityEngine;
using Xunit;

public class MissionTests : Game
{
	[Fact]
	public void MarkWidensBy11EveryTenSecondsFromTheTenth()
	{
		Play("MissionMaidow", "9.9");
		Assert.Equal(1, Get("Mark").transform.localScale.x);
		Play("0.1");
		Assert.Equal(12, Get("Mark").transform.localScale.x);
		Play("10");
		Assert.Equal(23, Get("Mark").transform.localScale.x);
	}
}
