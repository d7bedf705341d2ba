// Stands in for the SSMS host's DTE objects that an add-in uses (EnvDTE/EnvDTE80 interfaces): the windows, with
// CreateToolWindow2 showing the add-in's control in a form; the commands, with AddNamedCommand2 and Delete; the
// add-in object. Each object is a proxy that answers the members named in its table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using EnvDTE;
using EnvDTE80;

namespace Ssms.Host
{
    /// <summary>An interface object whose members are the entries of its table (by member name, properties as get_X/set_X).</summary>
    public class Dispatch : DispatchProxy
    {
        private Dictionary<string, Func<object[], object>> _Members;

        public static T Create<T>(Dictionary<string, Func<object[], object>> members)
        {
            T proxy = Create<T, Dispatch>();
            ((Dispatch)(object)proxy)._Members = members;
            return proxy;
        }

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            Func<object[], object> member;
            if (!_Members.TryGetValue(targetMethod.Name, out member))
                throw new NotSupportedException(targetMethod.DeclaringType.Name + "." + targetMethod.Name);
            return member(args);
        }
    }

    /// <summary>
    /// The host's DTE: its tool windows (each a form holding the add-in's control) and its named commands.
    /// </summary>
    public class DteHost
    {
        private readonly List<Window> _Windows = new List<Window>();
        private readonly List<Command> _Commands = new List<Command>();

        public DteHost(string addInProgId)
        {
            AddIn = Dispatch.Create<AddIn>(new Dictionary<string, Func<object[], object>>
            {
                ["get_ProgID"] = a => addInProgId,
                ["get_Name"] = a => addInProgId
            });
            Windows2 windows = Dispatch.Create<Windows2>(new Dictionary<string, Func<object[], object>>
            {
                ["GetEnumerator"] = a => ((IEnumerable)_Windows.ToArray()).GetEnumerator(),
                ["get_Count"] = a => _Windows.Count,
                ["CreateToolWindow2"] = CreateToolWindow2
            });
            Commands2 commands = Dispatch.Create<Commands2>(new Dictionary<string, Func<object[], object>>
            {
                ["GetEnumerator"] = a => ((IEnumerable)_Commands.ToArray()).GetEnumerator(),
                ["get_Count"] = a => _Commands.Count,
                ["AddNamedCommand2"] = AddNamedCommand2
            });
            Dte = Dispatch.Create<DTE2>(new Dictionary<string, Func<object[], object>>
            {
                ["get_Windows"] = a => windows,
                ["get_Commands"] = a => commands
            });
        }

        public DTE2 Dte { get; }

        public AddIn AddIn { get; }

        /// <summary>The forms of the tool windows made so far (closed ones included).</summary>
        public List<Form> ToolWindowForms { get; } = new List<Form>();

        /// <summary>The full names of the commands added (add-in ProgID + "." + name).</summary>
        public IEnumerable<string> CommandNames
        {
            get
            {
                foreach (Command command in _Commands.ToArray())
                    yield return command.Name;
            }
        }

        /// <summary>
        /// CreateToolWindow2(addIn, assemblyPath, className, caption, guid, ref control): creates the control class of the
        /// assembly, puts it in a form captioned as given, and hands back the control and the window.
        /// </summary>
        private object CreateToolWindow2(object[] args)
        {
            var control = (Control)Assembly.LoadFrom((string)args[1]).CreateInstance((string)args[2]);
            var form = new Form { Text = (string)args[3], Width = 600, Height = 700 };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            ToolWindowForms.Add(form);
            Window window = null;
            window = Dispatch.Create<Window>(new Dictionary<string, Func<object[], object>>
            {
                ["get_Caption"] = a => form.Text,
                ["get_Visible"] = a => form.Visible,
                ["set_Visible"] = a =>
                {
                    if ((bool)a[0]) { form.Show(); form.Activate(); } else form.Hide();
                    return null;
                },
                ["SetTabPicture"] = a => null,
                ["Close"] = a =>
                {
                    form.Close();
                    _Windows.Remove(window);
                    return null;
                }
            });
            form.FormClosed += (sender, e) => _Windows.Remove(window);
            _Windows.Add(window);
            args[5] = control;
            return window;
        }

        /// <summary>AddNamedCommand2(addIn, name, buttonText, tooltip, ...): a command named addIn.ProgID + "." + name.</summary>
        private object AddNamedCommand2(object[] args)
        {
            string name = ((AddIn)args[0]).ProgID + "." + (string)args[1];
            Command command = null;
            command = Dispatch.Create<Command>(new Dictionary<string, Func<object[], object>>
            {
                ["get_Name"] = a => name,
                ["Delete"] = a =>
                {
                    _Commands.Remove(command);
                    return null;
                }
            });
            _Commands.Add(command);
            return command;
        }
    }
}
