/*
 * Checks the harmonic-amplitude call on waveforms with known 50 Hz and 150 Hz amplitudes per
 * column. Each test compares the two returned arrays with 9-by-4 expected tables through MaxError.
 * A decaying offset on the current must spoil the amplitudes under "No Model" but not under "With
 * Model", and an unknown setting must throw.
 */
using System;
using Xunit;
using static Tests.Waveform;

namespace Tests
{
  public class AustinG5HarmonicsTests
  {
    /// <summary>
    /// Column c has amplitude c + 1 at 50 Hz and 0.5 at 150 Hz; the phases (c, and 1) drop out of
    /// amplitudes, so column C expects 3 and 0.5.
    /// </summary>
    static readonly double[,] Voltage = Make((t, column) => (column + 1) * Cycle(t, 50, column) + 0.5 * Cycle(t, 150, 1));
    /// <summary>
    /// Every column has 2 at 50 Hz and 0.1 (c + 1) at 150 Hz, so column D expects 0.4 at 150 Hz.
    /// </summary>
    static readonly double[,] Current = Make((t, column) => 2 * Cycle(t, 50, 2) + 0.1 * (column + 1) * Cycle(t, 150));

    static readonly double[,] VoltageAmplitudes = Amplitudes(column => column + 1, column => 0.5);
    static readonly double[,] CurrentAmplitudes = Amplitudes(column => 2, column => 0.1 * (column + 1));

    /// <summary>
    /// K-by-4 amplitudes, K = 9 at Fs = 1000 Hz: the 50 Hz ones in row 1, the 150 Hz ones in row 3.
    /// </summary>
    static double[,] Amplitudes(Func<int, double> fundamental, Func<int, double> third)
    {
      // Rows 2 and 4 to 9 stay zero, so every other harmonic must come out within 1e-9 of nothing.
      double[,] amplitudes = new double[9, 4];
      for (int column = 0; column < 4; column++)
      {
        amplitudes[0, column] = fundamental(column);
        amplitudes[2, column] = third(column);
      }
      return amplitudes;
    }

    [Fact]
    public void GivesTheVoltageAndCurrentHarmonicAmplitudes()
    {
      object[] harmonics = Assert.IsType<object[]>(
        new CallaLio_G5_HarmonicsNative.Analytic().AustinG5_Harmonics(Voltage, Current, Fs, "No Model"));

      Assert.Equal(2, harmonics.Length);
      Assert.True(MaxError(VoltageAmplitudes, harmonics[0]) < 1e-9);
      Assert.True(MaxError(CurrentAmplitudes, harmonics[1]) < 1e-9);
    }

    [Fact]
    public void WithModelKeepsTheDecayingOffsetOutOfTheCurrentsAmplitudes()
    {
      // Rounding t * Fs gives back the sample index, for example t = 0.005 gives row 5; the offset
      // is 1 at t = 0 and about 0.137 at the last sample, t = 0.199.
      double[,] withOffset = Make((t, column) => Current[(int)Math.Round(t * Fs), column] + Math.Exp(-t / 0.1));
      CallaLio_G5_HarmonicsNative.Analytic analytic = new CallaLio_G5_HarmonicsNative.Analytic();

      object[] noModel = (object[])analytic.AustinG5_Harmonics(Voltage, withOffset, Fs, "No Model");
      object[] withModel = (object[])analytic.AustinG5_Harmonics(Voltage, withOffset, Fs, "With Model");

      // Without the model the offset must move some amplitude by more than 0.02; with it, every
      // amplitude must stay within 0.005.
      Assert.True(MaxError(CurrentAmplitudes, noModel[1]) > 0.02);
      Assert.True(MaxError(CurrentAmplitudes, withModel[1]) < 0.005);
    }

    [Fact]
    public void UnknownSettingThrowsWithTheFunctionsMessage()
    {
      Exception error = Assert.Throws<Exception>(
        () => new CallaLio_G5_HarmonicsNative.Analytic().AustinG5_Harmonics(Voltage, Current, Fs, "Some Model"));

      Assert.Equal("Setting must be 'No Model' or 'With Model'", error.Message);
    }
  }
}
