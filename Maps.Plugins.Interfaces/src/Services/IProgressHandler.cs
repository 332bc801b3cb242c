/*
 * Progress reporting as a percentage-and-status callback, or as settable properties.
 */
using System;

namespace Maps.Plugins.Interfaces.Services;
public delegate void ProgressUpdateDelegate(double percentageComplete, string status);
public interface IProgressHandler
{
    double Progress { get; set; }
        
    string CurrentActivity { get; set; }
}
