// Plays each job of the game through the host and reads the screen it writes.
using Xunit;

public class GameTests
{
	static string[] Play(params string[] lines)
	{
		var screen = new StringWriter();
		Host.Play(new StringReader(string.Join("\n", lines)), screen);
		// Each frame writes one line per live block.
		return screen.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	[Fact]
	public void Start() => Assert.Matches(@"^\w+ at <0, 150, 0> right <-?1, 0, 0> up <0, 1, 0> force <0, 0, 0> falling$", Assert.Single(Play()));

	[Fact]
	public void Steer() => Assert.Matches(@" at <5, 150, 0> right <0, 1, 0> up <-?1, 0, 0> force <0, -20000, 0> falling$", Play("Horizontal 1", "Horizontal 1", "Horizontal -1", "Vertical 1", "Jump").Last());

	[Fact]
	public void Land()
	{
		var screen = Play("OnCollisionEnter", "Horizontal 1");
		// The frame after the collision must show the first block stopped at its spawn point and a
		// new block moved right by 5.
		Assert.Matches(@" at <0, 150, 0> .*0>$", screen[^2]);
		Assert.Matches(@" at <5, 150, 0> .* falling$", screen[^1]);
	}

	[Fact]
	public void Lose()
	{
		var screen = Play(Enumerable.Repeat("OnBecameInvisible", 200).ToArray());
		// 200 lines plus the first frame make 201, so every frame shows exactly one block, and
		// only 10 distinct lines may appear.
		Assert.Equal(201, screen.Length);
		Assert.Equal(10, screen.Distinct().Count());
	}
}
