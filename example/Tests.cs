/*
 * Runs the program's entry point with given arguments and checks the lines it prints: the module's
 * line and which item, if any, was looted.
 */
using Xunit;

public class Tests
{
    private static string[] Run(int times, params string[] args)
    {
        StringWriter output = new StringWriter();
        // Output stays redirected, so every run's lines, including the module's line printed once
        // per run, are collected together.
        Console.SetOut(output);
        for (int i = 0; i < times; i++)
        {
            typeof(Tests).Assembly.EntryPoint.Invoke(null, [args]);
        }
        return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void ShowsItsLineAndLootsNothingWithoutAnEligibleItem()
    {
        Assert.Equal(["Only Normal Quality Loot", "Looted nothing"], Run(1, "20000", "-100"));
    }

    [Fact]
    public void LootsAtNormalQualityWeightedByValue()
    {
        string[] expected = ["Looted 1000 at normal quality: 1", "Looted 249 at normal quality: 4", "Looted 250 at normal quality: 2", "Only Normal Quality Loot: 7"];
        // Counts over 7000 runs are divided by 1000 and rounded, so 4012 loots of the 249 item
        // become 4, and the module's line becomes 7; the 10500 and "-100" items must never be
        // looted.
        Assert.Equal(expected, Run(7000, "249", "250", "1000", "10500", "-100").CountBy(line => line).Select(count => $"{count.Key}: {Math.Round(count.Value / 1000.0)}").Order());
    }
}
