#if !SWIG
namespace CallaLio_G5_HarmonicsNative
{
  using MathWorks.MATLAB.NET.Arrays;
  using MathWorks.MATLAB.NET.Utility;
  using System;

  #region Class Analytic
  /// <summary>
    /// The Analytic class provides a CLS compliant interface to the M-functions
    /// contained in the files:
    ///   Analytic.m
    /// deployprint.m
    /// printdlg.m
    /// </summary>
    /// <remarks>
    /// @Version 1.0.0.0
    /// </remarks>
    public class Analytic : IDisposable
    {
        #region Constructors

        /// <summary internal= "true">
        /// The static constructor instantiates and initializes the MATLAB Compiler Runtime
        /// instance.
        /// </summary>
        static Analytic()
        {
            if (MWMCR.MCRAppInitialized)
            {
                try
                {
                    System.Reflection.Assembly assembly= System.Reflection.Assembly.GetExecutingAssembly();

                    string ctfFilePath= assembly.Location;

                    int lastDelimiter= ctfFilePath.LastIndexOf("/");

                    if (lastDelimiter == -1)
                    {
                        lastDelimiter= ctfFilePath.LastIndexOf(@"\");
                    }

                    ctfFilePath= ctfFilePath.Remove(lastDelimiter, (ctfFilePath.Length - lastDelimiter));

                    string ctfFileName = "CallaLio_G5_Harmonics.ctf";

                    System.IO.Stream embeddedCtfStream = null;

                    String[] resourceStrings = assembly.GetManifestResourceNames();

                    foreach (String name in resourceStrings)
                    {
                        if (name.Contains(ctfFileName))
                        {
                            embeddedCtfStream = assembly.GetManifestResourceStream(name);
                            break;
                        }
                    }
                    mcr= new MWMCR("",
                                   ctfFilePath, embeddedCtfStream, true);
                }
                catch(Exception ex)
                {
                    ex_= new System.Exception("MWArray assembly failed to be initialized", ex);
                }
            }
            else
            {
                ex_= new System.ApplicationException("MWArray assembly could not be initialized");
            }
        }
        /// <summary>
        /// Constructs a new instance of the Analytic class.
        /// </summary>
        public Analytic()
        {
          if(ex_ != null)
          {
            throw ex_;
          }
        }

        /// <summary>
        /// Class destructor called by the CLR garbage collector.
        /// </summary>
        ~Analytic()
        { 
          Dispose(false);
        }

        /// <summary>
        /// Disposes of this instance of Analytic.
        /// </summary>
        public void Dispose()
        {
          Dispose(true);
          GC.SuppressFinalize(this);
        }

        /// <summary internal= "true">
        /// Allows explicit disposal of the Analytic instance.
        /// </summary>
        /// <param name="disposing">
        /// true indicates explicit disposal.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
          if(!disposed)
          {
            disposed= true;
          }
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Provides a single output, 0-input interface to the Analytic M-function.
        /// cell
        /// </summary>
        /// <returns>Array of MWArray output arguments.</returns>
        /// <remarks>
        /// <para>C#: public object AustinG5_Harmonics();</para>
        /// <para>VB: Public Function AustinG5_Harmonics() As Object</para>
        /// </remarks>
        public object AustinG5_Harmonics()
        {
            return mcr.EvaluateFunction("AustinG5_Harmonics");
        }

        /// <summary>
        /// Provides a single output, 1-input interface to the Analytic M-function.
        /// cell
        /// </summary>
        /// <returns>Array of MWArray output arguments.</returns>
        /// <remarks>
        /// <para>C#: public object AustinG5_Harmonics(object Voltage);</para>
        /// <para>VB: Public Function AustinG5_Harmonics(ByVal Voltage As Object) As Object</para>
        /// </remarks>
        public object AustinG5_Harmonics(object Voltage)
        {
            return mcr.EvaluateFunction("AustinG5_Harmonics", Voltage);
        }

        /// <summary>
        /// Provides a single output, 2-input interface to the Analytic M-function.
        /// cell
        /// </summary>
        /// <returns>Array of MWArray output arguments.</returns>
        /// <remarks>
        /// <para>C#: public object AustinG5_Harmonics(object Voltage, object Current);</para>
        /// <para>VB: Public Function AustinG5_Harmonics(ByVal Voltage As Object, ByVal Current As
        /// Object) As Object</para>
        /// </remarks>
        public object AustinG5_Harmonics(object Voltage, object Current)
        {
            return mcr.EvaluateFunction("AustinG5_Harmonics", Voltage, Current);
        }

        /// <summary>
        /// Provides a single output, 3-input interface to the Analytic M-function.
        /// cell
        /// </summary>
        /// <returns>Array of MWArray output arguments.</returns>
        /// <remarks>
        /// <para>C#: public object AustinG5_Harmonics(object Voltage, object Current, object
        /// Fs);</para>
        /// <para>VB: Public Function AustinG5_Harmonics(ByVal Voltage As Object, ByVal Current As
        /// Object, ByVal Fs As Object) As Object</para>
        /// </remarks>
        public object AustinG5_Harmonics(object Voltage, object Current, object Fs)
        {
            return mcr.EvaluateFunction("AustinG5_Harmonics", Voltage, Current, Fs);
        }

        /// <summary>
        /// Provides a single output, 4-input interface to the Analytic M-function.
        /// cell
        /// </summary>
        /// <returns>Array of MWArray output arguments.</returns>
        /// <remarks>
        /// <para>C#: public object AustinG5_Harmonics(object Voltage, object Current, object Fs,
        /// object Setting);</para>
        /// <para>VB: Public Function AustinG5_Harmonics(ByVal Voltage As Object, ByVal Current As
        /// Object, ByVal Fs As Object, ByVal Setting As Object) As Object</para>
        /// </remarks>
        public object AustinG5_Harmonics(object Voltage, object Current, object Fs, object Setting)
        {
            return mcr.EvaluateFunction("AustinG5_Harmonics", Voltage, Current, Fs, Setting);
        }

        /// <summary>
        /// Provides the standard 0-input interface to the Analytic M-function.
        /// </summary>
        /// <param name="numArgsOut">Number of output arguments to return.</param>
        /// <returns>Array of MWArray output arguments.</returns>
        /// <remarks>
        /// <para>C#: public MWArray[] AustinG5_Harmonics(int numArgsOut);</para>
        /// <para>VB: Public Function AustinG5_Harmonics(ByVal numArgsOut As Integer) As
        /// MWArray[]</para>
        /// </remarks>
        public object[] AustinG5_Harmonics(int numArgsOut)
        {
            return mcr.EvaluateFunction(numArgsOut, "AustinG5_Harmonics");
        }

        /// <summary>
        /// Provides the standard 1-input interface to the Analytic M-function.
        /// </summary>
        /// <param name="numArgsOut">Number of output arguments to return.</param>
        /// /// <param name="Voltage">Input argument #1</param>
        /// <returns>Array of MWArray output arguments.</returns>
        /// <remarks>
        /// <para>C#: public MWArray[] AustinG5_Harmonics(int numArgsOut, object Voltage);</para>
        /// <para>VB: Public Function AustinG5_Harmonics(ByVal numArgsOut As Integer, ByVal Voltage
        /// As Object) As MWArray[]</para>
        /// </remarks>
        public object[] AustinG5_Harmonics(int numArgsOut, object Voltage)
        {
            return mcr.EvaluateFunction(numArgsOut, "AustinG5_Harmonics", Voltage);
        }

        /// <summary>
        /// Provides the standard 2-input interface to the Analytic M-function.
        /// </summary>
        /// <param name="numArgsOut">Number of output arguments to return.</param>
        /// /// <param name="Voltage">Input argument #1</param>
        /// /// <param name="Current">Input argument #2</param>
        /// <returns>Array of MWArray output arguments.</returns>
        /// <remarks>
        /// <para>C#: public MWArray[] AustinG5_Harmonics(int numArgsOut, object Voltage, object
        /// Current);</para>
        /// <para>VB: Public Function AustinG5_Harmonics(ByVal numArgsOut As Integer, ByVal Voltage
        /// As Object, ByVal Current As Object) As MWArray[]</para>
        /// </remarks>
        public object[] AustinG5_Harmonics(int numArgsOut, object Voltage, object Current)
        {
            return mcr.EvaluateFunction(numArgsOut, "AustinG5_Harmonics", Voltage, Current);
        }

        /// <summary>
        /// Provides the standard 3-input interface to the Analytic M-function.
        /// </summary>
        /// <param name="numArgsOut">Number of output arguments to return.</param>
        /// /// <param name="Voltage">Input argument #1</param>
        /// /// <param name="Current">Input argument #2</param>
        /// /// <param name="Fs">Input argument #3</param>
        /// <returns>Array of MWArray output arguments.</returns>
        /// <remarks>
        /// <para>C#: public MWArray[] AustinG5_Harmonics(int numArgsOut, object Voltage, object
        /// Current, object Fs);</para>
        /// <para>VB: Public Function AustinG5_Harmonics(ByVal numArgsOut As Integer, ByVal Voltage
        /// As Object, ByVal Current As Object, ByVal Fs As Object) As MWArray[]</para>
        /// </remarks>
        public object[] AustinG5_Harmonics(int numArgsOut, object Voltage, object Current, object Fs)
        {
            return mcr.EvaluateFunction(numArgsOut, "AustinG5_Harmonics", Voltage, Current, Fs);
        }

        /// <summary>
        /// Provides the standard 4-input interface to the Analytic M-function.
        /// </summary>
        /// <param name="numArgsOut">Number of output arguments to return.</param>
        /// /// <param name="Voltage">Input argument #1</param>
        /// /// <param name="Current">Input argument #2</param>
        /// /// <param name="Fs">Input argument #3</param>
        /// /// <param name="Setting">Input argument #4</param>
        /// <returns>Array of MWArray output arguments.</returns>
        /// <remarks>
        /// <para>C#: public MWArray[] AustinG5_Harmonics(int numArgsOut, object Voltage, object
        /// Current, object Fs, object Setting);</para>
        /// <para>VB: Public Function AustinG5_Harmonics(ByVal numArgsOut As Integer, ByVal Voltage
        /// As Object, ByVal Current As Object, ByVal Fs As Object, ByVal Setting As Object) As
        /// MWArray[]</para>
        /// </remarks>
        public object[] AustinG5_Harmonics(int numArgsOut, object Voltage, object Current, object Fs, object Setting)
        {
            return mcr.EvaluateFunction(numArgsOut, "AustinG5_Harmonics", Voltage, Current, Fs, Setting);
        }

        /// <summary>
        /// Provides an interface for the AustinG5_Harmonics function in which the input and output
        /// arguments are specified as an array of MWArray objects.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="argsOut">Array of MWArray output arguments.</param>
        /// <param name="argsIn">Array of MWArray input arguments.</param>
        /// <param name="varArgsIn">>Array of additional MWArray input arguments (optional)</param>
        /// <remarks>
        /// <para>C#: public void AustinG5_Harmonics(int numArgsOut, ref MWArray[] argsOut, MWArray[]
        /// argsIn, params MWArray[] varArgsIn);</para>
        /// <para>VB: Public Sub AustinG5_Harmonics(ByVal numArgsOut As Integer, ByRef argsOut() As
        /// MWArray, ByVal argsIn() As MWArray, ParamArray ByVal varArgsIn() As MWArray)</para>
        /// </remarks>
        [MATLABSignature("AustinG5_Harmonics", 4, 1, 0)]
        protected void AustinG5_Harmonics(int numArgsOut, ref object[] argsOut, object[] argsIn, params object[] varArgsIn)
        {
            mcr.EvaluateFunctionForTypeSafeCall("AustinG5_Harmonics", numArgsOut, ref argsOut, argsIn, varArgsIn);
        }

        /// <summary>
        /// This method will cause a MATLAB figure window to behave as a modal dialog box.
        /// The method will not return until all the figure windows associated with this
        /// component have been closed.
        /// </summary>
        /// <remarks>
        /// An application should only call this method when required to keep the
        /// MATLAB figure window from disappearing.  Other techniques, such as calling
        /// Console.ReadLine() from the application should be considered where
        /// possible.</remarks>
        public void WaitForFiguresToDie()
        {
            mcr.WaitForFiguresToDie();
        }



        #endregion Methods

        #region Class Members

        private static MWMCR mcr= null;

        private static System.Exception ex_= null;

        private bool disposed= false;

        #endregion Class Members
    }
    #endregion Class Analytic
}
#endif
