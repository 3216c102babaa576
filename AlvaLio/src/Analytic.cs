#region Using directives

using System;
using System.Reflection;
using System.IO;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

#endregion

namespace AlvaLio
{
  /// <summary>
  /// The Analytic class exposes the MATLAB functions in the compiled
  /// MATLAB code as methods.
  /// </summary>
  /// <remarks>
  /// @Version 1.0
  /// </remarks>
  public class Analytic : IDisposable
  {
    #region Constructors

    /// <summary internal= "true">
    /// The static constructor instantiates and initializes the MATLAB
    /// Common Runtime instance.
    /// </summary>
    static Analytic()
    {
      // The runtime instance is created only when the MATLAB application layer reports itself
      // initialized.
      if (MWMCR.MCRAppInitialized)
      {
        try
        {
          Assembly thisAssembly = Assembly.GetExecutingAssembly();

          // Derive the component directory from the assembly location.
          //
          string ctfFilePath = thisAssembly.Location;

          // Tries forward slash first and falls back to backslash. For "C:\lib\AlvaLio.dll" the
          // cut is at the last backslash, leaving "C:\lib" as the component directory.
          int lastDelimiter = ctfFilePath.LastIndexOf("/");
          if (lastDelimiter == -1)
          {
            lastDelimiter = ctfFilePath.LastIndexOf("\\");
          }
          // When the path has neither delimiter, lastDelimiter stays -1 and Remove throws. The
          // catch below records that as an initialization failure.
          ctfFilePath = ctfFilePath.Remove(lastDelimiter, (ctfFilePath.Length - lastDelimiter));
          string ctfFileName = "AlvaLio.ctf";
          
          Stream embeddedCtfStream = null;
          String[] resources = thisAssembly.GetManifestResourceNames();
          foreach (String resource in resources)
          {
            // This matches the first resource whose name contains the archive file name, not an
            // exact name match. If nothing matches, the stream stays null and is still passed on.
            if (resource.Contains(ctfFileName))
            {
              embeddedCtfStream = thisAssembly.GetManifestResourceStream(resource);
              break;
            }
          }
          // One runtime instance is shared by all Analytic objects. It is assigned only when
          // everything above succeeded.
          mcr = new MWMCR("", 
                          ctfFilePath, embeddedCtfStream, true);
        }
        catch (Exception ex)
        {
          // The failure is kept rather than thrown, so the type initializer itself never throws.
          // Every later constructor call rethrows this same exception object instead.
          ex_ = new Exception("MWArray assembly failed to be initialized", ex);
        }
      }
      else
      {
        // This branch sets ex_ without touching mcr, so mcr stays null.
        ex_ = new ApplicationException("MWArray assembly could not be initialized");
      }
    }
    
    /// <summary>
    /// Constructs a new instance of the Analytic class.
    /// </summary>
    public Analytic()
    {
      // A failed static setup surfaces here on each construction attempt. The methods below
      // therefore only run when mcr was created.
      if(ex_ != null)
      {
        throw ex_;
      }
    }
    #endregion

    #region Finalize

    /// <summary internal= "true">
    /// Class destructor called by the CLR garbage collector.
    /// </summary>
    ~Analytic()
    {
      Dispose(false);
    }
    #endregion

    #region Dispose

    /// <summary>
    /// Marks this object as disposed.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      // Nothing else is released on either path, so the finalizer call is skipped once Dispose has
      // run.
      GC.SuppressFinalize(this);
    }

