namespace devmgr.shared
{
    /// <summary>
    /// What a management library offers the support bundle translator: a script engine that runs
    /// its commands against the array recorded in a support bundle.
    /// </summary>
    public interface SDKSupportCoupler
    {
        [IKVM.Attributes.Throws(new string[] {"devmgr.shared.DeviceCouplerCreationException"})]
        void initialize(SDKBundleDataSource sdkbds);

        ScriptEngineControl createCLIScriptEngine(java.io.BufferedReader br, java.io.BufferedWriter bw);
    }

    /// <summary>
    /// A coupler of the later management libraries, which also takes the translator's services.
    /// </summary>
    public interface SDKSupportCouplerV2 : SDKSupportCoupler
    {
        [IKVM.Attributes.Throws(new string[] {"devmgr.shared.DeviceCouplerCreationException"})]
        void initialize(SDKBundleDataSource sdkbds, com.galdalor.apps.scom.ServiceBroker sb);
    }

    /// <summary>
    /// Runs the script its engine was made with.
    /// </summary>
    public interface ScriptEngineControl
    {
        [IKVM.Attributes.Throws(new string[] {"devmgr.shared.ScriptExceptionControl"})]
        void execute(bool b);
    }

    /// <summary>
    /// A support bundle as a source of the array's answers: the recorded result of a call, by
    /// controller, procedure and argument.
    /// </summary>
    public interface SDKBundleDataSource
    {
        string readMgmtVersion();

        byte[] fetchCommandResult(byte[] controller, int procedure, byte[] argument);

        java.util.Iterator enumerateControllers();
    }

    /// <summary>
    /// The alert an indication event carries.
    /// </summary>
    public class AlertInfo : java.lang.Object
    {
    }
}
