/*
 * Converts a captured support bundle file into a support-data save that runs through a coupler
 * chosen by the bundle's management version. main loads the shared resource bundle, parses the
 * arguments into an option-to-value map and validates them, handles -v and -t, and calls start
 * only when other arguments remain. start opens a SupportDataReader on the -i file and records
 * version text in GlobalProperties. It then derives an output name when -o is absent, registers
 * services on a broker created by reflection when the bundle has a subset type, loads a coupler
 * class whose package comes from the management version, and runs a one-line save script through
 * that coupler's CLI engine. Each failure becomes a TranslationFailedException carrying a numeric
 * return code and a formatted resource message, which main prints before exiting with that code.
 * m_ServiceBroker is the only per-instance state, and for newer management versions it must be set
 * before createSDKSupportCoupler runs.
 */
using System.Runtime.CompilerServices;
using System;
using java.io;
using java.lang;
using java.text;
using devmgr.shared;
using devmgr.trace;
namespace devmgr.sdksupport {
[global::IKVM.Attributes.SourceFile(null)]
public class SupportBundleTranslator : java.lang.Object
    {
    /// <summary>
    /// The instance starts with no service broker. Only initializeEMWServices assigns one, and
    /// createSDKSupportCoupler requires it for management class versions at or above
    /// GALENA_MGMT_CLASS_VERSION.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public SupportBundleTranslator()
        {
            this.m_ServiceBroker = null;
        }
    
    /// <summary>
    /// This method parses the command line arguments and returns a Map based on them.
    /// </summary>
    /// <param name="args">Command line arguments to the translator.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Signature("([Ljava/lang/String;)Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
    private
    global::java.util.Map getParsedArguments(string[] args)
        {
            // index walks the raw arguments. updateArgument decides how many tokens each option
            // consumes and returns the next position to read.
            int index = 0;
            string[] argArray = (string[])args;
            int argArrayLength = argArray.Length;
            // Every raw token is logged at FINE before parsing, so the trace shows the arguments
            // exactly as received, including ones that are rejected later.
            for (int argIndex = 0; ((argIndex) < (argArrayLength)); argIndex++)
            {
                string arg = argArray[argIndex];
                SUPPORTDATA_TRACE_COMPONENT.println(global::java.util.logging.Level.FINE, (("command line arg:") + (arg)));
            }
            // Keys are option tags or stray tokens, and values are option values or an empty
            // string. A repeated key keeps only its last value, because put replaces the earlier
            // entry.
            java.util.Map argMap = (java.util.Map)new java.util.HashMap();
            // An empty argument array leaves the map empty, which validateArguments reports as
            // return code 1.
            if (((args) != null) && ((((string[])args).Length) > 0))
            {
                while ((index) < ((((string[])args).Length)))
                {
                    // Example: {"-i","a.zip","-v"} maps -i to a.zip, consuming two tokens, and
                    // maps -v to an empty string, consuming one.
                    if (java.lang.String.instancehelper_startsWith(((string[])args)[index], OPTION_INDICATOR))
                    {
                        index = updateArgument((string[])args, index, argMap);
                    }
                    else
                    {
                        // A token without a leading dash, such as a file name given without -i, is
                        // stored as a key with an empty value. When other arguments are present,
                        // checkForIllegalArguments then rejects it as an invalid switch with code
                        // 8.
                        argMap.put(((string[])args)[index], "");
                        index++;
                    }
                }
            }
            return argMap;
        }
    
    /// <summary>
    /// This method validates the arguments.
    /// </summary>
    /// <param name="argMap">Map containing valid command line arguments.</param>
    /// <throws>devmgr.sdksupport.TranslationFailedException</throws>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;)V")]
    [global::IKVM.Attributes.Throws(new string[] { "devmgr.sdksupport.TranslationFailedException" })]
    private
    void validateArguments(java.util.Map argMap)
        {
            // returnCode stays 0 unless a branch below sets it. Only the first matching problem in
            // this chain is reported, and the nested validators called in the last branch throw on
            // their own.
            SupportReturnCode returnCode = new SupportReturnCode(0);
            string errorMessage = null;
            if (((((argMap) == null) || (((int)argMap.size()) == 0))))
            {
                returnCode.setReturnCode(1);
                errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_NO_ARGUMENTS"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode())});
            }
            else
                if ((((((int)((java.util.Map)argMap).size())) == 1) && ((!((java.util.Map)argMap).containsKey(SupportBundleTranslator.OPTION_VERSION)) && (!((java.util.Map)argMap).containsKey(SupportBundleTranslator.INPUT_FILE_NAME)))))
                {
                    // A single argument that is neither -v nor -i, for example only "-o out.zip"
                    // or one stray token, gives code 14 before the illegal-switch check can run.
                    returnCode.setReturnCode(14);
                    errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_MISSING_REQUIRED_PARAMETERS"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode())});
                }
                else
                    if ((((((int)((java.util.Map)argMap).size())) == 1) && (((java.util.Map)argMap).containsKey(SupportBundleTranslator.OPTION_VERSION))))
                    {
                        // -v by itself is a complete request: no input file is needed and every
                        // later check is skipped.
                        returnCode.setReturnCode(0);
                    }
                    else
                        if (!(((java.util.Map)argMap).containsKey(SupportBundleTranslator.INPUT_FILE_NAME)))
                        {
                            // Two or more arguments without -i give code 3, even when one of them
                            // is -v.
                            returnCode.setReturnCode(3);
                            errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_INPUTFILE_NOT_SPECIFIED"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode())});
                        }
                        else
                        {
                            // -t present without a value gives code 6. In "-t -i a.zip",
                            // updateArgument stores an empty string for -t because the next token
                            // starts with a dash.
                            if (((((java.util.Map)argMap).containsKey(SupportBundleTranslator.OPTION_TRACE)) && (((((string)((java.util.Map)argMap).get(SupportBundleTranslator.OPTION_TRACE)) == null) || (System.Convert.ToInt32(((string)((java.util.Map)argMap).get(SupportBundleTranslator.OPTION_TRACE)).Length) == 0)))))
                            {
                                returnCode.setReturnCode(6);
                                errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_TRACEFILE_NOT_SPECIFIED"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode())});
                            }
                            else
                            {
                                // The order matters: unknown switches (8) are rejected before the
                                // input file is checked (9, 10, 11), and the -t path is checked
                                // last (5, 12, 7). The -o value is not checked at this stage.
                                checkForIllegalArguments(argMap);
                                validateInputFile((string)((java.util.Map)argMap).get(SupportBundleTranslator.INPUT_FILE_NAME));
                                if (((java.util.Map)argMap).containsKey(SupportBundleTranslator.OPTION_TRACE))
                                {
                                    validateOutputFile((string)((java.util.Map)argMap).get(SupportBundleTranslator.OPTION_TRACE));
                                }
                            }
                        }
            // This throws only if a branch above set a non-zero code, so the -v-only case returns
            // normally.
            verifyAndThrowException(returnCode, errorMessage);
        }
    
