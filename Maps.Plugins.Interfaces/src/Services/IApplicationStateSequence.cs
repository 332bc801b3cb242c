using System;

namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// This service enables to define other application states then "normal" operation mode. 
    /// If used the application needs to be started by using certain commands, that are declared in this service.
    /// 
    /// Once the plugin has been started the plugin is in charge to finish the sequence.  
    /// 
    /// Each plugin can only control one state sequence. So providing multiple states and sequnces is not possible.
    /// If the plugin needs to switch between multiple sequences it should define smaller sequences in the first place. 
    /// </summary>
    public interface IApplicationStateSequence
    {
        /// <summary>
        /// Provide a command that can be triggered by any other application unit in order to start the state sequence.
        /// The service will respond with the WantsToStart event if allowd.
        /// </summary>
        IMapsCommand RequestStart { get; }        

        /// <summary>
        /// Provide a list that defines the order of states that needs to be processed by the plugin. 
        /// The application state service will call the execute methods on the defined commands in the list. 
        /// </summary>
        System.Collections.Generic.IList<IApplicationState> States { get; }

        /// <summary>
        /// Triggered if the RequestStart command has been triggered an the application is ready to allow the sequence start.
        /// </summary>
        event EventHandler<ApplicationDataEventArgs> WantsToStart;
    }
}
