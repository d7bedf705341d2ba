/*
 * Process-wide property slots, each holding one value behind synchronized accessors. Static
 * helpers store bool and int values boxed as java.lang.Boolean and java.lang.Integer and strings
 * as they are, then read them back by casting to the expected type. A slot counts as uninitialized
 * while its value is null, and every getter throws GlobalPropertyNotInitializedException in that
 * state. The constructors are private and the class creates only TOP_LEVEL_APP_VERSION, empty, in
 * its static constructor.
 */
namespace devmgr.shared
{

    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    public class GlobalProperties : java.lang.Object
    {

        public static GlobalProperties TOP_LEVEL_APP_VERSION;

        /// <summary>
        /// Null means "not set", so storing null through setGlobalPropertyString returns the slot
        /// to that state.
        /// </summary>
        private object m_Value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void br() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void setGlobalPropertyString(GlobalProperties gp, string str) { gp.setValue(str); }

        /// <summary>
        /// Synchronized on the instance, so reads and writes of one slot do not interleave across
        /// threads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [Throws(new string[] { "devmgr.shared.GlobalPropertyNotInitializedException" })]
        private object getValue()
        {
            if (this.m_Value == null)
            {
                throw new GlobalPropertyNotInitializedException();
            }
            return this.m_Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        private void setValue(object a) { this.m_Value = a; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private GlobalProperties()
        {
            this.m_Value = (object)null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "devmgr.shared.GlobalPropertyNotInitializedException" })]

        public static bool getGlobalPropertyBool(GlobalProperties gp)
        {
            GlobalProperties globalProperties = gp;
            // The cast needs a value stored by setGlobalPropertyBool; a string or integer in the
            // same slot makes it fail.
            return ((java.lang.Boolean)globalProperties.getValue()).booleanValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void setGlobalPropertyBool(GlobalProperties gp, bool b)
        {
            // b is turned into 0 or 1 and back before boxing, so the stored Boolean equals b.
            int num1 = b ? 1 : 0;
            GlobalProperties globalProperties = gp;
            globalProperties.setValue((object)new java.lang.Boolean(num1 != 0));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "devmgr.shared.GlobalPropertyNotInitializedException" })]
        public static string getGlobalPropertyString(GlobalProperties gp)
        {
            return (string)gp.getValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "devmgr.shared.GlobalPropertyNotInitializedException" })]
        public static int getFeatureStateInteger(GlobalProperties gp)
        {
            GlobalProperties globalProperties = gp;
            // Pairs with setGlobalPropertyInteger; the stored value must be a java.lang.Integer.
            return ((java.lang.Integer)globalProperties.getValue()).intValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void setGlobalPropertyInteger(GlobalProperties gp, int i)
        {
            GlobalProperties globalProperties = gp;
            java.lang.Integer integer = new java.lang.Integer(i);
            globalProperties.setValue((object)integer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private GlobalProperties(object a)
        {
            this.m_Value = a;
        }

        static GlobalProperties()
        {
            GlobalProperties.TOP_LEVEL_APP_VERSION = new GlobalProperties();
        }

    }
}
