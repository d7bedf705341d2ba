namespace AlertConfigurationUI.Resources
{
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal class PublicStrings
	{
		private static global::System.Resources.ResourceManager resourceMan;
		private static global::System.Globalization.CultureInfo resourceCulture;
		internal PublicStrings()
		{
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlertConfigurationUI.Resources.PublicStrings", typeof(PublicStrings).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static string CONFIG_SAVE_ERROR_MSG
		{
			get
			{
				return ResourceManager.GetString("CONFIG_SAVE_ERROR_MSG", resourceCulture);
			}
		}
		internal static string DIALOG_DB_NOALERTSSLCTD_WARN_TEXT
		{
			get
			{
				return ResourceManager.GetString("DIALOG_DB_NOALERTSSLCTD_WARN_TEXT", resourceCulture);
			}
		}
		internal static string DIALOG_DB_NOALERTSSLCTD_WARN_TITLE
		{
			get
			{
				return ResourceManager.GetString("DIALOG_DB_NOALERTSSLCTD_WARN_TITLE", resourceCulture);
			}
		}
		internal static string DIALOG_DB_SELECT_ALERT_TYPES
		{
			get
			{
				return ResourceManager.GetString("DIALOG_DB_SELECT_ALERT_TYPES", resourceCulture);
			}
		}
		internal static string ERROR_GENERIC_TITLE
		{
			get
			{
				return ResourceManager.GetString("ERROR_GENERIC_TITLE", resourceCulture);
			}
		}
		internal static string SQLINSTANCE_DB_NOALERTSSLCTD_WARN_TEXT
		{
			get
			{
				return ResourceManager.GetString("SQLINSTANCE_DB_NOALERTSSLCTD_WARN_TEXT", resourceCulture);
			}
		}
		internal static string SQLINSTANCE_DB_NOALERTSSLCTD_WARN_TITLE
		{
			get
			{
				return ResourceManager.GetString("SQLINSTANCE_DB_NOALERTSSLCTD_WARN_TITLE", resourceCulture);
			}
		}
		internal static string SQLINSTANCE_DB_SELECT_ALERT_TYPES
		{
			get
			{
				return ResourceManager.GetString("SQLINSTANCE_DB_SELECT_ALERT_TYPES", resourceCulture);
			}
		}
		internal static string TEST_EMAIL_ATTEMPT_ERROR_MSG
		{
			get
			{
				return ResourceManager.GetString("TEST_EMAIL_ATTEMPT_ERROR_MSG", resourceCulture);
			}
		}
		internal static string TEST_EMAIL_SENT_CAPTION
		{
			get
			{
				return ResourceManager.GetString("TEST_EMAIL_SENT_CAPTION", resourceCulture);
			}
		}
		internal static string TEST_EMAIL_SENT_MESSAGE
		{
			get
			{
				return ResourceManager.GetString("TEST_EMAIL_SENT_MESSAGE", resourceCulture);
			}
		}
	}
}
