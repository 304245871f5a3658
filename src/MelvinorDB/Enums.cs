namespace MelvinorDB
{
    public enum ReportType
    {
        BeforePM,
        AfterPM,
        Abnormal,
        Boiler,
        Electrical
    }

    /// <summary>
    /// Set is a second name of Pending: a report sent "For Approval" is pending approval.
    /// </summary>
    public enum ReportStatus
    {
        NotApproved,
        Pending,
        Approved,
        Set = Pending
    }

    /// <summary>
    /// Position ids of the inspector and the approver in table Positions.
    /// </summary>
    public enum UserRoles
    {
        Inspector = 13,
        Approver = 14
    }
}
