using System;
using log4net;

/// <summary>
/// Class ProcessingCommand
/// Used to run the plugins in the seperate thread.
/// </summary>
internal sealed class ProcessingCommand : ActionBase
{
    #region Object(s) None or Default Constructor of the class

    /// <summary>
    /// Default Constructor
    /// </summary>
    public ProcessingCommand(ImportController owner)
        : base(owner)
    {
    }

    #endregion

    #region To Run the PST Merge Plugin

    /// <summary>
    /// Used to run the PST Merge Plugin
    /// </summary>
    public override void Execute()
    {
        // Runs on the command's worker thread, which is why RunProcessing marshals its UI work
        // through Invoke.
        this.controller.RunProcessing();
    }

    #endregion
}
