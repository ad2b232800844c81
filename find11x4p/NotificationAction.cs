/*
 * Notification outcomes as distinct bits (Timeout 1, Clicked 2, Dismissed 4, ApplicationHidden 8,
 * Failed 16), so several can be combined with bitwise OR.
 */
using System;

namespace find11x4p
{
    [Flags]
    public enum NotificationAction
    {
        Timeout = 1,

        Dismissed = 1 << 2,

        Clicked = 1 << 1,

        ApplicationHidden = 1 << 3,

        Failed = 1 << 4
    }
}
