namespace InstanceManagerParentDialog
{
    using System;

    /// <summary>
    /// The authentication choice a panel reads: which method is selected, the SQL login and
    /// password, and the notifications of a new selection or a changed login.
    /// </summary>
    public interface IAuthenticationControl
    {
        bool IsIntegratedSelected { get; }

        bool IsSQLSelected { get; }

        bool IsNoneSelected { get; }

        string SQLLogin { get; }

        string SQLPassword { get; }

        void SetIntegratedSelectAction(Action integrateSelectAction);

        void SetSQLAuthSelectAction(Action sqlAuthSelectAction);

        event SQLLoginUpdated SQLLoginUpdateListener;
    }
}
