// Stand-in for the MATLAB runtime (MWMCR): it unpacks a component's archive and runs the
// component's MATLAB functions with GNU Octave, one octave-cli run per call.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using MathWorks.MATLAB.NET.Arrays;

namespace MathWorks.MATLAB.NET.Utility
{
  public class MWMCR
  {
    public static bool MCRAppInitialized => true;

    /// <summary>
    /// Unpacks the component archive (a zip) into a new temporary folder, removed when the process
    /// exits. A missing archive throws, as a runtime with no component does.
    /// </summary>
    public MWMCR(string options, string ctfFilePath, Stream embeddedCtfStream, bool embedded)
    {
      if (embeddedCtfStream == null)
      {
        throw new ArgumentNullException(nameof(embeddedCtfStream), "No component archive was found");
      }
      componentFolder = Directory.CreateTempSubdirectory("mcr").FullName;
      ZipFile.ExtractToDirectory(embeddedCtfStream, componentFolder);
      AppDomain.CurrentDomain.ProcessExit += (sender, e) => Directory.Delete(componentFolder, true);
    }

    public MWArray[] EvaluateFunction(int numArgsOut, string functionName, params MWArray[] args)
    {
      return Run(numArgsOut, functionName, args).Select(value => new MWArray(value)).ToArray();
    }

    public MWArray EvaluateFunction(string functionName, params MWArray[] args)
    {
      return EvaluateFunction(1, functionName, args)[0];
    }

    public void EvaluateFunction(string functionName, int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      argsOut = EvaluateFunction(numArgsOut, functionName, argsIn);
    }

    public object[] EvaluateFunction(int numArgsOut, string functionName, params object[] args)
    {
      return Run(numArgsOut, functionName, args);
    }

    public object EvaluateFunction(string functionName, params object[] args)
    {
      return Run(1, functionName, args)[0];
    }

    public void EvaluateFunctionForTypeSafeCall(string functionName, int numArgsOut, ref object[] argsOut,
                                                object[] argsIn, params object[] varArgsIn)
    {
      argsOut = Run(numArgsOut, functionName, argsIn.Concat(varArgsIn).ToArray());
    }

    /// <summary>
    /// Returns at once: the stand-in opens no figures.
    /// </summary>
    public void WaitForFiguresToDie()
    {
    }

    /// <summary>
    /// Calls the function in octave-cli, in the current directory with the component on the path,
    /// and reads its outputs back from a result file; a MATLAB error throws with its message.
    /// </summary>
    private object[] Run(int numArgsOut, string functionName, object[] args)
    {
      string call = Path.Combine(componentFolder, "call_" + Guid.NewGuid().ToString("N"));
      File.WriteAllText(call + ".m", $$"""
        1;
        function put(f, x)
          if iscell(x)
            fprintf(f, 'cell %d\n', numel(x));
            for k = 1:numel(x)
              put(f, x{k});
            end
          elseif ischar(x)
            fprintf(f, 'char %d\n%s\n', numel(x), x);
          else
            fprintf(f, 'double %d %d\n', rows(x), columns(x));
            fprintf(f, '%.17g\n', double(x));
          end
        end
        addpath({{Literal(componentFolder)}});
        f = fopen({{Literal(call + ".out")}}, 'w');
        try
          o = cell(1, {{numArgsOut}});
          {{(numArgsOut == 0 ? "" : "[o{:}] = ")}}{{functionName}}({{string.Join(", ", args.Select(Literal))}});
          fprintf(f, 'ok\n');
          for k = 1:{{numArgsOut}}
            put(f, o{k});
          end
        catch err
          fprintf(f, 'error\n%s', err.message);
        end
        fclose(f);
        """);
      using (Process octave = Process.Start(new ProcessStartInfo("octave-cli", new[] { "--quiet", "--norc", call + ".m" })
                                            { RedirectStandardError = true }))
      {
        string errors = octave.StandardError.ReadToEnd();
        octave.WaitForExit();
        File.Delete(call + ".m");
        if (!File.Exists(call + ".out"))
        {
          throw new Exception(errors);
        }
      }
      string result = File.ReadAllText(call + ".out");
      File.Delete(call + ".out");
      if (result.StartsWith("error\n"))
      {
        throw new Exception(result.Substring("error\n".Length));
      }
      int at = "ok\n".Length;
      object[] outputs = new object[numArgsOut];
      for (int k = 0; k < numArgsOut; k++)
      {
        outputs[k] = Read(result, ref at);
      }
      return outputs;
    }

    /// <summary>
    /// A .NET value as a MATLAB expression: a number, a matrix, a char row or a row cell.
    /// </summary>
    private static string Literal(object value)
    {
      switch (value)
      {
        case MWArray array:
          return Literal(array.Value);
        case string text:
          return "'" + text.Replace("'", "''") + "'";
        case object[] cell:
          return "{" + string.Join(", ", cell.Select(Literal)) + "}";
        case double[,] matrix:
          // Cast reads the matrix row by row, so the values are laid out transposed.
          return "reshape([" + string.Join(", ", matrix.Cast<double>().Select(x => Literal(x))) + "], "
                 + matrix.GetLength(1) + ", " + matrix.GetLength(0) + ").'";
        default:
          return Convert.ToDouble(value, CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture);
      }
    }

    /// <summary>
    /// Reads one value that the script's put wrote, from position at onwards.
    /// </summary>
    private static object Read(string text, ref int at)
    {
      string[] head = ReadLine(text, ref at).Split(' ');
      switch (head[0])
      {
        case "cell":
          object[] cell = new object[int.Parse(head[1])];
          for (int k = 0; k < cell.Length; k++)
          {
            cell[k] = Read(text, ref at);
          }
          return cell;
        case "char":
          string chars = text.Substring(at, int.Parse(head[1]));
          at += chars.Length + 1;
          return chars;
        default:
          double[,] matrix = new double[int.Parse(head[1]), int.Parse(head[2])];
          // MATLAB stores a matrix column by column.
          for (int column = 0; column < matrix.GetLength(1); column++)
          {
            for (int row = 0; row < matrix.GetLength(0); row++)
            {
              matrix[row, column] = double.Parse(ReadLine(text, ref at), CultureInfo.InvariantCulture);
            }
          }
          return matrix.Length == 1 ? matrix[0, 0] : matrix;
      }
    }

    private static string ReadLine(string text, ref int at)
    {
      int end = text.IndexOf('\n', at);
      string line = text.Substring(at, end - at);
      at = end + 1;
      return line;
    }

    private readonly string componentFolder;
  }
}
