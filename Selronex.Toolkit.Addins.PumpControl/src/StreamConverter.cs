/*
 * Throws InvalidOperationException on a null stream and otherwise returns StreamUnwrapper.qm's
 * result.
 */
using System;
using System.IO;


internal sealed class StreamConverter
{
    internal static Stream ToReadableStream(Stream stream)
    {
        if (stream == null)
            throw new InvalidOperationException("Please provide a valid filename.");

        return StreamUnwrapper.qm(stream);
    }
}