    /// <summary>
    /// This method processes the optional command line arguments passed to the translator.
    /// </summary>
    /// <param name="argMap">Set of command line arguments.</param>
    /// <throws>devmgr.sdksupport.TranslationFailedException</throws>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;)I")]
    [global::IKVM.Attributes.Throws(new string[] { "devmgr.sdksupport.TranslationFailedException" })]
    private
    int processOptionalArguments(java.util.Map argMap)
        {
            // Counts the recognised optional switches that were handled. main compares this count
            // with the map size to decide whether any translation work remains.
            int numberProcessed = 0;
            if (((java.util.Map)argMap).containsKey(SupportBundleTranslator.OPTION_VERSION))
            {
                // -v prints the about text with the translator version immediately, even when
                // other arguments follow and translation continues afterwards.
                java.lang.System.@out.println(MessageFormat.format(m_Resource.getString("ABOUT_TEXT"), new object[]{VersionStamp.getVersion()}));
                numberProcessed++;
            }
            if (((java.util.Map)argMap).containsKey(SupportBundleTranslator.OPTION_TRACE))
            {
                    // These component ids are passed to the trace system together with the -t file
                    // path. 66 is also the id used for SUPPORTDATA_TRACE_COMPONENT, so this
                    // class's own FINE and SEVERE output is among what gets enabled.
                    int[] comp = new int[]{0, 1, 4, 66, 79};
                    try
                    {
                        global::devmgr.trace.Trace.getTrace().enableComponents((int[])comp, (string)((java.util.Map)argMap).get(SupportBundleTranslator.OPTION_TRACE));
                    }
                    catch (java.io.IOException __e)
                    {
                        IOException e = __e;
                        {
                            SupportReturnCode returnCode = new SupportReturnCode(13);
                            string errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_FAILED_TO_ENABLE_TRACE"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode())});
                            // An I/O failure while enabling trace output becomes code 13.
                            // traceAndThrowException always throws, so the increment below runs
                            // only when enabling succeeded.
                            traceAndThrowException((java.lang.Exception)e, returnCode, errorMessage);
                        }
                    }
                    numberProcessed++;
            }
            return numberProcessed;
        }
    
    /// <summary>
    /// This method starts the main translation process.
    /// </summary>
    /// <param name="argMap">Valid command line arguments.</param>
    /// <throws>devmgr.sdksupport.TranslationFailedException</throws>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;)V")]
    [global::IKVM.Attributes.Throws(new string[] { "devmgr.sdksupport.TranslationFailedException" })]
    private
    void start(java.util.Map argMap)
        {
            // The steps run in a fixed order. The reader must exist before the version properties,
            // file naming and coupler creation, and the broker must be initialised before
            // createSDKSupportCoupler because couplers for version 1086 and above need it.
            traceArguments(argMap);
            java.lang.System.@out.println(m_Resource.getString("INIT_MSG"));
            // A failure to create the reader (code 15 or 16) throws before the try block, so in
            // that case there is no reader to close.
            SupportDataReader supportReader = createSupportDataReader((string)((java.util.Map)argMap).get(SupportBundleTranslator.INPUT_FILE_NAME));
            try
            {
                setGlobalProperties(supportReader);
                // The management version string drives both the generated output file name and the
                // package of the coupler class. Nothing can be loaded without it, so a null value
                // gives code 17.
                string mgmtVersion = supportReader.readMgmtVersion();
                if ((((mgmtVersion) == null)))
                {
                    SupportReturnCode returnCode = new SupportReturnCode(17);
                    string errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_ERROR_MGMT_CLASS"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode()), (string)((java.util.Map)argMap).get(SupportBundleTranslator.INPUT_FILE_NAME)});
                    // This path throws directly after logging the message. No stack trace is
                    // logged because no underlying exception caused it.
                    SUPPORTDATA_TRACE_COMPONENT.println(global::java.util.logging.Level.SEVERE, errorMessage);
                    throw new TranslationFailedException(returnCode, errorMessage);
                }
                    // A missing or empty collection time becomes "0". That value is used both in
                    // the generated file name and as the csbTimeStamp script argument.
                    string collectionTime = supportReader.readCSBCollectionTime();
                    if ((((null == collectionTime)) || (collectionTime.Equals(""))))
                    {
                        collectionTime = SupportBundleTranslator.CSB_COLLECTION_TIME_NOT_AVAILAABLE;
                        SUPPORTDATA_TRACE_COMPONENT.println(global::java.util.logging.Level.WARNING, "Could not read collection time setting the collection time to 0.");
                    }
                    // A -o value is used exactly as given. A name is derived from the bundle
                    // contents only when -o is absent or empty.
                    string outFile = (string)((java.util.Map)argMap).get(SupportBundleTranslator.OUTPUT_FILE_NAME);
                    if ((((((outFile) == null)) || (((string)outFile).Equals(""))))){
                        outFile = generateOutFileName(supportReader, mgmtVersion, collectionTime);
                    }
                    // A non-null subset type selects the newer flow: broker services are
                    // registered and the save command carries csbSubsetId and csbTimeStamp. A null
                    // subset type uses the plain save command and no broker.
                    string csbSubSetType = supportReader.readCSBSubsetType();
                    if ((!(csbSubSetType == null)))
                    {
                        initializeEMWServices();
                    }
                    global::devmgr.shared.SDKSupportCoupler coupler = createSDKSupportCoupler(supportReader, mgmtVersion, (string)((java.util.Map)argMap).get(SupportBundleTranslator.INPUT_FILE_NAME));
                    if ((csbSubSetType == null))
                    {
                        executeCLICommand(coupler, outFile);
                    }
                    else
                    {
                        executeCLICommand(coupler, outFile, csbSubSetType, collectionTime);
                    }
                    SUPPORTDATA_TRACE_COMPONENT.println(global::java.util.logging.Level.FINE, "Translation successful");
            }
            catch (global::devmgr.sdksupport.TranslationFailedException __e)
            {
                TranslationFailedException tfe = __e;
                {
                    // The reader is closed before rethrowing, so the bundle file is released on a
                    // translation failure as well as on the success path below.
                    supportReader.close();
                    throw tfe;
                }
            }
            supportReader.close();
        }
    
    /// <summary>
    /// This method prints usage message from resource bundle
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private
    void printUsage()
        {
            java.lang.System.@out.println(m_Resource.getString("USAGE_MESSAGE"));
        }
    
