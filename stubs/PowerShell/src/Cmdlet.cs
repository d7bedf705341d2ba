// Stands in for System.Management.Automation.Cmdlet and ICommandRuntime: a cmdlet's processing steps, its output streams, ShouldProcess, and Invoke().
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("PowerShellHost")]

namespace System.Management.Automation
{
    /// <summary>Where a cmdlet's output, errors, warnings and verbose text go: the host's pipeline, or Invoke()'s list.</summary>
    public interface ICommandRuntime
    {
        void WriteObject(object sendToPipeline);
        void WriteObject(object sendToPipeline, bool enumerateCollection);
        void WriteError(ErrorRecord errorRecord);
        void WriteWarning(string text);
        void WriteVerbose(string text);
        void ThrowTerminatingError(ErrorRecord errorRecord);
        bool ShouldProcess(string target, string action);
    }

    public abstract class Cmdlet
    {
        public ICommandRuntime CommandRuntime { get; set; }

        protected virtual void BeginProcessing() { }

        protected virtual void ProcessRecord() { }

        protected virtual void EndProcessing() { }

        private ICommandRuntime Runtime
        {
            get { return CommandRuntime ?? throw new NotImplementedException("The cmdlet has no command runtime: run it in a pipeline or through Invoke()."); }
        }

        public void WriteObject(object sendToPipeline) { Runtime.WriteObject(sendToPipeline); }

        public void WriteObject(object sendToPipeline, bool enumerateCollection) { Runtime.WriteObject(sendToPipeline, enumerateCollection); }

        public void WriteError(ErrorRecord errorRecord) { Runtime.WriteError(errorRecord); }

        public void WriteWarning(string text) { Runtime.WriteWarning(text); }

        public void WriteVerbose(string text) { Runtime.WriteVerbose(text); }

        public void ThrowTerminatingError(ErrorRecord errorRecord) { Runtime.ThrowTerminatingError(errorRecord); }

        /// <summary>Whether to perform the action on the target: false under -WhatIf, else the user's answer where confirmation is asked.</summary>
        public bool ShouldProcess(string target, string action) { return Runtime.ShouldProcess(target, action); }

        /// <summary>
        /// Runs the cmdlet outside a pipeline with the parameters set on it, when the result is
        /// enumerated: Begin, Process and End once each. Output is collected; an error, written or
        /// terminating, throws its exception.
        /// </summary>
        public IEnumerable Invoke()
        {
            var output = new List<object>();
            CommandRuntime = new DefaultCommandRuntime(output);
            BeginProcessing();
            ProcessRecord();
            EndProcessing();
            foreach (object item in output) yield return item;
        }

        internal void DoBeginProcessing() { BeginProcessing(); }

        internal void DoProcessRecord() { ProcessRecord(); }

        internal void DoEndProcessing() { EndProcessing(); }
    }

    /// <summary>The runtime of Invoke(): output to a list, warnings and verbose text dropped, errors thrown.</summary>
    internal class DefaultCommandRuntime : ICommandRuntime
    {
        private readonly List<object> m_Output;

        public DefaultCommandRuntime(List<object> output) { m_Output = output; }

        public void WriteObject(object sendToPipeline) { m_Output.Add(sendToPipeline); }

        public void WriteObject(object sendToPipeline, bool enumerateCollection)
        {
            var items = sendToPipeline as IEnumerable;
            if (enumerateCollection && items != null && !(sendToPipeline is string))
            {
                foreach (object item in items) m_Output.Add(item);
            }
            else
            {
                m_Output.Add(sendToPipeline);
            }
        }

        public void WriteError(ErrorRecord errorRecord) { throw errorRecord.Exception; }

        public void WriteWarning(string text) { }

        public void WriteVerbose(string text) { }

        public void ThrowTerminatingError(ErrorRecord errorRecord) { throw errorRecord.Exception; }

        public bool ShouldProcess(string target, string action) { return true; }
    }
}
