/*
 * Extension methods for WinForms controls that show, hide, enable or disable a control based on
 * the current user's positions in UserSession, or on a report's status. Each call overwrites the
 * property outright, so calling it again re-applies the check.
 */
using System.Linq;
using System.Windows.Forms;
using SmartInfraredSystem.Authentication;
using MelvinorDB;

namespace SmartInfraredSystem;

public static class SecurityExtensions
{
    public static void SetVisibleByPosition(this Control control, params string[] positions)
    {
        control.Visible = UserSession.HasAnyPosition(positions);
    }

    public static void SetEnabledByPosition(this Control control, params string[] positions)
    {
        control.Enabled = UserSession.HasAnyPosition(positions);
    }

    public static void SetVisibleByPositionId(this Control control, params int[] positionIds)
    {
        // With no ids passed, Any returns false, so the control is hidden.
        control.Visible = positionIds.Any(id =>
            UserSession.HasPositionId(id));
    }

    public static void SetEnabledByPositionId(this Control control, params int[] positionIds)
    {
        control.Enabled = positionIds.Any(id =>
            UserSession.HasPositionId(id));
    }
    public static void SetEnabledIfApproved(this Control control, ReportStatus status)
    {
        // Only Approved enables the control; every other status disables it.
        control.Enabled = status == ReportStatus.Approved;
    }
}