    /// <summary>
    /// This method traces the arguments passed to the translator.
    /// </summary>
    /// <param name="argMap">Valid command line arguments</param>
    [global::IKVM.Attributes.Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;)V")]
    [MethodImpl(MethodImplOptions.NoInlining)]
    private
    void traceArguments(java.util.Map argMap)
        {
            // An option that was not given is logged as its label with nothing after it, since C#
            // concatenation turns the null lookup result into an empty string.
            SUPPORTDATA_TRACE_COMPONENT.println(global::java.util.logging.Level.FINE, ((((string)("Input file name:")) + (((string)((java.util.Map)argMap).get(SupportBundleTranslator.INPUT_FILE_NAME))))));
            SUPPORTDATA_TRACE_COMPONENT.println(global::java.util.logging.Level.FINE, ((((string)("Output file name:")) + (((string)((java.util.Map)argMap).get(SupportBundleTranslator.OUTPUT_FILE_NAME))))));
            SUPPORTDATA_TRACE_COMPONENT.println(global::java.util.logging.Level.FINE, ((((string)("Trace file name:")) + (((string)((java.util.Map)argMap).get(SupportBundleTranslator.OPTION_TRACE))))));
            SUPPORTDATA_TRACE_COMPONENT.println(global::java.util.logging.Level.FINE, ((((string)("Version option:")) + (((string)((java.util.Map)argMap).get(SupportBundleTranslator.OPTION_VERSION))))));
        }
    
    /// <summary>
    /// This method creates a Support Data Reader using the support bundle
    /// </summary>
    /// <param name="fileName">The name of the support bundle.</param>
    /// <throws>devmgr.sdksupport.TranslationFailedException</throws>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Throws(new string[] { "devmgr.sdksupport.TranslationFailedException" })]
    private
    SupportDataReader createSupportDataReader(string fileName)
        {
            // Constructing SupportDataReader opens and parses the bundle. Read errors map to code
            // 15 and parse errors to code 16, and both messages include the file name.
            SupportDataReader supportReader = null;
            SUPPORTDATA_TRACE_COMPONENT.println(global::java.util.logging.Level.FINE, "Creating Support Data Reader");
            try
            {
                supportReader = new SupportDataReader(fileName, m_Resource);
            }
            catch (java.io.IOException __e)
            {
                IOException e = __e;
                {
                    SupportReturnCode returnCode = new SupportReturnCode(15);
                    string errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_ERROR_READING"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode()), fileName});
                    // traceAndThrowException always throws, so the null initial value is never
                    // returned: the method either returns a reader or raises
                    // TranslationFailedException.
                    traceAndThrowException((java.lang.Exception)e, returnCode, errorMessage);
                }
            }
            catch (org.xml.sax.SAXException __e)
            {
                org.xml.sax.SAXException e = __e;
                {
                    SupportReturnCode returnCode = new SupportReturnCode(16);
                    string errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_ERROR_PARSING"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode()), fileName});
                    traceAndThrowException((java.lang.Exception)e, returnCode, errorMessage);
                }
            }
            return supportReader;
        }
    
    /// <summary>
    /// This method sets global properties needed by symbol to identify the
    /// Translator when is invoked.
    /// </summary>
    /// <param name="supportReader">SupportDataReader containing support bundle information</param>
    /// <throws>devmgr.sdksupport.TranslationFailedException</throws>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Throws(new string[] { "devmgr.sdksupport.TranslationFailedException" })]
    private
    void setGlobalProperties(SupportDataReader supportReader)
        {
            try
            {
                // versionNo comes from calling getVersion on devmgr.dmv.VersionStamp, loaded and
                // instantiated by name at run time. translatorVersion comes from the VersionStamp
                // named directly in this code, and both appear in the property string.
                global::java.lang.Class versionClass = global::java.lang.Class.forName((string)("devmgr.dmv.VersionStamp"));
                object versionClassInstance = versionClass.newInstance();
                global::java.lang.reflect.Method getVersionMethod = versionClass.getMethod((string)("getVersion"), new java.lang.Class[]{});
                object versionNo = getVersionMethod.invoke(versionClassInstance, new object[]{});
                string sdkVersion = supportReader.readSDKVersion();
                // A missing or empty SDK version in the bundle is shown as "Version Not Available"
                // instead.
                if ((((((null == sdkVersion)) || (((string)sdkVersion).Equals(""))))))
                {
                    sdkVersion = SupportBundleTranslator.VERSION_NOT_AVAILABLE;
                }
                string translatorVersion = VersionStamp.getVersion();
                // Example: versionNo 11.10, translator version 2.0 and no SDK version give "11.10
                // ( Translator 2.0  Capture Version Not Available ) ", with two spaces before
                // Capture and one trailing space.
                string buildAndVersion = ("" + ( versionNo) + " ") + ("(") + (" ") + (SupportBundleTranslator.TRANSLATOR) + (" ") + (translatorVersion) + (" ") + (" ") + (SupportBundleTranslator.CAPTURE) + (" ") + (sdkVersion) + (" ") + (")") + (" ");
                GlobalProperties.setGlobalPropertyString(GlobalProperties.TOP_LEVEL_APP_VERSION, buildAndVersion);
            }
            catch (java.lang.ClassNotFoundException __e)
            {
                ClassNotFoundException cnfe = __e;
                {
                    // Each reflection failure maps to its own code: class not found 18, illegal
                    // access 19, instantiation 20, missing method 23, and an exception thrown
                    // inside getVersion 24.
                    SupportReturnCode returnCode = new SupportReturnCode(18);
                    string errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_ERROR_CLASS_NOT_FOUND"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode()), VersionStamp.getVersion()});
                    traceAndThrowException((java.lang.Exception)cnfe, returnCode, errorMessage);
                }
            }
            catch (java.lang.IllegalAccessException __e)
            {
                IllegalAccessException iae = __e;
                {
                    SupportReturnCode returnCode = new SupportReturnCode(19);
                    string errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_ERROR_ILLEGAL_ACCESS"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode()), VersionStamp.getVersion()});
                    traceAndThrowException((java.lang.Exception)iae, returnCode, errorMessage);
                }
            }
            catch (java.lang.InstantiationException __e)
            {
                InstantiationException ie = __e;
                {
                    SupportReturnCode returnCode = new SupportReturnCode(20);
                    string errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_ERROR_INSTANTIATION"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode()), VersionStamp.getVersion()});
                    traceAndThrowException((java.lang.Exception)ie, returnCode, errorMessage);
                }
            }
            catch (java.lang.NoSuchMethodException __e)
            {
                NoSuchMethodException nsme = __e;
                {
                    SupportReturnCode returnCode = new SupportReturnCode(23);
                    string errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_ERROR_NOSUCHMETHOD"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode()), VersionStamp.getVersion()});
                    traceAndThrowException((java.lang.Exception)nsme, returnCode, errorMessage);
                }
            }
            catch (java.lang.reflect.InvocationTargetException __e)
            {
                java.lang.reflect.InvocationTargetException ite = __e;
                {
                    SupportReturnCode returnCode = new SupportReturnCode(24);
                    string errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_ERROR_INVOCATIONTARGET"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode()), VersionStamp.getVersion()});
                    traceAndThrowException((java.lang.Exception)ite, returnCode, errorMessage);
                }
            }
        }
    
