// Stand-in for the MATLAB runtime's MATLABSignatureAttribute: the runtime stand-in runs the
// components' MATLAB functions with GNU Octave (see MWMCR); this attribute only carries its values.
using System;

namespace MathWorks.MATLAB.NET.Utility
{
  [AttributeUsage(AttributeTargets.Method)]
  public class MATLABSignatureAttribute : Attribute
  {
    public MATLABSignatureAttribute(string functionName, int numArgsIn, int numArgsOut, int numVarArgsIn)
    {
      FunctionName = functionName;
      NumArgsIn = numArgsIn;
      NumArgsOut = numArgsOut;
      NumVarArgsIn = numVarArgsIn;
    }

    public string FunctionName { get; }
    public int NumArgsIn { get; }
    public int NumArgsOut { get; }
    public int NumVarArgsIn { get; }
  }
}
