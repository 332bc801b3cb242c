/*
 * Shared WCF timeout values: sends and receives never time out, while opening and closing each
 * allow one second.
 */
using System;

namespace NanominService.Interface
{
  public static class ServerTimeouts
  {
    public static TimeSpan SendTimeout = TimeSpan.MaxValue;
    public static TimeSpan ReceiveTimeout = TimeSpan.MaxValue;
    public static TimeSpan OpenTimeout = TimeSpan.FromSeconds(1);
    public static TimeSpan CloseTimeout = TimeSpan.FromSeconds(1);
    /// <summary>
    /// Three seconds without activity.
    /// </summary>
    public static TimeSpan InactivityTimeout = TimeSpan.FromSeconds(3);
  }
}
