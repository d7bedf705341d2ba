namespace InstanceManagerParentDialog.Resources {
  using System;

  /// <summary>
  ///   The texts of the instance manager dialogs.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public class PublicStrings {

    private static global::System.Resources.ResourceManager resourceMan;

    internal PublicStrings() {
    }

    public static global::System.Resources.ResourceManager ResourceManager {
      get {
        if (object.ReferenceEquals(resourceMan, null)) {
          resourceMan = new global::System.Resources.ResourceManager("InstanceManagerParentDialog.Resources.PublicStrings", typeof(PublicStrings).Assembly);
        }
        return resourceMan;
      }
    }

    /// <summary>
    ///   Looks up a localized string similar to All instances.
    /// </summary>
    public static string CONFIRMATION_WHEN_ALL_INSTANCES {
      get {
        return ResourceManager.GetString("CONFIRMATION_WHEN_ALL_INSTANCES");
      }
    }

    /// <summary>
    ///   Looks up a localized string similar to The Storage Explorer database and its jobs were created on {0}.
    /// </summary>
    public static string DIALOG_MSG_DB_CREATED {
      get {
        return ResourceManager.GetString("DIALOG_MSG_DB_CREATED");
      }
    }

    /// <summary>
    ///   Looks up a localized string similar to The Storage Explorer database could not be created on {0}.
    /// </summary>
    public static string DIALOG_MSG_ERROR_DB_CREATION {
      get {
        return ResourceManager.GetString("DIALOG_MSG_ERROR_DB_CREATION");
      }
    }

    /// <summary>
    ///   Looks up a localized string similar to No instance on this computer accepts the login and password given. Check them and validate again.
    /// </summary>
    public static string DIALOG_MSG_NO_INTCS_FOUND_WITH_CREDS_FOR_ADD {
      get {
        return ResourceManager.GetString("DIALOG_MSG_NO_INTCS_FOUND_WITH_CREDS_FOR_ADD");
      }
    }

    /// <summary>
    ///   Looks up a localized string similar to Remove Instances.
    /// </summary>
    public static string DIALOG_TITLE_CONFRM_REMOVE_INSTANCES {
      get {
        return ResourceManager.GetString("DIALOG_TITLE_CONFRM_REMOVE_INSTANCES");
      }
    }

    /// <summary>
    ///   Looks up a localized string similar to Instance Added.
    /// </summary>
    public static string DIALOG_TITLE_DB_CREATED {
      get {
        return ResourceManager.GetString("DIALOG_TITLE_DB_CREATED");
      }
    }

    /// <summary>
    ///   Looks up a localized string similar to Instance Not Added.
    /// </summary>
    public static string DIALOG_TITLE_ERROR_DB_CREATION {
      get {
        return ResourceManager.GetString("DIALOG_TITLE_ERROR_DB_CREATION");
      }
    }

    /// <summary>
    ///   Looks up a localized string similar to No Instances Found.
    /// </summary>
    public static string DIALOG_TITLE_NO_INTCS_FOUND_WITH_CREDS {
      get {
        return ResourceManager.GetString("DIALOG_TITLE_NO_INTCS_FOUND_WITH_CREDS");
      }
    }

    /// <summary>
    ///   Looks up a localized string similar to Select an instance.
    /// </summary>
    public static string INSTANCESLIST_HEADER {
      get {
        return ResourceManager.GetString("INSTANCESLIST_HEADER");
      }
    }

    /// <summary>
    ///   Looks up a localized string similar to No instances available.
    /// </summary>
    public static string INSTANCESLIST_HEADER_WHEN_NONE {
      get {
        return ResourceManager.GetString("INSTANCESLIST_HEADER_WHEN_NONE");
      }
    }

    /// <summary>
    ///   Looks up a localized string similar to Finding the database server instances on this computer.
    /// </summary>
    public static string LONGOP_DIALOG_MSG_SQL_QUERY {
      get {
        return ResourceManager.GetString("LONGOP_DIALOG_MSG_SQL_QUERY");
      }
    }

    /// <summary>
    ///   Looks up a localized string similar to Querying Instances.
    /// </summary>
    public static string LONGOP_DIALOG_TITLE_SQL_QUERY {
      get {
        return ResourceManager.GetString("LONGOP_DIALOG_TITLE_SQL_QUERY");
      }
    }
  }
}
