/*
 * Checks the fit call through two wrappers: AlvaLio, which takes an output count and MWArrays, and
 * CalteNix, which takes plain .NET values. On pure 50 Hz inputs both fits must match the inputs
 * within 1e-9. A 150 Hz part must be left out of the fit. A decaying offset on the current must
 * stay in the fit under "No Model" and be taken out under "With Model".
 */
using System;
using MathWorks.MATLAB.NET.Arrays;
using Xunit;
using static Tests.Waveform;

namespace Tests
{
  public class AustinG7Tests
  {
    static readonly double[,] Voltage = Make((t, column) => (column + 1) * Cycle(t, 50, column));
    /// <summary>
    /// Every column has amplitude 1 and phase 2c + 1, so column B has phase 3.
    /// </summary>
    static readonly double[,] Current = Make((t, column) => Cycle(t, 50, 2 * column + 1));

    [Fact]
    public void AlvaLioFitsVoltageAndCurrentThroughMWArrays()
    {
      MWArray[] fits = new AlvaLio.Analytic().AustinG7(2, new MWArray(Voltage), new MWArray(Current),
                                                       new MWArray(Fs), new MWArray("No Model"));

      Assert.Equal(2, fits.Length);
      Assert.True(MaxError(Voltage, fits[0].Value) < 1e-9);
      Assert.True(MaxError(Current, fits[1].Value) < 1e-9);
    }

    [Fact]
    public void CalteNixFitsVoltageAndCurrentThroughObjects()
    {
      // No setting is passed here, and both fits must still match the inputs.
      object[] fits = new CalteNix.Analytic().AustinG7(2, Voltage, Current, Fs);

      Assert.True(MaxError(Voltage, fits[0]) < 1e-9);
      Assert.True(MaxError(Current, fits[1]) < 1e-9);
    }

    [Fact]
    public void FitLeavesOutAHarmonic()
    {
      // The expected fit is the voltage without the added 0.3 at 150 Hz.
      double[,] withHarmonic = Make((t, column) => Voltage[(int)Math.Round(t * Fs), column] + 0.3 * Cycle(t, 150));

      // The call with no output count returns one value, which must equal the voltage.
      Assert.True(MaxError(Voltage, new CalteNix.Analytic().AustinG7(withHarmonic, Current, Fs)) < 1e-9);
    }

    [Fact]
    public void WithModelTakesTheDecayingOffsetOutOfTheCurrentFit()
    {
      double[,] withOffset = Make((t, column) => Current[(int)Math.Round(t * Fs), column] + Math.Exp(-t / 0.1));
      AlvaLio.Analytic analytic = new AlvaLio.Analytic();

      MWArray[] noModel = analytic.AustinG7(2, new MWArray(Voltage), new MWArray(withOffset), new MWArray(Fs),
                                            new MWArray("No Model"));
      MWArray[] withModel = analytic.AustinG7(2, new MWArray(Voltage), new MWArray(withOffset), new MWArray(Fs),
                                              new MWArray("With Model"));

      // The offset is 1 at t = 0, so the "No Model" fit must miss by more than 0.02, while "With
      // Model" must come within 0.005.
      Assert.True(MaxError(Current, noModel[1].Value) > 0.02);
      Assert.True(MaxError(Current, withModel[1].Value) < 0.005);
    }

    [Fact]
    public void UnknownSettingThrowsWithTheFunctionsMessage()
    {
      // Assert.Throws needs exactly Exception, the type the runtime throws with the MATLAB error's
      // message.
      Exception error = Assert.Throws<Exception>(() => new CalteNix.Analytic().AustinG7(2, Voltage, Current, Fs, "Some Model"));

      Assert.Equal("Setting must be 'No Model' or 'With Model'", error.Message);
    }
  }
}
