/*
 * Delegate that reports progress for an id and passes a bool result to a callback.
 */
using System;

namespace GooglePlayGames
{
    internal delegate void ReportProgress(string id, double progress, System.Action<bool> callback);
}
