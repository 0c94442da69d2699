/*
 * Delegate type for a callback that maps a single configuration set to a string.
 */
using Selronex.Toolkit.Plf.MessageParser;

internal delegate string ConfigSetNameSelector(ConfigSetSingle configSet);
