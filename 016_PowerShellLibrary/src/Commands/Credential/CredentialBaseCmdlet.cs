/*
 * Base for the credential cmdlets, exposing the user's temporary path as TMP_DIR.
 */
using System.Management.Automation;

namespace PowerShellLibrary.Commands.Credential
{
    public abstract class CredentialBaseCmdlet : CmdletBase
    {
        public static string TMP_DIR = System.IO.Path.GetTempPath();
    }
}
