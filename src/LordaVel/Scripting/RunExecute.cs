/*
 * Wraps a string command for Content.Instance.Execute as an instant script step; Run.Execute
 * builds it, and DoAction hands the string over unchanged.
 */
using UnityEngine;
using System;

namespace LordaVel.Scripting
{
    public static partial class Run
    {
        public static RunExecute Execute (string exe)
        {
            LordaVel.Scripting.RunExecute execute = ScriptableObject.CreateInstance<RunExecute> ();
            execute.ExecuteToRun = exe;
            return execute;
        }
    }

    [System.Serializable]
    public class RunExecute : Task
    {
        /// <summary>
        /// Read only when DoAction runs, so a change made before the step runs takes effect.
        /// </summary>
        public string ExecuteToRun;

        public RunExecute()
        {
            
        }
            
        public override string description {
            get {
                return "Execute: " + ExecuteToRun;
            }
        }

        public override void DoAction ()
        {
            Content.Instance.Execute (ExecuteToRun);
        }
    }

}