    /// <summary>
    /// Builds the output path when -o is absent. It starts with the optional spool directory and a
    /// prefix that depends on the management class version, adds the subset type for newer
    /// versions, then adds the array WWN, array label and collection time, all joined with dots.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal
    virtual
    string generateOutFileName(SupportDataReader supportReader, string builderVersion, string collectionTime)
        {
            string arrayWWN = supportReader.readStorageArrayWWN();
            string arrayLabel = supportReader.readStorageArrayLabel();
            string csbSubSetType = supportReader.readCSBSubsetType();
            // A missing subset type is named Complete here, but only for the file name. start
            // still treats such a bundle as the kind without a subset and runs the plain save
            // command.
            if (((((csbSubSetType == null)) || (csbSubSetType.Equals(""))))){
                csbSubSetType = SupportBundleTranslator.CSB_SUBSET_COMPLETE;
                SUPPORTDATA_TRACE_COMPONENT.println(global::java.util.logging.Level.WARNING, "Could not read CSB collection type setting the collection time to  5.");
            }
            // The class version is the text between the second character after the first dot and
            // the first "api". Example: "devmgr.v1086api00.x" has its dot at 6 and "api" at 12, so
            // characters 8 to 11 give 1086. The string must have this shape with only digits in
            // that span, or substring or parseInt fails.
            string lowerCaseBuilderVersion = java.lang.String.instancehelper_toLowerCase(builderVersion);
            int indexOfDot = java.lang.String.instancehelper_indexOf(lowerCaseBuilderVersion, (int)'.');
            int indexOfApi = java.lang.String.instancehelper_indexOf(lowerCaseBuilderVersion, "api");
            int startIndex = ((int)indexOfDot + 2);
            lowerCaseBuilderVersion = java.lang.String.instancehelper_substring(lowerCaseBuilderVersion, (int)startIndex, (int)startIndex + ((int)indexOfApi - startIndex));
            int ccbMaxClassVersion = global::java.lang.Integer.parseInt(lowerCaseBuilderVersion);
            // The spool directory is used as a prefix only when it exists on this machine.
            // Otherwise the name is relative to the working directory.
            string spoolDirectory = "/var/opt/sm/asup/spool/";
            global::java.io.File outputFileDir = new global::java.io.File((string)spoolDirectory);
            string outputFile;
            if ((outputFileDir.exists()))
            {
                outputFile = spoolDirectory;
            }
            else
            {
                outputFile = "";
            }
            // Versions below GALENA_MGMT_CLASS_VERSION (1086) get the Bundle prefix with no subset
            // part. Versions 1086 and above get BundleAndHeader followed by the subset type.
            if (((int)ccbMaxClassVersion) < SupportBundleTranslator.GALENA_MGMT_CLASS_VERSION)
            {
                outputFile = outputFile + SupportBundleTranslator.LEGACY_OUT_FILE_PREFIX;
            }
            else
            {
                outputFile = outputFile + SupportBundleTranslator.OUT_FILE_PREFIX;
                outputFile = outputFile + ".";
                outputFile = outputFile + toFileNameComponent(csbSubSetType);
            }
            // Example for version 1086 with the spool directory present: subset Complete, WWN
            // 600A0B80, label Lab/1 and time 0 give
            // /var/opt/sm/asup/spool/BundleAndHeader.Complete.600A0B80.Lab_1.0. A null WWN or
            // label leaves an empty segment between two dots.
            outputFile = outputFile + ".";
            outputFile = outputFile + toFileNameComponent(arrayWWN);
            outputFile = outputFile + ".";
            outputFile = outputFile + toFileNameComponent(arrayLabel);
            outputFile = outputFile + ".";
            outputFile = outputFile + toFileNameComponent(collectionTime);
            return outputFile;
        }
    
    /// <summary>
    /// Replaces forward slash, backslash and NUL with an underscore, so a value read from the
    /// bundle cannot add directory levels to the generated file name. For example, "Lab/1" becomes
    /// "Lab_1", and null passes through as null.
    /// </summary>
    private static string toFileNameComponent(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace('/', '_').Replace('\\', '_').Replace('\0', '_');
        }
    
