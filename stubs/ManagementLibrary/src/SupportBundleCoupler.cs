// Stands in for the management library's support bundle coupler of the management version the stand-in
// array reports (devmgr.v1083api01): a script engine that runs "save storageArray supportData" on the
// array's answers recorded in a support bundle.
using System.Text;
using System.Text.RegularExpressions;
using devmgr.shared;
using devmgr.versioned.jrpc;
using devmgr.versioned.symbol;

namespace devmgr.v1083api01.sdksupport
{
    public class SupportBundleCoupler : java.lang.Object, SDKSupportCoupler
    {
        private SDKBundleDataSource m_Source;

        public virtual void initialize(SDKBundleDataSource sdkbds)
        {
            m_Source = sdkbds;
        }

        public virtual ScriptEngineControl createCLIScriptEngine(java.io.BufferedReader br, java.io.BufferedWriter bw)
        {
            return new ScriptEngine(m_Source, br, bw);
        }
    }

    /// <summary>
    /// Runs the statements of its script, one per line, each ending in ';'. It knows one:
    /// save storageArray supportData file="name" [csbSubsetId=id csbTimeStamp=time];
    /// which writes the array's support data, as the bundle recorded it, to the named file.
    /// </summary>
    public class ScriptEngine : java.lang.Object, ScriptEngineControl
    {
        private static readonly Regex SAVE = new Regex("^\\s*save\\s+storageArray\\s+supportData\\s+file=\"([^\"]*)\"((?:\\s+\\w+=\\S*?)*)\\s*;\\s*$");

        private readonly SDKBundleDataSource m_Source;
        private readonly java.io.BufferedReader m_In;
        private readonly java.io.BufferedWriter m_Out;

        public ScriptEngine(SDKBundleDataSource source, java.io.BufferedReader br, java.io.BufferedWriter bw)
        {
            m_Source = source;
            m_In = br;
            m_Out = bw;
        }

        /// <summary>
        /// Runs every statement; the first that fails stops the script (whatever stopOnError says,
        /// as there is nothing to go on with).
        /// </summary>
        public virtual void execute(bool stopOnError)
        {
            int line = 0;
            for (string statement = m_In.readLine(); statement != null; statement = m_In.readLine())
            {
                line++;
                if (statement.Trim().Length == 0)
                {
                    continue;
                }
                Match save = SAVE.Match(statement);
                if (!save.Success)
                {
                    throw new ScriptException(ScriptExceptionControl.PARSE_EXCEPTION, line, "Unknown statement: " + statement);
                }
                saveSupportData(save.Groups[1].Value, save.Groups[2].Value.Trim(), line);
            }
        }

        /// <summary>
        /// Writes the array's identity and the sizes of its configuration: from the recorded
        /// answers to getSAData, and to getObjectGraph and getRecoveryFailureList where the bundle
        /// holds them.
        /// </summary>
        private void saveSupportData(string fileName, string options, int line)
        {
            SAData saData = (SAData)read(SYMbolAPIClientV1.PROC_getSAData, new SAData());
            if (saData == null)
            {
                throw new ScriptException(ScriptExceptionControl.EXECUTION_EXCEPTION, line, "The support bundle holds no storage array data.");
            }
            ObjectBundle bundle = (ObjectBundle)read(SYMbolAPIClientV1.PROC_getObjectGraph, new ObjectBundle());
            FailureTypeList failures = (FailureTypeList)read(SYMbolAPIClientV1.PROC_getRecoveryFailureList, new FailureTypeList());
            var text = new StringBuilder();
            text.AppendLine("Storage array: " + UnicodeTranslator.getString(saData.getStorageArrayLabel().getValue()));
            text.AppendLine("World-wide name: " + devmgr.versioned.symbol.Convert.toHexNoSpaces(saData.getSaId().getWorldWideName()));
            text.AppendLine("Management version: " + m_Source.readMgmtVersion());
            text.AppendLine("Firmware version: " + devmgr.versioned.symbol.Convert.toVersionString(saData.getFwVersion()));
            if (bundle != null)
            {
                text.AppendLine("Controllers: " + bundle.getController().Length);
                text.AppendLine("Drives: " + bundle.getDrive().Length);
                text.AppendLine("Volume groups: " + bundle.getVolumeGroup().Length);
                text.AppendLine("Volumes: " + bundle.getVolume().Length);
            }
            if (failures != null)
            {
                text.AppendLine("Failures: " + failures.getFailureList().Length);
            }
            if (options.Length > 0)
            {
                text.AppendLine("Options: " + options);
            }
            try
            {
                System.IO.File.WriteAllText(fileName, text.ToString());
            }
            catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException)
            {
                throw new ScriptException(ScriptExceptionControl.EXECUTION_EXCEPTION, line, e.Message);
            }
            m_Out.write("Support data saved to " + fileName);
            m_Out.newLine();
            m_Out.flush();
        }

        /// <summary>
        /// The recorded result of a procedure called without arguments, decoded after its reply
        /// header; null when the bundle holds none.
        /// </summary>
        private XDRType read(int procedure, XDRType result)
        {
            byte[] reply = m_Source.fetchCommandResult(null, procedure, new byte[0]);
            if (reply == null)
            {
                return null;
            }
            XDRInputStream input = new XDRInputStream(new XDRMessageIOV(reply));
            new RPCMsg().xdrDecode(input);
            result.xdrDecode(input);
            return result;
        }
    }

    public class ScriptException : ScriptExceptionControl
    {
        private int m_Type;
        private int m_Line;
        private int m_Column;
        private string m_Message;
        private string m_ErrorCode;
        private bool m_StopOnError;
        private string m_Password;

        public ScriptException(int type, int line, string message)
        {
            m_Type = type;
            m_Line = line;
            m_Message = message;
        }

        public override int getType() { return m_Type; }
        public override void setType(int i) { m_Type = i; }
        public override int getLine() { return m_Line; }
        public override void setLine(int i) { m_Line = i; }
        public override int getColumn() { return m_Column; }
        public override void setColumn(int i) { m_Column = i; }
        public override string toString() { return "Line " + m_Line + ": " + m_Message; }
        public override void setErrorCodeString(string str) { m_ErrorCode = str; }
        public override string getErrorCodeString() { return m_ErrorCode; }
        public override string getMessage() { return m_Message; }
        public override void setStopOnError(bool b) { m_StopOnError = b; }
        public override bool isStopOnErrorSet() { return m_StopOnError; }
        public override void setPassword(string str) { m_Password = str; }
        public override string getPassword() { return m_Password; }
    }
}
