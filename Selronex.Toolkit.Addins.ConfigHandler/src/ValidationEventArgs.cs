/*
 * Event data carrying a message, a list of errors and a validity flag, all set once through the
 * constructor.
 */
#region Using Directives

using System;
using System.Collections.Generic;

#endregion Using Directives

internal class ValidationEventArgs : EventArgs
{
    #region Private Members

    private string m_message;
    private List<string> m_errors;
    private bool m_isValid;

    #endregion Private Members

    public ValidationEventArgs(string message, List<string> errors, bool isValid)
    {
        m_message = message;
        // The caller's list reference is stored, so later changes to that list show here.
        m_errors = errors;
        m_isValid = isValid;
    }
}