    /// <summary>
    /// Creates the service broker by reflection and registers three services on it under fixed
    /// names. createSDKSupportCoupler later hands this broker to SDKSupportCouplerV2.initialize.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Throws(new string[] { "devmgr.sdksupport.TranslationFailedException" })]
    private
    void initializeEMWServices()
        {
            try
            {
                global::java.lang.Class serviceBrokerClass = global::java.lang.Class.forName((string)("devmgr.dmv.internal.SDKServiceBroker"));
                // The broker is stored on the instance before any service is defined.
                // createSDKSupportCoupler accepts it only if it is the scom ServiceBroker type.
                this.m_ServiceBroker = serviceBrokerClass.newInstance();
                // defineService is looked up with a (String, Object) signature, which matches the
                // name-and-instance pairs passed in the invoke calls below.
                global::java.lang.reflect.Method defineServiceMethod = serviceBrokerClass.getMethod((string)("defineService"), new java.lang.Class[]{global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(string).TypeHandle), global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(object).TypeHandle)});
                string emwContentAttrsImpl = "devmgr.dmv.phonehome.EMWASUPCSBContentAttributeService";
                string emwRepositoryImpl = "devmgr.dmv.phonehome.EMWASUPCSBRepositoryService";
                string emwHeaderGenImpl = "devmgr.dmv.phonehome.EMWASUPMsgHeaderGeneratorService";
                global::java.lang.Class emwContentServiceClass = global::java.lang.Class.forName((string)emwContentAttrsImpl);
                global::java.lang.Class emwRepositoryServiceClass = global::java.lang.Class.forName((string)emwRepositoryImpl);
                global::java.lang.Class emwHeaderGenServiceClass = global::java.lang.Class.forName((string)emwHeaderGenImpl);
                // The content attribute service is created first because the repository service's
                // constructor takes it as its first argument. The header generator needs only its
                // no-argument constructor.
                object emwContentService = emwContentServiceClass.newInstance();
                object emwHeaderGenService = emwHeaderGenServiceClass.newInstance();
                // The service names are spelled out here as literals equal to the SID_ constants,
                // so the two must be kept the same.
                defineServiceMethod.invoke(this.m_ServiceBroker, (object[])new object[]{"ASUPCSBContentAttributeService", (object)emwContentService});
                global::java.lang.Class serviceClass = global::java.lang.Class.forName((string)("devmgr.services.sa.ASUPCSBContentAttributeService"));
                // The constructor is found by the ASUPCSBContentAttributeService type loaded from
                // devmgr.services.sa plus a primitive boolean, and is invoked with the content
                // service and true.
                global::java.lang.reflect.Constructor emwRepositoryServicector = emwRepositoryServiceClass.getConstructor(new java.lang.Class[]{serviceClass, global::java.lang.Boolean.TYPE});
                object emwRepositoryService = emwRepositoryServicector.newInstance((object[])new object[]{emwContentService, global::java.lang.Boolean.valueOf(true)});
                defineServiceMethod.invoke(this.m_ServiceBroker, (object[])new object[]{"ASUPCSBRepositoryService", emwRepositoryService});
                defineServiceMethod.invoke(this.m_ServiceBroker, (object[])new object[]{"CreateASUPMsgHeaderGeneratorService", emwHeaderGenService});
            }
            catch (java.lang.ClassNotFoundException __e)
            {
                ClassNotFoundException cnfe = __e;
                {
                    // The reflection failures map as in setGlobalProperties, except that an
                    // instantiation failure here shares code 19 and the illegal-access message.
                    SupportReturnCode returnCode = new SupportReturnCode(18);
                    string errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_ERROR_CLASS_NOT_FOUND"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode()), VersionStamp.getVersion()});
                    traceAndThrowException((java.lang.Exception)cnfe, returnCode, errorMessage);
                }
            }
            catch (java.lang.IllegalAccessException __e)
            {
                IllegalAccessException iae = __e;
                {
                    SupportReturnCode returnCode = new SupportReturnCode(19);
                    string errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_ERROR_ILLEGAL_ACCESS"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode()), VersionStamp.getVersion()});
                    traceAndThrowException((java.lang.Exception)iae, returnCode, errorMessage);
                }
            }
            catch (java.lang.InstantiationException __e)
            {
                InstantiationException ie = __e;
                {
                    SupportReturnCode returnCode = new SupportReturnCode(19);
                    string errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_ERROR_ILLEGAL_ACCESS"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode()), VersionStamp.getVersion()});
                    traceAndThrowException((java.lang.Exception)ie, returnCode, errorMessage);
                }
            }
            catch (java.lang.NoSuchMethodException __e)
            {
                NoSuchMethodException nsme = __e;
                {
                    SupportReturnCode returnCode = new SupportReturnCode(23);
                    string errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_ERROR_NOSUCHMETHOD"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode()), VersionStamp.getVersion()});
                    traceAndThrowException((java.lang.Exception)nsme, returnCode, errorMessage);
                }
            }
            catch (java.lang.reflect.InvocationTargetException __e)
            {
                java.lang.reflect.InvocationTargetException ite = __e;
                {
                    SupportReturnCode returnCode = new SupportReturnCode(24);
                    string errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_ERROR_INVOCATIONTARGET"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode()), VersionStamp.getVersion()});
                    traceAndThrowException((java.lang.Exception)ite, returnCode, errorMessage);
                }
            }
        }
    
    /// <summary>
    /// Loads the coupler class that matches the bundle's management version and initialises it with
    /// the reader, plus the broker for newer versions. The result drives the script engine in
    /// executeCLICommand.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Throws(new string[] { "devmgr.sdksupport.TranslationFailedException" })]
    private
    global::devmgr.shared.SDKSupportCoupler createSDKSupportCoupler(SupportDataReader supportReader, string builderVersion, string inputFile)
        {
            // basePackagePath is declared outside the try so that the class-not-found message can
            // include the package that was searched.
            string basePackagePath = null;
            object coupler = null;
            SUPPORTDATA_TRACE_COMPONENT.println(global::java.util.logging.Level.FINE, "Creating SDK coupler");
            try
            {
                // This is the same version parse as in generateOutFileName, and the original-case
                // text up to and including the last dot names the package. Example:
                // "devmgr.v1086api00.x" gives version 1086 and loads
                // "devmgr.v1086api00.sdksupport.SupportBundleCoupler".
                string lowerCaseBuilderVersion = java.lang.String.instancehelper_toLowerCase(builderVersion);
                int indexOfDot = java.lang.String.instancehelper_indexOf(lowerCaseBuilderVersion, (int)'.');
                int indexOfApi = java.lang.String.instancehelper_indexOf(lowerCaseBuilderVersion, "api");
                int startIndex = ((int)indexOfDot + 2);
                lowerCaseBuilderVersion = java.lang.String.instancehelper_substring(lowerCaseBuilderVersion, (int)startIndex, (int)startIndex + ((int)indexOfApi - startIndex));
                int ccbMaxClassVersion = global::java.lang.Integer.parseInt(lowerCaseBuilderVersion);
                basePackagePath = java.lang.String.instancehelper_substring(builderVersion, (int)0, java.lang.String.instancehelper_lastIndexOf(builderVersion, (int)'.') + 1);
                global::java.lang.Class supportCouplerClass = global::java.lang.Class.forName((string)((((string)basePackagePath)) + ("sdksupport.SupportBundleCoupler")));
                // From 1086 up, the coupler is an SDKSupportCouplerV2 and needs the broker.
                // m_ServiceBroker holds one only when start found a subset type and ran
                // initializeEMWServices; otherwise code 17 is thrown directly, without the
                // stack-trace logging that traceAndThrowException does.
                if (((int)ccbMaxClassVersion) >= SupportBundleTranslator.GALENA_MGMT_CLASS_VERSION)
                {
                    coupler = ((devmgr.shared.SDKSupportCouplerV2)(object)supportCouplerClass.newInstance());
                    if (this.m_ServiceBroker is global::com.galdalor.apps.scom.ServiceBroker)
                    {
                        global::com.galdalor.apps.scom.ServiceBroker serviceBroker = (global::com.galdalor.apps.scom.ServiceBroker)this.m_ServiceBroker;
                        devmgr.shared.SDKSupportCouplerV2 v2Coupler = (devmgr.shared.SDKSupportCouplerV2)coupler;
                        v2Coupler.initialize(supportReader, serviceBroker);
                    }
                    else
                    {
                        SupportReturnCode returnCode = new SupportReturnCode(17);
                        string errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_ERROR_MGMT_CLASS"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode()), inputFile});
                        throw new TranslationFailedException(returnCode, errorMessage);
                    }
                }
                else
                {
                    // Older versions use the single-argument initialize, which takes only the
                    // reader.
                    coupler = ((devmgr.shared.SDKSupportCoupler)(object)supportCouplerClass.newInstance());
                    ((devmgr.shared.SDKSupportCoupler)coupler).initialize(supportReader);
                }
            }
            catch (java.lang.ClassNotFoundException __e)
            {
                ClassNotFoundException cnfe = __e;
                {
                    SupportReturnCode returnCode = new SupportReturnCode(18);
                    // This message also receives the base package path, in addition to the code
                    // and the version.
                    string errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_ERROR_CLASS_NOT_FOUND"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode()), basePackagePath, VersionStamp.getVersion()});
                    traceAndThrowException((java.lang.Exception)cnfe, returnCode, errorMessage);
                }
            }
            catch (java.lang.IllegalAccessException __e)
            {
                IllegalAccessException iae = __e;
                {
                    SupportReturnCode returnCode = new SupportReturnCode(19);
                    string errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_ERROR_ILLEGAL_ACCESS"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode()), VersionStamp.getVersion()});
                    traceAndThrowException((java.lang.Exception)iae, returnCode, errorMessage);
                }
            }
            catch (java.lang.InstantiationException __e)
            {
                InstantiationException ie = __e;
                {
                    SupportReturnCode returnCode = new SupportReturnCode(20);
                    string errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_ERROR_INSTANTIATION"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode()), VersionStamp.getVersion()});
                    traceAndThrowException((java.lang.Exception)ie, returnCode, errorMessage);
                }
            }
            catch (devmgr.shared.DeviceCouplerCreationException __e)
            {
                DeviceCouplerCreationException dce = __e;
                {
                    // A coupler that fails while initialising reports code 21.
                    SupportReturnCode returnCode = new SupportReturnCode(21);
                    string errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_ERROR_DEVICE_COUPLER"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode())});
                    traceAndThrowException((java.lang.Exception)dce, returnCode, errorMessage);
                }
            }
            // Both branches return the coupler through the SDKSupportCoupler type, which the
            // executeCLICommand overloads use to create the script engine.
            return (global::devmgr.shared.SDKSupportCoupler)coupler;
        }
    
    /// <summary>
    /// Runs the plain save command for bundles without a subset type, writing the support data to
    /// fileName through the coupler's script engine.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Throws(new string[] { "devmgr.sdksupport.TranslationFailedException" })]
    private
    void executeCLICommand(SDKSupportCoupler coupler, string fileName)
        {
            SUPPORTDATA_TRACE_COMPONENT.println(global::java.util.logging.Level.FINE, "Executing CLI command");
            try
            {
                // The command is a single script line. Quotes are stripped from the file name so
                // it cannot close the quoted value early; for example, out"x.zip becomes
                // file="outx.zip";.
                string saveCommand = "save storageArray supportData file=" + "\"" + (removeQuotes(fileName)) + "\"" + ";";
                // The engine reads its script from this in-memory reader and writes to standard
                // output through an auto-flushing PrintWriter.
                java.io.BufferedReader lineIn = new java.io.BufferedReader((java.io.Reader)new java.io.StringReader(saveCommand));
                java.io.BufferedWriter stdOut = new java.io.BufferedWriter((java.io.Writer)new java.io.PrintWriter((java.io.OutputStream)java.lang.System.@out, true));
                global::devmgr.shared.ScriptEngineControl interpreter = coupler.createCLIScriptEngine(lineIn, stdOut);
                java.lang.System.@out.println(m_Resource.getString("START_MSG"));
                SUPPORTDATA_TRACE_COMPONENT.println(global::java.util.logging.Level.FINE, m_Resource.getString("START_MSG"));
                // A ScriptExceptionControl thrown by execute or by createCLIScriptEngine becomes
                // code 22. START_MSG and END_MSG go to both the console and the trace.
                interpreter.execute(false);
                java.lang.System.@out.println(m_Resource.getString("END_MSG"));
                SUPPORTDATA_TRACE_COMPONENT.println(global::java.util.logging.Level.FINE, m_Resource.getString("END_MSG"));
            }
            catch (devmgr.shared.ScriptExceptionControl __e)
            {
                ScriptExceptionControl scriptException = __e;
                {
                    SupportReturnCode returnCode = new SupportReturnCode(22);
                    string errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_ERROR_SCRIPT_EXCEPTION"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode())});
                    traceAndThrowException((java.lang.Exception)scriptException, returnCode, errorMessage);
                }
            }
        }
    
    /// <summary>
    /// Runs the save command for bundles that have a subset type, adding the subset id and
    /// collection time stamp as script arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Throws(new string[] { "devmgr.sdksupport.TranslationFailedException" })]
    private
    void executeCLICommand(SDKSupportCoupler coupler, string fileName, string csbSubSetType, string time)
        {
            SUPPORTDATA_TRACE_COMPONENT.println(global::java.util.logging.Level.FINE, "Executing CLI command");
            try
            {
                // The subset and time are added as unquoted tokens. Example: subset "Daily Logs"
                // and time 0 give save storageArray supportData file="out" csbSubsetId=DailyLogs
                // csbTimeStamp=0; because toScriptToken removes the space.
                string saveCommand = "save storageArray supportData file=" + "\"" + (removeQuotes(fileName)) + "\"" + " " + SupportBundleTranslator.CSB_SUBSET_ID + toScriptToken(csbSubSetType) + " " + SupportBundleTranslator.CSB_TIME_STAMP + toScriptToken(time) + ";";
                java.io.BufferedReader lineIn = new java.io.BufferedReader((java.io.Reader)new java.io.StringReader(saveCommand));
                java.io.BufferedWriter stdOut = new java.io.BufferedWriter((java.io.Writer)new java.io.PrintWriter((java.io.OutputStream)java.lang.System.@out, true));
                global::devmgr.shared.ScriptEngineControl interpreter = coupler.createCLIScriptEngine(lineIn, stdOut);
                java.lang.System.@out.println(m_Resource.getString("START_MSG"));
                SUPPORTDATA_TRACE_COMPONENT.println(global::java.util.logging.Level.FINE, m_Resource.getString("START_MSG"));
                interpreter.execute(false);
                java.lang.System.@out.println(m_Resource.getString("END_MSG"));
                SUPPORTDATA_TRACE_COMPONENT.println(global::java.util.logging.Level.FINE, m_Resource.getString("END_MSG"));
            }
            catch (devmgr.shared.ScriptExceptionControl __e)
            {
                ScriptExceptionControl scriptException = __e;
                {
                    SupportReturnCode returnCode = new SupportReturnCode(22);
                    string errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_ERROR_SCRIPT_EXCEPTION"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode())});
                    traceAndThrowException((java.lang.Exception)scriptException, returnCode, errorMessage);
                }
            }
        }
    
    /// <summary>
    /// Removes every double quote so the value can be placed between quotes in a script command.
    /// Null returns null, which the callers' concatenation renders as an empty name.
    /// </summary>
    private static string removeQuotes(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("\"", "");
        }
    
    /// <summary>
    /// Drops double quotes, semicolons and all whitespace, so the value stays one unquoted token
    /// and cannot end the statement. A value whose characters are all removed becomes an empty
    /// string, and null stays null.
    /// </summary>
    private static string toScriptToken(string value)
        {
            if (value == null)
            {
                return null;
            }
            System.Text.StringBuilder token = new System.Text.StringBuilder();
            foreach (char ch in value)
            {
                if (ch != '"' && ch != ';' && !char.IsWhiteSpace(ch))
                {
                    token.Append(ch);
                }
            }
            return token.ToString();
        }
    
    /// <summary>
    /// Logs the cause's stack trace and the message at SEVERE, then always throws. Catch blocks
    /// that call it therefore never fall through to the code after them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Throws(new string[] { "devmgr.sdksupport.TranslationFailedException" })]
    private
    void traceAndThrowException(java.lang.Exception e, SupportReturnCode returnCode, string errorMessage)
        {
            SUPPORTDATA_TRACE_COMPONENT.printStackTrace(global::java.util.logging.Level.SEVERE, e);
            SUPPORTDATA_TRACE_COMPONENT.println(global::java.util.logging.Level.SEVERE, errorMessage);
            throw new TranslationFailedException(returnCode, errorMessage);
        }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Signature("([Ljava/lang/String;ILjava/util/Map<Ljava/lang/String;Ljava/lang/String;>;)I")]
    private
    int updateArgument(string[] args, int index, java.util.Map argMap)
        {
            // Decides how many tokens the option at index consumes and returns the index of the
            // next unread token.
            string arg = ((string[])args)[index];
            // A tag with text attached, such as "-ifile.zip", is split after OPTION_TAG_LENGTH
            // characters into key "-i" and value "file.zip", consuming one token. Any dash token
            // longer than two characters is split this way, so "-xyz" becomes key "-x" with value
            // "yz".
            if (((int)((string)arg).Length) > ((int)SupportBundleTranslator.OPTION_TAG_LENGTH))
            {
                argMap.put((string)(((string)arg.Substring(0, SupportBundleTranslator.OPTION_TAG_LENGTH))), (string)(((string)arg.Substring(SupportBundleTranslator.OPTION_TAG_LENGTH))));
                index++;
            }
            else
                if (((((int)((string[])args).Length) - index) < (((int)2))) || (java.lang.String.instancehelper_startsWith(((string[])args)[index + 1], OPTION_INDICATOR)))
                {
                    // A bare tag that is the last token, or is followed by another dash token,
                    // gets an empty value and consumes one token. A value that starts with a dash
                    // therefore cannot be given as a separate token.
                    argMap.put((string)(arg), "");
                    index++;
                }
                else
                {
                    // Otherwise the next token is the value and both tokens are consumed, as with
                    // "-o", "out.zip".
                    argMap.put((string)(arg), ((string[])args)[index + 1]);
                    index += 2;
                }
            return index;
        }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;)V")]
    [global::IKVM.Attributes.Throws(new string[] { "devmgr.sdksupport.TranslationFailedException" })]
    private
    void checkForIllegalArguments(java.util.Map argMap)
        {
            // Accepts only the keys -i, -o, -t and -v. The first other key found, such as a stray
            // file name stored with an empty value or an unknown switch, throws code 8 naming it;
            // when there are several, HashMap iteration order decides which one is reported.
            SupportReturnCode returnCode = new SupportReturnCode(0);
            global::java.util.Set keys = argMap.keySet();
            global::java.util.Iterator iterator = keys.iterator();
            while (iterator.hasNext())
            {
                string theKey = (string)iterator.next();
                if (((!(System.Convert.ToBoolean(theKey.Equals(SupportBundleTranslator.INPUT_FILE_NAME)) | System.Convert.ToBoolean(theKey.Equals(SupportBundleTranslator.OUTPUT_FILE_NAME)) | System.Convert.ToBoolean(theKey.Equals(SupportBundleTranslator.OPTION_TRACE)) | System.Convert.ToBoolean(theKey.Equals(SupportBundleTranslator.OPTION_VERSION))))))
                {
                    returnCode = new SupportReturnCode(8);
                    string errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_INVALID_SWTICH"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode()), theKey});
                    throw new TranslationFailedException(returnCode, errorMessage);
                }
            }
        }
    
    /// <summary>
    /// Checks the -i bundle path before any reading starts, so a missing or unreadable bundle fails
    /// with a specific code instead of a reader error.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Throws(new string[] { "devmgr.sdksupport.TranslationFailedException" })]
    private
    void validateInputFile(string inputFile)
        {
            // Existence and file-type problems throw from validateFileExistence (9 or 10) before
            // readability is checked here (11).
            SupportReturnCode returnCode = new SupportReturnCode(0);
            string errorMessage = null;
            java.io.File inputFileObj = new global::java.io.File((string)inputFile);
            validateFileExistence((java.io.File)inputFileObj);
            if (!(inputFileObj.canRead()))
            {
                returnCode.setReturnCode(11);
                errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_FILE_NOT_READABLE"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode()), inputFile});
            }
            verifyAndThrowException(returnCode, errorMessage);
        }
    
    /// <summary>
    /// Checks the path given to -t before trace output is enabled on it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Throws(new string[] { "devmgr.sdksupport.TranslationFailedException" })]
    private
    void validateOutputFile(string outputFile)
        {
            SupportReturnCode returnCode = new SupportReturnCode(0);
            string errorMessage = null;
            java.io.File outputFileObj = new global::java.io.File((string)outputFile);
            // A path ending in the separator or naming a directory gives code 5. An existing file
            // that cannot be written gives 12, and a parent directory that is named but missing
            // gives 7.
            if (java.lang.String.instancehelper_endsWith(outputFile, java.io.File.separator) || outputFileObj.isDirectory())
            {
                returnCode.setReturnCode(5);
                errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_OUTPUTFILE_NOT_A_FILE_NAME"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode()), outputFile, java.io.File.separator});
            }
            else
                if ((((outputFileObj.exists()) && (!(outputFileObj.canWrite())))))
                {
                    returnCode.setReturnCode(12);
                    errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_FILE_NOT_WRITABLE"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode()), outputFile});
                }
                else
                    if ((!((outputFileObj.getParent()) == null)))
                    {
                        if (!(new global::java.io.File((string)outputFileObj.getParent()).exists()))
                        {
                            returnCode.setReturnCode(7);
                            errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_DIRECTORY_DOES_NOT_EXIST"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode()), outputFileObj.getParent()});
                        }
                    }
            verifyAndThrowException(returnCode, errorMessage);
        }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Throws(new string[] { "devmgr.sdksupport.TranslationFailedException" })]
    private
    void verifyAndThrowException(SupportReturnCode returnCode, string errorMessage)
        {
            // Zero is the success value. Any other code raises TranslationFailedException with the
            // given message; every caller here leaves that message null only while the code is 0.
            if (((System.Convert.ToInt32(returnCode.getReturnCode())) != 0))
            {
                throw new TranslationFailedException(returnCode, errorMessage);
            }
        }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Throws(new string[] { "devmgr.sdksupport.TranslationFailedException" })]
    private
    void validateFileExistence(java.io.File fileObj)
        {
            // Only the last path element from getName appears in the message, not the full path. A
            // missing path gives code 9, and a path that exists but is not a regular file gives
            // 10.
            SupportReturnCode returnCode = new SupportReturnCode(0);
            string errorMessage = null;
            if (!(fileObj.exists()))
            {
                returnCode.setReturnCode(9);
                errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_FILE_NOT_EXIST"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode()), fileObj.getName()});
            }
            else
                if (!(fileObj.isFile()))
                {
                    returnCode.setReturnCode(10);
                    errorMessage = MessageFormat.format(m_Resource.getString("RETURNCODE_NOT_A_FILE"), new object[]{java.lang.Integer.valueOf(returnCode.getReturnCode()), fileObj.getName()});
                }
            verifyAndThrowException(returnCode, errorMessage);
        }
    
    /// <summary>
    /// Process entry point. It runs parsing, validation, option handling and translation in that
    /// order, and on any TranslationFailedException prints the message and exits with its code.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void main(
      string[] strarr)
    {
      SupportBundleTranslator bundleTranslator = null;
      int exitCode = 0;
      // The resource bundle is loaded into the static field before any instance is made, because
      // every message, including those thrown during argument parsing, is read from it.
      m_Resource = java.util.ResourceBundle.getBundle(RESOURCE_BUNDLE_BASE_NAME);
      try
      {
        bundleTranslator = new SupportBundleTranslator();
        java.util.Map argMap = bundleTranslator.getParsedArguments(strarr);
        bundleTranslator.validateArguments(argMap);
        // exitCode is only a flag here. It becomes 1 once validation succeeds, so the usage text
        // is printed only for parse or validation failures, not for later translation errors.
        exitCode = 1;
        int numberProcessed = bundleTranslator.processOptionalArguments(argMap);
        // Translation runs only if some argument remains beyond -v and -t. Example: "-v" alone
        // gives size 1 with 1 processed, so nothing more happens; "-i a.zip -t t.log" gives size 2
        // with 1 processed, so start runs.
        if (numberProcessed < argMap.size())
        {
          bundleTranslator.start(argMap);
        }
      }
      catch (TranslationFailedException ex)
      {
        TranslationFailedException e = ex;
        global::java.lang.System.@out.println();
        global::java.lang.System.@out.println(e.getErrorMessage());
        if (exitCode == 0)
          bundleTranslator.printUsage();
        // The process exits with the return code carried by the exception. On success main returns
        // normally without calling exit.
        global::java.lang.System.exit(e.getErrorCode());
      }
    }
    
    /// <summary>
    /// Formats a byte array as contiguous upper-case hexadecimal text, two characters per byte.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private
    static
    string byteToString(byte[] array)
        {
            java.lang.StringBuffer strByte = new java.lang.StringBuffer((string)"");
            for (int index = 0; ((index) < (array.Length)); index++)
            {
                string hexValue = global::java.lang.Integer.toHexString((int)((byte[])array)[index]);
                // A value shorter than BYTE_LENGTH gets LEADING_ZERO in front; for example, bytes
                // {10, 32} give "a" then "20", producing "0A20".
                if (((int)hexValue.Length) < SupportBundleTranslator.BYTE_LENGTH)
                {
                    strByte.append(SupportBundleTranslator.LEADING_ZERO);
                }
                strByte.append(java.lang.String.instancehelper_toUpperCase(hexValue));
            }
            return strByte.toString();
        }
    
    static
    SupportBundleTranslator()
        {
            // m_Resource stays null until main loads it, so the instance methods that format
            // messages depend on main having run first.
            SupportBundleTranslator.m_Resource = null;
            // The trace component is fetched once by id for the whole class, and the same id is
            // among those that -t enables.
            SupportBundleTranslator.SUPPORTDATA_TRACE_COMPONENT = global::devmgr.trace.Trace.getComponent(66);
        }
    
    /// <summary>
    /// Held as object because the concrete broker is created by reflection. createSDKSupportCoupler
    /// checks its type before using it.
    /// </summary>
    private object m_ServiceBroker;
    /// <summary>
    /// Shared by all instances and all message lookups. Keys such as USAGE_MESSAGE and the
    /// RETURNCODE_ strings are read from it.
    /// </summary>
    private static java.util.ResourceBundle m_Resource;
    private static readonly TraceComponent SUPPORTDATA_TRACE_COMPONENT;
    public const string RESOURCE_BUNDLE_BASE_NAME = "devmgr/sdksupport/TranslatorStrings";
    /// <summary>
    /// The PATH_ and SID_ constants repeat strings that the methods spell out as literals, so a
    /// change here must also be made where those literals appear.
    /// </summary>
    private const string PATH_SUPPORTBUNDLECOUPLER = "sdksupport.SupportBundleCoupler";
    private const string PATH_EMW_VERSIONSTAMP = "devmgr.dmv.VersionStamp";
    private const string PATH_PHONEHOME_PACKAGE = "devmgr.dmv.phonehome";
    private const string PATH_SDKSERVICEBROKER = "devmgr.dmv.internal.SDKServiceBroker";
    private const string PATH_REPOSITORYSERVICE = "devmgr.services.sa.ASUPCSBContentAttributeService";
    public const string SID_ASUP_CSB_CONTENT_ATTRIBUTE_SERVICE = "ASUPCSBContentAttributeService";
    public const string SID_ASUP_CSB_REPOSITORY_SERVICE = "ASUPCSBRepositoryService";
    public const string SID_CREATE_ASUPMSGHEADERGENERATOR_SERVICE = "CreateASUPMsgHeaderGeneratorService";
    /// <summary>
    /// Option tags, each OPTION_TAG_LENGTH characters long. updateArgument relies on that length
    /// when it splits a value attached to a tag.
    /// </summary>
    private const string INPUT_FILE_NAME = "-i";
    private const string OUTPUT_FILE_NAME = "-o";
    private const string OPTION_TRACE = "-t";
    private const string OPTION_VERSION = "-v";
    private const string OPTION_INDICATOR = "-";
    private const string OPEN_BRACKET = "(";
    private const string CLOSE_BRACKET = ")";
    private const string SPACE = " ";
    private const string DOT = ".";
    private const string DOUBLE_QUOTE = "\"";
    private const string SEMI_COLON = ";";
    private const string VERSION_NOT_AVAILABLE = "Version Not Available";
    private const string TRANSLATOR = "Translator";
    private const string CAPTURE = "Capture";
    private const string GET_VERSION_METHOD = "getVersion";
    private const string OUT_FILE_PREFIX = "BundleAndHeader";
    private const string LEGACY_OUT_FILE_PREFIX = "Bundle";
    private const string LEADING_ZERO = "0";
    private const int BYTE_LENGTH = 2;
    private const int OPTION_TAG_LENGTH = 2;
    /// <summary>
    /// Management class versions at or above this use BundleAndHeader file names and the V2
    /// coupler, which needs a service broker.
    /// </summary>
    private const int GALENA_MGMT_CLASS_VERSION = 1086;
    private const string CSB_SUBSET_COMPLETE = "Complete";
    /// <summary>
    /// The collection time used when the bundle has none, both in the generated file name and as
    /// csbTimeStamp.
    /// </summary>
    private const string CSB_COLLECTION_TIME_NOT_AVAILAABLE = "0";
    /// <summary>
    /// The executeCLICommand overloads build this same command text from literals. CSB_SUBSET_ID
    /// and CSB_TIME_STAMP are the parts they take from constants.
    /// </summary>
    private const string SAVE_COMMAND = "save storageArray supportData file=";
    private const string CSB_SUBSET_ID = "csbSubsetId=";
    private const string CSB_TIME_STAMP = "csbTimeStamp=";
    }
}
