namespace MakeReplay
{
  #region Using Directives

  using System;

  using System.Reflection;

  using System.IO;

  using MathWorks.MATLAB.NET.Arrays;

  using MathWorks.MATLAB.NET.Utility;

  #endregion

  /// <summary>
  /// The Analytic class provides a CLS compliant Interface to the MATLAB
  /// functions contained in the files:
  /// <newpara></newpara>
  /// MakeReplay.m
  /// </summary>
  public class Analytic : IDisposable
  {
    #region Constructors

    /// <summary internal= "true">
    /// The static constructor instantiates and initializes the MATLAB Component Runtime instance.
    /// </summary>
    static Analytic()
    {
      // The runtime is started at most once, when the type is first used; if the application-level
      // runtime was not initialized, the stored exception makes every constructor throw.
      if (MWMCR.MCRAppInitialized)
      {
        try
        {
          Assembly assembly= Assembly.GetExecutingAssembly();
          
          string ctfFilePath= assembly.Location;
          
          // Drops the file name to get the assembly's directory, e.g. "C:\bin\X.dll" becomes
          // "C:\bin"; "/" is tried before "\".
          int lastDelimiter= ctfFilePath.LastIndexOf("/");
          
          if (lastDelimiter == -1)
          {
            lastDelimiter= ctfFilePath.LastIndexOf("\\");
          }
          ctfFilePath= ctfFilePath.Remove(lastDelimiter, ctfFilePath.Length - lastDelimiter);
          
          System.IO.Stream embeddedCtfStream= null;
          
          String[] resources= assembly.GetManifestResourceNames();
          // The first resource whose name contains "MakeReplay.ctf" wins; if none matches, the
          // stream stays null.
          foreach(String resource in resources)
          {
            if (resource.Contains("MakeReplay.ctf"))
            {
              embeddedCtfStream= assembly.GetManifestResourceStream(resource);
              break;
            }
          }
          mcr= new MWMCR("",
                         ctfFilePath, embeddedCtfStream, true);
        }
        catch (Exception ex)
        {
          // The failure is kept rather than thrown here, so each constructor can rethrow it with
          // the cause attached.
          ex_= new System.Exception("MWArray assembly failed to be initialized", ex);
        }
      }
      else
      {
        ex_= new ApplicationException("MWArray assembly could not be initialized");
      }
    }
    
    
    /// <summary>
    /// Constructs a new instance of the Analytic class.
    /// </summary>
    public Analytic()
    {
      if(ex_ != null)
      {
        // Every instance rethrows the same exception object.
        throw ex_;
      }
       
    }

    #endregion

    #region Finalize
    /// <summary internal= "true">
    /// Allows an <see cref="object"/> to attempt to free resources and preform other cleanup operations before the <see cref="object"/> is reclaimed by garbage collection.
    /// </summary>
    ~Analytic()
    {
      Dispose(false);
    }
    #endregion

    #region Dispose

    /// <summary>
    /// Frees the native resources associated with this object
    /// </summary>
    public void Dispose()
    {
      Dispose(true);

      // Keeps the finalizer from running Dispose(false) after an explicit Dispose.
      GC.SuppressFinalize(this);
    }
    #endregion

    #region Methods

    /// <summary>
    /// Provides a void output, 0-input MWArray interface to the MakeReplay MATLAB function.
    /// </summary>
    public void MakeReplay()
    {
      mcr.EvaluateFunction(0, "MakeReplay", new MWArray[]{});
    }

    /// <summary>
    /// Provides a void output, 1-input MWArray interface to the MakeReplay MATLAB function.
    /// </summary>
    /// <param name="Setting">Input argument #1</param>
    public void MakeReplay(MWArray Setting)
    {
      mcr.EvaluateFunction(0, "MakeReplay", Setting);
    }

    /// <summary>
    /// Provides the standard 0-input MWArray interface to the MakeReplay MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] MakeReplay(int numArgsOut)
    {
      // An empty array passes zero inputs; the result holds numArgsOut outputs.
      return mcr.EvaluateFunction(numArgsOut, "MakeReplay", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard 1-input MWArray interface to the MakeReplay MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Setting">Input argument #1</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] MakeReplay(int numArgsOut, MWArray Setting)
    {
      return mcr.EvaluateFunction(numArgsOut, "MakeReplay", Setting);
    }

    /// <summary>
    /// This method will cause a MATLAB figure window to behave as a modal dialog box.
    /// The method will not return until all the figure windows associated with this
    /// component have been closed.
    /// </summary>
    public void WaitForFiguresToDie()
    {
      // Blocks the calling thread.
      mcr.WaitForFiguresToDie();
    }

    #endregion

    #region Protected Methods
    /// <summary internal= "true">
    /// In charge of freeing the owned resources
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      // Repeated calls find the flag set and do nothing.
      if (!disposed)
      {
        disposed= true;
      }
    }
    #endregion

    #region Class Members

    /// <summary>
    /// Static, so all instances share one runtime.
    /// </summary>
    private static MWMCR mcr= null;

    private static Exception ex_= null;

    private bool disposed= false;

    #endregion
  }
}
