namespace Alerting.Resources {
  using System;

  /// <summary>
  ///   The SQL texts of Alerting on the StorageExplorer database's alert tables.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  internal class DatabaseStrings {

    private static global::System.Resources.ResourceManager resourceMan;

    internal DatabaseStrings() {
    }

    internal static global::System.Resources.ResourceManager ResourceManager {
      get {
        if (object.ReferenceEquals(resourceMan, null)) {
          resourceMan = new global::System.Resources.ResourceManager("Alerting.Resources.DatabaseStrings", typeof(DatabaseStrings).Assembly);
        }
        return resourceMan;
      }
    }

    /// <summary>
    ///   Looks up a localized string similar to SELECT * FROM talerts_history WHERE end_ts IS NULL.
    /// </summary>
    internal static string SELECT_ALERTS_ACTIVE {
      get {
        return ResourceManager.GetString("SELECT_ALERTS_ACTIVE");
      }
    }

    /// <summary>
    ///   Looks up a localized string similar to SELECT * FROM talerts_history WHERE end_ts IS NULL AND alerts_id = {0}.
    /// </summary>
    internal static string SELECT_ALERTS_ACTIVE_FOR_CONFIG {
      get {
        return ResourceManager.GetString("SELECT_ALERTS_ACTIVE_FOR_CONFIG");
      }
    }

    /// <summary>
    ///   Looks up a localized string similar to SELECT DISTINCT v.volume_wwn, c.controller_ip_1, c.controller_ip_2 FROM thostdatabase d ....
    /// </summary>
    internal static string SELECT_VOLUMES_OF_DATABASE {
      get {
        return ResourceManager.GetString("SELECT_VOLUMES_OF_DATABASE");
      }
    }
  }
}
