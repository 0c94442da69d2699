namespace Selronex.Toolkit.Logging
{
    using System;

    /// <summary>
    /// How a logged error is shown to the user besides being logged.
    /// </summary>
    [Flags]
    public enum DisplayOption
    {
        /// <summary>Logged only.</summary>
        Never = 0,

        /// <summary>Logged only.</summary>
        None = Never,

        /// <summary>Logged only.</summary>
        ShowNone = Never,

        /// <summary>Written to the log file only.</summary>
        FileOnly = 0x01,

        /// <summary>Also written to the interactive (verbose) target.</summary>
        Logback = 0x02,

        /// <summary>The message is shown to the user.</summary>
        PromptUser = 0x04,

        /// <summary>The message is shown formatted as an error.</summary>
        FormattedError = 0x08,

        /// <summary>The name of the add-in is put in front of the message.</summary>
        AddAddinNameToMessage = 0x10,

        /// <summary>The exception is shown in a message box.</summary>
        ExceptionMessageBox = 0x20,
    }
}
