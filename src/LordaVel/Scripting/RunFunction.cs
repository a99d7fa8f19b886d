/*
 * Runs a C# delegate as an instant script step: Run.Function stores it and DoAction invokes it,
 * skipping a null delegate.
 */
using UnityEngine;
namespace LordaVel.Scripting
{
    public static partial class Run
    {
        public static RunFunction Function (System.Action function)
        {
            LordaVel.Scripting.RunFunction task = ScriptableObject.CreateInstance<RunFunction> ();
            task.FunctionToRun = function;
            return task;
        }
    }

    public class RunFunction : Task
    {
        public System.Action FunctionToRun;
        public RunFunction()
        {
        }
        public override void DoAction ()
        {
            if(FunctionToRun != null)
                FunctionToRun.Invoke ();
        }
    }

}
