using System;
using System.IO;
using System.Linq;
using MathWorks.MATLAB.NET.Arrays;
using Xunit;

// MakeReplay writes into the current directory, which the whole process shares.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
  public class MakeReplayTests
  {
    /// <summary>
    /// Runs MakeReplay in a new folder; gives the first line of replay.cfg and the rows of
    /// replay.dat, split at the commas.
    /// </summary>
    static (string, string[][]) Replay(string setting)
    {
      string folder = Directory.CreateTempSubdirectory("replay").FullName;
      string previous = Environment.CurrentDirectory;
      Environment.CurrentDirectory = folder;
      try
      {
        new MakeReplay.Analytic().MakeReplay(new MWArray(setting));
        return (File.ReadLines("replay.cfg").First(),
                File.ReadAllLines("replay.dat").Select(line => line.Split(',')).ToArray());
      }
      finally
      {
        Environment.CurrentDirectory = previous;
        Directory.Delete(folder, true);
      }
    }

    [Fact]
    public void WithModelWritesTheReplayPairWithTheCurrentsOffsetCancelled()
    {
      (string header, string[][] rows) = Replay("With Model");

      Assert.Equal("MakeReplay,1,1999", header);
      Assert.Equal(200, rows.Length);
      Assert.All(rows, row => Assert.Equal(2 + 8, row.Length));
      Assert.Equal(new[] { "1", "0", "1000", "-500", "-500" }, rows[0][..5]);
      Assert.Equal("0", rows[0][6]);
    }

    [Fact]
    public void NoModelKeepsTheCurrentsValueAndAnUnknownSettingThrows()
    {
      Assert.Equal("1000", Replay("No Model").Item2[0][6]);

      Exception error = Assert.Throws<Exception>(() => Replay("Some Model"));
      Assert.Equal("Setting must be 'No Model' or 'With Model'", error.Message);
    }
  }
}