    /// <summary internal= "true">
    /// Internal dispose function
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      // Only the flag changes. The static runtime instance stays alive for other instances and is
      // not released here.
      if (!disposed)
      {
        disposed = true;
      }
    }
    #endregion

    #region Public Methods
    /// <summary>
    /// Provides the standard 0-input interface to the AustinG7 MATLAB function.
    /// </summary>
    public MWArray AustinG7()
    {
      // The empty array calls the function with zero inputs and requests one output.
      return mcr.EvaluateFunction("AustinG7", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input interface to the AustinG7 MATLAB function.
    /// </summary>
    /// <param name="Voltage">
    /// Input argument #1 (undocumented type)
    /// </param>
    public MWArray AustinG7(MWArray Voltage)
    {
      return mcr.EvaluateFunction("AustinG7", Voltage);
    }


    /// <summary>
    /// Provides the standard 2-input interface to the AustinG7 MATLAB function.
    /// </summary>
    /// <param name="Voltage">
    /// Input argument #1 (undocumented type)
    /// </param>
    /// <param name="Current">
    /// Input argument #2 (undocumented type)
    /// </param>
    public MWArray AustinG7(MWArray Voltage, MWArray Current)
    {
      return mcr.EvaluateFunction("AustinG7", Voltage, Current);
    }


    /// <summary>
    /// Provides the standard 3-input interface to the AustinG7 MATLAB function.
    /// </summary>
    /// <param name="Voltage">
    /// Input argument #1 (undocumented type)
    /// </param>
    /// <param name="Current">
    /// Input argument #2 (undocumented type)
    /// </param>
    /// <param name="Fs">
    /// Input argument #3 (undocumented type)
    /// </param>
    public MWArray AustinG7(MWArray Voltage, MWArray Current, MWArray Fs)
    {
      return mcr.EvaluateFunction("AustinG7", Voltage, Current, Fs);
    }


    /// <summary>
    /// Provides the standard 4-input interface to the AustinG7 MATLAB function.
    /// </summary>
    /// <param name="Voltage">
    /// Input argument #1 (undocumented type)
    /// </param>
    /// <param name="Current">
    /// Input argument #2 (undocumented type)
    /// </param>
    /// <param name="Fs">
    /// Input argument #3 (undocumented type)
    /// </param>
    /// <param name="Setting">
    /// Input argument #4 (undocumented type)
    /// </param>
    public MWArray AustinG7(MWArray Voltage, MWArray Current, MWArray Fs, MWArray 
                   Setting)
    {
      return mcr.EvaluateFunction("AustinG7", Voltage, Current, Fs, Setting);
    }


    /// <summary>
    /// Provides the N-output interface to the AustinG7 MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments function should return.</param>
    public MWArray[] AustinG7(int numArgsOut)
    {
      // numArgsOut sets how many outputs the MATLAB function is asked to return. It fixes the
      // length of the returned array.
      return mcr.EvaluateFunction(numArgsOut, "AustinG7", new MWArray[]{});
    }

    /// <summary>
    /// Provides the N-output interface to the AustinG7 MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments function should return.</param>
    /// <param name="Voltage">Input argument #1 (undocumented type)</param>
    public MWArray[] AustinG7(int numArgsOut, MWArray Voltage)
    {
      return mcr.EvaluateFunction(numArgsOut, "AustinG7", Voltage);
    }

    /// <summary>
    /// Provides the N-output interface to the AustinG7 MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments function should return.</param>
    /// <param name="Voltage">Input argument #1 (undocumented type)</param>
    /// <param name="Current">Input argument #2 (undocumented type)</param>
    public MWArray[] AustinG7(int numArgsOut, MWArray Voltage, MWArray Current)
    {
      return mcr.EvaluateFunction(numArgsOut, "AustinG7", Voltage, Current);
    }

    /// <summary>
    /// Provides the N-output interface to the AustinG7 MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments function should return.</param>
    /// <param name="Voltage">Input argument #1 (undocumented type)</param>
    /// <param name="Current">Input argument #2 (undocumented type)</param>
    /// <param name="Fs">Input argument #3 (undocumented type)</param>
    public MWArray[] AustinG7(int numArgsOut, MWArray Voltage, MWArray Current, MWArray 
                     Fs)
    {
      return mcr.EvaluateFunction(numArgsOut, "AustinG7", Voltage, Current, Fs);
    }

    /// <summary>
    /// Provides the N-output interface to the AustinG7 MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments function should return.</param>
    /// <param name="Voltage">Input argument #1 (undocumented type)</param>
    /// <param name="Current">Input argument #2 (undocumented type)</param>
    /// <param name="Fs">Input argument #3 (undocumented type)</param>
    /// <param name="Setting">Input argument #4 (undocumented type)</param>
    public MWArray[] AustinG7(int numArgsOut, MWArray Voltage, MWArray Current, MWArray 
                     Fs, MWArray Setting)
    {
      return mcr.EvaluateFunction(numArgsOut, "AustinG7", Voltage, Current, Fs, 
                             Setting);
    }

    /// <summary>
    /// Provides an interface for the AustinG7 function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments supplied in the argsOut array</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.
    ///</remarks>
    public void AustinG7(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // Inputs and outputs are passed as arrays, so any argument count can be used, not only the
      // overloads above.
      mcr.EvaluateFunction("AustinG7", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// Call this method to wait until all figures created by the MATLAB code
    /// have been closed.
    /// </summary>
    public void WaitForFiguresToDie()
    {
      // This blocks the calling thread until every figure opened by the MATLAB code is closed.
      mcr.WaitForFiguresToDie();
    }

    #endregion Public Methods

    #region Private Data Members

    /// <summary>
    /// The field is static, so every instance uses the same runtime. It stays null whenever ex_ is
    /// set.
    /// </summary>
    private static MWMCR mcr = null;
    private static Exception ex_ = null;
    private bool disposed = false;
    #endregion Private Data Members
  }
}
